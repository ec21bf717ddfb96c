/*
 * Data holder with a live VIP user id, state and level, each a public property over a private
 * field.
 */
using System.Xml.Serialization;

namespace barrage.model
{
    public class LiveVipInfoResponse
    {
        private long _liveVipUserId;
        private int _liveVipState;
        private int _liveVipLevel;

        public long liveVipUserId
        {
            get { return _liveVipUserId; }
            set { _liveVipUserId = value; }
        }

        public int liveVipState
        {
            get { return _liveVipState; }
            set { _liveVipState = value; }
        }

        public int liveVipLevel
        {
            get { return _liveVipLevel; }
            set { _liveVipLevel = value; }
        }
    }

}
