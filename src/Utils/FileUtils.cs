/*
 * Saves a list of strings as UTF-8 lines, overwriting any existing file, and reads a file back as
 * one list entry per line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ActivationSoftware.Utils
{
    public class FileUtils
    {
        public static void SaveFile(String fileName, List<String> fileContent)
        {
            File.WriteAllLines(fileName, fileContent.ToArray(), Encoding.UTF8);
        }

        public static List<String> ReadFile(String fileName)
        {
            return new List<String>(File.ReadAllLines(fileName));
        }
    }
}
