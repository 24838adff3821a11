/*
 * Runs the built program with dotnet in a fresh temporary folder, optionally seeded with a
 * config.ini, and checks its printed settings and the file left behind. The tests cover trimmed
 * values and defaults on load, font settings replaced in output but not in the file, and four
 * arguments saved beside other sections.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace NovelCollection
{
    public class ConfigTests
    {
        const string Rest = "api=http://service.example/api.php\ndebug=False\n";

        static string Folder(string ini)
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            if (ini != null)
            {
                File.WriteAllText(Path.Combine(dir, "config.ini"), ini);
            }
            return dir;
        }

        /// <summary>
        /// 在資料夾中啟動程式，回傳輸出
        /// </summary>
        static string Run(string dir, params string[] args)
        {
            string[] all = [AppContext.BaseDirectory + "NovelCollection.dll", .. args];
            // The working directory is the temporary folder, so the program reads and writes the
            // config.ini placed there.
            Process process = Process.Start(new ProcessStartInfo("dotnet", all) { WorkingDirectory = dir, RedirectStandardOutput = true });
            // Reading the output to the end before waiting avoids blocking when the redirected
            // pipe fills.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        [Fact]
        public void LoadsTrimmedSettingsOrDefaults()
        {
            string ini = "[unique]\ncode= abc \n[font]\nname= 楷体 \nsize= 16 \n[set]\nbackcolor= White \n";
            Assert.Equal("code=abc\nfont=楷体\nsize=16\nbackcolor=White\n" + Rest, Run(Folder(ini)));
            // Without a file, code and backcolor print empty, while font and size print 宋体 and 12.
            Assert.Equal("code=\nfont=宋体\nsize=12\nbackcolor=\n" + Rest, Run(Folder(null)));
        }

        [Fact]
        public void RepairsFontWithoutWritingBack()
        {
            string ini = "[font]\nname=Arial\nsize=30\n";
            string dir = Folder(ini);
            Assert.Contains("font=宋体\nsize=12\n", Run(dir));
            Assert.Equal(ini, File.ReadAllText(Path.Combine(dir, "config.ini")));
            Assert.Contains("size=12\nbackcolor=Red\n", Run(Folder("[font]\nsize=big\n[set]\nbackcolor=Red\n")));
        }

        [Fact]
        public void SavesSettingsKeepingOtherLines()
        {
            string dir = Folder("[other]\nkeep=1\n[font]\nname=微软雅黑\n");
            Run(dir, "abc", "楷体", "16", "White");
            // Expected: name is replaced in place, size is added at the end of [font], and the
            // missing [unique] and [set] sections are appended after it.
            Assert.Equal("[other]\nkeep=1\n[font]\nname=楷体\nsize=16\n[unique]\ncode=abc\n[set]\nbackcolor=White\n",
                File.ReadAllText(Path.Combine(dir, "config.ini")));
            Assert.Equal("code=abc\nfont=楷体\nsize=16\nbackcolor=White\n" + Rest, Run(dir));
        }
    }
}
