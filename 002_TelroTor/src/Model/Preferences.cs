/*
 * User settings stored as a single SQLite row, along with the fixed lists of background and theme
 * names and the default values. Repository inserts DefaultPreferences when the table is empty. The
 * default tile and row counts are computed from the current screen size in pixels through
 * ResourceManager. ColorForTheme maps a theme name to its opaque color.
 */
using System.Collections.Generic;
using Android.Graphics;
using Android.Util;
using TelroTor.Instruments;
using SQLite;

namespace TelroTor.Model
{
    public class Preferences
    {
        /// <summary>
        /// Assigned by SQLite on insert; UpdatePreferences finds the row by this key.
        /// </summary>
        [AutoIncrement, PrimaryKey]
        public int Id { get; set; }
        public string BackGround { get; set; }
        public string Theme { get; set; }
        public int Tiles { get; set; }
        public int Rows { get; set; }
        public bool Debug { get; set; }
        public bool SSLValidation { get; set; }
        public bool StatusBar { get; set; }

        public static List<string> GetBackGrounds()
        {
            return new List<string>() { "White", "TinyGrid", "WhiteCarbonFiber", "DiamondUpholstery", "FabricPlaid", "Noisy", "SubtleStripes", "TexturedPaper", "WhiteBrickWall" };
        }

        public static List<string> GetThemes()
        {
            return new List<string> { "Blue", "DarkGrey", "Red", "RubyRed", "Green", "NeonPurple", "MossGreen", "Purple", "Magenta", "Teal", "Lime", "Brown", "Pink", "Orange" };
        }

        /// <summary>
        /// The table is rebuilt on every call and read with the indexer. Every name from GetThemes
        /// has an entry, any other name throws KeyNotFoundException, and every color has alpha 255.
        /// </summary>
        public static Color ColorForTheme(string theme)
        {
            Dictionary<string, Color> dictionary = new Dictionary<string, Color>();
            dictionary.Add("DarkGrey", Color.Argb(255, 96, 93, 92));
            dictionary.Add("Blue", Color.Argb(255, 0, 144, 223));
            dictionary.Add("Red", Color.Argb(255, 220, 39, 22));
            dictionary.Add("RubyRed", Color.Argb(255, 144, 85, 67));
            dictionary.Add("Green", Color.Argb(255, 0, 147, 59));
            dictionary.Add("NeonPurple", Color.Argb(255, 184, 77, 144));
            dictionary.Add("MossGreen", Color.Argb(255, 94, 104, 110));
            dictionary.Add("Purple", Color.Argb(255, 107, 33, 120));
            dictionary.Add("Magenta", Color.Argb(255, 221, 19, 122));
            dictionary.Add("Teal", Color.Argb(255, 3, 166, 165));
            dictionary.Add("Lime", Color.Argb(255, 133, 188, 45));
            dictionary.Add("Pink", Color.Argb(255, 215, 104, 156));
            dictionary.Add("Orange", Color.Argb(255, 231, 140, 44));
            dictionary.Add("Brown", Color.Argb(255, 170, 81, 39));

            return dictionary[theme];
        }

        public static Preferences DefaultPreferences()
        {
            // Tile and row defaults are computed from the display at the moment of the call, so
            // they differ between devices.
            return new Preferences { BackGround = "WhiteBrickWall", Theme = "Teal", SSLValidation = true, Debug = false, Tiles = GetDefaultTiles(), Rows = GetDefaultRows(), StatusBar = true };
        }

        /// <summary>
        /// Estimates how many tiles fill one screen. It fits 300 dp columns across the width after
        /// 30 dp of padding and a 15 dp gap between columns, multiplies by how many 50 dp rows plus
        /// a 15 dp margin fit down the height, and adds 2.
        /// </summary>
        private static int GetDefaultTiles()
        {
            DisplayMetrics metrics = ResourceManager.GetScreenSize();
            var screenWidth = metrics.WidthPixels;
            var columns = 1;
            var requiredWidth = ResourceManager.dpToPx(300);
            var margin = ResourceManager.dpToPx(15);
            var padding = ResourceManager.dpToPx(30);
            if (requiredWidth > screenWidth)
            {
                columns = 1;
            }
            else
            {
                // Integer division; with one dp per pixel, for example, a 1000 px wide screen
                // gives 1000 / 300 = 3 columns.
                columns = screenWidth / requiredWidth;
            }
            // For 3 columns the gaps are 30 + 15 × 2 = 60, leaving 940 px, and 3 × 300 = 900 fits,
            // so 3 columns are kept.
            var gapsWidth = padding + (margin * (columns - 1));
            screenWidth -= gapsWidth;
            // On a screen narrower than one column plus padding, a single column is kept.
            if (requiredWidth > screenWidth)
            {
                requiredWidth = screenWidth;
                columns = 1;
            }
            else
            {
                if (requiredWidth * columns > screenWidth)
                {
                    // Drops one column at a time and recomputes the gaps from the full width on
                    // each pass, stopping at 1. For example, 920 px gives 3 columns and 860 px
                    // after gaps; 900 does not fit, so the loop moves to 2 columns with 875 px,
                    // where 600 fits.
                    while (columns != 1 && requiredWidth * columns > screenWidth)
                    {
                        columns -= 1;
                        screenWidth = metrics.WidthPixels;
                        gapsWidth = padding + (margin * (columns - 1));
                        screenWidth -= gapsWidth;
                    }
                }
            }
            var rowHeight = ResourceManager.dpToPx(50) + margin;
            // Integer division again: on a 1300 px tall screen a 65 px row fits 20 times, 20 × 3 =
            // 60, and the method returns 62.
            var itemscreen = (metrics.HeightPixels / rowHeight) * columns;
            return itemscreen + 2;
        }

        public static int GetDefaultRows()
        {
            DisplayMetrics metrics = ResourceManager.GetScreenSize();
            // One row per 30 dp of screen height, rounded down by integer division.
            var rowHeight = ResourceManager.dpToPx(30);
            return metrics.HeightPixels / rowHeight;
        }
    }
}
