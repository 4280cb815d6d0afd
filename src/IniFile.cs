using System;
using System.IO;

namespace InstallTool {
    /// <summary>
    /// INIファイル読み込み([section] と key=value の形式)
    /// </summary>
    public class IniFile {
        private string[] _lines;

        public IniFile(string fileName) {
            // The whole file is read once here, so later edits to the file are not seen.
            this._lines = File.ReadAllLines(fileName);
        }

        /// <summary>
        /// セクションとキーの値を返す。見つからない場合は空文字列
        /// </summary>
        public string Read(string section, string key) {
            string current = null;
            foreach (string raw in this._lines) {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) {
                    // Lines before the first header belong to no section.
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int index = line.IndexOf('=');
                // The test index > 0 skips lines without '=' and lines with an empty key. The
                // first match wins and case is ignored. The value is everything after the first
                // '='.
                if (index > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, index).Trim(), key, StringComparison.OrdinalIgnoreCase)) {
                    return line.Substring(index + 1).Trim();
                }
            }
            return string.Empty;
        }
    }
}
