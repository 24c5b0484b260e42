// Stand-in for Silverlight's runtime, which does not run here: the save and open dialogs. The
// user picks a file by typing its path on standard input; an empty line or the end of input
// cancels.
using System.IO;

namespace System.Windows.Controls
{
    internal static class FileDialogPrompt
    {
        /// <summary>
        /// Shows the prompt with the filter and returns the typed path, or null on a cancel.
        /// </summary>
        internal static string ReadPath(string title, string filter)
        {
            Console.Write(title + " (" + filter + "), empty to cancel: ");
            string line = Console.ReadLine();
            if (line == null || line.Trim().Length == 0)
            {
                return null;
            }
            return line.Trim();
        }
    }

    public class SaveFileDialog
    {
        private string _path;

        public string Filter { get; set; }
        public string DefaultExt { get; set; }

        /// <summary>
        /// The chosen file's name without its folder.
        /// </summary>
        public string SafeFileName
        {
            get { return Path.GetFileName(_path); }
        }

        /// <summary>
        /// A name typed without an extension gets DefaultExt, given with or without its dot.
        /// </summary>
        public bool? ShowDialog()
        {
            _path = FileDialogPrompt.ReadPath("Save file", Filter);
            if (_path == null)
            {
                return false;
            }
            if (!Path.HasExtension(_path) && !string.IsNullOrEmpty(DefaultExt))
            {
                _path = _path + "." + DefaultExt.TrimStart('.');
            }
            return true;
        }

        /// <summary>
        /// Creates or overwrites the chosen file. The caller owns the stream and must close it.
        /// </summary>
        public Stream OpenFile()
        {
            return new FileStream(_path, FileMode.Create, FileAccess.Write);
        }
    }

    public class OpenFileDialog
    {
        public string Filter { get; set; }
        public bool Multiselect { get; set; }
        public FileInfo File { get; private set; }

        /// <summary>
        /// Takes only an existing file: for a name that is not there it says so and asks again.
        /// </summary>
        public bool? ShowDialog()
        {
            while (true)
            {
                string path = FileDialogPrompt.ReadPath("Open file", Filter);
                if (path == null)
                {
                    return false;
                }
                FileInfo chosen = new FileInfo(path);
                if (chosen.Exists)
                {
                    File = chosen;
                    return true;
                }
                Console.WriteLine("File not found: " + path);
            }
        }
    }
}
