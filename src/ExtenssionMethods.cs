/*
 * Adds a string extension converting HTML color text into a Color.
 */
using System.Drawing;

namespace ElviRel
{
    static class ExtenssionMethods
    {
        public static Color FromHex(this string hex)
        {
            // Accepts forms like "#FF8800" and named colors like "Red".
            return System.Drawing.ColorTranslator.FromHtml(hex);
        }
    }
}
