/*
 * Drives LocalFileManager through the console-backed file dialogs: each test types a path, or an
 * empty line to cancel, through ConsoleSession and then checks what was written or opened in a
 * temporary folder. The class joins the "Console" collection because ConsoleSession swaps the
 * process-wide Console.In and Console.Out, which tests running at once would fight over. xUnit
 * builds a new instance for each test, so each test gets its own folder, deleted with everything
 * in it by Dispose.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace PelvoZa.libSvUtilities.Tests
{
    [Collection("Console")]
    public class LocalFileManagerTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" form, 32 hex digits without hyphens, gives each test instance its own
        /// folder name.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "libSvUtilities-" + Guid.NewGuid().ToString("N"));

        public LocalFileManagerTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private static MemoryStream Content(string text)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(text));
        }

        #region SaveFileLocal
        [Fact]
        public void SaveWritesTheGeneratedContentToTheTypedPath()
        {
            string path = Path.Combine(_folder, "notes.txt");
            string generatedFor = null;
            bool saved;
            // The newline ends the typed line; the dialog trims it off the path.
            using (new ConsoleSession(path + "\n"))
            {
                saved = LocalFileManager.SaveFileLocal(name => { generatedFor = name; return Content("saved text"); }, "Text|*.txt", "txt");
            }

            Assert.True(saved);
            // The generator gets the file name without its folder.
            Assert.Equal("notes.txt", generatedFor);
            Assert.Equal("saved text", File.ReadAllText(path));
        }

        [Fact]
        public void SaveWritesNothingWhenCancelledOrWithoutGenerator()
        {
            bool generated = false;
            // The empty first line cancels the first dialog; the path behind it would answer a
            // second prompt.
            using (ConsoleSession console = new ConsoleSession("\n" + Path.Combine(_folder, "unused.txt") + "\n"))
            {
                Assert.False(LocalFileManager.SaveFileLocal(name => { generated = true; return Content("x"); }, "Text|*.txt", "txt"));
                string afterCancel = console.Output;

                Assert.False(LocalFileManager.SaveFileLocal(null, "Text|*.txt", "txt"));
                // Unchanged output shows a null generator returns false before any prompt, so the
                // path line is never read.
                Assert.Equal(afterCancel, console.Output);
            }

            Assert.False(generated);
            // Neither the cancel nor the null generator leaves a file behind.
            Assert.Empty(Directory.GetFileSystemEntries(_folder));
        }

        [Fact]
        public void SaveIntoAMissingFolderShowsTheErrorAndFails()
        {
            string path = Path.Combine(_folder, "missing", "notes.txt");
            using (ConsoleSession console = new ConsoleSession(path + "\n"))
            {
                Assert.False(LocalFileManager.SaveFileLocal(name => Content("x"), "Text|*.txt", "txt"));
                // The failure is shown with its exception type's full name and reported as false
                // instead of being thrown.
                Assert.Contains(typeof(DirectoryNotFoundException).FullName, console.Output);
            }
        }
        #endregion

        #region ReadFileLocal
        [Fact]
        public void ReadGivesTheFileAndAStreamOfItsContent()
        {
            string path = Path.Combine(_folder, "notes.txt");
            File.WriteAllText(path, "stored text");
            FileInfo fileInfo;
            FileStream fileStream;
            using (new ConsoleSession(path + "\n"))
            {
                Assert.True(LocalFileManager.ReadFileLocal("Text|*.txt", out fileInfo, out fileStream));
            }

            Assert.Equal(path, fileInfo.FullName);
            // Disposing the reader closes the returned stream before Dispose deletes the folder,
            // which fails on systems that lock open files.
            using (StreamReader reader = new StreamReader(fileStream))
            {
                Assert.Equal("stored text", reader.ReadToEnd());
            }
        }

        [Fact]
        public void ReadCancelledGivesNothing()
        {
            FileInfo fileInfo;
            FileStream fileStream;
            // Empty input makes ReadLine return null, which the dialog treats as a cancel.
            using (new ConsoleSession(""))
            {
                Assert.False(LocalFileManager.ReadFileLocal("Text|*.txt", out fileInfo, out fileStream));
            }

            // A cancel leaves both out values null.
            Assert.Null(fileInfo);
            Assert.Null(fileStream);
        }
        #endregion
    }
}
