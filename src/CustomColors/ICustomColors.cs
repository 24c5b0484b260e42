/*
 * Contract for palettes that map an integer index and an opacity value to a color.
 */
using System.Windows.Media;

namespace PelvoZa.libSvUtilities.CustomColors
{
    public interface ICustomColors
    {
        Color GetColorFromIndex(int index, double opacity);
    }
}
