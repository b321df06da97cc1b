/*
 * Request body for the convert and status endpoints, carrying Base64 image data and a version
 * string.
 */
namespace ValdaRio.Models
{
    public class ConvertRequest
    {
        public string? imageData { get; set; }
        public string? version { get; set; }

        /// <summary>
        /// The parameterless and one-argument constructors default version to "v1.0.0"; only the
        /// two-argument form takes it from the caller.
        /// </summary>
        public ConvertRequest()
        {
            imageData = "";
            version = "v1.0.0";
        }
        public ConvertRequest(string? imageData)
        {
            this.imageData = imageData;
            this.version = "v1.0.0";
        }
        public ConvertRequest(string? imageData,string? version)
        {
            this.imageData = imageData;
            this.version = version;
        }
    }
}
