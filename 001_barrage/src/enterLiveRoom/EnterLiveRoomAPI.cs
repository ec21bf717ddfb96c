/*
 * Posts the signed arrival fields as form parameters to the enterLiveRoom resource under ApiUrl
 * and returns RestSharp's response with the body read as EnterLiveRoomResponse.
 */
using RestSharp;
using RestSharp.Serialization.Json;
using barrage.utils;

namespace barrage.enterLiveRoom
{
    class EnterLiveRoomAPI
    {
        public static IRestResponse<EnterLiveRoomResponse> Excute()
        {
            var client = new RestClient(FenteVanApi.ApiUrl);

            var req = new RestRequest(FenteVanApi.GetEnterLiveRoomUrl, Method.POST);
            req.AddHeader("Content-Type", "application/x-www-form-urlencoded; charset=UTF-8");

            foreach (var pair in new EnterLiveRoomRequest().getPostParams())
            {
                req.AddParameter(pair.Key, pair.Value.ToString());
            }

            // Registers the JSON deserializer for text/plain so a reply sent with that content
            // type is still parsed.
            client.AddHandler("text/plain", new JsonDeserializer());
            return client.Execute<EnterLiveRoomResponse>(req);
        }
    }
}
