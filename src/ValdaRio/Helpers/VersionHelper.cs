/*
 * Decides version compatibility by comparing only the major segment of the caller's version with
 * Constants.VERSION.
 */
using DordeLio.Constants;

namespace ValdaRio.Helpers
{
    public class VersionHelper
    {
        public static string GetVersion()
        {
            return Constants.VERSION;
        }

        /// <summary>
        /// Null or empty input is incompatible; otherwise "1.4.2" splits to "1" and matches the
        /// server's "1", while "2.0.0" does not.
        /// </summary>
        public static bool isCompatible(string requestVersion)
        {
            bool isCompatible = false;
            if (!String.IsNullOrEmpty(requestVersion))
            {
                String[] request = requestVersion.Split('.');
                String[] server = GetVersion().Split('.');

                if (request[0] == server[0])
                {
                    isCompatible = true;
                }
            }
            return isCompatible;
        }
    }
}
