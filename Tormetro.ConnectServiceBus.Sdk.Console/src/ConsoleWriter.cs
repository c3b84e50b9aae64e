/*
 * Prints a framed status banner to the console, then blocks until a key is pressed. WriteSuccess
 * and WriteFailure both call WriteEmphasized, which draws a dashed line, the centred text and
 * another dashed line.
 */
using System;

namespace Tormetro.ConnectServiceBus.Sdk.Console
{
    public static class ConsoleWriter
    {
        public static void WriteSuccess()
        {
            WriteEmphasized("SUCCESS");
        }

        public static void WriteFailure()
        {
            WriteEmphasized("FAILURE");
        }

        public static void WriteEmphasized(string text)
        {
            // All three lines use this width, one column less than the console window.
            var width = System.Console.WindowWidth - 1;

            WriteHorizontalSeparator(width);
            WriteUsingSeparator(text, width);
            WriteHorizontalSeparator(width);

            System.Console.WriteLine("Press any key to confirm. ");
            // Console.ReadKey throws when input is redirected.
            System.Console.ReadKey();
        }

        private static void WriteUsingSeparator(string text, int width)
        {
            var textLength = text.Length;
            // Dashes fill the width minus the text, and Math.Max keeps the count at zero for text
            // longer than the width. For example, width 79 and "SUCCESS" (7) give 72 dashes, and
            // the text goes in at index 36.
            string separator = new string('-', Math.Max(width - textLength, 0));
            string stringToWrite = separator.Insert(separator.Length / 2, text);

            System.Console.WriteLine(stringToWrite);
        }

        private static void WriteHorizontalSeparator(int width)
        {
            System.Console.WriteLine(new string('-', width));
        }
    }
}
