/*
 * Holds the logged-in session and current live-room state as process-wide static fields, read when
 * request parameters are built and signed. The counters store the last values seen by the
 * room-condition poll, and each bGet flag is set when its counter changes.
 */
namespace barrage.model
{
    public class LoginUserInfo
    {
        public static bool isLogin = false;
        public static string session_key = "";
        public static string user_name = "";
        public static string head_url = "";
        public static long user_id = 0;
        public static long live_room_id = 0;
        public static string user_secret_key = "";
        public static string live_room_logo_url = "";
        public static int live_room_logo_width = 0;
        public static int live_room_logo_height = 0;
        public static string jinshan_push_url = "";
        public static string play_url = "";
        public static string lineLiveAuthUrl = "";

        public static string ticket;
        /// <summary>
        /// Compared against the condition response's user_version on every poll.
        /// </summary>
        public static int user_count=0;
        public static int comment_count=0;
        public static long gift_newest_record_id=0;

        /// <summary>
        /// Set by the condition poll and never reset in the shown code.
        /// </summary>
        public static bool bGetComment = false;
        public static bool bGetUser = false;
        public static bool bGetGift = false;
    }
}
