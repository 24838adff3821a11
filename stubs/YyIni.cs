// Stands in for the YyIni ini-file library, which no registry serves: key=value lines
// under [section] headers, in a UTF-8 file.
using System.Collections.Generic;
using System.IO;

namespace YyIni
{
    public class YyIni
    {
        string _path;

        public YyIni(string path)
        {
            _path = path;
        }

        /// <summary>
        /// 讀取值，沒有時為 ""
        /// </summary>
        public string Read(string section, string key)
        {
            List<string> lines = Lines();
            int i = Find(lines, section, key, out _);
            return i < 0 ? "" : lines[i].Substring(lines[i].IndexOf('=') + 1);
        }

        /// <summary>
        /// 讀取整數，不存在或非數字時為 0
        /// </summary>
        public int Readint(string section, string key)
        {
            int.TryParse(Read(section, key), out int value);
            return value;
        }

        /// <summary>
        /// 寫入值，保留其他行
        /// </summary>
        public void Write(string section, string key, object value)
        {
            List<string> lines = Lines();
            int i = Find(lines, section, key, out int end);
            string line = key + "=" + value;
            if (i >= 0)
            {
                lines[i] = line;
            }
            else if (end >= 0)
            {
                lines.Insert(end, line);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            File.WriteAllLines(_path, lines);
        }

        List<string> Lines()
        {
            return File.Exists(_path) ? new List<string>(File.ReadAllLines(_path)) : new List<string>();
        }

        /// <summary>
        /// 鍵的行號或 -1；end 為區段末的行號或 -1
        /// </summary>
        int Find(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            bool inside = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                if (text.StartsWith("["))
                {
                    inside = text == "[" + section + "]";
                }
                else if (inside && text.Split('=')[0].Trim() == key && text.Contains('='))
                {
                    return i;
                }
                if (inside && text != "")
                {
                    end = i + 1;
                }
            }
            return -1;
        }
    }
}
