/*
 * Offers a fixed set of upper-case color names for display in bindable lists and turns a chosen
 * name back into a brush. CreateColorList and ConvertStringToColor share the same eleven names, so
 * any entry taken from the list converts to its matching color.
 */
using System.Windows.Media;
using System.Collections.ObjectModel;

namespace PelvoZa.libSvUtilities.CustomColors
{
    public class NamedColors
    {
        /// <summary>
        /// Builds a new collection on each call, so a caller may add or remove entries without
        /// affecting other callers.
        /// </summary>
        public static ObservableCollection<string> CreateColorList()
        {
            ObservableCollection<string> colors = new ObservableCollection<string>();
            colors.Add("BLUE");
            colors.Add("BROWN");
            colors.Add("CYAN");
            colors.Add("GRAY");
            colors.Add("GREEN");
            colors.Add("MAGENTA");
            colors.Add("ORANGE");
            colors.Add("PURPLE");
            colors.Add("RED");
            colors.Add("YELLOW");
            colors.Add("TRANSPARENT");
            return colors;
        }
        /// <summary>
        /// Returns a new brush on every call, so changing one returned brush does not alter
        /// another; name matching is exact and case-sensitive.
        /// </summary>
        public static SolidColorBrush ConvertStringToColor(string colorToConvert)
        {
            // BLUE', 'BROWN', 'CYAN', 'GRAY', 'GREEN', 'MAGENTA', 'ORANGE', 'PURPLE', 'RED', 'YELLOW
            switch (colorToConvert)
            {
                case "BLUE":
                    return new SolidColorBrush(Colors.Blue);
                case "BROWN":
                    return new SolidColorBrush(Colors.Brown);
                case "CYAN":
                    return new SolidColorBrush(Colors.Cyan);
                case "GRAY":
                    return new SolidColorBrush(Colors.Gray);
                case "GREEN":
                    return new SolidColorBrush(Colors.Green);
                case "MAGENTA":
                    return new SolidColorBrush(Colors.Magenta);
                case "ORANGE":
                    return new SolidColorBrush(Colors.Orange);
                case "PURPLE":
                    return new SolidColorBrush(Colors.Purple);
                case "RED":
                    return new SolidColorBrush(Colors.Red);
                case "YELLOW":
                    return new SolidColorBrush(Colors.Yellow);
                case "TRANSPARENT":
                    return new SolidColorBrush(Colors.Transparent);
                // Any unlisted name, a lower-case spelling or null ends here and yields red, the
                // same result as "RED", so a caller cannot tell a bad name from a red one.
                default:
                    return new SolidColorBrush(Colors.Red);
            }
        }

    }
}
