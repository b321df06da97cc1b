/*
 * Pads a Base64 string with '=' to a multiple of four characters before decoding; for example, a
 * string of length 10 gets two.
 */
namespace ValdaRio.Helpers
{
    public class Base64Helper
    {
        public static string fixValue(string value)
        {
            var mod4 = value.Length % 4;
            if (mod4 > 0)
            {
                value += new string('=', 4 - mod4);
            }
            return value;
        }
    }
}
