/*
 * Holds the shared colour palette as public static fields, in sets of three per hue: a start, an
 * end and a border colour. Analysis items such as DescriptiveStatsAnalysis copy one set into their
 * own colour properties as defaults.
 */
using System.Drawing;

namespace Blaze
{
    public static class ColorDetails
    {
        /// <summary>
        /// Color.FromArgb takes alpha first, then red, green and blue. Every start colour uses
        /// alpha 225, and every end and border colour uses 175, so start colours are the most
        /// opaque of each set.
        /// </summary>
        public static Color OrangeStart = Color.FromArgb(225, 255, 201, 86);
        public static Color OrangeEnd = Color.FromArgb(175, 255, 245, 220);
        public static Color OrangeBorder = Color.FromArgb(175, 205, 142, 27);

        public static Color BlueStart = Color.FromArgb(225, 59, 106, 212);
        public static Color BlueEnd = Color.FromArgb(175, 120, 149, 213);
        public static Color BlueBorder = Color.FromArgb(175, 39, 56, 170);

        public static Color RedStart = Color.FromArgb(225, 223, 74, 45);
        public static Color RedEnd = Color.FromArgb(175, 229, 145, 137);
        public static Color RedBorder = Color.FromArgb(175, 150, 63, 37);

        public static Color YellowStart = Color.FromArgb(225, 206, 206, 11);
        public static Color YellowEnd = Color.FromArgb(175, 234, 234, 174);
        public static Color YellowBorder = Color.FromArgb(175, 198, 198, 61);

        public static Color GreenStart = Color.FromArgb(225, 33, 170, 55);
        public static Color GreenEnd = Color.FromArgb(175, 176, 226, 169);
        public static Color GreenBorder = Color.FromArgb(175, 33, 120, 55);

        public static Color GrayStart = Color.FromArgb(225, 165, 165, 165);
        public static Color GrayEnd = Color.FromArgb(175, 245, 245, 245);
        public static Color GrayBorder = Color.FromArgb(175, 155, 155, 155);

        /// <summary>
        /// Start and end share the RGB value 185, 185, 185 and differ only in alpha.
        /// </summary>
        public static Color GrayCompStart = Color.FromArgb(225, 185, 185, 185);
        public static Color GrayCompEnd = Color.FromArgb(175, 185, 185, 185);
        public static Color GrayCompBorder = Color.FromArgb(175, 155, 155, 155);
    }

}
