/*
 * Checks that the console program's entry point writes exactly one greeting line, by invoking it
 * through reflection while standard output is redirected into a string buffer.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests {
    public class ConsoleApplicationTests {
        [Fact]
        public void MainPrintsTheGreetingLine() {
            // Program is internal, so it is reached by name in the referenced assembly.
            var main = Assembly.Load("FirstConsoleApplication").GetType("FirstConsoleApplication.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try {
                main.Invoke(null, new object[] { new[] { "ignored" } });
            } finally {
                // Restoring the saved writer in finally keeps later tests' console output intact
                // even if Main throws.
                Console.SetOut(console);
            }
            Assert.Equal("第一个控制台应用程序" + Environment.NewLine, output.ToString());
        }
    }
}
