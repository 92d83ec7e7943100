/*
 * Reads a whole file as ASCII lines and can drop lines that are empty or hold only whitespace.
 */
using System;
using System.IO;
using System.Text;

namespace ZalleDor
{
    public static class FileFunctions
    {
        public static string[] ReadAsciiFile(string filename, bool skipBlankLines)
        {
            string[] lines = File.ReadAllLines(filename, Encoding.ASCII);
            // Trim strips whitespace first, so a line of only spaces or tabs also counts as blank.
            if (skipBlankLines)
                lines = Array.FindAll(lines, delegate (string line) { return line.Trim().Length > 0; });
            return lines;
        }
    }
}
