/*
 * Assigns four Config settings from the command-line arguments when exactly four are given, then
 * prints six Config values as name=value lines.
 */
using System;

namespace NovelCollection
{
    class Program
    {
        /// <summary>
        /// 給四個參數時先儲存設定，再顯示設定
        /// </summary>
        static void Main(string[] args)
        {
            if (args.Length == 4)
            {
                Config.UniqueCode = args[0];
                Config.FontName = args[1];
                // int.Parse throws on a non-numeric size, after code and font have already been
                // assigned.
                Config.FontSize = int.Parse(args[2]);
                Config.BackColor = args[3];
            }
            Console.WriteLine("code=" + Config.UniqueCode);
            Console.WriteLine("font=" + Config.FontName);
            Console.WriteLine("size=" + Config.FontSize);
            Console.WriteLine("backcolor=" + Config.BackColor);
            Console.WriteLine("api=" + Config.API);
            Console.WriteLine("debug=" + Config.DeBug);
        }
    }
}
