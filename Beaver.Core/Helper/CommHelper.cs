/*
 * Shared utilities. They map AutoCAD release codes to years and display names back to codes, list
 * the supported version pairs, format byte counts, and pass a URL or program to Process.Start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Beaver.Core.Model;

namespace Beaver.Core.Helper
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class CommHelper
    {
        /// <summary>
        /// CAD版本号与年份；注册表项名不区分大小写
        /// </summary>
        private static readonly Dictionary<string, string> VersionNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "R17.0", "2007" }, { "R17.1", "2008" }, { "R17.2", "2009" },
            { "R18.0", "2010" }, { "R18.1", "2011" }, { "R18.2", "2012" },
            { "R19.0", "2013" }, { "R19.1", "2014" }, { "R20.0", "2015" }, { "R20.1", "2016" },
            { "R21.0", "2017" }, { "R22.0", "2018" }, { "R23.0", "2019" }, { "R23.1", "2020" }, { "R24.0", "2021" }
        };

        /// <summary>
        /// 由CAD版本号取年份，如 R17.0 得 2007；未知版本号得空串
        /// </summary>
        public static string GetVersionName(string cadVersionCode)
        {
            // The lookup ignores case, so r18.0 also gives 2010.
            return VersionNames.TryGetValue(cadVersionCode, out string name) ? name : "";
        }

        /// <summary>
        /// 由显示名称取CAD版本号，如 CAD 2007 得 R17.0；未知名称得空串
        /// </summary>
        public static string GetVersionCode(string cadVersionName)
        {
            // Searches the values one by one and needs the exact form CAD, a space, then the year.
            // CAD 2010 gives R18.0, while 2010 or cad 2010 gives an empty string.
            return VersionNames.FirstOrDefault(v => "CAD " + v.Value == cadVersionName).Key ?? "";
        }

        /// <summary>
        /// 支持的CAD版本：AutoCAD 2007-2021 各取其版本系列的程序目录，中望CAD 24.0 取 zwcad 目录
        /// </summary>
        public static List<SupportVersion> GetSupportVersions()
        {
            // Each pair is a supported version and its ReplaceVersion, for example 2009 maps to
            // 2007 and 24.0 to zwcad. A new list is built on every call.
            var families = new[]
            {
                ("2007", "2007"), ("2008", "2007"), ("2009", "2007"),
                ("2010", "2010"), ("2011", "2010"), ("2012", "2010"),
                ("2013", "2013"), ("2014", "2013"), ("2015", "2015"), ("2016", "2015"),
                ("2017", "2017"), ("2018", "2018"), ("2019", "2019"), ("2020", "2019"), ("2021", "2021"),
                ("24.0", "zwcad")
            };
            return families.Select(f => new SupportVersion { CadVersion = f.Item1, ReplaceVersion = f.Item2 }).ToList();
        }

        /// <summary>
        /// 将字节数显示为 B、KB、MB 或 GB
        /// </summary>
        /// <param name="size">字节数</param>
        /// <param name="decimals">保留的小数位数</param>
        public static string GetAutoSizeString(long size, int decimals)
        {
            string[] units = { "B", "KB", "MB", "GB" };
            double value = size;
            int unit = 0;
            // Divides by 1024 until the value is below it or the unit is GB. With one decimal,
            // 1536 gives 1.5KB; larger values stay in GB, and negative sizes stay in B.
            while (value >= 1024 && unit < units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            // Math.Round rounds midpoints to even and throws for decimals outside 0 to 15.
            return Math.Round(value, decimals) + units[unit];
        }

        /// <summary>
        /// 打开网址或启动程序
        /// </summary>
        public static void OpenWebUrl(string url)
        {
            Process.Start(url);
        }
    }
}
