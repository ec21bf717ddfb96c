/*
 * Shape of the comment reply that the JSON deserializer fills: a list of comments, each with
 * sender, text, time, star level, vip state, nobility level and guard mark, which
 * CommentController turns into messages.
 */
using System.Collections.Generic;
using barrage.model;

namespace barrage.comment
{
    public class CommentResponse
    {
        public List<CommentItem> commentList { get; set; }
    }

    public class CommentItem
    {
        public long id { get; set; }
        public long userId { get; set; }
        public string userName { get; set; }
        public string content { get; set; }
        public long time { get; set; }
        public UserStarLevelInfoMessage userStarLevelInfoMessage { get; set; }
        public LiveVipInfoResponse liveVipInfoResponse { get; set; }
        public PlanetNobilityUserInfo planetNobilityUserInfo { get; set; }
        public bool isGuard { get; set; }
    }
}
