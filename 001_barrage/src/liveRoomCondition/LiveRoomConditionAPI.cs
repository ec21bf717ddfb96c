/*
 * Sends one synchronous form-encoded POST to FenteVanApi.GetLiveRoomUrl with
 * LiveRoomConditionRequest's parameters and returns the RestSharp response typed as
 * LiveRoomConditionResponse.
 */
using barrage.utils;
using RestSharp;
using RestSharp.Serialization.Json;
using System.Net;

namespace barrage.liveRoomCondition {
    class LiveRoomConditionAPI {
        public static IRestResponse<LiveRoomConditionResponse> Excute() {
            // Setting the process-wide default proxy to null affects every later WebRequest in the
            // process, not just this call.
            WebRequest.DefaultWebProxy = null;
            RestClient restClient = new RestClient(FenteVanApi.ApiUrl);
            RestRequest restRequest = new RestRequest(FenteVanApi.GetLiveRoomUrl, Method.POST);
            restRequest.AddHeader("Content-Type", "application/x-www-form-urlencoded; charset=UTF-8");
            LiveRoomConditionRequest request = new LiveRoomConditionRequest();

            var postParams = request.getPostParams();

            foreach (var item in postParams) {
                restRequest.AddParameter(item.Key, item.Value.ToString());
            }

            // Lets replies labelled text/plain still be parsed as JSON.
            restClient.AddHandler("text/plain", new JsonDeserializer());
            return restClient.Execute<LiveRoomConditionResponse>(restRequest);
        }
    }
}
