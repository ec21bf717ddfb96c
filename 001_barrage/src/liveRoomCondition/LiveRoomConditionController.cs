/*
 * Polls the room-condition service and compares the reported user, comment and gift counters with
 * the values stored in LoginUserInfo. Each counter that changed is stored and raises its bGet
 * flag; a changed gift id is also copied into GiftRecordRequest.recordId for the next gift
 * request.
 */
using System.Net;

namespace barrage.liveRoomCondition
{
    class LiveRoomConditionController
    {
        /// <summary>
        /// Set at the start of each poll and cleared after an OK response, including one with no
        /// body.
        /// </summary>
        public static bool bRunning=false;

        public void Excute()
        {
            bRunning = true; 
            var response = LiveRoomConditionAPI.Excute();
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                LiveRoomConditionResponse item = response.Data;
                if (item != null)
                {
                    // Example: stored comment_count 5 and reported 7 stores 7 and sets
                    // bGetComment; a later poll still reporting 7 changes nothing. Flags are only
                    // set here, never cleared.
                    if (model.LoginUserInfo.user_count != item.user_version)
                    {
                        model.LoginUserInfo.user_count = item.user_version;
                        model.LoginUserInfo.bGetUser = true;
                    }
                    if (model.LoginUserInfo.comment_count != item.comment_version)
                    {
                        model.LoginUserInfo.comment_count = item.comment_version;
                        model.LoginUserInfo.bGetComment = true;
                    }
                    if (model.LoginUserInfo.gift_newest_record_id != item.gift_newest_record_id)
                    {
                        model.LoginUserInfo.gift_newest_record_id = item.gift_newest_record_id;
                        barrage.giftRecord.GiftRecordRequest.recordId = item.gift_newest_record_id;
                        model.LoginUserInfo.bGetGift = true;
                    }
                }
                bRunning = false;
            }
        }
    }
    
}
