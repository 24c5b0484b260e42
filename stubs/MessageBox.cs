// Stand-in for Silverlight's runtime, which does not run here: the message box shows its text
// on standard output.
namespace System.Windows
{
    public static class MessageBox
    {
        public static void Show(string messageBoxText)
        {
            Console.WriteLine(messageBoxText);
        }
    }
}
