namespace barrage.liveRoomCondition
{
    /// <summary>
    /// The room's counters: arrivals and comments so far, and the newest gift's id.
    /// </summary>
    public class LiveRoomConditionResponse
    {
        public int user_version { get; set; }
        public int comment_version { get; set; }
        public long gift_newest_record_id { get; set; }
    }
}
