/*
 * Returns the message sent when a caller's version is rejected; the text duplicates
 * Constants.INCOMPABILITY_ERROR_MESSAGE rather than reading it.
 */
namespace ValdaRio.Helpers
{
    public class ErrorMessagesHelper
    {
        public static string getIncompatibilityErrorMessage()
        {
            return "Ésta operación no puede ser completada porque la versión de BranoNor Desktop no es compatible con la Aplicación Web. Actualice BranoNor Desktop a la versión mas recientepara operar con normalidad.";
        }
    }
}
