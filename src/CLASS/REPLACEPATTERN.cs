using System.IO;
using System.Linq;

namespace ElviRel.CLASS
{
    public static class REPLACEPATTERN
    {
        /// <summary>The text with each character that a file name can't hold replaced by "_".</summary>
        public static string GetReplaceValue(string text)
        {
            char[] invalid = Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
            return new string((text ?? "").Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }
    }
}
