/*
 * Tests the show editor. Shows fills the show folder with CSV shows, and the helpers edit grid
 * cells, move track bars and answer the name dialogs through the form's own event handlers. A
 * StandIn on a COM port records what the form sends. Many checks trace worked numbers: cell edits
 * scaled by the master bar, times rescaled by the speed bar, and DMX frames built from slider
 * levels. Tests that send data click Refresh on the settings form first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using dmx;
using Xunit;

namespace dmx.Tests
{
    /// <summary>
    /// This is the same Port collection as the settings and config tests, which share the port and
    /// the config file.
    /// </summary>
    [Collection("Port")]
    public class ChannelFrmTests
    {
        private static string ShowPath(string name)
        {
            return Path.Combine(FileHelper.FilePath, name + FileHelper.Csv);
        }

        /// <summary>
        /// Leaves the show library with only the given shows, each with its rows.
        /// </summary>
        private static void Shows(params string[] names)
        {
            FileHelper.InitFileDirectory();
            // Deletes every file in the folder, so a test sees only its own shows.
            Array.ForEach(Directory.GetFiles(FileHelper.FilePath), File.Delete);
            foreach (string name in names)
            {
                // Each show gets the same two scenes with master 60 and speed 4, and these load
                // into trackColor and trackFasterOrSlower.
                FileHelper.WriteFile(ShowPath(name), new List<SceneData>
                {
                    new SceneData { SceneName = "Red", ChannelOne = 100, UpFadeTime = 0.2, WaitTime = 0.3 },
                    new SceneData { SceneName = "Half", ChannelOne = 50, ChannelTwo = 50, ChannelFour = 20, UpFadeTime = 0.4, WaitTime = 0.1 }
                }, 60, 4);
            }
        }

        private static DataGridView Grid(ChannelFrm form)
        {
            return Ui.Get<DataGridView>(form, "dataGridView");
        }

        private static void EditCell(ChannelFrm form, int row, int column, string value)
        {
            DataGridView grid = Grid(form);
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.CurrentCell.Value = value;
            // Setting the cell value alone runs none of the form's checks; raising OnCellEndEdit
            // runs the same path as finishing an edit by hand.
            Ui.Raise(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(column, row));
        }

        private static void Scroll(TrackBar bar, int value)
        {
            bar.Value = value;
            // Setting Value by code raises no Scroll event in a TrackBar, so OnScroll is raised to
            // make the form react as it would to a drag.
            Ui.Raise(bar, "OnScroll", EventArgs.Empty);
        }

        /// <summary>
        /// Answers the name dialog with name, then the overwrite question, if it comes, with
        /// overwrite; a declined overwrite leaves the dialog open, and it is cancelled. Clicks are
        /// posted, so that a dialog they open gets its own answer.
        /// </summary>
        private static Func<Form, bool> NameDialog(string name, bool overwrite)
        {
            // step counts progress: 0 waits for the name dialog, 1 for the overwrite question, 2
            // for the reopened name dialog after a declined overwrite, and 3 means done.
            int step = 0;
            return open =>
            {
                // The posted click runs only after this handler returns, so a dialog the click
                // opens comes back through the same handler with step already advanced.
                Action<Form, string> click = (form, button) => form.BeginInvoke(new Action(() => Ui.Get<Button>(form, button).PerformClick()));
                if (open is Confirm && step == 1)
                {
                    click(open, overwrite ? "btnYes" : "btnNo");
                    step = 2;
                }
                else if (open is CreateFile && step == 0)
                {
                    Ui.Get<TextBox>(open, "txtFileName").Text = name;
                    click(open, "btnCreate");
                    step = 1;
                }
                else if (open is CreateFile && step == 2 && !overwrite)
                {
                    click(open, "btnCancel");
                    step = 3;
                }
                // Reports true for every Confirm or CreateFile, even at a step with nothing left
                // to do.
                return open is Confirm || open is CreateFile;
            };
        }

        [Fact]
        public void PortListShowsFtdiPortsAndKeepsTheChoice()
        {
            using (var standIn = new StandIn("COM41"))
            {
                // Creates an empty file named COM48 in the working directory, and the port list
                // then offers it beside the StandIn's COM41; the earlier delete removes one left
                // by a previous run.
                File.Delete("COM48");
                File.WriteAllText("COM48", "");
                Ui.Run(main =>
                {
                    ComboBox ports = Ui.Get<ComboBox>(main.ChannelForm, "cbPortName");
                    Assert.Contains("COM41", ports.Items.Cast<string>());
                    Assert.Contains("COM48", ports.Items.Cast<string>());

                    ports.SelectedItem = "COM48";
                    Assert.Contains("portname=\"COM48\"", File.ReadAllText(new Configure().ConfigFilePath));
                    // Switching back to COM41 leaves the StandIn's port chosen for the Sniffer
                    // call below.
                    ports.SelectedItem = "COM41";
                });
                File.Delete("COM48");

                // Sniffer sends GET EE06 to the chosen port, and IsSniffer is true afterwards.
                SnifferHelper.Sniffer();
                Assert.True(SnifferHelper.IsSniffer);
                Assert.Contains(standIn.Lines, l => l.StartsWith("GET EE06"));
            }
        }

        [Fact]
        public void ShowLibraryCreatesSelectsAndDeletesShows()
        {
            Shows("Morning");
            Ui.Run(main =>
            {
                ChannelFrm form = main.ChannelForm;
                ListBox library = Ui.Get<ListBox>(form, "lbsl");
                // Loading selects the only show, filling the grid with its two rows and setting
                // the bars to its stored 60 and 4.
                Assert.Equal(2, Grid(form).Rows.Count);
                Assert.Equal(60, Ui.Get<TrackBar>(form, "trackColor").Value);
                Assert.Equal(4, Ui.Get<TrackBar>(form, "trackFasterOrSlower").Value);

                bool emptyNameMessage = false;
                Func<Form, bool> nameDialog = NameDialog("Evening", true);
                Ui.Click(form, "slCreateANewShow", answer: open =>
                {
                    var create = open as CreateFile;
                    // On the first CreateFile the handler clicks Create with an empty name and
                    // then with "Morning/Evening"; both must show lblMessage and keep the dialog
                    // open before the normal answer follows.
                    if (create != null && !emptyNameMessage)
                    {
                        Ui.Get<Button>(create, "btnCreate").PerformClick();
                        emptyNameMessage = Ui.Get<Label>(create, "lblMessage").Visible && create.Visible;
                        Ui.Get<TextBox>(create, "txtFileName").Text = "Morning/Evening";
                        Ui.Get<Button>(create, "btnCreate").PerformClick();
                        emptyNameMessage = emptyNameMessage && Ui.Get<Label>(create, "lblMessage").Visible && create.Visible;
                    }
                    return nameDialog(open);
                });
                Assert.True(emptyNameMessage);
                // The new show is selected and saved with the grid's two scenes, so its file has a
                // header line plus two rows.
                Assert.Equal("Evening.csv", ((FileInfo)library.SelectedItem).Name);
                Assert.Equal(2, File.ReadAllLines(ShowPath("Evening")).Length - 1);

                library.SelectedItem = library.Items.Cast<FileInfo>().First(f => f.Name == "Morning.csv");
                Ui.Click(form, "gvdeleteSelectScene");
                Assert.Equal(1, Grid(form).Rows.Count);
                // After a scene is deleted from Morning, a declined overwrite keeps Evening's
                // header and two rows, while an accepted one writes the single current row.
                Ui.Click(form, "slCreateANewShow", answer: NameDialog("Evening", false));
                Assert.Equal(3, File.ReadAllLines(ShowPath("Evening")).Length);
                Ui.Click(form, "slCreateANewShow", answer: NameDialog("Evening", true));
                Assert.Equal(2, File.ReadAllLines(ShowPath("Evening")).Length);

                Ui.Click(form, "slDeleteShow");
                Assert.False(File.Exists(ShowPath("Evening")));
                Assert.Equal(new[] { "Morning.csv" }, library.Items.Cast<FileInfo>().Select(f => f.Name));
            });
        }

        [Fact]
        public void ScenesAreAddedUpToFiftyAndDeleted()
        {
            Shows("Long");
            Ui.Run(main =>
            {
                ChannelFrm form = main.ChannelForm;
                // The show starts with 2 scenes, so 48 clicks reach 50, each with no message, and
                // the last row is named Scene 50.
                for (int i = 2; i < 50; i++)
                {
                    Assert.Empty(Ui.Click(form, "gvAddNewScene"));
                }
                Assert.Equal(50, Grid(form).Rows.Count);
                Assert.Equal("Scene 50", Grid(form).Rows[49].Cells[0].Value);

                // A 51st add is refused with this message, and the count stays at 50.
                Assert.Equal(new[] { "Scene count out of range.Valid range is 0 to 50" }, Ui.Click(form, "gvAddNewScene"));
                Assert.Equal(50, Grid(form).Rows.Count);

                Ui.Click(form, "gvdeleteSelectScene");
                Assert.Equal(49, Grid(form).Rows.Count);
            });
        }

        [Fact]
        public void CellEditsAreClampedAndScaled()
        {
            Shows("Edit");
            Ui.Run(main =>
            {
                ChannelFrm form = main.ChannelForm;
                DataGridView grid = Grid(form);
                // Master is 60, so an entry is clamped to 0 to 100 and then scaled: 150 becomes
                // 100 then 60, -5 becomes 0, and 80 becomes 48.
                EditCell(form, 0, 1, "150");
                Assert.Equal(60, grid.Rows[0].Cells[1].Value);
                EditCell(form, 0, 2, "-5");
                Assert.Equal(0, grid.Rows[0].Cells[2].Value);
                EditCell(form, 0, 3, "80");
                Assert.Equal(48, grid.Rows[0].Cells[3].Value);
                // Column 5 turns 400 into 600.0, and column 6 turns -1 into 0.0; an empty name
                // falls back to "Scene" plus the 1-based row number.
                EditCell(form, 0, 5, "400");
                Assert.Equal(600.0, grid.Rows[0].Cells[5].Value);
                EditCell(form, 0, 6, "-1");
                Assert.Equal(0.0, grid.Rows[0].Cells[6].Value);
                EditCell(form, 0, 0, "");
                Assert.Equal("Scene 1", grid.Rows[0].Cells[0].Value);
            });
        }

        [Fact]
        public void MasterAndSpeedBarsRescaleTheCurrentRow()
        {
            Shows("Bars");
            Ui.Run(main =>
            {
                ChannelFrm form = main.ChannelForm;
                DataGridView grid = Grid(form);
                TrackBar master = Ui.Get<TrackBar>(form, "trackColor");
                TrackBar speed = Ui.Get<TrackBar>(form, "trackFasterOrSlower");
                // Loading leaves the last row, Half, as the current row.
                Assert.Equal(1, grid.CurrentRow.Index);

                // Levels are the stored value times the bar over 100: Half's 50 and 20 give 15 and
                // 6 at 30, and 50 returns at 100.
                Scroll(master, 30);
                Assert.Equal(15, grid.CurrentRow.Cells[1].Value);
                Assert.Equal(6, grid.CurrentRow.Cells[4].Value);
                Scroll(master, 100);
                Assert.Equal(50, grid.CurrentRow.Cells[1].Value);

                // Against Half's stored fade of 0.4, speed 5 leaves 0.4 as it is, lower settings
                // lengthen it (1 gives 2.0) and higher ones shorten it (9 gives 0.08).
                var expected = new Dictionary<int, double> { { 1, 2.0 }, { 4, 0.8 }, { 5, 0.4 }, { 7, 0.13 }, { 9, 0.08 } };
                foreach (var pair in expected)
                {
                    Scroll(speed, pair.Key);
                    Assert.Equal(pair.Value, grid.CurrentRow.Cells[5].Value);
                }
            });
        }

        [Fact]
        public void ColourSlidersSetTheLevelAndPreview()
        {
            Shows("Colour");
            Ui.Run(main =>
            {
                ChannelFrm form = main.ChannelForm;
                CustomSilder red = Ui.Get<CustomSilder>(form, "colorChannelOne");
                CustomSilder white = Ui.Get<CustomSilder>(form, "colorChannelFour");

                // Ui.Drag takes a pixel offset from the top, and 5 is the top of the track inside
                // a 5-pixel margin, giving level 100 and a pure red preview.
                Ui.Drag(red, 5);
                Assert.Equal(100, Grid(form).CurrentRow.Cells[1].Value);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), Ui.Get<ColorCircle>(form, "colorCircleOneNext").ShowColor.ToArgb());

                // A point 40% of the way down the track gives 60, and the white preview is 60% of
                // 255, which is 153 on every component.
                Ui.Drag(white, 5 + (white.Height - 10) * 40 / 100);
                Assert.Equal(60, Grid(form).CurrentRow.Cells[4].Value);
                Assert.Equal(Color.FromArgb(153, 153, 153).ToArgb(), Ui.Get<ColorCircle>(form, "colorCircleFour").ShowColor.ToArgb());
            });
        }

        [Fact]
        public void SaveShowWritesFileAndDownloadsScenes()
        {
            Shows("Download");
            using (var standIn = new StandIn("COM42"))
            {
                Ui.Run(main =>
                {
                    ChannelFrm form = main.ChannelForm;
                    Ui.Click(main.BaseForm, "btnRefresh");
                    EditCell(form, 1, 1, "100");

                    Assert.Equal(new[] { "Success" }, Ui.Click(form, "gvSaveShow"));

                    // Row 1's level of 100, entered at master 60, was stored as 60; the other
                    // columns are the scene's unchanged values.
                    Assert.Equal("Half,60,50,0,20,0.4,0.1,0", File.ReadAllLines(ShowPath("Download"))[2]);
                    string[] lines = standIn.Lines;
                    // EE10 carries the scene count 2. Each EE01 carries a scene index and its four
                    // levels through the 8-bit gamma curve (100 becomes ff). The 1030 bytes scale
                    // with the scene's times: Red's 0.2 and 0.3 give 0x28 and 0x3c, and Half's 0.4
                    // and 0.1 give 0x50 and 0x14.
                    Assert.Contains("SET EE10 02", lines);
                    Assert.Contains("SET EE01 00 ff 00 00 00", lines);
                    Assert.Contains("SET EE01 01 " + string.Join(" ", new[] { 60, 50, 0, 20 }.Select(l => DimmingCurve.GetGamma8BitValue(l).ToString("x2"))), lines);
                    Assert.Contains("SET 1030 00 00 28 00 28 00 3c 00", lines);
                    Assert.Contains("SET 1030 00 01 50 00 50 00 14 00", lines);

                    // A fade of 300 goes out as ff ff ff ff in Red's 1030 line, while the 3c after
                    // it is unchanged.
                    EditCell(form, 0, 5, "300");
                    Assert.Equal(new[] { "Success" }, Ui.Click(form, "gvSaveShow"));
                    Assert.Contains("SET 1030 00 00 ff ff ff ff 3c 00", standIn.Lines);
                });
            }
        }

        [Fact]
        public void SimulateShowRunsScenesPacedByTheirTimes()
        {
            Shows("Simulate");
            using (var standIn = new StandIn("COM43"))
            {
                Ui.Run(main =>
                {
                    ChannelFrm form = main.ChannelForm;
                    Ui.Click(main.BaseForm, "btnRefresh");
                    var watch = Stopwatch.StartNew();
                    // The worker must leave the window and the message to the UI thread.
                    Control.CheckForIllegalCrossThreadCalls = true;

                    // The click starts the run and returns with the progress window showing;
                    // Ui.WaitForMessage then blocks for up to 10 seconds for the final message.
                    Ui.Click(form, "gvSimulateShow");
                    Assert.True(Ui.Get<ProgressWindow>(form, "progressWindow").Visible);
                    Assert.Equal(new[] { "Success" }, Ui.WaitForMessage(10000));

                    // Red takes 0.2 + 0.3 and Half 0.4 + 0.1 seconds, so a run paced by those
                    // times lasts at least 1000 ms.
                    Assert.True(watch.ElapsedMilliseconds >= 1000);
                    string[] lines = standIn.Lines;
                    Assert.Contains("SET EE11 02", lines);
                    // One EE09 goes out per scene; Red's holds ff for channel one and then the
                    // same 28 and 3c values as its 1030 line.
                    Assert.Equal(2, lines.Count(l => l.StartsWith("SET EE09 ")));
                    Assert.Contains("SET EE09 ff 00 00 00 28 00 3c 00", lines);
                    Assert.False(Ui.Get<ProgressWindow>(form, "progressWindow").Visible);
                    Assert.True(form.Parent.Enabled);
                    Control.CheckForIllegalCrossThreadCalls = false;
                });
            }
        }

        [Fact]
        public void SimulateShowWithNothingAnsweringEndsWithFail()
        {
            Shows("Silent");
            using (new StandIn("COM45", "cat >/dev/null"))
            {
                Ui.Run(main =>
                {
                    ChannelFrm form = main.ChannelForm;
                    Ui.Click(form, "gvSimulateShow");
                    // The parent window is disabled while the run is underway and enabled again
                    // once the failure is reported.
                    Assert.False(form.Parent.Enabled);

                    Assert.Equal(new[] { "Fail" }, Ui.WaitForMessage(10000));
                    Assert.True(form.Parent.Enabled);
                    Assert.False(Ui.Get<ProgressWindow>(form, "progressWindow").Visible);
                });
            }
        }

        [Fact]
        public void FadeAndWaitScalesDecodeMultipliersAndDivisors()
        {
            var form = new ChannelFrm();
            // The scale getters are private, so reflection calls them after the public callbacks
            // have stored the raw codes.
            MethodInfo fade = typeof(ChannelFrm).GetMethod("GetFadeScaleValue", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo wait = typeof(ChannelFrm).GetMethod("GetWaitScaleValue", BindingFlags.Instance | BindingFlags.NonPublic);
            form.FadeScaleCallBack(0x03);
            form.WaitScale(0x12);
            // The traced codes are fade 0x03 giving 3.0 and 0x10 giving 16.0, and wait 0x12 giving
            // 0.5 and 0x11 giving 1.0.
            Assert.Equal(3.0, fade.Invoke(form, null));
            Assert.Equal(0.5, wait.Invoke(form, null));
            form.FadeScaleCallBack(0x10);
            form.WaitScale(0x11);
            Assert.Equal(16.0, fade.Invoke(form, null));
            Assert.Equal(1.0, wait.Invoke(form, null));
            form.Dispose();
        }

        [Fact]
        public void LiveDimmingSendsLevelsAtTheStartAddress()
        {
            Shows("Live");
            using (var standIn = new StandIn("COM44"))
            {
                Ui.Run(main =>
                {
                    ChannelFrm form = main.ChannelForm;
                    Ui.Click(main.BaseForm, "btnRefresh");
                    CustomSilder channelTwo = Ui.Get<CustomSilder>(form, "channelTwo");

                    // Halfway down the track gives 50; after a pause for the send, channel 2
                    // carries the gamma value of 50 at start address 1.
                    Ui.Drag(channelTwo, 5 + (channelTwo.Height - 10) / 2);
                    Thread.Sleep(400);
                    Assert.Contains("DMX 2=" + DimmingCurve.GetGamma8BitValue(50), standIn.Lines);

                    // Writes address 300, the first option of duNetwork8bitsor16bits and the
                    // second curve, and with these each channel takes two addresses.
                    Ui.Get<DomainUpDown>(main.BaseForm, "duNetworkStartAddress").Text = "300";
                    Ui.Get<ComboBox>(main.BaseForm, "duNetwork8bitsor16bits").SelectedIndex = 0;
                    Ui.Get<ComboBox>(main.BaseForm, "duDimmingCurve").SelectedIndex = 1;
                    Ui.Click(main.BaseForm, "btnWrite");
                    Ui.Drag(channelTwo, 5);
                    Thread.Sleep(400);
                    // Channel two now spans 302 and 303 (300 + 1 × 2), and full level goes out as
                    // 255 on both.
                    Assert.Contains(standIn.Lines, l => l.StartsWith("DMX ") && l.Contains("302=255 303=255"));
                });
            }
        }

        [Fact]
        public void DmxFrameHoldsBothBanksAndEndsAtAddress512()
        {
            // Eight linear sliders with Values 100, 90, down to 30; the frame holds the level of
            // Maximum minus Value, so they read 0, 10, up to 70.
            CustomSilder[] sliders = Enumerable.Range(0, 8).Select(i => new CustomSilder { Maximum = 100, Value = 100 - i * 10, GroupType = GroupType.linear }).ToArray();

            // Mode 1 gives 513 bytes with slider i at index 10 + i, and index 18, just after the
            // last slider, stays 0.
            byte[] frame8 = ChannelFrm.GetDmxDimmingValue2(10, sliders, 1);
            Assert.Equal(513, frame8.Length);
            Assert.Equal(Enumerable.Range(0, 8).Select(i => (byte)DimmingCurve.Get8BitLinearValue(i * 10)), frame8.Skip(10).Take(8));
            Assert.Equal(0, frame8[18]);

            // In mode 0 each level is two bytes, high byte first, so slider 7 sits at 10 + 7 × 2 =
            // 24 and 25 with Get16BitLinearValue(70).
            byte[] frame16 = ChannelFrm.GetDmxDimmingValue2(10, sliders, 0);
            int level7 = DimmingCurve.Get16BitLinearValue(70);
            Assert.Equal(new[] { (byte)(level7 >> 8), (byte)level7 }, frame16.Skip(24).Take(2));

            // From 509 only the slots 509 to 512 remain, and the frame still keeps its 513 bytes
            // with four sliders in it.
            byte[] end = ChannelFrm.GetDmxDimmingValue2(509, sliders, 1);
            Assert.Equal(513, end.Length);
            Assert.Equal(Enumerable.Range(0, 4).Select(i => (byte)DimmingCurve.Get8BitLinearValue(i * 10)), end.Skip(509).Take(4));
        }
    }
}
