/*
 * Builds the signed parameter set for the gift-record request, asking for up to 50 records for the
 * logged-in user in the current room. Signing works as for the enter-room request: values in key
 * order, each cut to 50 characters, concatenated as key=value and signed with the user's secret
 * key. recordId is set by the room-condition poll to the newest gift record id it reported.
 */
using SimulatorRR.utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace barrage.giftRecord
{
    public class GiftRecordRequest
    {
        /// <summary>
        /// Written by LiveRoomConditionController when the reported newest gift record id changes.
        /// </summary>
        public static long recordId=0;

        public  SortedList<string, object> getPostParams()
        {
            int needleng = 50;
            SortedList<string, object> d = new SortedList<String, object>();

            d.Add("api_key", utils.FenteVanApi.api_key);
            d.Add("v", utils.FenteVanApi.v);
            d.Add("call_id", TimerHelper.NowTimeStamp());
            d.Add("toUserId", model.LoginUserInfo.user_id);
            d.Add("session_key", model.LoginUserInfo.session_key);
            d.Add("gid", "livevideo_" + model.LoginUserInfo.live_room_id);
            d.Add("giftRecordId", recordId);
            d.Add("need_star_level", 1);
            d.Add("offset", 0);
            d.Add("limit", 50);
            // This value is longer than 50 characters, so only its first 50 enter the signature
            // while the whole string is sent.
            d.Add("client_info", "{\"uniqid\":\"860000000000001\",\"screen\":\"1080*1920\",\"imei\":\"860000000000001\",\"other\":\"46001,\",\"mac\":\"02:00:00:00:00:00\",\"version\":\"9.1.6\",\"os_type\":11,\"terminal_type\":2,\"from\":1101304,\"os\":\"25_7.1.1\",\"imsi\":\"460010000000001\",\"model\":\"vivo+X9\"}");

            String paramStr = "";
            String item;
            foreach (KeyValuePair<String, object> pair in d)
            {
                item = pair.Value.ToString();
                if (item.Length > needleng)
                {
                    item = item.Substring(0, needleng);
                }
                paramStr += pair.Key + "=" + item;
            }
            // sig is added after the loop, so it is not part of the signed string.
            string sig = renrensign.FenteVanSign.getSig(paramStr, model.LoginUserInfo.user_secret_key);
            d.Add("sig", sig);
            return d;
        }
    }
}
