/*
 * Builds the signed parameter set for the enter-room request from the stored login session. The
 * parameters sit in a SortedList, so the signature string follows key order; each value is cut to
 * 50 characters and appended as key=value with no separator, then signed with the user's secret
 * key.
 */
using SimulatorRR.utils;
using System;
using System.Collections.Generic;

namespace barrage.enterLiveRoom
{
    public class EnterLiveRoomRequest
    {
        public static long lastId=0;

        public SortedList<string, object> getPostParams()
        {
            int needleng = 50;
            SortedList<string, object> d = new SortedList<String, object>();

            d.Add("api_key", utils.FenteVanApi.api_key);
            d.Add("v", utils.FenteVanApi.v);
            d.Add("call_id", TimerHelper.NowTimeStamp());
            d.Add("liveRoomId", model.LoginUserInfo.live_room_id);
            d.Add("session_key", model.LoginUserInfo.session_key);
            // Static, so every request built in this process sends the same cursor value.
            d.Add("lastId", lastId);
            d.Add("playerId", model.LoginUserInfo.user_id);
            d.Add("need_star_level", 1);

            String paramStr = "";
            String item;
            foreach (KeyValuePair<String, object> pair in d)
            {
                item = pair.Value.ToString();
                if (item.Length > needleng)
                {
                    item = item.Substring(0, needleng);
                }
                // Only this truncated, concatenated form is signed; the dictionary itself keeps
                // the full values.
                paramStr += pair.Key + "=" + item;
            }
            string sig = renrensign.FenteVanSign.getSig(paramStr, model.LoginUserInfo.user_secret_key);
            // Added after the signing loop, so the signature never covers itself.
            d.Add("sig", sig);
            return d;
        }
    }
}
