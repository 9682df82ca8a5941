/*
 * Reads Setting.ini from the program directory as UTF-8 on every call, with no caching.
 * GetTranslation collects one section's key/value pairs, and GetSettingValue picks a single key
 * from them; DatabaseManager uses it for its database and script paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BackgroundControl.Workflow
{
    /// <summary>
    /// 读取程序目录下的配置文件Setting.ini：[Database]数据库设置，[SatInfo]字段名与显示名，[SatType]卫星类型与显示名
    /// </summary>
    public static class constPool
    {
        static readonly string SettingPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.ini");

        /// <summary>
        /// 某一节的全部键值，按文件中的顺序
        /// </summary>
        public static Dictionary<string, string> GetTranslation(string section)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            string current = null;
            // A missing Setting.ini throws FileNotFoundException here.
            foreach (string raw in File.ReadAllLines(SettingPath, Encoding.UTF8))
            {
                string line = raw.Trim();
                int equal = line.IndexOf('=');
                // A [Name] line switches the current section even if it contains '='. Lines before
                // the first header belong to no section and are skipped.
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2);
                else if (current == section && equal > 0 && !line.StartsWith(";"))
                    result[line.Substring(0, equal).Trim()] = line.Substring(equal + 1).Trim();
            }
            return result;
        }

        /// <summary>
        /// 某一节中一个键的值，没有时为null
        /// </summary>
        public static string GetSettingValue(string section, string key)
        {
            string value;
            GetTranslation(section).TryGetValue(key, out value);
            return value;
        }
    }
}
