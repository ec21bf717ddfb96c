/*
 * Buffers incoming live-room messages (comments, arrivals and gifts) in two static lists guarded
 * by one lock. The add methods and initData append to appNewData, and getAllData drains that queue
 * into appAllData and hands back only the drained batch, so a caller sees each message once.
 * Comment and gift adds are skipped when their objectId already appears in either list. Reset
 * empties both lists.
 */
using barrage.model;
using System.Collections.Generic;

namespace barrage.data
{
    public class AppData
    {
        /// <summary>
        /// Shared by every method that touches either list; lists are only read or changed while
        /// this is held.
        /// </summary>
        private static object dataLock=new object();

        /// <summary>
        /// Holds every message already handed out by getAllData, used as the history for duplicate
        /// checks.
        /// </summary>
        public static List<RRMessage> appAllData = new List<RRMessage>();

        /// <summary>
        /// Queue of messages added since the last getAllData call.
        /// </summary>
        private static List<RRMessage> appNewData = new List<RRMessage>();

        /// <summary>
        /// Moves queued messages into the history and returns them as a new list. Example: with
        /// three queued, the call returns those three, the history grows by three, and an immediate
        /// second call returns an empty list.
        /// </summary>
        public static List<RRMessage> getAllData()
        {
            List<RRMessage> newData = new List<RRMessage>();
            lock (dataLock)
            {
                foreach (RRMessage d in appNewData)
                {
                    appAllData.Add(d);
                    newData.Add(d);
                }
                appNewData.Clear(); 
            }
            return newData;
        }

        /// <summary>
        /// Queues every message of the list as given, with no duplicate check, unlike the add
        /// methods.
        /// </summary>
        public static void initData(List<RRMessage> l)
        {
            lock (dataLock)
            {
                foreach (RRMessage m in l)
                {
                    appNewData.Add(m);
                }
            }
        }

        /// <summary>
        /// The duplicate check and the append take the lock separately, each for its own step.
        /// </summary>
        public static void addCommentMsg(long when, long userId, string userName, long commentId, string comment, int userLevel, int nobileLevel, int userFlag)
        {
            // Comment and gift ids are both compared against the same objectId field, so an id
            // already seen under either type blocks the new message.
            if (containItem(commentId))
            {
                return;
            }
            RRMessage m = new RRMessage();
            m.msgType = MSGTYPE.COMMENT;
            m.roomId = LoginUserInfo.live_room_id;
            m.userId = userId;
            m.userName = userName;
            m.objectId = commentId;
            m.objectDescription = comment;
            m.createTime = when;
            m.user_level = userLevel;
            m.user_flag = userFlag;
            m.nobile_level = nobileLevel;
            lock (dataLock)
            {
                appNewData.Add(m);
                
            }
        }

        /// <summary>
        /// At most one arrival per user is kept, but only appAllData is checked, so a second
        /// arrival queued before the next drain is still added.
        /// </summary>
        public static void addEnterMsg(long when, long userId, string userName, int userLevel)
        {
            if (containEnterMsg(userId))
            {
                return;
            }
            RRMessage m = new RRMessage();
            m.msgType = MSGTYPE.ENTER;
            m.roomId = LoginUserInfo.live_room_id;
            m.userId = userId;
            m.userName = userName;
            m.createTime = when;
            m.user_level = userLevel;
            lock (dataLock)
            {
                appNewData.Add(m);
            }
        }

        public static void addGiftMsg(long when, long userId, string userName, long giftId, string gift, int count, int userLevel)
        {
            if (containItem(giftId))
            {
                return; 
            }
            RRMessage m = new RRMessage();
            m.msgType = MSGTYPE.GIFT;
            m.roomId = LoginUserInfo.live_room_id;
            m.userId = userId;
            m.userName = userName;
            m.objectId = giftId;
            m.objectDescription = gift;
            m.createTime = when;
            m.count = count;
            m.user_level = userLevel;
            lock (dataLock)
            {
                appNewData.Add(m);
            }
        }

        /// <summary>
        /// Looks only at the history, so queued arrivals are not seen.
        /// </summary>
        public static bool containEnterMsg(long userId)
        {
            lock (dataLock)
            {
                foreach (RRMessage m in appAllData)
                {
                    if (m.msgType == MSGTYPE.ENTER && m.userId == userId)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches the history first, then the queue, returning on the first match.
        /// </summary>
        public static bool containItem(long id)
        {
            lock (dataLock)
            {
                foreach (RRMessage m in appAllData)
                {
                    if (m.objectId == id)
                        return true;
                }
                foreach (RRMessage m in appNewData)
                {
                    if (m.objectId == id)
                        return true;
                }
            }
            return false;
        }

        public static void Reset()
        {
            lock (dataLock)
            {
                appNewData.Clear();
                appAllData.Clear();
            }
        }
    }
}
