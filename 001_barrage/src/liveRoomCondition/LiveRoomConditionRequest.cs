/*
 * Builds the sorted parameter list for the live room condition call from `LoginUserInfo` and
 * `FenteVanApi` values, then appends a signature over those parameters.
 */
using System;
using System.Collections.Generic;


using barrage.model;
using barrage.utils;


namespace barrage.liveRoomCondition
{
    public class LiveRoomConditionRequest
    {
        public SortedList<String, Object> getPostParams()
        {
            int MAXLENGTH = 50;

            // 参数列表
            SortedList<string, object> list = new SortedList<string, object>();

            list.Add("api_key", FenteVanApi.api_key);
            list.Add("v", FenteVanApi.v);
            // `ToFileTimeUtc` counts 100-nanosecond ticks, so dividing by 1000 gives a call id in
            // 100-microsecond units.
            long callId = DateTime.Now.ToFileTimeUtc() / 1000;

            list.Add("call_id", callId);
            list.Add("visitor_id", LoginUserInfo.user_id);
            list.Add("session_key", LoginUserInfo.session_key);
            list.Add("live_room_id", LoginUserInfo.live_room_id);
            list.Add("owner_id", LoginUserInfo.user_id);
            list.Add("pushState", 2);

            // The signed string joins key=value pairs with no separator, in the SortedList's key
            // order. Values are cut to 50 characters only here, and the list keeps the full
            // values.
            string mdString = "";
            foreach (var param in list)
            {
                string val = param.Value.ToString();

                if (val.Length > MAXLENGTH)
                {
                    val = val.Substring(0, MAXLENGTH);
                }

                mdString += (param.Key + "=" + val);
            }

            string signature = renrensign.FenteVanSign.getSig(mdString, LoginUserInfo.user_secret_key);

            // `sig` is added after hashing, so it is not part of its own signature.
            list.Add("sig", signature);

            return list;
        }
    }
}
