/*
 * Writes one fixed line of text to the console, then exits.
 */
using System;

namespace FirstConsoleApplication
{
    class Program
    {
        /// <summary>
        /// Command-line arguments in args are ignored.
        /// </summary>
        static void Main(string[] args)
        {
            Console.WriteLine("第一个控制台应用程序");
        }
    }
}
