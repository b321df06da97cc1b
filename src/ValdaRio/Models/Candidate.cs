using SourceAFIS;

namespace ValdaRio.Models
{
    /// <summary>
    /// Represents a candidate that later will be matched agains a probe.
    /// </summary>
    public class Candidate
    {
        /// <summary>
        /// Client Id.
        /// </summary>
        public string? id { get; set; }

        /// <summary>
        /// Client Fingerprint Template.
        /// </summary>
        public FingerprintTemplate? template { get; set; }

        public Candidate(string? id, FingerprintTemplate? template)
        {
            this.id = id;
            this.template = template;
        }
    }
}
