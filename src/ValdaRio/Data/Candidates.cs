using ValdaRio.Models;

namespace ValdaRio.Data
{
    /// <summary>
    /// Global array to store all clients before get matched.
    /// </summary>
    public class Candidates
    {
        public static List<Candidate> candidates = new List<Candidate>();
    }
}
