/*
 * Drives the settings form through its buttons against a StandIn opened on a named port, which
 * records each command it receives as a text line such as "SET EE0A" followed by hex bytes. Ui.Run
 * supplies the main window, and Ui.Click presses a named button and returns the messages shown.
 * The tests then check either the form's fields or the bytes received. Write is enabled after a
 * successful Refresh and disabled after a failed one, so every Write here follows a Refresh.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dmx;
using Xunit;

namespace dmx.Tests
{
    /// <summary>
    /// Shares the Port collection with the other form and config tests, so none of them run in
    /// parallel with these.
    /// </summary>
    [Collection("Port")]
    public class BaseFrmTests
    {
        private static DomainUpDown Du(BaseFrm form, string name)
        {
            return Ui.Get<DomainUpDown>(form, name);
        }

        /// <summary>
        /// The bytes of the last EE0A block that the stand-in stored.
        /// </summary>
        private static byte[] StoredBlock(StandIn standIn)
        {
            string line = standIn.Lines.Last(l => l.StartsWith("SET EE0A "));
            // Drops the 9 characters of "SET EE0A " and parses each space-separated hex pair, so
            // "SET EE0A 01 2c" yields {0x01, 0x2C}.
            return line.Substring(9).Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray();
        }

        [Fact]
        public void RefreshShowsDriverSettings()
        {
            using (new StandIn("COM31"))
            {
                Ui.Run(main =>
                {
                    BaseFrm form = main.BaseForm;
                    Assert.Equal(new[] { "Success" }, Ui.Click(form, "btnRefresh"));

                    // Each field shows a value decoded from the block the StandIn answers with by
                    // default; later tests count on these, such as 350 on output 4.
                    Assert.Equal("1", Du(form, "duNetworkStartAddress").Text);
                    Assert.Equal("8 bits", Ui.Get<ComboBox>(form, "duNetwork8bitsor16bits").Text);
                    Assert.Equal("4", Ui.Get<ComboBox>(form, "duGroupCount").Text);
                    Assert.Equal("5", Du(form, "duInputTimeOutToShow").Text);
                    Assert.Equal("255", Du(form, "duMasterDimmerValue").Text);
                    Assert.Equal("Gamma dimming", Ui.Get<ComboBox>(form, "duDimmingCurve").Text);
                    Assert.Equal("350", Du(form, "duCurrentSettingOutput4").Text);
                    Assert.Equal("85", Du(form, "duThermalThrottling").Text);
                    Assert.Equal("48", Du(form, "du_MinVBusVoltage").Text);
                    Assert.True(Ui.Get<Button>(form, "btnWrite").Enabled);
                });
            }
        }

        [Fact]
        public void RefreshWithNothingAnsweringFailsAndListsCurvesFromCurveType()
        {
            // The second StandIn argument runs a command that reads and discards everything, so no
            // answer ever comes back.
            using (new StandIn("COM32", "cat >/dev/null"))
            {
                Ui.Run(main =>
                {
                    // CurveType is static and set before the click, so the curve list comes from
                    // it: 6 gives Logarithmic and Linear dimming even though the read fails.
                    SnifferHelper.CurveType = 6;
                    Assert.Equal(new[] { "Fail" }, Ui.Click(main.BaseForm, "btnRefresh"));

                    Assert.Equal(new object[] { "Logarithmic", "Linear dimming" }, Ui.Get<ComboBox>(main.BaseForm, "duDimmingCurve").Items.Cast<object>().ToArray());
                    Assert.False(Ui.Get<Button>(main.BaseForm, "btnWrite").Enabled);
                });
            }
        }

        [Fact]
        public void WriteStoresChangedSettings()
        {
            using (var standIn = new StandIn("COM33"))
            {
                Ui.Run(main =>
                {
                    BaseFrm form = main.BaseForm;
                    Ui.Click(form, "btnRefresh");
                    Du(form, "duNetworkStartAddress").Text = "300";
                    Du(form, "duCurrentSettingOutput2").Text = "400";
                    Du(form, "duThermalThrottling").Text = "70";
                    Du(form, "du_MinVBusVoltage").Text = "50";

                    Assert.Equal(new[] { "Success" }, Ui.Click(form, "btnWrite"));

                    byte[] block = StoredBlock(standIn);
                    // The stored block is 37 bytes; offsets 16 and 17 hold the address high byte
                    // first, and 0x01 0x2C = 256 + 44 = 300.
                    Assert.Equal(37, block.Length);
                    Assert.Equal(new byte[] { 0x01, 0x2C }, block.Skip(16).Take(2).ToArray());
                    // Offsets 25 to 28 are two big-endian values: 0x015E = 350, unchanged from the
                    // read, then 0x0190 = 400 from output 2.
                    Assert.Equal(new byte[] { 0x01, 0x5E, 0x01, 0x90 }, block.Skip(25).Take(4).ToArray());
                    // Offset 33 holds the throttling value 70 itself. Offsets 34 and 35 hold
                    // GetNtcVMapByT for 60 and for 70, divided by 4 to fit a byte. Offset 36 stays
                    // 0 outside master mode.
                    Assert.Equal(70, block[33]);
                    Assert.Equal((byte)(DimmingCurve.GetNtcVMapByT(60) / 4), block[34]);
                    Assert.Equal((byte)(DimmingCurve.GetNtcVMapByT(70) / 4), block[35]);
                    Assert.Equal(0, block[36]);
                    // Write also sends a separate EE22 command with the bytes 13 88, that is
                    // 0x1388 = 5000.
                    Assert.Contains("SET EE22 13 88", standIn.Lines);

                    Du(form, "duNetworkStartAddress").Text = "5";
                    // A second Refresh after typing 5 reads the block back, which proves the
                    // written values were kept.
                    Ui.Click(form, "btnRefresh");
                    Assert.Equal("300", Du(form, "duNetworkStartAddress").Text);
                    Assert.Equal("400", Du(form, "duCurrentSettingOutput2").Text);
                    Assert.Equal("50", Du(form, "du_MinVBusVoltage").Text);
                });
            }
        }

        [Fact]
        public void LogarithmicCurveIsReadAndWrittenByItsCode()
        {
            // The stand-in with Logarithmic and Linear curves, and the Logarithmic code 3 stored.
            string script = Path.GetTempFileName();
            // The script adds the folder passed as its argument to Python's import path and sets
            // the module's CURVE_TYPE to 6. It then stores a copy of FACTORY_EE0A with byte 5 set
            // to 3 before starting the module.
            File.WriteAllText(script, "import sys\nsys.path.insert(0, sys.argv[1])\nimport toolbox_standin as t\nt.CURVE_TYPE = 6\n"
                + "b = bytearray(t.FACTORY_EE0A)\nb[5] = 3\nt.stored[(0xEE, 0x0A)] = bytes(b)\nt.main()\n");
            using (var standIn = new StandIn("COM37", "python3 " + script + " " + StandIn.StubsPath))
            {
                Ui.Run(main =>
                {
                    BaseFrm form = main.BaseForm;
                    Assert.Equal(new[] { "Success" }, Ui.Click(form, "btnRefresh"));
                    Assert.Equal("Logarithmic", Ui.Get<ComboBox>(form, "duDimmingCurve").Text);

                    Assert.Equal(new[] { "Success" }, Ui.Click(form, "btnWrite"));
                    // Byte 5 is written back as 3, so the curve is stored by its code and not by
                    // its place in the two-item list.
                    Assert.Equal(3, StoredBlock(standIn)[5]);
                });
            }
        }

        [Fact]
        public void WriteInMasterModeStoresSlaveCount()
        {
            using (var standIn = new StandIn("COM34"))
            {
                Ui.Run(main =>
                {
                    BaseFrm form = main.BaseForm;
                    Ui.Click(form, "btnRefresh");
                    // Index 3 of the daisy-chain list lands in offset 20, and the count 7 lands in
                    // offset 36, which is 0 in the other write tests.
                    Ui.Get<ComboBox>(form, "duDaisyChainMode").SelectedIndex = 3;
                    Du(form, "duDaisyChainMode2").Text = "7";

                    Assert.Equal(new[] { "Success" }, Ui.Click(form, "btnWrite"));

                    byte[] block = StoredBlock(standIn);
                    Assert.Equal(3, block[20]);
                    Assert.Equal(7, block[36]);
                });
            }
        }

        [Fact]
        public void WriteWithOutOfRangeFieldSendsNothing()
        {
            using (var standIn = new StandIn("COM35"))
            {
                Ui.Run(main =>
                {
                    BaseFrm form = main.BaseForm;
                    Ui.Click(form, "btnRefresh");
                    // 600 is above the 1 to 512 range checked in FieldsTurnRedOutsideTheirRange,
                    // so Write refuses before sending any SET.
                    Du(form, "duNetworkStartAddress").Text = "600";

                    Assert.Equal(new[] { "Fail" }, Ui.Click(form, "btnWrite"));

                    Assert.Equal(Color.Red, Du(form, "duNetworkStartAddress").ForeColor);
                    Assert.DoesNotContain(standIn.Lines, l => l.StartsWith("SET"));
                });
            }
        }

        [Fact]
        public void FieldsTurnRedOutsideTheirRange()
        {
            // No StandIn is opened; the colour follows the text as it is set, with no port
            // traffic.
            Ui.Run(main =>
            {
                DomainUpDown address = Du(main.BaseForm, "duNetworkStartAddress");
                // The bounds 1 and 512 stay black, and their neighbours 0 and 513 turn red, so the
                // range is inclusive at both ends.
                foreach (var value in new[] { "0", "1", "512", "513" })
                {
                    address.Text = value;
                    Assert.Equal(value == "0" || value == "513" ? Color.Red : Color.Black, address.ForeColor);
                }
            });
        }

        [Fact]
        public void DefaultRestoresFactorySettings()
        {
            using (var standIn = new StandIn("COM36"))
            {
                Ui.Run(main =>
                {
                    BaseFrm form = main.BaseForm;
                    Ui.Click(form, "btnRefresh");
                    Du(form, "duNetworkStartAddress").Text = "300";
                    Ui.Click(form, "btnWrite");

                    Assert.Equal(new[] { "Success" }, Ui.Click(form, "btnDefault"));

                    string[] lines = standIn.Lines;
                    // "0b b8" is 0x0BB8 = 3000, and Default's next three commands must follow it
                    // in exactly this order.
                    int ee22 = Array.IndexOf(lines, "SET EE22 0b b8");
                    Assert.True(ee22 > 0);
                    Assert.Equal(new[] { "AA timeout 01 f4", "SET EE05 factory settings restored", "AA timeout 00 0f" }, lines.Skip(ee22 + 1).Take(3).ToArray());
                    // After the restore the form shows the factory values again: address 1 in
                    // place of the written 300, and 30 on du_MinVBusVoltage.
                    Assert.Equal("1", Du(form, "duNetworkStartAddress").Text);
                    Assert.Equal("30", Du(form, "du_MinVBusVoltage").Text);
                });
            }
        }

        [Fact]
        public void SavedSettingsLoadBackWhole()
        {
            // A unique name keeps separate runs from reading each other's file.
            string path = Path.Combine(Path.GetTempPath(), "base_settings_" + Guid.NewGuid().ToString("N") + ".csv");
            Ui.Run(main =>
            {
                BaseFrm form = main.BaseForm;
                Du(form, "duNetworkStartAddress").Text = "300";
                Du(form, "duPrescale_RGBW").Text = "9";

                // btnSave takes the path as the click's extra argument and writes 30 "label,value"
                // rows, starting with the address row.
                Assert.Equal(new[] { "Success" }, Ui.Click(form, "btnSave", path));
                string[] rows = File.ReadAllLines(path);
                Assert.Equal(30, rows.Length);
                Assert.Equal(".Network start address,300", rows[0]);

                Du(form, "duNetworkStartAddress").Text = "5";
                Du(form, "duPrescale_RGBW").Text = "1";
                // Load restores both changed fields and leaves DataDictionary with 30 entries, the
                // same count as the rows.
                Assert.Equal(new[] { "Success" }, Ui.Click(form, "btnLoad", path));

                Assert.Equal("300", Du(form, "duNetworkStartAddress").Text);
                Assert.Equal("9", Du(form, "duPrescale_RGBW").Text);
                Assert.Equal(30, form.DataDictionary.Count);
            });
            File.Delete(path);
        }
    }
}
