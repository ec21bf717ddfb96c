/*
 * Builds the comment fetch fields from the logged-in session, then signs them. The SortedList
 * yields the pairs in key order, each value is cut to its first 50 characters, and the pairs are
 * joined as key=value and passed with user_secret_key to FenteVanSign.getSig.
 */
using SimulatorRR.utils;
using System;
using System.Collections.Generic;

namespace barrage.comment
{
    /// <summary>
    /// Builds the signed form parameters for fetching the room's newest comments.
    /// </summary>
    public class CommentRequest
    {
        public SortedList<string, object> getPostParams()
        {
            int needleng = 50;
            SortedList<string, object> d = new SortedList<String, object>();

            d.Add("api_key", utils.FenteVanApi.api_key);
            d.Add("v", utils.FenteVanApi.v);
            // call_id is the current Unix time in milliseconds.
            d.Add("call_id", TimerHelper.NowTimeStamp());
            d.Add("session_key", model.LoginUserInfo.session_key);
            d.Add("gid", "livevideo_" + model.LoginUserInfo.live_room_id);
            d.Add("need_star_level", 1);
            // The limit of 50 is the page size and is unrelated to needleng, the cut length used
            // for signing.
            d.Add("offset", 0);
            d.Add("limit", 50);

            String paramStr = "";
            String item;
            // Same signing rule as the other requests: sorted keys, values cut to 50 characters.
            foreach (KeyValuePair<String, object> pair in d)
            {
                item = pair.Value.ToString();
                if (item.Length > needleng)
                {
                    item = item.Substring(0, needleng);
                }
                // Pairs are joined with no separator: a=1 and b=2 give "a=1b=2".
                paramStr += pair.Key + "=" + item;
            }
            string sig = renrensign.FenteVanSign.getSig(paramStr, model.LoginUserInfo.user_secret_key);
            // sig is added after the loop, so it is not part of the signed text.
            d.Add("sig", sig);
            return d;
        }
    }
}
