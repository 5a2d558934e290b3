/*
 * Keeps the list of recently opened files for the Recent documents gallery. Record puts a file that
 * LoadModelFile opened at the head of a plain text file in the user's application data folder, one
 * full path a line, at most MaxCount lines. A new MostRecentFiles reads that file into the items
 * the gallery shows; reading may throw, and its callers catch.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WebGL_Publisher
{
    /// <summary>
    /// One gallery item: the full path that LoadModelFile opens, shown as its text.
    /// </summary>
    public class MostRecentFile
    {
        public MostRecentFile(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; private set; }

        public override string ToString()
        {
            return FullName;
        }
    }

    /// <summary>
    /// The recently opened files, most recent first.
    /// </summary>
    public class MostRecentFiles : List<MostRecentFile>
    {
        private const int MaxCount = 10;
        private static readonly string ListFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WebGL-Publisher", "RecentFiles.txt");

        public MostRecentFiles()
        {
            if (File.Exists(ListFileName))
                foreach (string fullName in File.ReadAllLines(ListFileName))
                    Add(new MostRecentFile(fullName));
        }

        /// <summary>
        /// Moves fileName to the head of the list and writes the list back.
        /// </summary>
        internal static void Record(string fileName)
        {
            List<string> names = new List<string>();
            names.Add(Path.GetFullPath(fileName));
            if (File.Exists(ListFileName))
                foreach (string fullName in File.ReadAllLines(ListFileName))
                    if (names.Count < MaxCount && !string.Equals(fullName, names[0], StringComparison.OrdinalIgnoreCase))
                        names.Add(fullName);
            Directory.CreateDirectory(Path.GetDirectoryName(ListFileName));
            File.WriteAllLines(ListFileName, names);
        }
    }
}
