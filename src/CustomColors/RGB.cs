/*
 * Builds WPF Color values from hex strings or from a progress percentage. Inputs are clamped into
 * range, and a fixed fallback color is returned when conversion throws.
 */
using System;
using System.Windows.Media;

namespace PelvoZa.libSvUtilities.CustomColors
{
    public class RGB
    {
        public static Color GetColorFromHex(double opacity, string color)
        {
            if (opacity > 1.0) opacity = 1.0;
            if (opacity < 0.0) opacity = 0.0;
            // Opacity maps linearly onto the alpha byte; for example, 0.6 gives 255 × 0.6 = 153.
            byte alphachannel = (byte)Convert.ToInt32(255.0 * opacity);
            try
            {
                byte redchannel = Convert.ToByte(Convert.ToUInt32(color.Substring(0, 2), 16));
                byte greenchannel = Convert.ToByte(Convert.ToUInt32(color.Substring(2, 2), 16));
                byte bluechannel = Convert.ToByte(Convert.ToUInt32(color.Substring(4, 2), 16));
                return Color.FromArgb(alphachannel, redchannel, greenchannel, bluechannel);

            }
            catch (Exception ex)
            {
                // A string shorter than six characters, a null or non-hex text lands here and
                // returns opaque red, ignoring the requested opacity.
                return Colors.Red;
            }
        }

        /// <summary>
        /// generates a color starting with pure blue and changing towards pure red to resemble
        /// progress status.
        /// </summary>
        /// <param name="alpha">255 for solid color</param>
        /// <param name="pct">pct is 0 - 100</param>
        public static Color GetColorFromPercent(byte alpha, double pct)
        {
            // pct is the percent where 0 = full blue and 100 = full red 
            try
            {
                byte redChannel = 0;
                byte greenChannel = 0;
                byte blueChannel = 0;
                byte percent = 0;
                // normalize the percent
                if (pct < 0)
                {
                    percent = 0;
                }
                else if (pct > 100)
                {
                    percent = 100;
                }
                else
                {
                    // Convert.ToUInt32 rounds the fraction, so 49.6 becomes 50.
                    percent = (byte)Convert.ToUInt32(pct);
                }

                // Integer division truncates: at 30 percent, red is 7650 / 100 = 76 and blue is
                // 17850 / 100 = 178, so the two channels always sum to 254 or 255.
                redChannel = (byte)((255 * (percent)) / 100);
                greenChannel = 0;
                blueChannel = (byte)((255 * (100 - percent)) / 100);
                return Color.FromArgb(alpha, redChannel, greenChannel, blueChannel);
            }
            catch
            {
                // Reached when the percent conversion throws, for example for NaN, which passes
                // both range checks.
                return Colors.Green;
            }
        }


    }
}
