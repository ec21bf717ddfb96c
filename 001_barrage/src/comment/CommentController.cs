/*
 * Fetches the room's newest comments once and hands each to AppData as a comment message with its
 * star level, nobility level and badge bits. On an HTTP 200 reply bGetComment is cleared even when
 * the reply has no list, so a reply without data still ends the request. Any other status leaves
 * the flag set for another try.
 */
using System.Net;
using barrage.data;
using barrage.model;

namespace barrage.comment
{
    /// <summary>
    /// As GiftRecordController: bGetComment is cleared only after an HTTP 200 reply.
    /// </summary>
    internal class CommentController
    {
        public void Excute()
        {
            var response = CommentAPI.Excute();
            if (response.StatusCode == HttpStatusCode.OK)
            {
                var data = response.Data;
                if (data != null && data.commentList != null)
                    foreach (var item in data.commentList)
                    {
                        // The bits mainForm.addComment reads: 1 guard, 2 vip, 4 nobility.
                        var flag = 0;
                        if (item.isGuard) flag |= 1;
                        // Any liveVipState above zero counts as vip; the test room's bob has guard
                        // true, state 1 and nobility 2, giving 1|2|4 = 7.
                        if (item.liveVipInfoResponse.liveVipState > 0) flag |= 2;
                        var nobileLevel = item.planetNobilityUserInfo.level;
                        if (nobileLevel > 0) flag |= 4;
                        AppData.addCommentMsg(item.time, item.userId, item.userName, item.id, item.content,
                            item.userStarLevelInfoMessage.level, nobileLevel, flag);
                    }

                LoginUserInfo.bGetComment = false;
            }
        }
    }
}
