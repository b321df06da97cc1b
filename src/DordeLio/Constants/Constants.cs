/*
 * Holds compile-time string constants shared by the helpers: the remote and local base endpoints,
 * the version string that compatibility checks compare against, two session cookie names and a
 * compatibility error message.
 */
namespace DordeLio.Constants
{
    public class Constants
    {
        public const string WEB_ENDPOINT = "https://www.branonor.com";
        public const string LOCAL_ENDPOINT = "http://localhost:3000";
        public const string VERSION = "1.0.0";
        public const string WEB_SESSION_COOKIE_NAME = "__Secure-next-auth.session-token";
        public const string LOCAL_SESSION_COOKIE_NAME = "next-auth.session-token";
        public const string INCOMPABILITY_ERROR_MESSAGE = "Ésta operación no puede ser completada porque la versión de BranoNor Desktop no es compatible con la Aplicación Web. Actualice BranoNor Desktop a la versión mas recientepara operar con normalidad.";
    }
}
