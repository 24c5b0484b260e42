// Stand-in for Silverlight's runtime, which does not run here: the colour types of
// System.Windows.Media that src/ calls, with only the members it calls.
namespace System.Windows.Media
{
    /// <summary>
    /// Silverlight's Color also defines == and !=; this struct lacks them, so colours compare only
    /// through the default struct Equals, which checks all four channels.
    /// </summary>
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            Color color = new Color();
            color.A = a;
            color.R = r;
            color.G = g;
            color.B = b;
            return color;
        }

        /// <summary>
        /// Prints the colour as #AARRGGBB.
        /// </summary>
        public override string ToString()
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B);
        }
    }

    public static class Colors
    {
        public static Color Blue { get { return Color.FromArgb(0xFF, 0x00, 0x00, 0xFF); } }
        public static Color Brown { get { return Color.FromArgb(0xFF, 0xA5, 0x2A, 0x2A); } }
        public static Color Cyan { get { return Color.FromArgb(0xFF, 0x00, 0xFF, 0xFF); } }
        public static Color Gray { get { return Color.FromArgb(0xFF, 0x80, 0x80, 0x80); } }
        public static Color Green { get { return Color.FromArgb(0xFF, 0x00, 0x80, 0x00); } }
        public static Color Magenta { get { return Color.FromArgb(0xFF, 0xFF, 0x00, 0xFF); } }
        public static Color Orange { get { return Color.FromArgb(0xFF, 0xFF, 0xA5, 0x00); } }
        public static Color Purple { get { return Color.FromArgb(0xFF, 0x80, 0x00, 0x80); } }
        public static Color Red { get { return Color.FromArgb(0xFF, 0xFF, 0x00, 0x00); } }
        public static Color Yellow { get { return Color.FromArgb(0xFF, 0xFF, 0xFF, 0x00); } }
        public static Color Transparent { get { return Color.FromArgb(0x00, 0xFF, 0xFF, 0xFF); } }
    }

    public class SolidColorBrush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }
}
