using barrage.model;

namespace barrage.giftRecord
{
    /// <summary>
    /// One gift in giftList; formUserName is spelled as the reply spells it.
    /// </summary>
    public class GiftRecordItem
    {
        public long id { get; set; }
        public long fromUserId { get; set; }
        public string formUserName { get; set; }
        public string giftName { get; set; }
        public int giftCount { get; set; }
        public long sendGiftTime { get; set; }
        public UserStarLevelInfoMessage userStarLevelInfoMessage { get; set; }
    }
}
