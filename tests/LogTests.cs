/*
 * Checks what Log shows through the console-backed message box: an exception chain numbered in one
 * message, a server error prefixed with its method name, and empty or null text showing nothing
 * and returning false.
 */
using System;
using PelvoZa.libSvUtilities.Logging;
using Xunit;

namespace PelvoZa.libSvUtilities.Tests
{
    [Collection("Console")]
    public class LogTests
    {
        [Fact]
        public void ExceptionChainIsShownInOneNumberedMessage()
        {
            using (ConsoleSession console = new ConsoleSession(""))
            {
                Assert.True(Log.HandleException(new InvalidOperationException("outer failure", new ArgumentException("inner failure"))));

                string shown = console.Output;
                // Index 0 shows nothing comes before the first numbered header.
                int first = shown.IndexOf("1 EXCEPTION:");
                Assert.Equal(0, first);
                Assert.True(first < shown.IndexOf("outer failure"));
                // The inner exception follows the outer under "2 EXCEPTION:", so the chain is
                // shown outermost first.
                Assert.True(shown.IndexOf("outer failure") < shown.IndexOf("2 EXCEPTION:"));
                Assert.True(shown.IndexOf("2 EXCEPTION:") < shown.IndexOf("inner failure"));
            }
        }

        [Fact]
        public void ServerErrorIsPrefixedWithTheMethodAndEmptyTextShowsNothing()
        {
            using (ConsoleSession console = new ConsoleSession(""))
            {
                Assert.True(Log.HandleServerError("LoadSettings", "timed out"));
                // The method name and text are joined by " : " on a single line.
                Assert.Equal("LoadSettings : timed out" + Environment.NewLine, console.Output);

                Assert.False(Log.HandleServerError("LoadSettings", null));
                Assert.False(Log.HandleServerError("LoadSettings", ""));
                Assert.False(Log.HandleInternalError(null));
                // Output unchanged since the first call shows the calls that returned false wrote
                // nothing.
                Assert.Equal("LoadSettings : timed out" + Environment.NewLine, console.Output);
            }
        }
    }
}
