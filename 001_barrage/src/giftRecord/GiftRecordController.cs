/*
 * Fetches the gift record list through GiftRecordAPI and, on an HTTP 200 reply, passes each
 * entry's time, sender, id, gift name, count and star level to AppData.addGiftMsg in list order.
 * Only then is LoginUserInfo.bGetGift cleared, so a failed request leaves it set and mainForm's
 * timer launches the job again.
 */
using System.Net;
using barrage.data;
using barrage.model;

namespace barrage.giftRecord
{
    internal class GiftRecordController
    {
        public void Excute()
        {
            var response = GiftRecordAPI.Excute();
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var data = response.Data;
                if (data != null && data.giftList != null)
                    for (var i = 0; i < data.giftList.Count; i++)
                    {
                        var item = data.giftList[i];
                        AppData.addGiftMsg(item.sendGiftTime, item.fromUserId, item.formUserName, item.id, item.giftName,
                            item.giftCount, item.userStarLevelInfoMessage.level);
                    }

                LoginUserInfo.bGetGift = false;
            }
        }
    }
}
