using System;
using System.Collections.Generic;
using System.IO;

namespace PictoRoam
{
    /// <summary>
    /// 書き込み途中で壊れないファイル保存（.tmp に書いてから置き換え、前の版を .bak に残す）
    /// </summary>
    public static class AtomicFile
    {
        public static void WriteAllText(string path, string text)
        {
            string? folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);

            string tmp = path + ".tmp";
            File.WriteAllText(tmp, text);
            if (File.Exists(path))
                File.Replace(tmp, path, path + ".bak");
            else
                File.Move(tmp, path);
        }

        /// <summary>
        /// The texts of the file and then of its backup, so a caller that cannot use the first
        /// falls back to the last good copy. Missing or unreadable files are skipped.
        /// </summary>
        public static IEnumerable<string> ReadCandidates(string path)
        {
            foreach (var candidate in new[] { path, path + ".bak" })
            {
                string? text = null;
                try
                {
                    if (File.Exists(candidate))
                        text = File.ReadAllText(candidate);
                }
                catch (Exception)
                {
                    // 読めないファイルは飛ばす
                }
                if (text != null)
                    yield return text;
            }
        }
    }
}
