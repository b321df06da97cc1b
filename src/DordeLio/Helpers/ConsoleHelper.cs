/*
 * Writes a fixed startup banner and welcome text to standard output; Program calls it once while
 * the host is being built, before any services are registered.
 */
namespace DordeLio.Helpers
{
    public class ConsoleHelper
    {
        /// <summary>
        /// Output is only Console.WriteLine calls with literal text, so it takes no input, returns
        /// nothing and touches no shared state; the version in the welcome line is a literal and is
        /// not read from the shared version constant.
        /// </summary>
        public static void printInitMessage()
        {
            Console.WriteLine("   ____           _       _   ____           _                ");
            Console.WriteLine("  / ___|  _   _  | |__   (_) |  _ \\   _ __  (_) __   __   ___ ");
            Console.WriteLine(" | |     | | | | | '_ \\  | | | | | | | '__| | | \\ \\ / /  / _ \\");
            Console.WriteLine(" | |___  | |_| | | |_) | | | | |_| | | |    | |  \\ V /  |  __/");
            Console.WriteLine("  \\____|  \\__,_| |_.__/  |_| |____/  |_|    |_|   \\_/    \\___|");

            Console.WriteLine("  ____                 _      _                   ");
            Console.WriteLine(" |  _ \\    ___   ___  | | __ | |_    ___    _ __  ");
            Console.WriteLine(" | | | |  / _ \\ / __| | |/ / | __|  / _ \\  | '_ \\ ");
            Console.WriteLine(" | |_| | |  __/ \\__ \\ |   <  | |_  | (_) | | |_) |");
            Console.WriteLine(" |____/   \\___| |___/ |_|\\_\\  \\__|  \\___/  | .__/ ");
            Console.WriteLine("                                           |_|    ");


            // Empty WriteLine calls print blank lines that separate the banner from the welcome
            // text, and that text from later host output.
            Console.WriteLine("");
            Console.WriteLine(" Bienvenido a BranoNor Desktop v1.0.0");
            Console.WriteLine("");
            Console.WriteLine(" Mantenga siempre abierta ésta ventana al autenticar a clientes.");
            Console.WriteLine("");
            Console.WriteLine(" Para mas información, visite https://www.branonor.com");
            Console.WriteLine("");
            Console.WriteLine("");
        }
    }
}
