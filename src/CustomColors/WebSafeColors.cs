/*
 * Provides a 216-color palette built from every combination of six channel levels, all at 60
 * percent opacity, and hands the colors out in a scattered order rather than grid order. The
 * constructor first fills colorList with the grid and then fills colorIndexList with a permutation
 * of the grid slots. GetColorFromIndex wraps the caller's index into the permutation and returns
 * the color it points to, so neighbouring indexes land on colors from different parts of the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace PelvoZa.libSvUtilities.CustomColors
{
    public class WebSafeColors : ICustomColors
    {
        private List<Color> _colorList = new List<Color>();
        public List<Color> colorList
        {
            get { return _colorList; }
            set
            {
                if (_colorList != value)
                {
                    _colorList = value;
                }
            }
        }

        private List<int> _colorIndexList = new List<int>();
        /// <summary>
        /// Negative indexes map to position 0; indexes past the end wrap, so 220 becomes 220 % 216
        /// = 4.
        /// </summary>
        public Color GetColorFromIndex(int index, double alpha)
        {
            int normalizedIndex = index;
            if (normalizedIndex < 0)
            {
                normalizedIndex = 0;
            }
            else
                if (normalizedIndex >= colorIndexList.Count)
                {
                    normalizedIndex = index % colorIndexList.Count;
                }
            // Takes two lookups: the wrapped position selects a grid slot from colorIndexList, and
            // that slot selects the color.
            return colorList[colorIndexList[normalizedIndex]];

        }



        public List<int> colorIndexList
        {
            get { return _colorIndexList; }
            set
            {
                if (_colorIndexList != value)
                {
                    _colorIndexList = value;
                }
            }
        }

        private void GenerateAllPossibleWebSafeColors()
        {
            string channelValues = "FF,CC,99,66,33,00";

            string[] channelVector = channelValues.Split(',');
            for (int blueChIndex = 0; blueChIndex < 6; blueChIndex++)
            {
                for (int greenChIndex = 0; greenChIndex < 6; greenChIndex++)
                {
                    for (int redChIndex = 0; redChIndex < 6; redChIndex++)
                    {
                        // The outer loop's value becomes the first hex pair, which GetColorFromHex
                        // reads as red, so a color's slot is outer × 36 + middle × 6 + inner; slot
                        // 0 is FF,FF,FF and slot 215 is 00,00,00.
                        colorList.Add(RGB.GetColorFromHex(.6, channelVector[blueChIndex] + channelVector[greenChIndex] + channelVector[redChIndex]));
                    }
                }
            }
            return;
        }

        public WebSafeColors()
        {
            GenerateAllPossibleWebSafeColors();
            GenerateRandomIndexes();
        }

        private void GenerateRandomIndexes()
        {
            colorIndexList.Clear();
            // The values used with the first middle-level base are 0,4,5,3,2,1 and those used with
            // the second are 2,1,0,3,4,5; since each set covers 0 to 5 once, every grid slot from
            // 0 to 215 appears exactly once in colorIndexList.
            int[] randomRhythm = { 0, 4, 2,
        5, 1, 3,
        2, 0, 1,
        3, 4, 5};

            int greenChBaseIndex = 0;
            int redChBaseIndex = 3; //we are organizing the colors so that
            //that they start at 0,3 then 1,4 then 2,5
            //this way no three colors get packed too close together.
            for (int prefabCounter = 0; prefabCounter < 3; prefabCounter++)
            {
                for (int blueCh = 0; blueCh < 6; blueCh++)
                {
                    //this will generate 3 x 6 x 12 = 216 possible colors.
                    int unfilteredRandomRhythmIndex = 0;
                    // The counter restarts at zero on every pass, so each pass walks all twelve
                    // rhythm values in order; for the first pass the first three slots are 0, 4×36
                    // = 144 and 2×36 + 3×6 = 90.
                    colorIndexList.Add(randomRhythm[unfilteredRandomRhythmIndex++] * 36 + (greenChBaseIndex + prefabCounter) * 6 + blueCh);
                    colorIndexList.Add(randomRhythm[unfilteredRandomRhythmIndex++] * 36 + (greenChBaseIndex + prefabCounter) * 6 + blueCh);
                    colorIndexList.Add(randomRhythm[unfilteredRandomRhythmIndex++] * 36 + (redChBaseIndex + prefabCounter) * 6 + blueCh);
                    colorIndexList.Add(randomRhythm[unfilteredRandomRhythmIndex++] * 36 + (greenChBaseIndex + prefabCounter) * 6 + blueCh);
                    colorIndexList.Add(randomRhythm[unfilteredRandomRhythmIndex++] * 36 + (redChBaseIndex + prefabCounter) * 6 + blueCh);
                    colorIndexList.Add(randomRhythm[unfilteredRandomRhythmIndex++] * 36 + (greenChBaseIndex + prefabCounter) * 6 + blueCh);
                    colorIndexList.Add(randomRhythm[unfilteredRandomRhythmIndex++] * 36 + (greenChBaseIndex + prefabCounter) * 6 + blueCh);
                    colorIndexList.Add(randomRhythm[unfilteredRandomRhythmIndex++] * 36 + (redChBaseIndex + prefabCounter) * 6 + blueCh);
                    colorIndexList.Add(randomRhythm[unfilteredRandomRhythmIndex++] * 36 + (greenChBaseIndex + prefabCounter) * 6 + blueCh);
                    colorIndexList.Add(randomRhythm[unfilteredRandomRhythmIndex++] * 36 + (redChBaseIndex + prefabCounter) * 6 + blueCh);
                    colorIndexList.Add(randomRhythm[unfilteredRandomRhythmIndex++] * 36 + (redChBaseIndex + prefabCounter) * 6 + blueCh);
                    colorIndexList.Add(randomRhythm[unfilteredRandomRhythmIndex++] * 36 + (redChBaseIndex + prefabCounter) * 6 + blueCh);
                }
            }
        }

    }
}
