namespace barrage.utils
{
    /// <summary>
    /// Where the live API lives and the resource each call posts to.
    /// </summary>
    public class FenteVanApi
    {
        public static string ApiUrl = Properties.Settings.Default.ApiUrl;

        public static string GetLiveRoomUrl = "liveRoomCondition";
        public static string GetEnterLiveRoomUrl = "enterLiveRoom";
        public static string GetCommentUrl = "comment";
        public static string GetGiftRecordUrl = "giftRecord";

        public static string api_key = "YOUR_API_KEY";
        public static string v = "1.0";
    }
}
