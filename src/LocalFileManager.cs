using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace PelvoZa.libSvUtilities
{
    #region "delegates"
    /// <summary>
    /// Gets the file name the user picked, without its path, so the content can be shaped to suit
    /// its extension.
    /// </summary>
    public delegate MemoryStream OutputFileGenerator(string safeFileName);
    #endregion
    // this class contains the payload for the caller
    // outputFileGenerator contains the content that is to be saved in the local file.
    //      parameter is the file name need when you want to save a zip file with proper extension
    // filterString is the file type like Document|*.doc
    // defaultExtension is the extensions associated with that file type

    public static class LocalFileManager
    {

        /// <summary>
        /// Returns false when the generator is null, when the dialog is cancelled, or when the
        /// dialog fails, since ShowSaveDialog already reports that failure. Exceptions from the
        /// generator or the write reach the caller. The finally block closes the file stream on
        /// every path.
        /// </summary>
        public static bool SaveFileLocal(OutputFileGenerator outputFileGenerator, string filter, string defaultExtension)
        {
            bool saveSuccessful = false;
            if (outputFileGenerator != null)
            {
                Stream fs = null;
                try
                {
                    string fileName;
                    if (LocalFileManager.ShowSaveDialog(filter, defaultExtension, out fileName, out fs))
                    {
                        if (fs != null)
                        {
                            // The generator runs only after the user has chosen a file, so
                            // cancelling costs no content generation.
                            using (MemoryStream contentStream = outputFileGenerator(fileName))
                            {
                                // Disposing the dialog's stream here flushes the content to disk
                                // before the method reports success.
                                using (fs)
                                {
                                    contentStream.WriteTo(fs);
                                }
                                contentStream.Close();
                            }
                            saveSuccessful = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
            return saveSuccessful;
        }

        public static bool ShowSaveDialog(string filter, string defaultExtension, out string fileName, out Stream fs)
        {
            // filterString is the file type like Document|*.doc
            // defaultExtension is the extensions associated with that file type
            bool showSaveDialog = false;
            fs = null;
            fileName = "";
            try
            {
                // Silverlight allows SaveFileDialog only from a user-initiated event, so call this
                // method from a click handler.
                SaveFileDialog saveFD = new SaveFileDialog();
                saveFD.Filter = filter;
                saveFD.DefaultExt = defaultExtension;
                // ShowDialog returns a nullable bool, and a false value means the user cancelled.
                // In that case fs stays null and fileName stays empty.
                showSaveDialog = (bool)saveFD.ShowDialog();
                if (showSaveDialog)
                {
                    // The stream has to come from the dialog because Silverlight gives no other
                    // write access to the chosen path. The caller owns it and must close it.
                    fs = saveFD.OpenFile();
                    fileName = saveFD.SafeFileName;
                }
                return showSaveDialog;
            }
            catch (Exception ex)
            {
                Logging.Log.HandleInternalError(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Single-file open. On success the caller owns fileStream and must close it. On cancel or
        /// failure both out values are null.
        /// </summary>
        public static bool ReadFileLocal(string filter, out FileInfo fileInfo, out FileStream fileStream)
        {
            // expose the file to the caller
            // caller gets fileinfo
            bool openFile = false;
            fileInfo = null;
            fileStream = null;
            try
            {
                OpenFileDialog openfileDlg = new OpenFileDialog();
                openfileDlg.Filter = filter;
                openfileDlg.Multiselect = false;
                openFile = (bool)openfileDlg.ShowDialog();
                if (openFile)
                {
                    fileInfo = openfileDlg.File;
                    //OpenFileDialog opens a read only stream for the caller to read as needed
                    fileStream = openfileDlg.File.OpenRead();
                }
                return openFile;
            }
            catch (Exception ex)
            {
                Logging.Log.HandleInternalError(ex.ToString());
                return false;
            }
        }
    }
    public class ZipFileManager
    {
    }
}
