/*
 * Request body for fingerprint identification: a Base64 image, the caller's version, and a session
 * token sent as a cookie when client pages are fetched.
 */
namespace ValdaRio.Models
{
    public class AuthenticateRequest
    {
        public string? imageData { get; set; }
        public string? version { get; set; }
        public string? token { get; set; }
        public AuthenticateRequest(string? imageData,string? version, string? token)
        {
            this.imageData = imageData;
            this.version = version;
            this.token = token;
        }
    }
}
