// Stand-in for the host accounting program ADX, which starts AccOpt8Main and hands it its data
// list, the data set it has open, the database connection, fonts, colours and the era table. The
// real host is not here: this plain stand-in reads what it hands over from the settings file
// ADXHost.ini (beside the program, or at the path in the environment variable ADXHOST_INI).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ADXHost
{
    /// <summary>One data set (a company and one of its periods) of the host's data list.</summary>
    public class HostData
    {
        public int No, SrvNo, KshtNo, HontenNo, SitenNo, AtStart, AtEnd;
        public short Kessanki;
        public string DataID, SaishinName, KaishaName, Biko;
    }

    /// <summary>One era of the host's era table: name, initial and first day (yyyymmdd).</summary>
    public class Era
    {
        public string Name, Initial;
        public int Start;
    }

    /// <summary>The host stand-in.</summary>
    public static class Host
    {
        /// <summary>The host's era table, newest last.</summary>
        public static readonly Era[] Eras =
        {
            new Era { Name = "明治", Initial = "M", Start = 18680125 },
            new Era { Name = "大正", Initial = "T", Start = 19120730 },
            new Era { Name = "昭和", Initial = "S", Start = 19261225 },
            new Era { Name = "平成", Initial = "H", Start = 19890108 },
            new Era { Name = "令和", Initial = "R", Start = 20190501 },
        };

        /// <summary>Path of the settings file.</summary>
        public static string SettingsPath
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("ADXHOST_INI");
                return string.IsNullOrEmpty(env) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ADXHost.ini") : env;
            }
        }

        /// <summary>Settings as key/value pairs, and the data list; null when the file is missing.</summary>
        public static Dictionary<string, string> Load(out List<HostData> dataList)
        {
            dataList = new List<HostData>();
            if (!File.Exists(SettingsPath))
            {
                return null;
            }
            var settings = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(SettingsPath, Encoding.UTF8))
            {
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq < 0)
                {
                    continue;
                }
                string key = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                if (key == "Data")
                {
                    string[] f = value.Split(',');
                    dataList.Add(new HostData
                    {
                        No = int.Parse(f[0]), SrvNo = int.Parse(f[1]), KshtNo = int.Parse(f[2]),
                        HontenNo = int.Parse(f[3]), SitenNo = int.Parse(f[4]), DataID = f[5],
                        SaishinName = f[6], KaishaName = f[7], Kessanki = short.Parse(f[8]),
                        AtStart = int.Parse(f[9]), AtEnd = int.Parse(f[10]), Biko = f[11],
                    });
                }
                else
                {
                    settings[key] = value;
                }
            }
            return settings;
        }

        /// <summary>
        /// Writes the data list to a file, one data set a line, tab-separated in the order of
        /// HostData's fields; the data sets of one company follow one another. -1 when the
        /// settings file is missing or the file can't be written.
        /// </summary>
        public static long WriteDataList(string path)
        {
            List<HostData> list;
            if (Load(out list) == null)
            {
                return -1;
            }
            list.Sort((a, b) => a.SrvNo != b.SrvNo ? a.SrvNo.CompareTo(b.SrvNo)
                : a.KshtNo != b.KshtNo ? a.KshtNo.CompareTo(b.KshtNo) : a.AtStart.CompareTo(b.AtStart));
            var sb = new StringBuilder();
            foreach (HostData d in list)
            {
                sb.Append(string.Join("\t", d.No, d.SrvNo, d.KshtNo, d.HontenNo, d.SitenNo, d.DataID,
                    d.SaishinName, d.KaishaName, d.Kessanki, d.AtStart, d.AtEnd, d.Biko)).Append("\r\n");
            }
            try
            {
                File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
                return 0;
            }
            catch (IOException)
            {
                return -1;
            }
        }
    }
}
