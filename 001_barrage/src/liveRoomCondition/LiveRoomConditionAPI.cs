using barrage.utils;
using RestSharp;
using RestSharp.Serialization.Json;
using System.Net;

namespace barrage.liveRoomCondition {
    class LiveRoomConditionAPI {
        public static IRestResponse<LiveRoomConditionResponse> Excute() {
            // Clears the process-wide default proxy, which affects every WebRequest in the app.
            WebRequest.DefaultWebProxy = null;
            RestClient r = new RestClient(FenteVanApi.ApiUrl);
            RestRequest q = new RestRequest(FenteVanApi.GetLiveRoomUrl, Method.POST);
            q.AddHeader("Content-Type", "application/x-www-form-urlencoded; charset=UTF-8");
            LiveRoomConditionRequest request = new LiveRoomConditionRequest();

            var sp = request.getPostParams();

            foreach (var item in sp) {
                // Every parameter goes through ToString, so values are sent in their default
                // string form.
                q.AddParameter(item.Key, item.Value.ToString());
            }

            // Replies labelled text/plain are parsed as JSON, so that Data gets filled.
            r.AddHandler("text/plain", new JsonDeserializer());
            return r.Execute<LiveRoomConditionResponse>(q);
        }
    }
}
