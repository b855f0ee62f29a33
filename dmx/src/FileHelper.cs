/*
 * Stores light scenes as comma-separated text files in a SceneFiles folder under the configured
 * path, and lists, writes, deletes and reads them back. A file starts with a line holding two
 * scale numbers, then one line per scene: a name, four integer channel values and three times in
 * the order up fade, wait, down fade. WriteFile produces this layout from either a SceneData list
 * or an eight-column grid. OpenFile parses it back into SceneData objects and returns the scale
 * pair through its ref array. InitFileDirectory creates the folder, which the listing methods need
 * to exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;

namespace dmx
{
    /// <summary>
    /// One scene row as it appears in a file line; channels are held as int and times as double,
    /// and no range limits are enforced here.
    /// </summary>
    public class SceneData
    {
        #region 属性

        /// <summary>
        /// 场景名称
        /// </summary>
        public string SceneName { get; set; }

        /// <summary>
        /// 通道一
        /// </summary>
        public int ChannelOne { get; set; }

        /// <summary>
        /// 通道二
        /// </summary>
        public int ChannelTwo { get; set; }

        /// <summary>
        /// 通道三
        /// </summary>
        public int ChannelThree { get; set; }

        /// <summary>
        /// 通道四
        /// </summary>
        public int ChannelFour { get; set; }

        /// <summary>
        /// 上淡入时间
        /// </summary>
        public double UpFadeTime { get; set; }

        /// <summary>
        /// 下淡出时间
        /// </summary>
        public double DownFadeTime { get; set; }

        /// <summary>
        /// 保持时间
        /// </summary>
        public double WaitTime { get; set; }

        #endregion
    }

    public class FileHelper
    {
        //分割符
        private const char SplitChar = ',';

        public const string Csv = ".csv";
        public const string List = ".list";

        public static string SceneFiles => "SceneFiles";

        public static string StartPath => Application.StartupPath;

        /// <summary>
        /// Recomputed on every read from Configure.DmxConfigPath, so a changed configuration path
        /// takes effect on the next call.
        /// </summary>
        public static string FilePath => Path.Combine(Configure.DmxConfigPath, SceneFiles);

        /// <summary>
        /// 初始化文件路径
        /// </summary>
        public static void InitFileDirectory()
        {
            // Call this before the listing methods, because Directory.GetFiles throws
            // DirectoryNotFoundException when the folder is missing.
            if (Directory.Exists(FilePath) == false)
            {
                Directory.CreateDirectory(FilePath);
            }
        }

        /// <summary>
        /// 获取所有文件
        /// </summary>
        /// <returns></returns>
        public static string[] GetAllSceneFilesWithPath()
        {
            try
            {
                var path = Path.Combine(FilePath);

                // Returns full paths of the files directly in the folder, whatever their
                // extension; subfolders are not searched.
                var strings = Directory.GetFiles(path);

                return strings;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 获取所有文件名
        /// </summary>
        /// <returns></returns>
        public static string[] GetAllSceneFilesName()
        {
            var li = new List<string>();
            var strings = GetAllSceneFilesWithPath();
            Array.ForEach(strings, p =>
            {
                // FileInfo.Name keeps the extension, so "a.csv" and "a.list" come back as two
                // distinct names.
                var info = new FileInfo(p);
                li.Add(info.Name);
            });

            return li.ToArray();
        }

        public static FileInfo[] GetAllListFileInfos()
        {
            var li = new List<FileInfo>();
            var strings = GetAllSceneFilesWithPath();
            Array.ForEach(strings, p =>
            {
                var info = new FileInfo(p);
                // Extension includes the dot and the comparison is case-sensitive, so a file named
                // "x.LIST" is not returned here.
                if (info.Extension == List)
                {
                    li.Add(info);
                }
            });

            return li.ToArray();
        }


        public static FileInfo[] GetAllSceneFileInfos()
        {
            var li = new List<FileInfo>();
            var strings = GetAllSceneFilesWithPath();
            Array.ForEach(strings, p =>
            {
                var info = new FileInfo(p);
                if (info.Extension == Csv)
                {
                    li.Add(info);
                }
            });

            return li.ToArray();
        }

        public static void WriteFile(string filePath, List<SceneData> datas, int channelScale, int timeScale)
        {
            // FileMode.Create replaces an existing file, so each save rewrites the whole file
            // rather than appending to it.
            using (var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                using (var sw = new StreamWriter(fileStream, Encoding.UTF8))
                {
                    // This header carries the two scales that OpenFile puts back into scale[0] and
                    // scale[1].
                    var firstLine = string.Format("{0},{1}", channelScale, timeScale);
                    sw.WriteLine(firstLine);
                    foreach (var row in datas)
                    {
                        // Wait time comes before down fade time, the same order in which OpenFile
                        // reads fields 5 to 7. Numbers are formatted with the current culture, so
                        // under a culture whose decimal separator is a comma, 1.5 is written as
                        // 1,5 and the line gains a field. A comma inside a scene name shifts every
                        // later field in the same way.
                        var s = string.Format("{0},{1},{2},{3},{4},{5},{6},{7}"
                            , row.SceneName, row.ChannelOne, row.ChannelTwo, row.ChannelThree, row.ChannelFour, row.UpFadeTime, row.WaitTime, row.DownFadeTime);
                        sw.WriteLine(s);
                    }

                    sw.Flush();
                }
            }
        }

        public static void WriteFile(string filePath, DataGridView datas, int channelScale, int timeScale)
        {
            using (var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                using (var sw = new StreamWriter(fileStream, Encoding.UTF8))
                {
                    var firstLine = string.Format("{0},{1}", channelScale, timeScale);
                    sw.WriteLine(firstLine);
                    // Cells 0 to 7 are written in column order, so the grid's columns must follow
                    // the file layout; a null cell formats as an empty field.
                    for (var i = 0; i < datas.Rows.Count; i++)
                    {
                        var s = string.Format("{0},{1},{2},{3},{4},{5},{6},{7}"
                            , datas.Rows[i].Cells[0].Value, datas.Rows[i].Cells[1].Value, datas.Rows[i].Cells[2].Value, datas.Rows[i].Cells[3].Value, datas.Rows[i].Cells[4].Value, datas.Rows[i].Cells[5].Value, datas.Rows[i].Cells[6].Value, datas.Rows[i].Cells[7].Value);
                        sw.WriteLine(s);
                    }

                    sw.Flush();
                }
            }
        }

        public static void DelFile(string filePath)
        {
            File.Delete(filePath);
        }

        /// <summary>
        /// scale must have at least two elements; it is left unchanged if the file has no
        /// header-shaped line.
        /// </summary>
        public static List<SceneData> OpenFile(string filePath, ref int[] scale)
        {
            var li = new List<SceneData>();
            using (var sr = new StreamReader(filePath, Encoding.UTF8))
            {
                while (!sr.EndOfStream)
                {
                    var readLine = sr.ReadLine();
                    if (readLine != null)
                    {
                        // Trailing commas are removed first, so rows with empty trailing cells
                        // still count by their real fields. A row left empty, such as a blank
                        // line or the grid's empty new row, is skipped.
                        var trimEnd = readLine.TrimEnd(',');
                        if (trimEnd.Length == 0)
                        {
                            continue;
                        }
                        var strings = trimEnd.Split(SplitChar);
                        // Any line with 2 to 6 fields after trimming is taken as the scale header,
                        // wherever it appears, and a later one overwrites an earlier one. A scene
                        // row whose trailing cells are empty can land here: "A,10,20,,,,," trims
                        // to 3 fields, and Convert.ToInt32("A") then throws FormatException.
                        if (strings.Count() < 7 && strings.Count() > 1)
                        {
                            scale[0] = Convert.ToInt32(strings[0]);
                            scale[1] = Convert.ToInt32(strings[1]);
                            continue;
                        }
                        // A data row has 8 fields; those its trimmed empty cells lost read as 0.
                        // A conversion failure throws FormatException, and no partial list is
                        // returned.
                        if (strings.Length < 8)
                        {
                            Array.Resize(ref strings, 8);
                        }
                        var data = new SceneData
                        {
                            SceneName = strings[0],
                            ChannelOne = Convert.ToInt32(strings[1]),
                            ChannelTwo = Convert.ToInt32(strings[2]),
                            ChannelThree = Convert.ToInt32(strings[3]),
                            ChannelFour = Convert.ToInt32(strings[4]),
                            UpFadeTime = Convert.ToDouble(strings[5]),
                            WaitTime = Convert.ToDouble(strings[6]),
                            DownFadeTime = Convert.ToDouble(strings[7]),

                        };
                        li.Add(data);
                    }
                }
            }
            return li;
        }
    }
}
