/*
 * Posts a form-encoded request to the gift record endpoint, with one parameter per entry from
 * `GiftRecordRequest.getPostParams`, each value sent through `ToString`. It then returns the
 * response typed as `GiftRecordResponse`.
 */
using System;
using RestSharp;
using RestSharp.Serialization.Json;
using barrage.utils;

namespace barrage.giftRecord
{
    class GiftRecordAPI
    {
        public static IRestResponse<GiftRecordResponse> Excute()
        {
            var client = new RestClient(FenteVanApi.ApiUrl);

            var req = new RestRequest(FenteVanApi.GetGiftRecordUrl, Method.POST);
            req.AddHeader("Content-Type", "application/x-www-form-urlencoded; charset=UTF-8");

            GiftRecordRequest reqData = new GiftRecordRequest();
            var postParams = reqData.getPostParams();

            foreach (var pair in postParams)
            {
                req.AddParameter(pair.Key, pair.Value.ToString());
            }

            // Bodies of type text/plain are deserialized as JSON, so the typed result can be
            // filled from them.
            client.AddHandler("text/plain", new JsonDeserializer());
            return client.Execute<GiftRecordResponse>(req);
        }
    }
}
