/*
 * Builds the base URL and the client-sync URLs for outgoing requests, choosing the local or web
 * endpoint from a flag that Program sets from the hosting environment at startup.
 */
using DordeLio.Constants;

namespace ValdaRio.Helpers
{
    public class RequestHelper
    {
        public static bool isDevelopment = false;

        public static string getBaseEnpoint()
        {
            return isDevelopment ? Constants.LOCAL_ENDPOINT : Constants.WEB_ENDPOINT;
        }
        public static string getSyncClientDataEndpoint()
        {
            return getBaseEnpoint() + "/api/v1/clients/sync";
        }
        /// <summary>
        /// Only search is URL-escaped; page and size are appended as integers and the order values
        /// as given, so page 2 with size 1000 yields "&amp;page=2&amp;size=1000".
        /// </summary>
        public static string getSyncClientDataEndpoint(string search, int page, int size, string orderBy, string orderAs)
        {
            String endPoint = getBaseEnpoint() + "/api/v1/clients/sync?";

            endPoint += "search=" + Uri.EscapeDataString(search);
            endPoint += "&page=" + page;
            endPoint += "&size=" + size;

            endPoint += "&order-by=" + orderBy;
            endPoint += "&order-as=" + orderAs;

            return endPoint;
        }
    }
}
