/*
 * Client record read from sync pages; fingerTemplate holds a Base64-encoded serialized fingerprint
 * template.
 */
namespace ValdaRio.Models
{
    public class Client
    {
        public string? id { get; set; }
        public string? name { get; set; }
        public string? fingerTemplate { get; set; }
        public DateTime createdAt { get; set; }
    }
}
