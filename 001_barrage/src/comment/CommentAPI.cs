/*
 * Sends a form-encoded POST to the comment endpoint and returns the response parsed as
 * CommentResponse. The parameters come from a new CommentRequest and are added in the sorted key
 * order its SortedList keeps.
 */
using barrage.utils;
using RestSharp;
using RestSharp.Serialization.Json;
using System.Collections.Generic;
using System.Net;

namespace barrage.comment
{
    internal class CommentAPI
    {
        public static IRestResponse<CommentResponse> Excute()
{
    // Clears the process-wide default proxy, so later WebRequest connections go direct.
    WebRequest.DefaultWebProxy = null;
    RestClient restClient = new RestClient(FenteVanApi.ApiUrl);
    RestRequest restRequest = new RestRequest(FenteVanApi.GetCommentUrl, Method.POST);
    restRequest.AddHeader("Content-Type", "application/x-www-form-urlencoded; charset=UTF-8");
    CommentRequest commentRequest = new CommentRequest();
    SortedList<string, object> postParams = commentRequest.getPostParams();
    foreach (KeyValuePair<string, object> keyValuePair in postParams)
    {
        restRequest.AddParameter(keyValuePair.Key, keyValuePair.Value.ToString());
    }
    // Lets text/plain bodies parse as JSON.
    restClient.AddHandler("text/plain", new JsonDeserializer());
    return restClient.Execute<CommentResponse>(restRequest);
}
    }
}
