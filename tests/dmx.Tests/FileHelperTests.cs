/*
 * Tests FileHelper's scene files by writing rows from a SceneData list or a DataGridView, reading
 * them back with OpenFile, and checking that the header values and every field survive the trip.
 * It also checks that only .csv files are listed as scene files. Each test uses temporary files
 * and deletes them at its end.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using dmx;
using Xunit;

namespace dmx.Tests
{
    public class FileHelperTests
    {
        [Fact]
        public void SceneFileRoundTripKeepsHeaderAndRows()
        {
            string path = Path.GetTempFileName();
            var rows = new List<SceneData>
            {
                new SceneData { SceneName = "Scene1", ChannelOne = 10, ChannelTwo = 20, ChannelThree = 30, ChannelFour = 40, UpFadeTime = 1.5, WaitTime = 2, DownFadeTime = 3 },
                new SceneData { SceneName = "Scene2", ChannelOne = 100, ChannelTwo = 0, ChannelThree = 0, ChannelFour = 0, UpFadeTime = 0, WaitTime = 300, DownFadeTime = 0 }
            };
            // The last two arguments become the header line "80,3". Each row follows as name, four
            // channels, up fade, wait and down fade, separated by commas.
            FileHelper.WriteFile(path, rows, 80, 3);

            string[] lines = File.ReadAllLines(path);
            Assert.Equal("80,3", lines[0]);
            // This expects a period as the decimal separator for 1.5.
            Assert.Equal("Scene1,10,20,30,40,1.5,2,3", lines[1]);

            // The array must be allocated beforehand, because OpenFile takes it by ref and the
            // test expects it to hold the two header numbers afterwards.
            var scale = new int[2];
            List<SceneData> back = FileHelper.OpenFile(path, ref scale);
            Assert.Equal(new[] { 80, 3 }, scale);
            Assert.Equal(2, back.Count);
            Assert.Equal("Scene1", back[0].SceneName);
            Assert.Equal(40, back[0].ChannelFour);
            Assert.Equal(1.5, back[0].UpFadeTime);
            Assert.Equal(2, back[0].WaitTime);
            Assert.Equal(3, back[0].DownFadeTime);
            Assert.Equal(300, back[1].WaitTime);

            // This appends a blank line, a line of bare commas and a row whose down fade field is
            // empty. Only the third should count as a row, and its empty last field should read as
            // 0.
            File.AppendAllText(path, "\r\n,,,,,,,\r\nScene3,1,2,3,4,5,6,\r\n");
            back = FileHelper.OpenFile(path, ref scale);
            Assert.Equal(3, back.Count);
            Assert.Equal(6, back[2].WaitTime);
            Assert.Equal(0, back[2].DownFadeTime);
            File.Delete(path);
        }

        [Fact]
        public void GridSceneFileKeepsDownFadeTime()
        {
            string path = Path.GetTempFileName();
            // Turning off AllowUserToAddRows leaves out the grid's trailing new-row placeholder,
            // so only the one added row is written.
            var grid = new DataGridView { ColumnCount = 8, AllowUserToAddRows = false };
            grid.Rows.Add("Scene1", 10, 20, 30, 40, 1.5, 2, 3);
            FileHelper.WriteFile(path, grid, 80, 3);

            var scale = new int[2];
            List<SceneData> back = FileHelper.OpenFile(path, ref scale);
            Assert.Equal(2, back[0].WaitTime);
            Assert.Equal(3, back[0].DownFadeTime);
            File.Delete(path);
        }

        [Fact]
        public void SceneFilesListsOnlyCsv()
        {
            // This is called first so that FilePath exists before the test files are written into
            // it.
            FileHelper.InitFileDirectory();
            string csv = Path.Combine(FileHelper.FilePath, "listed_only_csv.csv");
            string list = Path.Combine(FileHelper.FilePath, "listed_only_csv.list");
            File.WriteAllText(csv, "");
            File.WriteAllText(list, "");

            // Both files sit in the same folder, and only the .csv one is expected in the listing.
            Assert.Contains(FileHelper.GetAllSceneFileInfos(), f => f.Name == "listed_only_csv.csv");
            Assert.DoesNotContain(FileHelper.GetAllSceneFileInfos(), f => f.Name == "listed_only_csv.list");
            File.Delete(csv);
            File.Delete(list);
        }
    }
}
