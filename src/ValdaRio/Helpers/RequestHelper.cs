namespace ValdaRio.Helpers
{
    public class RequestHelper
    {
        public static string getBaseEnpoint()
        {
            return "https://www.branonor.com";
        }
        public static string getSyncClientDataEndpoint()
        {
            return "https://www.branonor.com/api/v1/clients/sync";
        }
        public static string getSyncClientDataEndpoint(string search, int page, int size, string orderBy, string orderAs)
        {
            String endPoint = "https://www.branonor.com/api/v1/clients/sync?";

            endPoint += "search=" + search;
            endPoint += "&page=" + page;
            endPoint += "&size=" + size;

            endPoint += "&order-by=" + orderBy;
            endPoint += "&order-as=" + orderAs;

            return endPoint;
        }
    }
}
