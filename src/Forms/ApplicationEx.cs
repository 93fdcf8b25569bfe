using System;
using System.Collections.Generic;
using System.IO;

namespace zalsaTec.Forms
{
    /// <summary>
    /// 程序级的语言文本。语言文件是程序目录下的language.txt，每行一个“参考文本=当前语言文本”。
    /// </summary>
    public static class ApplicationEx
    {
        /// <summary>
        /// 语言文件名，位于程序所在目录
        /// </summary>
        public const string LanguageFileName = "language.txt";

        /// <summary>
        /// 第一次使用时读取的语言表
        /// </summary>
        private static Dictionary<string, string> mLanguage;

        /// <summary>
        /// 返回参考文本在当前语言中的文本；参考文本为空时以text本身为参考。没有语言文件或没有该项时返回text。
        /// </summary>
        public static string ToLanguageText(string text, string textRefer)
        {
            string key = string.IsNullOrEmpty(textRefer) ? text : textRefer;
            string result;
            if (key != null && Language.TryGetValue(key, out result))
            {
                return result;
            }
            return text;
        }

        private static Dictionary<string, string> Language
        {
            get
            {
                if (mLanguage == null)
                {
                    Dictionary<string, string> language = new Dictionary<string, string>();
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LanguageFileName);
                    if (File.Exists(path))
                    {
                        foreach (string line in File.ReadAllLines(path))
                        {
                            int i = line.IndexOf('=');
                            if (i > 0)
                            {
                                language[line.Substring(0, i)] = line.Substring(i + 1);
                            }
                        }
                    }
                    mLanguage = language;
                }
                return mLanguage;
            }
        }
    }
}
