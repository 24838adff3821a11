/*
 * Keeps the program's settings as static fields. The static constructor fills them once from
 * config.ini in the current working directory. Each property setter writes its new value straight
 * back to that file. The font getters replace unsupported values in memory before returning them,
 * so a bad value stored in the file does not reach callers.
 */
using System;

namespace NovelCollection
{
    class Config
    {
        /// <summary>
        /// Created in the static constructor, which runs before any property is first used, so
        /// every setter has a file handle to write to.
        /// </summary>
        static YyIni.YyIni ini;
        static string _unique_code = "";
        static string _font_name = "";
        static int _font_size = 12;
        static string _back_color = "";

        static string _api = "http://service.example/api.php";

        #region 屬性
        /// <summary>
        /// 唯一碼，可以記錄上次搜尋
        /// </summary>
        static public string UniqueCode
        {
            get { return _unique_code; }
            set
            {
                _unique_code = value;
                ini.Write("unique", "code", _unique_code);
            }
        }

        /// <summary>
        /// API 網址
        /// </summary>
        static public string API
        {
            get { return _api; }
        }

        /// <summary>
        /// 字體
        /// </summary>
        static public string FontName
        {
            get
            {
                //若設定非支援字體，則設定成宋體
                string[] font = {"宋体", "微软雅黑", "楷体"};   //字體
                int id = Array.IndexOf(font, _font_name);
                // Any name outside the three-entry list, including an empty one, falls back to the
                // first entry; the corrected value is not written to the ini.
                if (id == -1)
                {
                    _font_name = "宋体";
                }
                return _font_name;
            }

            set
            {
                _font_name = value;
                ini.Write("font", "name", _font_name);
            }
        }

        /// <summary>
        /// 字體大小
        /// </summary>
        static public int FontSize
        {
            get
            {
                //若设置超出范围则设定为 12
                if (_font_size < 8 || _font_size > 20)
                {
                    // For example, a stored 25 or 7 returns 12, while 8 and 20 pass unchanged; the
                    // reset is not persisted.
                    _font_size = 12;
                }
                return _font_size;
            }
            set
            {
                _font_size = value;
                ini.Write("font", "size", _font_size);
            }
        }

        static public string BackColor
        {
            get { return _back_color; }
            set
            {
                _back_color = value;
                ini.Write("set", "backcolor", _back_color);
            }
        }
        #endregion

        /// <summary>
        /// 测试模式用
        /// </summary>
        static public bool DeBug
        {
            get { return false; }
        }
      

        /// <summary>
        /// 构造函数
        /// </summary>
        static Config()
        {
            ini = new YyIni.YyIni(System.IO.Path.Combine(Environment.CurrentDirectory, "config.ini"));
            // If a read throws, the empty catch leaves that field and every later one at its
            // initial value, such as a font size of 12.
            try
            {
                _unique_code = ini.Read("unique", "code").Trim();
                _font_name   = ini.Read("font"  , "name").Trim();
                _font_size   = ini.Readint("font", "size");
                _back_color  = ini.Read("set"   , "backcolor").Trim();
            }
            catch { }              
        }
    }
}
