using System;
using System.IO;
using Xunit;

namespace PelvoZa.libSvUtilities.Tests
{
    /// <summary>
    /// Tests that replace Console.In or Console.Out share this collection, so they never run at once.
    /// </summary>
    [CollectionDefinition("Console")]
    public class ConsoleCollection
    {
    }

    /// <summary>
    /// Feeds the given text to standard input and collects standard output until disposed.
    /// </summary>
    public sealed class ConsoleSession : IDisposable
    {
        private readonly TextReader _input = Console.In;
        private readonly TextWriter _output = Console.Out;
        private readonly StringWriter _captured = new StringWriter();

        public ConsoleSession(string input)
        {
            Console.SetIn(new StringReader(input));
            Console.SetOut(_captured);
        }

        public string Output
        {
            get { return _captured.ToString(); }
        }

        public void Dispose()
        {
            Console.SetIn(_input);
            Console.SetOut(_output);
        }
    }
}
