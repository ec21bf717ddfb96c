/*
 * Holds the parsed reply to entering a live room: lastId plus a list of UserInfo entries. Each
 * entry carries a user id, name, upTime, state and a star-level message. Both classes are plain
 * property bags. Every property only reads or writes its private backing field with no checks, so
 * null lists and zero values pass through as given.
 */
using System.Collections.Generic;
using barrage.model;

namespace barrage.enterLiveRoom
{
    public class EnterLiveRoomResponse
    {
        private long lastIdValue;

        private List<UserInfo> userListValue;

        public long lastId
        {
            get => lastIdValue;
            set => lastIdValue = value;
        }

        public List<UserInfo> userList
        {
            get => userListValue;
            set => userListValue = value;
        }
    }

    public class UserInfo
    {
        private long userIdValue;

        private string userNameValue;

        private long upTimeValue;

        private int stateValue;

        /// <summary>
        /// Exposed as userStarLevelInfoMessage; it stays null unless a value is set.
        /// </summary>
        private UserStarLevelInfoMessage starLevelInfo;

        public long userId
        {
            get => userIdValue;
            set => userIdValue = value;
        }

        public string userName
        {
            get => userNameValue;
            set => userNameValue = value;
        }

        public long upTime
        {
            get => upTimeValue;
            set => upTimeValue = value;
        }

        public int state
        {
            get => stateValue;
            set => stateValue = value;
        }

        public UserStarLevelInfoMessage userStarLevelInfoMessage
        {
            get => starLevelInfo;
            set => starLevelInfo = value;
        }
    }
}
