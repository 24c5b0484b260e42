using System;
using System.Windows;

namespace PelvoZa.libSvUtilities.Logging
{
    public class Log
    {
        /// <summary>
        /// Shows nothing and returns false for null or empty text. It returns true only when a
        /// message box was shown.
        /// </summary>
        public static bool HandleInternalError(string errorMessage)
        {
            // display the error to the user with enough information to determine and fix the problem
            if (errorMessage != null)
            {
                if (errorMessage.Length > 0)
                {
                    MessageBox.Show(errorMessage);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The method name is prefixed with " : " so the user can see which server call failed.
        /// </summary>
        public static bool HandleServerError(string methodName, string errorMessage)
        {
            // display the error to the user with enough information to determine and fix the problem
            if (errorMessage != null)
            {
                if (errorMessage.Length > 0)
                {
                    MessageBox.Show(methodName + " : " + errorMessage);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Collects the whole InnerException chain into one message and shows it in a single box. A
        /// null exception shows nothing and returns false.
        /// </summary>
        public static bool HandleException(Exception ex)
        {
            // display the error to the user with enough information to determine and fix the problem
            if (ex != null)
            {
                string exceptionLevelMessage = "";
                bool exceptionFound = ShowExceptionRecursive(1, ex, ref exceptionLevelMessage);
                if (exceptionLevelMessage.Length > 0)
                {
                    MessageBox.Show(exceptionLevelMessage);
                }
                return exceptionFound;
            }
            return false;
        }
        /// <summary>
        /// Appends this level and then its inner exceptions, numbered from exceptionLevel upward.
        /// For example, an exception with one inner exception gives "1 EXCEPTION:" and then "2
        /// EXCEPTION:". Each level adds its Data entries and stack trace, and the method returns
        /// false only when ex is null.
        /// </summary>
        public static bool ShowExceptionRecursive(int exceptionLevel, Exception ex, ref string message)
        {
            if (ex == null)
            {
                return false;
            }
            string internalErrorInfo = "";
            foreach (var item in ex.Data)
            {
                internalErrorInfo += item.ToString() + System.Environment.NewLine;
            }
            message = message + exceptionLevel + " EXCEPTION: " + System.Environment.NewLine + ex.Message + System.Environment.NewLine + internalErrorInfo + ex.StackTrace;
            ShowExceptionRecursive(exceptionLevel + 1, ex.InnerException, ref message);
            return true;
        }
        public static void RecordNonFatalError(string errorMessage) { }

        public static void NotifyUser(string message) { MessageBox.Show(message); }
    }
}
