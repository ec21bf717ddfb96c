/*
 * Polls EnterLiveRoomAPI and, on an HTTP 200 reply, adds each returned user to AppData as an enter
 * message.
 */
using barrage.data;
using barrage.enterLiveRoom;
using barrage.model;
using System.Net;

namespace barrage.comment {
    class EnterLiveRoomController {
        public void Excute() {
            var response = EnterLiveRoomAPI.Excute();

            if (response.StatusCode == HttpStatusCode.OK) {
                EnterLiveRoomResponse data = response.Data;

                if (data.userList != null && data.userList.Count > 0) {
                    // This is only updated when users came back, so an empty list keeps the
                    // previous lastId.
                    EnterLiveRoomRequest.lastId = data.lastId;

                    foreach (UserInfo info in data.userList) {
                        barrage.data.AppData.addEnterMsg(info.upTime, info.userId, info.userName, info.userStarLevelInfoMessage.level);
                    }
                }

                // Cleared on every 200 reply, whether or not any users were returned.
                LoginUserInfo.bGetUser = false;
            }
        }
    }
}
