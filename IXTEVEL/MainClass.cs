using System;
using System.Collections.Generic;
using System.IO;

namespace _IXTEVEL
{
    /// <summary>
    /// 公用方法：读写程序目录下的INI文件
    /// </summary>
    public static class MainClass
    {
        /// <summary>
        /// 读取INI文件中的值，没有该段或键时返回空字符串
        /// </summary>
        public static string GetFromIni(string sSection, string sKey, string sFileName)
        {
            string StrPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sFileName);
            string StrSection = "";
            if (!File.Exists(StrPath))
            {
                return "";
            }
            foreach (string StrLine in File.ReadAllLines(StrPath))
            {
                string StrTemp = StrLine.Trim();
                if (StrTemp.StartsWith("[") && StrTemp.EndsWith("]"))
                {
                    StrSection = StrTemp.Substring(1, StrTemp.Length - 2).Trim();
                }
                else if (StrTemp.IndexOf('=') > 0 && string.Equals(StrSection, sSection, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(StrTemp.Substring(0, StrTemp.IndexOf('=')).Trim(), sKey, StringComparison.OrdinalIgnoreCase))
                {
                    return StrTemp.Substring(StrTemp.IndexOf('=') + 1).Trim();
                }
            }
            return "";
        }

        /// <summary>
        /// 写入INI文件，没有该段或键时添加
        /// </summary>
        public static void WriteToIni(string sSection, string sKey, string sValue, string sFileName)
        {
            string StrPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sFileName);
            List<string> StrLines = new List<string>();
            if (File.Exists(StrPath))
            {
                StrLines.AddRange(File.ReadAllLines(StrPath));
            }
            // IntEnd is the line after the last one of the section, where a new key goes.
            int IntEnd = -1;
            bool BlnInSection = false;
            for (int i = 0; i < StrLines.Count; i++)
            {
                string StrTemp = StrLines[i].Trim();
                if (StrTemp.StartsWith("[") && StrTemp.EndsWith("]"))
                {
                    BlnInSection = string.Equals(StrTemp.Substring(1, StrTemp.Length - 2).Trim(), sSection, StringComparison.OrdinalIgnoreCase);
                    if (BlnInSection)
                    {
                        IntEnd = i + 1;
                    }
                }
                else if (BlnInSection)
                {
                    if (StrTemp.IndexOf('=') > 0 && string.Equals(StrTemp.Substring(0, StrTemp.IndexOf('=')).Trim(), sKey, StringComparison.OrdinalIgnoreCase))
                    {
                        StrLines[i] = sKey + "=" + sValue;
                        File.WriteAllLines(StrPath, StrLines);
                        return;
                    }
                    if (StrTemp != "")
                    {
                        IntEnd = i + 1;
                    }
                }
            }
            if (IntEnd == -1)
            {
                StrLines.Add("[" + sSection + "]");
                IntEnd = StrLines.Count;
            }
            StrLines.Insert(IntEnd, sKey + "=" + sValue);
            File.WriteAllLines(StrPath, StrLines);
        }
    }
}
