/*
 * Holds one row of the `rrmessage` table. Its property names match the column names that
 * `RRMessageService` reads and writes, and each property is a plain get/set over a private field.
 */
using System.Xml.Serialization;

namespace barrage.model
{
    public class RRMessage
    {
        /// <summary>
        /// The INSERT omits `id`, so a new message keeps 0 here. Only rows read back carry the
        /// database's value.
        /// </summary>
        private long _id;
        /// <summary>
        /// A room id of 0 makes `GetAllMessage` return an empty list without a query.
        /// </summary>
        private long _roomId;
        private int _msgType;
        private long _userId;
        /// <summary>
        /// `userName` and `objectDescription` are the only text fields. On insert they are quoted
        /// and escaped, and a null value is stored as an empty string.
        /// </summary>
        private string _userName;
        private long _objectId;
        private string _objectDescription;
        private int _count;
        /// <summary>
        /// Inserted as a bare number.
        /// </summary>
        private long _createTime;
        private int _user_level;
        private int _nobile_level;
        private int _user_flag;

        public long id
        {
            get { return _id; }
            set { _id = value; }
        }

        public long roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }

        public int msgType
        {
            get { return _msgType; }
            set { _msgType = value; }
        }

        public long userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public long objectId
        {
            get { return _objectId; }
            set { _objectId = value; }
        }

        public string objectDescription
        {
            get { return _objectDescription; }
            set { _objectDescription = value; }
        }

        public int count
        {
            get { return _count; }
            set { _count = value; }
        }

        public long createTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }

        public int user_level
        {
            get { return _user_level; }
            set { _user_level = value; }
        }

        public int nobile_level
        {
            get { return _nobile_level; }
            set { _nobile_level = value; }
        }

      
        public int user_flag
        {
            get { return _user_flag; }
            set { _user_flag = value; }
        }
    }
}
