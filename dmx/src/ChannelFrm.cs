/*
 * Edits DMX lighting scenes and drives live output from one docked form. Moving one of the eight
 * channel sliders or four color sliders goes through SilderDimming and Dimming into the static
 * CurrentDimmingBytes buffer, which is indexed by DMX address, and a background loop sends that
 * buffer to the toolbox every WaitTime milliseconds. The scene grid holds a name, four channel
 * percentages and three times per row. Selecting a row moves the color sliders, moving a color
 * slider writes its level back into the current row, and the dimmer and speed track bars rescale
 * levels and times. Scene files listed in the show library load into the grid; saving writes the
 * file and downloads every row to the controller, and simulation sends the rows one by one on a
 * worker thread with a progress window. Public callbacks set the start address, dimming curve, bit
 * mode and the two time scales that these paths share.
 */
namespace dmx
{
    using Microsoft.Win32;
    using Moons.Common20;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;
    /// <summary>客户端界面</summary>
    public class ChannelFrm : DockContent
    {
        /// <summary>
        /// Texts shown in the message dialog at the end of a save or a simulation.
        /// </summary>
        private const string Fail = "Fail";
        private const string Success = "Success";

        public const int MinPercent = 0; //最小值
        /// <summary>
        /// Channel levels are percentages, so grid entries are clamped to this value, and it is the
        /// divisor when a percent is scaled by the dimmer or turned into a 0–255 color.
        /// </summary>
        public const int MaxPercent = 100;//最大值
        /// <summary>
        /// Milliseconds the refresh loop sleeps between two sends of the DMX buffer; the field is
        /// public, so changing it changes the resend rate.
        /// </summary>
        public int WaitTime = 100; //等待时间

        /// <summary>
        /// One window is reused by every simulation: it is shown on the UI thread, updated from the
        /// worker through Invoke, and hidden rather than closed at the end.
        /// </summary>
        private ProgressWindow progressWindow = new ProgressWindow();

        /// <summary>FT回传值类型</summary>
        private enum FT_STATUS
        {
            /// <summary>
            /// Members take consecutive values from 0, so their order must stay as it is for the
            /// native return codes to map onto them; the code here only tests for FT_OK.
            /// </summary>
            FT_OK = 0,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_INSUFFICIENT_RESOURCES,
            FT_INVALID_PARAMETER,
            FT_INVALID_BAUD_RATE,
            FT_DEVICE_NOT_OPENED_FOR_ERASE,
            FT_DEVICE_NOT_OPENED_FOR_WRITE,
            FT_FAILED_TO_WRITE_DEVICE,
            FT_EEPROM_READ_FAILED,
            FT_EEPROM_WRITE_FAILED,
            FT_EEPROM_ERASE_FAILED,
            FT_EEPROM_NOT_PRESENT,
            FT_EEPROM_NOT_PROGRAMMED,
            FT_INVALID_ARGS,
            FT_OTHER_ERROR
        } ;
        /// <summary>
        /// Joined with the number returned by FT_GetComPortNumber, so port number 3 becomes "COM3".
        /// </summary>
        private const string ComPre = "COM";
        /// <summary>
        /// Holds the unscaled level (Maximum minus Value) of each color slider as last loaded or
        /// dragged. trackColor_Scroll reads these values but never writes them, so repeated dimmer
        /// moves always scale from the same base instead of compounding.
        /// </summary>
        private int[] _currentColorSlider = new int[4];//下标0:colorone,1:colortwo,2:colorthree,3:colorfour
        /// <summary>
        /// Times of the current row, cached by InitColorChannelSilder. The speed track bar
        /// multiplies these cached values, not the cell values, so stepping it back and forth does
        /// not compound.
        /// </summary>
        private double[] _currentTime = new double[] { 0, 0, 0 };//0:Up1,1:Wait1,2:Down1

        /// <summary>
        /// Prefix of default scene names, followed by a one-based number.
        /// </summary>
        private const string SceneName = "Scene ";
        /// <summary>
        /// Shown when the grid already holds 50 rows.
        /// </summary>
        private const string SceneMessage = "Scene count out of range.Valid range is 0 to 50";

        /// <summary>
        /// Publishes the picked port to ComHelp.ComName, the shared port setting that InitCom also
        /// writes.
        /// </summary>
        private void cbPortName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string portName = this.cbPortName.Text;
            ComHelp.ComName = portName;
        }

        /// <summary>初始化Com信息</summary>
        private void InitCom()
        {
            // The list is rebuilt from scratch on every call, so ports that have gone away
            // disappear from it.
            this.cbPortName.Items.Clear();

            var comNames = new List<string>();
            // Remembers the current port so it stays selected if its device is still attached.
            var currOldPortName = ComHelp.ComName;
            // The first branch runs only when the FTD2XX scan both succeeded and found at least
            // one port. Otherwise the list shows just the remembered name.
            if (this.GetConPort(ref comNames) && comNames.Count > 0)
            {
                this.cbPortName.Items.Clear();
                this.cbPortName.Items.AddRange(comNames.ToArray());

                // A remembered port that is no longer attached is replaced by the first port found
                // and published. For example, with old COM5 and found COM3 and COM7, COM3 is
                // chosen.
                if (!comNames.Contains(currOldPortName.Trim()))
                {
                    currOldPortName = comNames[0];
                    ComHelp.ComName = currOldPortName;
                }

                this.cbPortName.Text = currOldPortName;
            }
            else
            {
                // Items were cleared above, so the index goes from -1 to 0 and
                // SelectedIndexChanged writes the same name back to ComHelp.
                this.cbPortName.Items.Add(currOldPortName);
                this.cbPortName.SelectedIndex = 0;
            }
        }
        /// <summary>Gets the con port.</summary>
        /// <param name="comNames">The com names.</param>
        /// <returns></returns>
        private bool GetConPort(ref List<string> comNames)
        {
            try
            {
                FT_STATUS ftStatus = FT_STATUS.FT_OTHER_ERROR;
                UInt32 ftdiDeviceCount = 0;

                // With FT_LIST_NUMBER_ONLY, FT_ListDevices only writes the number of attached
                // devices into ftdiDeviceCount; the second argument is not used in that mode and
                // is passed as 0.
                ftStatus = FT_ListDevices(ref ftdiDeviceCount, (UIntPtr)0, FT_LIST_NUMBER_ONLY);


                // If the count cannot be read, no ports are added, yet the method still returns
                // true, so InitCom takes its fallback branch because the list is empty.
                if (ftStatus == FT_STATUS.FT_OK)
                {
                    // 获取COM口并打开
                    for (int deviceIndex = 0; deviceIndex < ftdiDeviceCount; deviceIndex++)
                    {
                        UInt32 deviceHandle = 0;
                        // A device that fails to open is tried once more before it is skipped.
                        ftStatus = FT_Open(deviceIndex, ref deviceHandle);
                        if (ftStatus != FT_STATUS.FT_OK)
                        {
                            ftStatus = FT_Open(deviceIndex, ref deviceHandle);

                        }
                        if (ftStatus == FT_STATUS.FT_OK)
                        {
                            UInt32 pdwComPortNumber = 0;
                            ftStatus = FT_GetComPortNumber(deviceHandle, ref pdwComPortNumber);
                            // A port number of 0 means the device has no COM port, so it adds no
                            // name.
                            if (ftStatus == FT_STATUS.FT_OK && pdwComPortNumber > 0)
                            {
                                comNames.Add(string.Concat(ComPre, pdwComPortNumber));
                            }
                            // Each opened handle is closed before the next index is tried, whether
                            // or not a port number was read.
                            FT_Close(deviceHandle);
                        }
                    }
                }
                // Only an exception, such as the native library failing to load, makes the result
                // false; an empty scan still counts as success.
                return true;
            }
            catch (Exception ex)
            {
                TraceUtils.Info("Get com error:" + ex);
                return false;
            }

        }
        /// <summary>Inits the lbsl.</summary>
        /// <param name="value">The value.</param>
        private void InitLbsl(string value)
        {
            // Each item shows its Name, while its FullName becomes SelectedValue, the path that
            // load, save and delete pass to FileHelper.
            lbsl.DisplayMember = "Name";
            lbsl.ValueMember = "FullName";
            lbsl.ContextMenuStrip = cmsl;

            var files = FileHelper.GetAllSceneFileInfos();
            lbsl.DataSource = files;

            // With no path given, the first file is selected if any exist; otherwise the item
            // whose full path equals value is selected.
            if (string.IsNullOrWhiteSpace(value))
            {
                if (lbsl.Items.Count > 0)
                {
                    lbsl.SelectedIndex = 0;
                }
            }
            else
            {
                lbsl.SelectedValue = value;
            }

            // With no scene files there is nothing to select, so old rows would stay in the grid;
            // they are cleared here.
            if (lbsl.Items.Count == 0)//没有场景文件时datagridview不显示数据
            {
                dataGridView.Rows.Clear();
            }
        }
        /// <summary>Gets the color or faster.</summary>
        /// <returns></returns>
        private int[] GetColorOrFaster()
        {
            // The order is fixed: index 0 is the dimmer (0–100) and index 1 is the speed step
            // (1–9). OpenFile, WriteFile and the create dialog all use this pair.
            return new[] { trackColor.Value, trackFasterOrSlower.Value };
        }
        /// <summary>Handles the SelectedIndexChanged event of the lbsl control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void lbsl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the full path of the chosen scene file.
            var file = lbsl.SelectedValue;
            if (file != null)
            {
                // scale goes in holding the current track bar values and comes back holding
                // whatever OpenFile leaves in it. Those values are then applied to the two track
                // bars.
                int[] scale = GetColorOrFaster();
                var data = FileHelper.OpenFile(file.ToString(), ref scale);
                // Setting Value from code does not raise the TrackBar Scroll event, so loading a
                // file neither rescales the grid nor updates the percent label.
                trackColor.Value = scale[0];
                trackFasterOrSlower.Value = scale[1];
                // Replaces every grid row; the last loaded row ends up current and drives the
                // color sliders.
                InitDataGridData(data);
            }
        }
        /// <summary>Creates the show.</summary>
        /// <param name="datas">The datas.</param>
        private void CreateShow(List<SceneData> datas)
        {

            // The dialog receives the rows and the dimmer/speed pair to store. After it closes, a
            // created file is reselected by its path, which reloads the grid from disk.
            var frm = new CreateFile();
            frm.CurrentAllData = datas;
            frm.Scale = GetColorOrFaster();
            frm.ShowDialog(this);

            if (frm.IsCreateFile)
            {
                InitLbsl(frm.FileNameWithPath);
            }
        }
        /// <summary>Handles the Click event of the slCreateANewShow control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void slCreateANewShow_Click(object sender, EventArgs e)
        {
            // The rows now in the grid become the content of the new show.
            CreateShow(GetCurrentDataGridSceneData());
        }
        /// <summary>Handles the Click event of the slDeleteShow control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void slDeleteShow_Click(object sender, EventArgs e)
        {

            var file = lbsl.SelectedValue;
            if (file != null)
            {
                // After the delete, rebinding with no path selects the first remaining file, or
                // clears the grid if none are left.
                FileHelper.DelFile(file.ToString());
                InitLbsl(null);
            }
        }
        /// <summary>Handles the Click event of the slAddShowToPlaylist control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void slAddShowToPlaylist_Click(object sender, EventArgs e)
        {
            var file = lbpl.SelectedValue;
            if (file != null)
            {
                var count = lbpl.Items.Count;

            }
        }

        /// <summary>Inits the data grid context menu.</summary>
        private void InitDataGridContextMenu()
        {
            // The grid's right-click menu offers add, delete, save and simulate.
            dataGridView.ContextMenuStrip = cmgv;
        }
        /// <summary>Handles the Click event of the gvAddNewScene control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void gvAddNewScene_Click(object sender, EventArgs e)
        {
            // More than 49 rows means 50 already exist, the limit named in SceneMessage. The save
            // path also sends the row count to the controller as a single byte.
            if (dataGridView.RowCount > 49)
            {
                var frm = new Message { Title = "Message" };
                frm.Content = SceneMessage;
                frm.ShowDialog(this);
                return;
            }

            var file = lbsl.SelectedValue;
            // With no show selected, the new-show dialog opens instead, and no row is added.
            if (file == null)
            {
                slCreateANewShow_Click(null, null);
                return;
            }

            // The values follow the column order built by InitDataGridStyle: the name, then zeros
            // for four channels, fade, wait and down fade. With 3 rows, the name is "Scene 4".
            object[] values = { SceneName + (dataGridView.RowCount + 1), 0, 0, 0, 0, 0, 0, 0 };
            AddDataGridSceneData(values);
        }
        /// <summary>Adds the data grid scene data.</summary>
        /// <param name="values">The values.</param>
        private void AddDataGridSceneData(object[] values)
        {
            dataGridView.Rows.Add(values);


            // The new row must become the current row before the sliders are synced, because
            // ColorChannelLevelChange writes levels back into CurrentRow; otherwise the previous
            // row would be overwritten.
            dataGridView.Rows[dataGridView.RowCount - 1].Selected = true;

            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.RowCount - 1].Cells[0];

            // Moves the four color sliders, circles and cached times to the new row's values.
            InitColorChannelSilder(dataGridView.Rows[dataGridView.RowCount - 1]);//强制初始化选中行至色盘上

            // The color slider group is usable only while at least one row exists.
            SetColorChannelEnable(dataGridView.Rows.Count > 0);
        }
        /// <summary> right menu to delete scene</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void gvdeleteSelectScene_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is removed.
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                if (!row.IsNewRow)
                {
                    dataGridView.Rows.RemoveAt(row.Index);
                }
            }

            // Disables the color sliders once the last row is gone.
            SetColorChannelEnable(dataGridView.Rows.Count > 0);
        }
        /// <summary>right menu to save the scene</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void gvSaveShow_Click(object sender, EventArgs e)
        {
            bool result = false;

            var file = lbsl.SelectedValue;

            var datas = GetCurrentDataGridSceneData();

            // With no show selected, the create dialog opens. The device download below still runs
            // with the same rows.
            if (file == null)
            {
                CreateShow(datas);
            }
            else
            {
                var fileName = file.ToString();
                var currentColorBar = GetColorOrFaster();
                // The file is deleted and written again rather than overwritten. Reloading the
                // list then reselects it and refills the grid from what was written.
                FileHelper.DelFile(fileName);
                FileHelper.WriteFile(fileName, datas, currentColorBar[0], currentColorBar[1]);
                InitLbsl(fileName);
            }

            try
            {
                // The curve follows colorChannelOne's GroupType. CurrCallBack gives every slider
                // the same type, so the first slider stands for all; linear is kept unless the
                // type is gamma or log.
                Func<double, int> dimmingHandler = DimmingCurve.Get8BitLinearValue;

                if (colorChannelOne.GroupType == GroupType.gamma)
                {
                    dimmingHandler = DimmingCurve.GetGamma8BitValue;
                }
                else if (colorChannelOne.GroupType == GroupType.log)
                {
                    dimmingHandler = DimmingCurve.GetLog8BitValue;
                }

                int rowCount = datas.Count;
                // SetEE10 first sends the scene count as one byte; the cast keeps only the low 8
                // bits.
                ToolboxManage.SetEE10(SnifferHelper.TargetAddress, new[] { (byte)rowCount }, SnifferHelper.ToolboxAddress);
                for (int i = 0; i < rowCount; i++)
                {
                    SceneData row = datas[i];
                    byte addId = (byte)i;
                    // The record is the 0-based scene index followed by four 8-bit curve values.
                    // Convert.ToByte throws on a value above 255, which lands in the catch and
                    // reports Fail.
                    byte[] eedatas = new[] { addId, Convert.ToByte(dimmingHandler(row.ChannelOne)),
                                               Convert.ToByte(dimmingHandler(row.ChannelTwo)),
                                               Convert.ToByte(dimmingHandler(row.ChannelThree)),
                                               Convert.ToByte(dimmingHandler(row.ChannelFour)) };

                    // Times go to the controller in steps of 5 ms: seconds times 200, so 1.5 s
                    // becomes 300. Convert.ToUInt16 rounds. A time above 65535 steps (about 327.7
                    // s), such as a grid time of 300 s slowed 5x, goes as 65535, the longest the
                    // controller holds.
                    var fadeTimeU = Convert.ToUInt16(Math.Min(row.UpFadeTime * 200, ushort.MaxValue));
                    // The cast to short keeps the 16 bits, so 65535 becomes -1 and then the bytes
                    // FF FF. GetBytes gives host byte order; on a little-endian machine, 300
                    // (0x012C) becomes 2C 01.
                    var fadeTimeL = BitConverter.GetBytes((short)fadeTimeU);

                    var waitTimeU = Convert.ToUInt16(Math.Min(row.WaitTime * 200, ushort.MaxValue));
                    var waitTimeL = BitConverter.GetBytes((short)waitTimeU);

                    // The layout is 0, the index, the fade bytes twice, then the wait bytes. The
                    // up fade fills both fade slots, and the grid's DownFadeTime is not sent.
                    var downLoadEeDatas = new byte[] { 0, addId, fadeTimeL[0], fadeTimeL[1], fadeTimeL[0], fadeTimeL[1], waitTimeL[0], waitTimeL[1] };

                    ToolboxManage.SetEE01(SnifferHelper.TargetAddress, eedatas, SnifferHelper.ToolboxAddress);
                    // Pauses 100 ms between the level write and the time write of each row, so a
                    // 50-row save takes at least 5 s on the UI thread.
                    Thread.Sleep(100);
                    ToolboxManage.SetDownLoadScene(SnifferHelper.TargetAddress, downLoadEeDatas, SnifferHelper.ToolboxAddress);
                }
                // True only if every row was sent without an exception. The file is already
                // written by then, so Fail here refers to the device download only.
                result = true;
            }
            catch (Exception ex)
            {
                TraceUtils.Info("Save show error detail=" + ex);
                result = false;
            }

            var message = new Message() { Title = "Message", Content = result ? Success : Fail };
            message.ShowDialog(this);
        }
        /// <summary>Gets the fade scale value.</summary>
        /// <returns></returns>
        private double GetFadeScaleValue()
        {
            // _FadeScale below 0x11 is used directly as a multiplier, so 0x03 gives 3.0. From 0x11
            // up, its low four bits become a divisor: 0x13 & 0x0F = 3, giving 1/3.
            var highNumber = _FadeScale;
            if (_FadeScale >= 0x11)
            {
                highNumber = Convert.ToByte(highNumber & _setHeightBit);
                var lowNumber = Convert.ToDouble(highNumber);
                return 1 / lowNumber;
            }
            else
            {
                return highNumber;
            }
        }
        /// <summary>Gets the wait scale value.</summary>
        /// <returns></returns>
        private double GetWaitScaleValue()
        {
            // Applies the same decoding as GetFadeScaleValue to _WaitScale; simulation uses the
            // result to stretch or shrink the wait part of each scene.
            var highNumber = _WaitScale;
            if (_WaitScale >= 0x11)
            {
                highNumber = Convert.ToByte(highNumber & _setHeightBit);
                var lowNumber = Convert.ToDouble(highNumber);
                return 1 / lowNumber;
            }
            else
            {
                return highNumber;
            }
        }
        /// <summary>right menu to Simulate the scene</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void gvSimulateShow_Click(object sender, EventArgs e)
        {
            // Captured by the worker lambda, which sets it to false on failure and reads it when
            // it shows the closing message.
            bool result = false;

            ThreadStart simulateHandler;

            try
            {
                var sceneDatas = GetCurrentDataGridSceneData();

                // Chooses the curve the same way as the save path, from colorChannelOne's
                // GroupType.
                Func<double, int> dimmingHandler = DimmingCurve.Get8BitLinearValue;
                if (colorChannelOne.GroupType == GroupType.gamma)
                {
                    dimmingHandler = DimmingCurve.GetGamma8BitValue;
                }
                else if (colorChannelOne.GroupType == GroupType.log)
                {
                    dimmingHandler = DimmingCurve.GetLog8BitValue;
                }

                var sceneRowCount = sceneDatas.Count;
                // pro is an int, so this is integer division: Maximum 100 with 3 scenes gives 33
                // per scene, ending at 99. With an empty grid it throws, the catch below logs it,
                // and no simulation starts.
                var stepValue = progressWindow.Maximum / (sceneRowCount);

                simulateHandler = new ThreadStart(() =>
                {
                    try
                    {
                        var pro = 0;
                        // The worker must not touch the window directly, so Invoke runs
                        // SetProgress on the window's own thread.
                        progressWindow.Invoke(updateProgress, pro, string.Empty);
                        // SetEE11 announces the scene count before any scene is sent.
                        ToolboxManage.SetEE11(SnifferHelper.TargetAddress, new[] { (byte)sceneRowCount }, SnifferHelper.ToolboxAddress);

                        progressWindow.Invoke(updateProgress, pro, string.Empty);

                        foreach (var sceneData in sceneDatas)
                        {
                            pro = pro + stepValue;
                            progressWindow.Invoke(updateProgress, pro, sceneData.SceneName);

                            var fadeTimeU = Convert.ToUInt16(Math.Min(sceneData.UpFadeTime * 200, ushort.MaxValue));
                            var fadeTimeL = BitConverter.GetBytes((short)fadeTimeU);

                            var waitTimeU = Convert.ToUInt16(Math.Min(sceneData.WaitTime * 200, ushort.MaxValue));
                            var waitTimeL = BitConverter.GetBytes((short)waitTimeU);

                            // The scales are read again for each scene, so a callback during a run
                            // affects the scenes still to come.
                            var fadeScale = GetFadeScaleValue();
                            var waitScale = GetWaitScaleValue();

                            // Unlike the save record, there is no index: the four 8-bit levels
                            // come first, then the fade low/high and wait low/high bytes.
                            var eedatas = new[] { Convert.ToByte(dimmingHandler(sceneData.ChannelOne)),
                                                  Convert.ToByte(dimmingHandler(sceneData.ChannelTwo)),
                                                  Convert.ToByte(dimmingHandler(sceneData.ChannelThree)),
                                                  Convert.ToByte(dimmingHandler(sceneData.ChannelFour)),
                                                  fadeTimeL[0],fadeTimeL[1],waitTimeL[0],waitTimeL[1]};

                            ToolboxManage.SetSimulateScene(SnifferHelper.TargetAddress, eedatas, SnifferHelper.ToolboxAddress);
                            // The pause lasts for the scene's scaled duration in milliseconds.
                            // Fade 2 s and wait 3 s at scale 1 gives 5000 ms; with a fade scale of
                            // 0x13 it is 2/3 + 3 s, about 3667 ms. The device still gets the
                            // unscaled times.
                            var sleepValue = (sceneData.UpFadeTime * fadeScale + sceneData.WaitTime * waitScale) * 1000;
                            Thread.Sleep(Convert.ToInt32(sleepValue));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed device write ends the simulation with Fail; the worker
                        // thread must not end the program.
                        TraceUtils.Info("Simulate show error detail=" + ex);
                        result = false;
                    }

                    // Hides the progress window on its own thread; it is kept for the next run.
                    progressWindow.Invoke(progressClose);

                    // The parent and the message belong to the UI thread.
                    Invoke(new Action(() =>
                    {
                        // Re-enables the parent that was disabled when the run started.
                        Parent.Enabled = true;

                        var message = new Message() { Title = "Message", Content = result ? Success : Fail };
                        message.ShowDialog(this);
                    }));
                });


                // A run starts only when no worker exists yet or the last one has ended; while one
                // is alive the click does nothing. The parent is disabled for the run, and
                // IsBackground keeps the worker from holding the process open on exit.
                if (simulateThread == null)
                {
                    Parent.Enabled = false;
                    progressWindow.Show(this);

                    simulateThread = new Thread(simulateHandler);
                    simulateThread.IsBackground = true;
                    simulateThread.Start();
                }
                else if (!simulateThread.IsAlive)
                {
                    simulateThread.Abort();
                    Parent.Enabled = false;

                    progressWindow.Show(this);

                    simulateThread = new Thread(simulateHandler);
                    simulateThread.IsBackground = true;
                    simulateThread.Start();
                }

                result = true;
            }
            catch (Exception ex)
            {
                TraceUtils.Info("Simulate show error detail=" + ex);
                result = false;
            }
        }

        /// <summary>Gets the current data grid scene data.</summary>
        /// <returns></returns>
        private List<SceneData> GetCurrentDataGridSceneData()
        {
            // Columns are read by index in the order built by InitDataGridStyle. Convert turns a
            // null numeric cell into 0.
            var datas = new List<SceneData>();
            for (int j = dataGridView.Rows.Count, i = 0; i < j; i++)
            {
                var values = dataGridView.Rows[i].Cells;

                var data = new SceneData()
                {
                    SceneName = values[0].Value.ToString(),
                    ChannelOne = Convert.ToInt32(values[1].Value),
                    ChannelTwo = Convert.ToInt32(values[2].Value),
                    ChannelThree = Convert.ToInt32(values[3].Value),
                    ChannelFour = Convert.ToInt32(values[4].Value),
                    UpFadeTime = Convert.ToDouble(values[5].Value),
                    WaitTime = Convert.ToDouble(values[6].Value),
                    DownFadeTime = Convert.ToDouble(values[7].Value)
                };
                datas.Add(data);
            }
            return datas;
        }
        /// <summary>Inits the data grid data.</summary>
        /// <param name="datas">The datas.</param>
        private void InitDataGridData(List<SceneData> datas)
        {
            // Each row is added through AddDataGridSceneData, which selects it in turn, so the
            // last scene ends as the current row and sets the sliders.
            dataGridView.Rows.Clear();
            datas.ForEach(p =>
                   {
                       object[] values = {  p.SceneName,p.ChannelOne,
		                    p.ChannelTwo,p.ChannelThree,p.ChannelFour,p.UpFadeTime,	p.WaitTime,p.DownFadeTime};
                       AddDataGridSceneData(values);
                   }
               );
        }
        /// <summary>Edits the data grid view column.</summary>
        /// <param name="value">The value.</param>
        /// <param name="index">The index.</param>
        private void EditDataGridViewColumn(int value, int index)
        {
            // Writes a level into the current row at the given column (1–4 for the channels). With
            // no current row, nothing changes.
            DataGridViewRow currRow = dataGridView.CurrentRow;
            if (currRow != null && currRow.Cells.Count > 0)
            {
                currRow.Cells[index].Value = value;
            }
        }

        /// <summary>Handles the SelectionChanged event of the dataGridView control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow currRow = dataGridView.CurrentRow;
            if (currRow != null && currRow.Cells.Count > 0)
            {
                // Gives the current row its own selection colors, then syncs the sliders to it.
                currRow.DefaultCellStyle = new DataGridViewCellStyle()
                {
                       SelectionBackColor = Color.Cornsilk,
                    SelectionForeColor = Color.Black,
                };
                InitColorChannelSilder(currRow);
            }
        }
        /// <summary>Inits the color channel silder.</summary>
        /// <param name="currRow">The curr row.</param>
        private void InitColorChannelSilder(DataGridViewRow currRow)
        {
            // The sliders are inverted, so Value is Maximum minus the level: with Maximum 100, a
            // level of 30 gives Value 70.
            for (int i = 0; i < ColorChannelSilder.Length; i++)
            {
                ColorChannelSilder[i].Value = ColorChannelSilder[i].Maximum - Convert.ToInt32(currRow.Cells[i + 1].Value);
                // Reads the level back from the slider, so this base is what the dimmer later
                // scales.
                _currentColorSlider[i] = ColorChannelSilder[i].Maximum - ColorChannelSilder[i].Value;
                ColorChannelLevelChange(ColorChannelSilder[i]);
            }
            // Caches the three times of the row for the speed track bar.
            _currentTime[0] = Convert.ToDouble(currRow.Cells[5].Value);
            _currentTime[1] = Convert.ToDouble(currRow.Cells[6].Value);
            _currentTime[2] = Convert.ToDouble(currRow.Cells[7].Value);
        }

        /// <summary>Inits the data grid style.</summary>
        private void InitDataGridStyle()
        {
            // Columns are defined here, not generated. Every index-based access in this class
            // depends on this order: 0 is the name, 1–4 the channels, 5 the fade, 6 the wait and 7
            // the down fade.
            dataGridView.AutoGenerateColumns = false;
            dataGridView.AllowUserToDeleteRows = true;
            dataGridView.Columns.Clear();

            var sceneName = new DataGridViewTextBoxColumn();//场景
            sceneName.DataPropertyName = "SceneName";
            sceneName.Name = "SceneName";
            sceneName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            sceneName.HeaderText = "Scene Name";
            sceneName.Width = 110;
            sceneName.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns.Add(sceneName);

            var channelOne = new DataGridViewTextBoxColumn();//CH 1
            channelOne.DataPropertyName = "ChannelOne";
            channelOne.Name = "ChannelOne";
            channelOne.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            channelOne.HeaderText = "Channel 1(%)";
            channelOne.Width = 95;
            channelOne.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns.Add(channelOne);

            var channelTwo = new DataGridViewTextBoxColumn();//CH 2
            channelTwo.DataPropertyName = "ChannelTwo";
            channelTwo.Name = "ChannelTwo";
            channelTwo.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            channelTwo.HeaderText = "Channel 2(%)";
            channelTwo.Width = 95;
            channelTwo.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns.Add(channelTwo);

            var channelThree = new DataGridViewTextBoxColumn();//CH 3
            channelThree.DataPropertyName = "ChannelThree";
            channelThree.Name = "ChannelThree";
            channelThree.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            channelThree.HeaderText = "Channel 3(%)";
            channelThree.Width = 95;
            channelThree.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns.Add(channelThree);

            var channelFour = new DataGridViewTextBoxColumn();//CH 4
            channelFour.DataPropertyName = "ChannelFour";
            channelFour.Name = "ChannelFour";
            channelFour.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            channelFour.HeaderText = "Channel 4(%)";
            channelFour.Width = 95;
            channelFour.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns.Add(channelFour);

            var upFadeTime = new DataGridViewTextBoxColumn();//Fade Time(s)
            upFadeTime.DataPropertyName = "UpFadeTime";
            upFadeTime.Name = "UpFadeTime";
            upFadeTime.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            upFadeTime.HeaderText = "Fade Time(s)";
            upFadeTime.Width = 120;
            upFadeTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns.Add(upFadeTime);

            var waitTime = new DataGridViewTextBoxColumn();//Wait Time(s)
            waitTime.DataPropertyName = "WaitTime";
            waitTime.Name = "WaitTime";
            waitTime.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            waitTime.HeaderText = "Wait Time(s)";
            waitTime.Width = 120;
            waitTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns.Add(waitTime);

            var downFadeTimeTime = new DataGridViewTextBoxColumn();//Down Fade Time(s)
            downFadeTimeTime.DataPropertyName = "DownFadeTime";
            downFadeTimeTime.Name = "DownFadeTime";
            downFadeTimeTime.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            downFadeTimeTime.HeaderText = "Down Fade Time(s)";
            // .NET raises a width below MinimumWidth to it, Mono throws, so this sets it directly.
            downFadeTimeTime.Width = downFadeTimeTime.MinimumWidth;
            downFadeTimeTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns.Add(downFadeTimeTime);
            // The column stays hidden but still carries DownFadeTime through load and save.
            downFadeTimeTime.Visible = false;

            dataGridView.RowHeadersWidth = 35;
        }
        /// <summary>Handles the RowPostPaint event of the dataGridView control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewRowPostPaintEventArgs"/> instance containing the event data.</param>
        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the 1-based row number, right-aligned in the row header, inset 4 px from its
            // right edge.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dataGridView.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dataGridView.RowHeadersDefaultCellStyle.Font, rectangle, dataGridView.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>Handles the CellEndEdit event of the dataGridView control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var value = dataGridView.CurrentCell.Value;
            DataGridView dgView = (DataGridView)sender;
            // An emptied name is replaced by its default.
            if (e.ColumnIndex == 0)
            {
                if (string.IsNullOrEmpty(value.ToString()))
                {
                    // RowIndex is zero-based and scene names one-based, so clearing the first row's
                    // name gives "Scene 1".
                    dgView.CurrentCell.Value = SceneName + (e.RowIndex + 1);
                }
            }
            else if (e.ColumnIndex <= 4 && e.ColumnIndex > 0)
            {
                // Channel entries are parsed as integers, clamped to 0–100, then scaled by the
                // dimmer: 80 typed at dimmer 50 gives 50 × 80 / 100 = 40. Integer division
                // truncates, so 33 at 50 gives 16.
                int reValue = 0;
                if (!string.IsNullOrWhiteSpace(value.ToString()))
                {
                    try
                    {
                        // Text that is not a number throws here; reValue stays 0 and the cell gets
                        // 0.
                        reValue = Convert.ToInt32(value.ToString());
                        if (reValue > MaxPercent)
                        {
                            reValue = MaxPercent;
                        }
                        if (reValue < 0)
                        {
                            reValue = 0;
                        }
                        reValue = GetTrackColorScale() * reValue / MaxPercent;
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
                dgView.CurrentCell.Value = reValue;
            }
            else if (e.ColumnIndex > 4)
            {
                // Time entries are clamped to 0–300 s, then multiplied by the speed scale and
                // rounded to two decimals: 10 at speed step 7 gives 10 × 1/3 = 3.33.
                double reValue = 0;
                if (!string.IsNullOrWhiteSpace(value.ToString()))
                {
                    try
                    {
                        reValue = Convert.ToDouble(value);
                        if (reValue > 300)
                        {
                            reValue = 300;
                        }
                        if (reValue < 0)
                        {
                            reValue = 0;
                        }
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
                dgView.CurrentCell.Value = GetFormatValue(GetScale() * reValue);
            }
            // Reloads the sliders, circles and cached times from the edited row.
            InitColorChannelSilder(this.dataGridView.CurrentRow);
        }

        /// <summary>Handles the Scroll event of the _colorBar control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void trackColor_Scroll(object sender, EventArgs e)
        {
            // The dimmer runs from 0 to 100 and its percent is shown in the label.
            var presetColor = GetTrackColorScale();
            lblTrackColor.Text = presetColor + "%";

            for (int i = 0; i < ColorChannelSilder.Length; i++)
            {
                var currr = ColorChannelSilder[i];
                var oldColorValue = _currentColorSlider[i];
                // A channel with a base level of 0 is left as it is.
                if (oldColorValue > 0)
                {
                    // The new level is dimmer × base / Maximum: base 80 at dimmer 50 gives 40.
                    // Because the base is never changed here, moving the dimmer back to 100
                    // restores 80; ColorChannelLevelChange writes the scaled level into the
                    // current row.
                    var reColorValue = presetColor * oldColorValue / trackColor.Maximum;
                    currr.Value = currr.Maximum - reColorValue;
                    ColorChannelLevelChange(currr);
                }
            }

        }
        /// <summary>Gets the track color scale.</summary>
        /// <returns></returns>
        private int GetTrackColorScale()
        {
            return trackColor.Value;
        }
        /// <summary>Gets the format value.</summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private double GetFormatValue(double value)
        {
            // Rounds to two decimals, using .NET's default rule of rounding midpoints to even.
            return Math.Round(value, 2);
        }
        /// <summary>Handles the Scroll event of the trackBarFasterOrSlower control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void trackFasterOrSlower_Scroll(object sender, EventArgs e)
        {
            int startNumber = 5;
            var presetColor = GetScale();
            DataGridViewRow currRow = dataGridView.CurrentRow;
            if (currRow != null && currRow.Cells.Count > 0)
            {
                // Columns 5, 6 and 7 get the cached fade, wait and down-fade times times the speed
                // scale.
                currRow.Cells[startNumber].Value = GetFormatValue(_currentTime[0] * presetColor);
                startNumber++;
                currRow.Cells[startNumber].Value = GetFormatValue(_currentTime[1] * presetColor);
                startNumber++;
                currRow.Cells[startNumber].Value = GetFormatValue(_currentTime[2] * presetColor);
            }
        }
        /// <summary>Gets the scale.</summary>
        /// <returns></returns>
        private double GetScale()
        {
            // The track bar runs from step 1 to 9. Steps 1–4 give multipliers 5, 4, 3 and 2; step
            // 5 gives 1; steps 6–9 give 1/2 to 1/5. Step 2: 5 − 2 + 1 = 4. Step 8: 1 / (8 − 5 + 1)
            // = 1/4.
            var value = trackFasterOrSlower.Value;
            int middleValue = 5;
            double outValue = 1f;
            if (value < middleValue)//前4档为慢2,3,4,5
            {
                outValue = middleValue - value + 1;//2,3,4,5倍
            }
            else//后5档为快1,2,3,4,5
            {
                outValue = value - middleValue + 1; //1,2,3,4,5倍
                outValue = 1 / outValue;
            }
            return outValue;
        }

        /// <summary>Handles the MouseDown event of the colorChannelOne control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void colorChannelOne_MouseDown(object sender, MouseEventArgs e)
        {
            // Marks a drag, so MouseMove acts only while the button is down.
            IsMove = true;
        }
        /// <summary>Handles the MouseUp event of the colorChannelOne control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void colorChannelOne_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag and stores the dragged slider's level as the new base for the dimmer.
            IsMove = false;
            var moveSilder = sender as CustomSilder;
            if (moveSilder == null)
            {
                return;
            }

            for (int i = 0; i < ColorChannelSilder.Length; i++)
            {
                if (moveSilder.Name == ColorChannelSilder[i].Name)
                {
                    _currentColorSlider[i] = ColorChannelSilder[i].Maximum - ColorChannelSilder[i].Value;
                }
            }
        }
        /// <summary>Gets the color channel silder.</summary>
        /// <value>The color channel silder.</value>
        private CustomSilder[] ColorChannelSilder
        {
            get
            {
                // A new array is built on each access; index i matches grid column i + 1 and
                // _currentColorSlider[i].
                return new[] { colorChannelOne, colorChannelTwo, colorChannelThree, colorChannelFour };
            }
        }
        /// <summary>Gets the circle circle.</summary>
        /// <value>The circle circle.</value>
        private ColorCircle[] ColorCircles
        {
            get
            {
                // Circles come in pairs: 2i and 2i+1 belong to color channel i. Channel 4 has one
                // circle, listed twice.
                return new[] { colorCircleOneNext, colorCircleOnePre, colorCircleTwoNext, colorCircleTwoPre, colorCircleThreeNext, colorCircleThreePre, colorCircleFour, colorCircleFour };
            }
        }
        /// <summary>Handles the MouseMove event of the colorChannelOne control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void colorChannelOne_MouseMove(object sender, MouseEventArgs e)
        {
            // Ignores moves without a held button.
            if (!IsMove)
            {
                return;
            }
            var moveSilder = sender as CustomSilder;
            if (moveSilder == null)
            {
                return;
            }

            // Updates the circles and the current row's cell first, then sends the level live.
            ColorChannelLevelChange(moveSilder);

            SilderDimming(moveSilder);
        }
        /// <summary>Colors the channel level change.</summary>
        /// <param name="curColorChannelSilder">The curr_color_channel_silder.</param>
        private void ColorChannelLevelChange(CustomSilder curColorChannelSilder)
        {
            // Finds the moved slider by Name. An unknown name leaves index 0 and is treated as
            // channel 1.
            int curIndex = 0;
            int i;
            for (i = 0; i < ColorChannelSilder.Length; i++)
            {
                if (curColorChannelSilder.Name == ColorChannelSilder[i].Name)
                {
                    curIndex = i;
                    break;
                }
            }

            // The level is 0–100 because the slider is inverted.
            var curPowerValue = curColorChannelSilder.Maximum - curColorChannelSilder.Value;
            EditDataGridViewColumn(curPowerValue, curIndex + 1);
            // Maps the percent to 0–255 with integer math: 50 gives 50 × 255 / 100 = 127.
            var curColorValue = curPowerValue * 255 / MaxPercent;
            int[] rgbwValue = new int[4];//rgbw
            rgbwValue[curIndex] = curColorValue;

            var showColor = string.Empty;
            // Only the first three entries form RRGGBB, and only the moved channel is nonzero:
            // channel 2 at 127 gives "007f00".
            for (i = 0; i < rgbwValue.Length - 1; i++)
            {
                showColor += rgbwValue[i].ToString("x2");
            }

            var currIndex = curIndex * 2;
            // Channel 4 (index 3, circle index 6) is not among those three, so it is shown as gray
            // instead: 127 becomes "#7f7f7f".
            if (currIndex == 6)
            {
                showColor = curColorValue.ToString("x2") + curColorValue.ToString("x2") + curColorValue.ToString("x2");
            }
            showColor = "#" + showColor.Trim();            
            // Both circles of the pair get the color and are repainted.
            ColorCircles[currIndex].ShowColor = ColorCircles[currIndex + 1].ShowColor = ColorTranslator.FromHtml(showColor);
            ColorCircles[currIndex].Refresh();
            ColorCircles[currIndex + 1].Refresh();
        }
        /// <summary>Inits the color channel.</summary>
        private void InitColorChannel()
        {
            // The color sliders stay disabled until a grid row exists.
            SetColorChannelEnable(false);
        }
        /// <summary>Sets the color channel enable.</summary>
        /// <param name="isEnable">if set to <c>true</c> [is enable].</param>
        private void SetColorChannelEnable(bool isEnable)
        {
            gbColorChannel.Enabled = isEnable;
        }

        /// <summary>Inits the channel.</summary>
        private void InitChannel()
        {
            // All eight channel sliders stay disabled until AddressCallBack supplies a start
            // address.
            SetChannel(false, 0, Channels.Length - 1);
        }
        /// <summary>Sets the channel.</summary>
        /// <param name="isEnable">if set to <c>true</c> [is enable].</param>
        /// <param name="start">The start.</param>
        /// <param name="end">The end.</param>
        private void SetChannel(bool isEnable, int start, int end)
        {
            // The range is inclusive at both ends.
            for (int i = start; i <= end; i++)
            {
                Channels[i].Enabled = isEnable;
            }
        }
        private void ChannelFrm_Load(object sender, EventArgs e)
        {
            ComHelp.SetThreadCulture(Thread.CurrentThread);
            try
            {
                // The grid columns must exist before InitLbsl loads a file into rows, so the list
                // is loaded last. Any exception in these steps is ignored, and the refresh thread
                // still starts.
                InitDataGridStyle();
                InitCom();
                InitDataGridContextMenu();
                InitColorChannel();
                InitChannel();
                InitLbsl(null);
            }
            catch (Exception)
            {
                // ignored
            }
            // Runs the send loop at highest priority until IsClose is set. As a background thread
            // it does not keep the process alive.
            refreshThread = new Thread(Dimming)
                {
                    IsBackground = true,
                    Priority = ThreadPriority.Highest,
                };
            ComHelp.SetThreadCulture(refreshThread);
            refreshThread.Start();
        }

        /// <summary> Handles the MouseUp event of the channelOne control. </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="MouseEventArgs" /> instance containing the event data. </param>
        private void channelOne_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends a channel drag. Unlike the color sliders, no base level is stored.
            ChannelMove = false;
        }
        /// <summary>Gets the channels.</summary>
        /// <value>The channels.</value>
        private CustomSilder[] Channels
        {
            get
            {
                // Indexes 0–3 form the first group at the start address and 4–7 the second group,
                // placed after it. A new array is built on each access.
                return new[] 
                { 
                    channelOne,channelTwo,channelThree,channelFour,
                    channelFive,channelSix,channelSeven,channelEight
                };
            }
        }
        private CustomSilder[] ColorChannels
        {
            get
            {
                return new[] { colorChannelOne, colorChannelTwo, colorChannelThree, colorChannelFour };
            }
        }
        /// <summary>号机起始地址回调</summary>
        /// <param name="startAddress">The start address.</param> 
        public void AddressCallBack(int startAddress)
        {
            // A start address of 0 or below disables all eight sliders.
            if (startAddress > 0)
            {
                StartAddress = startAddress;
                // Counts the addresses left up to 512. Start 1 leaves 512, so all eight sliders
                // are enabled; start 510 leaves 3, so sliders 1–3 are enabled and 4–8 disabled.
                int length = 512 - StartAddress + 1;
                if (length > Channels.Length)
                {
                    SetChannel(true, 0, Channels.Length - 1);
                }
                else
                {
                    SetChannel(true, 0, length - 1);
                    SetChannel(false, length, Channels.Length - 1);
                }

                // Once something has been sent, the buffer is rebuilt at the new address.
                // GetDmxDimmingValue2 starts from a zeroed array, so the bytes at the old address
                // are cleared.
                if (CurrentDimmingBytes != null && CurrentRGBW != null)
                {
                    CurrentDimmingBytes = GetDmxDimmingValue2(startAddress, this.CurrentAllSilder, _bitMode);
                }
            }
            else
            {
                SetChannel(false, 0, Channels.Length - 1);
            }
        }
        /// <summary>调光曲线回调</summary>
        /// <param name="dimmCur">The dimm cur.</param> 
        public void CurrCallBack(string dimmCur)
        {
            // Gamma is kept unless the text names linear or logarithmic.
            var groupType = GroupType.gamma;
            // The names must match the text exactly. Any other text gives gamma.
            if (dimmCur == DimmingCurve.GammaDimming)
            {
                groupType = GroupType.gamma;
            }
            else if (dimmCur == DimmingCurve.LinearDimming)
            {
                groupType = GroupType.linear;
            }
            else if (dimmCur == DimmingCurve.Logarithmic)
            {
                groupType = GroupType.log;
            }
            // Every slider gets the same type; Dimming, save and simulate read it from a single
            // slider. The buffer is not rebuilt here, so the new curve applies from the next
            // slider move.
            Array.ForEach(Channels, p => p.GroupType = groupType);
            Array.ForEach(this.ColorChannels, p => p.GroupType = groupType);
        }
        /// <summary>SetBitCallBack</summary>
        /// <param name="value">16displayed.</param>
        public void SetBitCallBack(int value)
        {
            // 0 means 16-bit and 1 means 8-bit. When output exists, the buffer is rebuilt at the
            // new width.
            _bitMode = value;
            if (CurrentDimmingBytes != null && CurrentRGBW != null)
            {
                CurrentDimmingBytes = GetDmxDimmingValue2(StartAddress, this.CurrentAllSilder, _bitMode);
            }
        }
        /// <summary>FadeScaleCallBack</summary>
        /// <param name="value">displayed.</param>
        public void FadeScaleCallBack(byte value)
        {
            // Stored raw and decoded by GetFadeScaleValue when a simulation runs.
            _FadeScale = value;
        }
        /// <summary>WaitScale</summary>
        /// <param name="value">displayed.</param>
        public void WaitScale(byte value)
        {
            // Stored raw and decoded by GetWaitScaleValue when a simulation runs.
            _WaitScale = value;
        }

        /// <summary>Handles the MouseMove event of the channelOne control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void channelOne_MouseMove(object sender, MouseEventArgs e)
        {
            if (ChannelMove)
            {
                // The handler is wired only to CustomSilder controls, so the direct cast holds.
                CustomSilder colorSilder = (CustomSilder)sender;
                SilderDimming(colorSilder);
            }
        }
        /// <summary>Handles the MouseDown event of the channelOne control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void channelOne_MouseDown(object sender, MouseEventArgs e)
        {
            ChannelMove = true;
        }
        /// <summary>Gets the send data8 bit.</summary>
        /// <param name="channels">The channels.</param>
        /// <param name="startAddress">The start address.</param>
        private void Dimming(CustomSilder[] channels, int startAddress)
        {
            // Levels are 0–100 because the sliders are inverted.
            var channel1 = channels[0].Maximum - channels[0].Value;
            var channel2 = channels[1].Maximum - channels[1].Value;
            var channel3 = channels[2].Maximum - channels[2].Value;
            var channel4 = channels[3].Maximum - channels[3].Value;

            // 8-bit mode uses the 8-bit curve functions. A GroupType outside the three cases
            // leaves CurrentRGBW as it was.
            if (_bitMode == 1)
            {
                if (channels[0].GroupType == GroupType.linear)
                {
                    CurrentRGBW = new RGBW()
                    {
                        R = DimmingCurve.Get8BitLinearValue(channel1),
                        G = DimmingCurve.Get8BitLinearValue(channel2),
                        B = DimmingCurve.Get8BitLinearValue(channel3),
                        W = DimmingCurve.Get8BitLinearValue(channel4),
                    };
                }
                else if (channels[0].GroupType == GroupType.gamma)
                {
                    CurrentRGBW = new RGBW()
                    {
                        R = DimmingCurve.GetGamma8BitValue(channel1),
                        G = DimmingCurve.GetGamma8BitValue(channel2),
                        B = DimmingCurve.GetGamma8BitValue(channel3),
                        W = DimmingCurve.GetGamma8BitValue(channel4),
                    };
                }
                else if (channels[0].GroupType == GroupType.log)
                {
                    CurrentRGBW = new RGBW()
                    {
                        R = DimmingCurve.GetLog8BitValue(channel1),
                        G = DimmingCurve.GetLog8BitValue(channel2),
                        B = DimmingCurve.GetLog8BitValue(channel3),
                        W = DimmingCurve.GetLog8BitValue(channel4),
                    };
                }
            }
            else if (_bitMode == 0)
            {
                // 16-bit mode uses the 16-bit curve functions; their results are split into two
                // bytes further on.
                if (channels[0].GroupType == GroupType.linear)
                {
                    CurrentRGBW = new RGBW()
                    {
                        R = DimmingCurve.Get16BitLinearValue(channel1),
                        G = DimmingCurve.Get16BitLinearValue(channel2),
                        B = DimmingCurve.Get16BitLinearValue(channel3),
                        W = DimmingCurve.Get16BitLinearValue(channel4),
                    };
                }
                else if (channels[0].GroupType == GroupType.gamma)
                {
                    CurrentRGBW = new RGBW()
                    {
                        R = DimmingCurve.GetGamma16BitValue(channel1),
                        G = DimmingCurve.GetGamma16BitValue(channel2),
                        B = DimmingCurve.GetGamma16BitValue(channel3),
                        W = DimmingCurve.GetGamma16BitValue(channel4),
                    };
                }
                else if (channels[0].GroupType == GroupType.log)
                {
                    CurrentRGBW = new RGBW()
                    {
                        R = DimmingCurve.GetLog16BitValue(channel1),
                        G = DimmingCurve.GetLog16BitValue(channel2),
                        B = DimmingCurve.GetLog16BitValue(channel3),
                        W = DimmingCurve.GetLog16BitValue(channel4),
                    };
                }
            }

            // Writes into the existing shared buffer, so the other group's bytes stay in place.
            CurrentDimmingBytes = GetDmxDimmingValue(startAddress, CurrentRGBW, _bitMode);

        }
        /// <summary>刷新命令</summary>
        private void Dimming()
        {
            // Runs until IsClose is set.
            while (!IsClose)
            {
                // Errors are swallowed so a failed send does not end the thread; the next cycle
                // tries again.
                try
                {
                    // button1 toggles _isTest to pause sending.
                    if (!_isTest)
                    {
                        if (CurrentDimmingBytes != null)
                        {
                            // Nothing is sent until the first slider move creates the buffer;
                            // after that the whole buffer is resent each cycle, changed or not.
                            ToolboxManage.GetDmxDimming(CurrentDimmingBytes, SnifferHelper.ToolboxAddress);
                        }
                        // Waits WaitTime ms between sends.
                        Thread.Sleep(WaitTime);
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Static, so it is shared by every instance of the form. It is written on the UI thread
        /// and read by the refresh loop, and stays null until the first slider move.
        /// </summary>
        private static byte[] CurrentDimmingBytes { get; set; }

        /// <summary>
        /// Builds a new zeroed 513-byte buffer from both slider groups held in CurrentAllSilder.
        /// The second group's bytes follow the first's directly, 4 bytes later in 8-bit mode and 8
        /// in 16-bit mode, matching the offset SilderDimming uses.
        /// </summary>
        public static byte[] GetDmxDimmingValue2(int startAddress, CustomSilder[] currentAllSilder, int bitMode)
        {
            var currentDimmingBytes = new byte[DmxLen];
            var datas = new List<byte>();

            // Keeps only the low 8 bits of the value.
            void add2List(int value)
            {
                datas.Add((byte)value);
            }

            // Writes the high byte first: on a little-endian machine, 1000 (0x03E8) gives 03 E8.
            void add4List(int value)
            {
                var bytes = BitConverter.GetBytes((short)value);
                datas.Add(bytes[1]);
                datas.Add(bytes[0]);
            }

            var uChannel1 = 0;
            var uChannel2 = 0;
            var uChannel3 = 0;
            var uChannel4 = 0;

            var lChannel1 = 0;
            var lChannel2 = 0;
            var lChannel3 = 0;
            var lChannel4 = 0;

            // With both groups present, the second group's curve type wins.
            GroupType groupType = GroupType.linear;

            // A group that was never moved is null in CurrentAllSilder and contributes zeros.
            if (currentAllSilder[0] != null)
            {
                uChannel1 = currentAllSilder[0].Maximum - currentAllSilder[0].Value;
                uChannel2 = currentAllSilder[1].Maximum - currentAllSilder[1].Value;
                uChannel3 = currentAllSilder[2].Maximum - currentAllSilder[2].Value;
                uChannel4 = currentAllSilder[3].Maximum - currentAllSilder[3].Value;
                groupType = currentAllSilder[0].GroupType;
            }
            if (currentAllSilder[4] != null)
            {
                lChannel1 = currentAllSilder[4].Maximum - currentAllSilder[4].Value;
                lChannel2 = currentAllSilder[5].Maximum - currentAllSilder[5].Value;
                lChannel3 = currentAllSilder[6].Maximum - currentAllSilder[6].Value;
                lChannel4 = currentAllSilder[7].Maximum - currentAllSilder[7].Value;
                groupType = currentAllSilder[4].GroupType;
            }
            // 8-bit mode yields 8 bytes and 16-bit mode 16 bytes. Any other mode yields none,
            // leaving the buffer all zero.
            if (bitMode == 1)
            {
                RGBW currentRGBW, currentRGBW2;

                if (groupType == GroupType.linear)
                {
                    currentRGBW = new RGBW()
                    {
                        R = DimmingCurve.Get8BitLinearValue(uChannel1),
                        G = DimmingCurve.Get8BitLinearValue(uChannel2),
                        B = DimmingCurve.Get8BitLinearValue(uChannel3),
                        W = DimmingCurve.Get8BitLinearValue(uChannel4),
                    };
                    currentRGBW2 = new RGBW()
                    {
                        R = DimmingCurve.Get8BitLinearValue(lChannel1),
                        G = DimmingCurve.Get8BitLinearValue(lChannel2),
                        B = DimmingCurve.Get8BitLinearValue(lChannel3),
                        W = DimmingCurve.Get8BitLinearValue(lChannel4),
                    };
                }
                else if (groupType == GroupType.gamma)
                {
                    currentRGBW = new RGBW()
                    {
                        R = DimmingCurve.GetGamma8BitValue(uChannel1),
                        G = DimmingCurve.GetGamma8BitValue(uChannel2),
                        B = DimmingCurve.GetGamma8BitValue(uChannel3),
                        W = DimmingCurve.GetGamma8BitValue(uChannel4),
                    };
                    currentRGBW2 = new RGBW()
                    {
                        R = DimmingCurve.GetGamma8BitValue(lChannel1),
                        G = DimmingCurve.GetGamma8BitValue(lChannel2),
                        B = DimmingCurve.GetGamma8BitValue(lChannel3),
                        W = DimmingCurve.GetGamma8BitValue(lChannel4),
                    };
                }
                else
                {
                    currentRGBW = new RGBW()
                    {
                        R = DimmingCurve.GetLog8BitValue(uChannel1),
                        G = DimmingCurve.GetLog8BitValue(uChannel2),
                        B = DimmingCurve.GetLog8BitValue(uChannel3),
                        W = DimmingCurve.GetLog8BitValue(uChannel4),
                    };
                    currentRGBW2 = new RGBW()
                    {
                        R = DimmingCurve.GetLog8BitValue(lChannel1),
                        G = DimmingCurve.GetLog8BitValue(lChannel2),
                        B = DimmingCurve.GetLog8BitValue(lChannel3),
                        W = DimmingCurve.GetLog8BitValue(lChannel4),
                    };
                }
                add2List(currentRGBW.R);//R
                add2List(currentRGBW.G);//G
                add2List(currentRGBW.B);//B
                add2List(currentRGBW.W);//W
                add2List(currentRGBW2.R);//R2
                add2List(currentRGBW2.G);//G2
                add2List(currentRGBW2.B);//B2
                add2List(currentRGBW2.W);//W2
            }
            else if (bitMode == 0)
            {
                RGBW currentRGBW, currentRGBW2;
                if (groupType == GroupType.linear)
                {
                    currentRGBW = new RGBW()
                    {
                        R = DimmingCurve.Get16BitLinearValue(uChannel1),
                        G = DimmingCurve.Get16BitLinearValue(uChannel2),
                        B = DimmingCurve.Get16BitLinearValue(uChannel3),
                        W = DimmingCurve.Get16BitLinearValue(uChannel4),
                    };
                    currentRGBW2 = new RGBW
                    {
                        R = DimmingCurve.Get16BitLinearValue(lChannel1),
                        G = DimmingCurve.Get16BitLinearValue(lChannel2),
                        B = DimmingCurve.Get16BitLinearValue(lChannel3),
                        W = DimmingCurve.Get16BitLinearValue(lChannel4),
                    };
                }
                else if (groupType == GroupType.gamma)
                {
                    currentRGBW = new RGBW()
                    {
                        R = DimmingCurve.GetGamma16BitValue(uChannel1),
                        G = DimmingCurve.GetGamma16BitValue(uChannel2),
                        B = DimmingCurve.GetGamma16BitValue(uChannel3),
                        W = DimmingCurve.GetGamma16BitValue(uChannel4),
                    };

                    currentRGBW2 = new RGBW
                    {
                        R = DimmingCurve.GetGamma16BitValue(lChannel1),
                        G = DimmingCurve.GetGamma16BitValue(lChannel2),
                        B = DimmingCurve.GetGamma16BitValue(lChannel3),
                        W = DimmingCurve.GetGamma16BitValue(lChannel4),
                    };
                }
                else
                {
                    currentRGBW = new RGBW()
                    {
                        R = DimmingCurve.GetLog16BitValue(uChannel1),
                        G = DimmingCurve.GetLog16BitValue(uChannel2),
                        B = DimmingCurve.GetLog16BitValue(uChannel3),
                        W = DimmingCurve.GetLog16BitValue(uChannel4),
                    };

                    currentRGBW2 = new RGBW
                    {
                        R = DimmingCurve.GetLog16BitValue(lChannel1),
                        G = DimmingCurve.GetLog16BitValue(lChannel2),
                        B = DimmingCurve.GetLog16BitValue(lChannel3),
                        W = DimmingCurve.GetLog16BitValue(lChannel4),
                    };
                }
                add4List(currentRGBW.R);//R
                add4List(currentRGBW.G);//G
                add4List(currentRGBW.B);//B
                add4List(currentRGBW.W);//W

                add4List(currentRGBW2.R);//R2
                add4List(currentRGBW2.G);//G2
                add4List(currentRGBW2.B);//B2
                add4List(currentRGBW2.W);//W2

            }
            var statusDatas = datas.ToArray();

            // Copying stops at the end of the buffer: start 510 with 8 bytes and a length of 513
            // copies 3 bytes and drops the rest.
            var allowedLength = Math.Min(DmxLen - startAddress, statusDatas.Length);
            if (allowedLength > 0)
            {
                Array.Copy(statusDatas, 0, currentDimmingBytes, startAddress, allowedLength);
            }
            return currentDimmingBytes;
        }


        /// <summary>Gets the send data.</summary>
        /// <param name="startAddress">The start_address.</param>
        /// <param name="rgbw">The RGBW values.</param>
        /// <param name="bitMode">The bit mode.</param>
        public static byte[] GetDmxDimmingValue(int startAddress, RGBW rgbw, int bitMode)
        {
            // Reuses the shared buffer, so writing one group keeps the other group's bytes. The
            // first call allocates it.
            var currentDimmingBytes = CurrentDimmingBytes ?? new byte[DmxLen];

            var datas = new List<byte>();
            switch (bitMode)
            {
                // 8-bit: one byte per color, with the low 8 bits kept.
                case 1:
                    datas.Add((byte)rgbw.R);//R
                    datas.Add((byte)rgbw.G);//G
                    datas.Add((byte)rgbw.B);//B
                    datas.Add((byte)rgbw.W);//W
                    break;
                // 16-bit: two bytes per color, high byte first on a little-endian machine; 65535
                // becomes -1 as a short and so FF FF.
                case 0:

                    byte[] bytes = BitConverter.GetBytes((short)rgbw.R);
                    datas.Add(bytes[1]);
                    datas.Add(bytes[0]);

                    bytes = BitConverter.GetBytes((short)rgbw.G);
                    datas.Add(bytes[1]);
                    datas.Add(bytes[0]);

                    bytes = BitConverter.GetBytes((short)rgbw.B);
                    datas.Add(bytes[1]);
                    datas.Add(bytes[0]);

                    bytes = BitConverter.GetBytes((short)rgbw.W);
                    datas.Add(bytes[1]);
                    datas.Add(bytes[0]);
                    break;
            }

            byte[] outValue = datas.ToArray();
            // The copy is clamped to the end of the buffer, as in GetDmxDimmingValue2.
            var allowedLength = Math.Min(DmxLen - startAddress, outValue.Length);

            if (allowedLength > 0)
            {
                Array.Copy(outValue, 0, currentDimmingBytes, startAddress, allowedLength);
            }
            return currentDimmingBytes;

        }
        /// <summary>Silders the dimming.</summary>
        /// <param name="curMoveSilder">The curr_move_silder.</param>
        private void SilderDimming(CustomSilder curMoveSilder)
        {
            // Collects the four sliders of the moved group and the buffer address where they go.
            var to_do_silders = new CustomSilder[4];
            var putAddress = StartAddress;
            var start = 0;
            for (int i = 0; i < Channels.Length; i++)
            {
                if (Channels[i].Name == curMoveSilder.Name)
                {
                    // The second channel group sits after the first: start 10 gives address 14 in
                    // 8-bit mode and 18 in 16-bit mode.
                    if (i > 3)
                    {
                        start = 4;
                        if (_bitMode == 1)
                        {
                            putAddress += 4;
                        }
                        if (_bitMode == 0)
                        {
                            putAddress += 8;
                        }
                    }
                    // Also records the group in CurrentAllSilder, so address and bit-mode rebuilds
                    // include it.
                    Array.Copy(Channels, start, to_do_silders, 0, to_do_silders.Length);
                    Array.Copy(Channels, start, this.CurrentAllSilder, start, to_do_silders.Length);
                    break;
                }
            }
            // A color slider is not in Channels, so start stays 0. The four color sliders then act
            // as the first group at StartAddress and replace the channel sliders in
            // CurrentAllSilder slots 0–3.
            if (ColorChannels.Any(t => t.Name == curMoveSilder.Name))
            {
                Array.Copy(ColorChannels, start, to_do_silders, 0, to_do_silders.Length);
                Array.Copy(ColorChannels, start, this.CurrentAllSilder, start, to_do_silders.Length);
            }
            Dimming(to_do_silders, putAddress);
        }
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Pauses or resumes the refresh loop; the button is hidden in the designer.
            _isTest = !_isTest;
        }
        #region Ft

       

        #region Dll命令
        /// <summary>
        /// Used with FT_LIST_NUMBER_ONLY to read only the device count.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ListDevices(ref UInt32 arg1, UIntPtr arg2, UInt32 dwFlags);

        /// <summary>
        /// Opens a device by its 0-based index and writes its handle into ftHandle.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Open(int deviceIndex, ref UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Close(UInt32 ftHandle);

        /// <summary>
        /// Reads the COM port number of an open device; 0 means it has none.
        /// </summary>
        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetComPortNumber(UInt32 fthandler, ref UInt32 portNumber);
        #endregion
        #endregion

        #region 变量命令

        /// <summary>
        /// While true, the refresh loop skips sending.
        /// </summary>
        private bool _isTest;
        private IContainer components;





        private GroupBox gbPlaylist;
        private ListBox lbpg;

        private GroupBox gbShowLibrary;
        private ListBox lbsl;

        private GroupBox gbPlaylistLibrary;
        private ListBox lbpl;
        private PictureBox pictureBox1;

        private GroupBox gbColorChannel;

        #region Channel
        private Label label17;
        private Label label18;

        private Label lblTrackColor;
        private Label label14;
        private Label label15;
        private Label lblColorTrackDimmer;
        private Label lblColorTrackMaster;
        private ColorCircle colorCircleFour;
        private ColorCircle colorCircleTwoNext;
        private ColorCircle colorCircleTwoPre;
        private ColorCircle colorCircleThreePre;
        private ColorCircle colorCircleThreeNext;
        private ColorCircle colorCircleOneNext;
        private ColorCircle colorCircleOnePre;
        private TrackBar trackFasterOrSlower;
        private TrackBar trackColor;

        #endregion

        private GroupBox gbPowerList;
        private DataGridView dataGridView;

        private GroupBox gbPortSettings;
        private Label lblPortName;
        private ComboBox cbPortName;

        private GroupBox gbChannel;



        private CustomSilder channelEight;
        private RoundPanel rpEight;
        private RoundPanel rpFive;
        private CustomSilder channelFive;
        private RoundPanel rpSix;
        private CustomSilder channelSix;
        private RoundPanel rpSeven;
        private CustomSilder channelSeven;
        private RoundPanel rpOne;
        private CustomSilder channelOne;
        private RoundPanel rpTwo;
        private CustomSilder channelTwo;
        private RoundPanel rpThree;
        private CustomSilder channelThree;
        private RoundPanel rpFour;
        private CustomSilder channelFour;
        private RoundPanel rpColorOne;
        private CustomSilder colorChannelOne;
        private RoundPanel rpColorTwo;
        private CustomSilder colorChannelTwo;
        private RoundPanel rpColorThree;
        private CustomSilder colorChannelThree;
        private RoundPanel rpColorFour;
        private CustomSilder colorChannelFour;

        private Label lblMessageTitle;
        private ContextMenuStrip cmgv;
        private ToolStripMenuItem gvAddNewScene;
        private ToolStripMenuItem gvdeleteSelectScene;
        private ToolStripMenuItem gvSaveShow;
        private ToolStripMenuItem gvSimulateShow;
        private ContextMenuStrip cmsl;
        private ToolStripMenuItem slCreateANewShow;
        private ToolStripMenuItem slDeleteShow;
        private ToolStripMenuItem slAddShowToPlaylist;
        private ContextMenuStrip cmpl;
        private ToolStripMenuItem plCreatePlayList;
        private ToolStripMenuItem plDelete;
        private ContextMenuStrip cmpg;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private Label lblMessageValue;
        private Button button1;
        private Label lblSoftwareValue;
        private Label lblSoftware;
        #endregion
        /// <summary>
        /// Public and written by SetBitCallBack. It decides both the curve width and the group
        /// offset in SilderDimming.
        /// </summary>
        public int _bitMode = 1;//0:16bit,1:8bit
        /// <summary>
        /// Raw scale bytes; the default 0x01 decodes to a multiplier of 1.
        /// </summary>
        public byte _FadeScale = 0x01;
        public byte _WaitScale = 0x01;
        /// <summary>
        /// Slots 0–3 hold the first group and 4–7 the second. A slot stays null until its group is
        /// moved.
        /// </summary>
        private CustomSilder[] CurrentAllSilder = new CustomSilder[8];
        /// <summary>
        /// Keeps the low four bits of a scale byte.
        /// </summary>
        const byte _setHeightBit = 0x0F;
        /// <summary>
        /// The buffer is indexed directly by DMX address, from 0 to 512.
        /// </summary>
        public const int DmxLen = 513;
        #region 初始化

        public ChannelFrm()
        {
            // The delegates are created here so the simulation worker can Invoke them on the
            // progress window.
            InitializeComponent();
            updateProgress = new UpdateProgressDelegate(SetProgress);
            // Hides rather than disposes, so the same window is reused by the next run.
            progressClose = new ProgressClose(() =>
            {
                progressWindow.Hide();

            });

        }

        /// <summary>
        /// Called through Invoke, so it runs on the progress window's thread.
        /// </summary>
        public void SetProgress(int progressValue, string text)
        {

            progressWindow.SetProgress(progressValue, text);
        }
        #endregion
        #region  变量


        /// <summary>回传标记</summary>

        private UpdateProgressDelegate updateProgress;
        private ProgressClose progressClose;
        /// <summary>定时器</summary>
        private System.Threading.Timer LEDDimming;


        /// <summary>设置关闭标记</summary>
        public bool IsClose;

        protected uint dwListDescFlags;

        /// <summary>u32 标记类型</summary>
        public const uint FT_LIST_NUMBER_ONLY = (0x80000000);
        public const uint FT_LIST_ALL = (0x20000000);
        public const uint FT_LIST_BY_INDEX = (0x40000000);
        public const uint FT_OPEN_BY_SERIAL_NUMBER = (1);
        public const uint FT_OPEN_BY_DESCRIPTION = (2);






        /// <summary>计算线程</summary>
        private Thread simulateThread;

        /// <summary>刷新线程</summary>
        private Thread refreshThread;

        /// <summary>
        /// True between MouseDown and MouseUp on a channel slider.
        /// </summary>
        private bool ChannelMove;
        /// <summary>
        /// 0 until AddressCallBack sets it; it is the buffer index of the first group.
        /// </summary>
        public int StartAddress;
        /// <summary>
        /// True while a color slider is being dragged.
        /// </summary>
        public bool IsMove;
        /// <summary>
        /// Last values computed by Dimming. Together with the buffer, a non-null value tells the
        /// callbacks that output exists to rebuild.
        /// </summary>
        private RGBW CurrentRGBW;
        #endregion

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menus, panels and circles created with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Initializes the component.</summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChannelFrm));
            this.gbPlaylist = new GroupBox();
            this.lbpg = new ListBox();
            this.gbShowLibrary = new GroupBox();
            this.lbsl = new ListBox();
            this.gbPlaylistLibrary = new GroupBox();
            this.lbpl = new ListBox();
            this.gbColorChannel = new GroupBox();
            this.label17 = new Label();
            this.label18 = new Label();
            this.lblTrackColor = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.lblColorTrackDimmer = new Label();
            this.lblColorTrackMaster = new Label();
            this.trackFasterOrSlower = new TrackBar();
            this.trackColor = new TrackBar();
            this.gbPowerList = new GroupBox();
            this.dataGridView = new DataGridView();
            this.gbPortSettings = new GroupBox();
            this.lblPortName = new Label();
            this.cbPortName = new ComboBox();
            this.gbChannel = new GroupBox();
            this.lblMessageTitle = new Label();
            this.pictureBox1 = new PictureBox();
            this.cmgv = new ContextMenuStrip(this.components);
            this.gvAddNewScene = new ToolStripMenuItem();
            this.gvdeleteSelectScene = new ToolStripMenuItem();
            this.gvSaveShow = new ToolStripMenuItem();
            this.gvSimulateShow = new ToolStripMenuItem();
            this.cmsl = new ContextMenuStrip(this.components);
            this.slCreateANewShow = new ToolStripMenuItem();
            this.slDeleteShow = new ToolStripMenuItem();
            this.slAddShowToPlaylist = new ToolStripMenuItem();
            this.cmpl = new ContextMenuStrip(this.components);
            this.plCreatePlayList = new ToolStripMenuItem();
            this.plDelete = new ToolStripMenuItem();
            this.cmpg = new ContextMenuStrip(this.components);
            this.toolStripMenuItem6 = new ToolStripMenuItem();
            this.toolStripMenuItem7 = new ToolStripMenuItem();
            this.lblMessageValue = new Label();
            this.button1 = new Button();
            this.lblSoftwareValue = new Label();
            this.lblSoftware = new Label();
            this.rpOne = new RoundPanel(this.components);
            this.channelOne = new CustomSilder();
            this.rpFive = new RoundPanel(this.components);
            this.channelFive = new CustomSilder();
            this.rpSix = new RoundPanel(this.components);
            this.channelSix = new CustomSilder();
            this.rpTwo = new RoundPanel(this.components);
            this.channelTwo = new CustomSilder();
            this.rpThree = new RoundPanel(this.components);
            this.channelThree = new CustomSilder();
            this.rpSeven = new RoundPanel(this.components);
            this.channelSeven = new CustomSilder();
            this.rpEight = new RoundPanel(this.components);
            this.channelEight = new CustomSilder();
            this.rpFour = new RoundPanel(this.components);
            this.channelFour = new CustomSilder();
            this.rpColorOne = new RoundPanel(this.components);
            this.colorChannelOne = new CustomSilder();
            this.rpColorTwo = new RoundPanel(this.components);
            this.colorChannelTwo = new CustomSilder();
            this.rpColorThree = new RoundPanel(this.components);
            this.colorChannelThree = new CustomSilder();
            this.rpColorFour = new RoundPanel(this.components);
            this.colorChannelFour = new CustomSilder();
            this.colorCircleFour = new ColorCircle(this.components);
            this.colorCircleTwoNext = new ColorCircle(this.components);
            this.colorCircleTwoPre = new ColorCircle(this.components);
            this.colorCircleThreePre = new ColorCircle(this.components);
            this.colorCircleThreeNext = new ColorCircle(this.components);
            this.colorCircleOneNext = new ColorCircle(this.components);
            this.colorCircleOnePre = new ColorCircle(this.components);
            this.gbPlaylist.SuspendLayout();
            this.gbShowLibrary.SuspendLayout();
            this.gbPlaylistLibrary.SuspendLayout();
            this.gbColorChannel.SuspendLayout();
            ((ISupportInitialize)(this.trackFasterOrSlower)).BeginInit();
            ((ISupportInitialize)(this.trackColor)).BeginInit();
            this.gbPowerList.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.gbPortSettings.SuspendLayout();
            this.gbChannel.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.cmgv.SuspendLayout();
            this.cmsl.SuspendLayout();
            this.cmpl.SuspendLayout();
            this.cmpg.SuspendLayout();
            this.rpOne.SuspendLayout();
            this.rpFive.SuspendLayout();
            this.rpSix.SuspendLayout();
            this.rpTwo.SuspendLayout();
            this.rpThree.SuspendLayout();
            this.rpSeven.SuspendLayout();
            this.rpEight.SuspendLayout();
            this.rpFour.SuspendLayout();
            this.rpColorOne.SuspendLayout();
            this.rpColorTwo.SuspendLayout();
            this.rpColorThree.SuspendLayout();
            this.rpColorFour.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPlaylist
            // 
            this.gbPlaylist.Controls.Add(this.lbpg);
            this.gbPlaylist.Location = new Point(546, 167);
            this.gbPlaylist.Name = "gbPlaylist";
            this.gbPlaylist.Size = new Size(238, 164);
            this.gbPlaylist.TabIndex = 37;
            this.gbPlaylist.TabStop = false;
            this.gbPlaylist.Text = "Playlist";
            // 
            // lbpg
            // 
            this.lbpg.FormattingEnabled = true;
            this.lbpg.ItemHeight = 15;
            this.lbpg.Location = new Point(6, 17);
            this.lbpg.Name = "lbpg";
            this.lbpg.Size = new Size(226, 139);
            this.lbpg.TabIndex = 1;
            // 
            // gbShowLibrary
            // 
            this.gbShowLibrary.Controls.Add(this.lbsl);
            this.gbShowLibrary.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbShowLibrary.Location = new Point(546, 140);
            this.gbShowLibrary.Name = "gbShowLibrary";
            this.gbShowLibrary.Size = new Size(238, 287);
            this.gbShowLibrary.TabIndex = 36;
            this.gbShowLibrary.TabStop = false;
            this.gbShowLibrary.Text = "Show Library";
            // 
            // lbsl
            // 
            this.lbsl.FormattingEnabled = true;
            this.lbsl.ItemHeight = 15;
            this.lbsl.Location = new Point(6, 21);
            this.lbsl.Name = "lbsl";
            this.lbsl.Size = new Size(225, 259);
            this.lbsl.TabIndex = 1;
            this.lbsl.SelectedIndexChanged += new EventHandler(this.lbsl_SelectedIndexChanged);
            // 
            // gbPlaylistLibrary
            // 
            this.gbPlaylistLibrary.Controls.Add(this.lbpl);
            this.gbPlaylistLibrary.Location = new Point(546, 337);
            this.gbPlaylistLibrary.Name = "gbPlaylistLibrary";
            this.gbPlaylistLibrary.Size = new Size(238, 81);
            this.gbPlaylistLibrary.TabIndex = 35;
            this.gbPlaylistLibrary.TabStop = false;
            this.gbPlaylistLibrary.Text = "Playlist Library";
            // 
            // lbpl
            // 
            this.lbpl.FormattingEnabled = true;
            this.lbpl.ItemHeight = 15;
            this.lbpl.Location = new Point(7, 18);
            this.lbpl.Name = "lbpl";
            this.lbpl.Size = new Size(225, 79);
            this.lbpl.TabIndex = 0;
            // 
            // gbColorChannel
            // 
            this.gbColorChannel.Controls.Add(this.rpColorOne);
            this.gbColorChannel.Controls.Add(this.rpColorTwo);
            this.gbColorChannel.Controls.Add(this.rpColorThree);
            this.gbColorChannel.Controls.Add(this.rpColorFour);
            this.gbColorChannel.Controls.Add(this.label17);
            this.gbColorChannel.Controls.Add(this.label18);
            this.gbColorChannel.Controls.Add(this.lblTrackColor);
            this.gbColorChannel.Controls.Add(this.label14);
            this.gbColorChannel.Controls.Add(this.label15);
            this.gbColorChannel.Controls.Add(this.lblColorTrackDimmer);
            this.gbColorChannel.Controls.Add(this.lblColorTrackMaster);
            this.gbColorChannel.Controls.Add(this.colorCircleFour);
            this.gbColorChannel.Controls.Add(this.colorCircleTwoNext);
            this.gbColorChannel.Controls.Add(this.colorCircleTwoPre);
            this.gbColorChannel.Controls.Add(this.colorCircleThreePre);
            this.gbColorChannel.Controls.Add(this.colorCircleThreeNext);
            this.gbColorChannel.Controls.Add(this.colorCircleOneNext);
            this.gbColorChannel.Controls.Add(this.colorCircleOnePre);
            this.gbColorChannel.Controls.Add(this.trackFasterOrSlower);
            this.gbColorChannel.Controls.Add(this.trackColor);
            this.gbColorChannel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbColorChannel.Location = new Point(5, 226);
            this.gbColorChannel.Name = "gbColorChannel";
            this.gbColorChannel.Size = new Size(532, 201);
            this.gbColorChannel.TabIndex = 39;
            this.gbColorChannel.TabStop = false;
            this.gbColorChannel.Text = "Channel Sliders";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new Point(467, 21);
            this.label17.Name = "label17";
            this.label17.Size = new Size(42, 15);
            this.label17.TabIndex = 54;
            this.label17.Text = "Faster";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new Point(481, 9);
            this.label18.Name = "label18";
            this.label18.Size = new Size(19, 15);
            this.label18.TabIndex = 53;
            this.label18.Text = "5x";
            // 
            // lblTrackColor
            // 
            this.lblTrackColor.AutoSize = true;
            this.lblTrackColor.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackColor.Location = new Point(385, 17);
            this.lblTrackColor.Name = "lblTrackColor";
            this.lblTrackColor.Size = new Size(39, 15);
            this.lblTrackColor.TabIndex = 52;
            this.lblTrackColor.Text = "100%";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new Point(467, 180);
            this.label14.Name = "label14";
            this.label14.Size = new Size(45, 15);
            this.label14.TabIndex = 51;
            this.label14.Text = "Slower";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new Point(476, 165);
            this.label15.Name = "label15";
            this.label15.Size = new Size(19, 15);
            this.label15.TabIndex = 50;
            this.label15.Text = "5x";
            // 
            // lblColorTrackDimmer
            // 
            this.lblColorTrackDimmer.AutoSize = true;
            this.lblColorTrackDimmer.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColorTrackDimmer.Location = new Point(381, 181);
            this.lblColorTrackDimmer.Name = "lblColorTrackDimmer";
            this.lblColorTrackDimmer.Size = new Size(52, 15);
            this.lblColorTrackDimmer.TabIndex = 49;
            this.lblColorTrackDimmer.Text = "Dimmer";
            // 
            // lblColorTrackMaster
            // 
            this.lblColorTrackMaster.AutoSize = true;
            this.lblColorTrackMaster.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColorTrackMaster.Location = new Point(381, 166);
            this.lblColorTrackMaster.Name = "lblColorTrackMaster";
            this.lblColorTrackMaster.Size = new Size(44, 15);
            this.lblColorTrackMaster.TabIndex = 48;
            this.lblColorTrackMaster.Text = "Master";
            // 
            // trackFasterOrSlower
            // 
            this.trackFasterOrSlower.Location = new Point(466, 32);
            this.trackFasterOrSlower.Maximum = 9;
            this.trackFasterOrSlower.Minimum = 1;
            this.trackFasterOrSlower.Name = "trackFasterOrSlower";
            this.trackFasterOrSlower.Orientation = Orientation.Vertical;
            this.trackFasterOrSlower.RightToLeft = RightToLeft.No;
            this.trackFasterOrSlower.Size = new Size(42, 135);
            this.trackFasterOrSlower.TabIndex = 29;
            this.trackFasterOrSlower.TickStyle = TickStyle.Both;
            this.trackFasterOrSlower.Value = 5;
            this.trackFasterOrSlower.Scroll += new EventHandler(this.trackFasterOrSlower_Scroll);
            // 
            // trackColor
            // 
            this.trackColor.Location = new Point(383, 32);
            this.trackColor.Maximum = 100;
            this.trackColor.Name = "trackColor";
            this.trackColor.Orientation = Orientation.Vertical;
            this.trackColor.RightToLeft = RightToLeft.No;
            this.trackColor.Size = new Size(42, 135);
            this.trackColor.TabIndex = 30;
            this.trackColor.TickFrequency = 10;
            this.trackColor.TickStyle = TickStyle.Both;
            this.trackColor.Value = 100;
            this.trackColor.Scroll += new EventHandler(this.trackColor_Scroll);
            // 
            // gbPowerList
            // 
            this.gbPowerList.Controls.Add(this.dataGridView);
            this.gbPowerList.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbPowerList.Location = new Point(5, 433);
            this.gbPowerList.Name = "gbPowerList";
            this.gbPowerList.Size = new Size(779, 148);
            this.gbPowerList.TabIndex = 40;
            this.gbPowerList.TabStop = false;
            this.gbPowerList.Text = "Custom scene";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = SystemColors.ButtonHighlight;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.Location = new Point(7, 15);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.ScrollBars = ScrollBars.Vertical;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new Size(766, 127);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridView.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            this.dataGridView.SelectionChanged += new EventHandler(this.dataGridView_SelectionChanged);
            // 
            // gbPortSettings
            // 
            this.gbPortSettings.Controls.Add(this.lblPortName);
            this.gbPortSettings.Controls.Add(this.cbPortName);
            this.gbPortSettings.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbPortSettings.Location = new Point(546, 84);
            this.gbPortSettings.Name = "gbPortSettings";
            this.gbPortSettings.Size = new Size(238, 50);
            this.gbPortSettings.TabIndex = 41;
            this.gbPortSettings.TabStop = false;
            this.gbPortSettings.Text = "Port settings";
            // 
            // lblPortName
            // 
            this.lblPortName.AutoSize = true;
            this.lblPortName.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPortName.Location = new Point(16, 23);
            this.lblPortName.Name = "lblPortName";
            this.lblPortName.Size = new Size(66, 15);
            this.lblPortName.TabIndex = 39;
            this.lblPortName.Text = "Port Name";
            // 
            // cbPortName
            // 
            this.cbPortName.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbPortName.FormattingEnabled = true;
            this.cbPortName.Location = new Point(93, 17);
            this.cbPortName.Name = "cbPortName";
            this.cbPortName.Size = new Size(139, 23);
            this.cbPortName.TabIndex = 0;
            this.cbPortName.SelectedIndexChanged += new EventHandler(this.cbPortName_SelectedIndexChanged);
            // 
            // gbChannel
            // 
            this.gbChannel.Controls.Add(this.rpOne);
            this.gbChannel.Controls.Add(this.rpFive);
            this.gbChannel.Controls.Add(this.rpSix);
            this.gbChannel.Controls.Add(this.rpTwo);
            this.gbChannel.Controls.Add(this.rpThree);
            this.gbChannel.Controls.Add(this.rpSeven);
            this.gbChannel.Controls.Add(this.rpEight);
            this.gbChannel.Controls.Add(this.rpFour);
            this.gbChannel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gbChannel.Location = new Point(5, 9);
            this.gbChannel.Name = "gbChannel";
            this.gbChannel.Size = new Size(532, 219);
            this.gbChannel.TabIndex = 42;
            this.gbChannel.TabStop = false;
            this.gbChannel.Text = "Channels";
            // 
            // lblMessageTitle
            // 
            this.lblMessageTitle.AutoSize = true;
            this.lblMessageTitle.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageTitle.Location = new Point(550, 66);
            this.lblMessageTitle.Name = "lblMessageTitle";
            this.lblMessageTitle.Size = new Size(61, 15);
            this.lblMessageTitle.TabIndex = 43;
            this.lblMessageTitle.Text = "Message:";
            this.lblMessageTitle.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::dmx.Properties.Resources.logo;
            this.pictureBox1.Location = new Point(586, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(141, 43);
            this.pictureBox1.TabIndex = 38;
            this.pictureBox1.TabStop = false;
            // 
            // cmgv
            // 
            this.cmgv.Items.AddRange(new ToolStripItem[] {
            this.gvAddNewScene,
            this.gvdeleteSelectScene,
            this.gvSaveShow,
            this.gvSimulateShow});
            this.cmgv.Name = "contextMenuStrip1";
            this.cmgv.Size = new Size(221, 92);
            // 
            // gvAddNewScene
            // 
            this.gvAddNewScene.Name = "gvAddNewScene";
            this.gvAddNewScene.Size = new Size(220, 22);
            this.gvAddNewScene.Text = "Add a new scene";
            this.gvAddNewScene.Click += new EventHandler(this.gvAddNewScene_Click);
            // 
            // gvdeleteSelectScene
            // 
            this.gvdeleteSelectScene.Name = "gvdeleteSelectScene";
            this.gvdeleteSelectScene.Size = new Size(220, 22);
            this.gvdeleteSelectScene.Text = "Delete the selected scene";
            this.gvdeleteSelectScene.Click += new EventHandler(this.gvdeleteSelectScene_Click);
            // 
            // gvSaveShow
            // 
            this.gvSaveShow.Name = "gvSaveShow";
            this.gvSaveShow.Size = new Size(220, 22);
            this.gvSaveShow.Text = "Save the show";
            this.gvSaveShow.Click += new EventHandler(this.gvSaveShow_Click);
            // 
            // gvSimulateShow
            // 
            this.gvSimulateShow.Name = "gvSimulateShow";
            this.gvSimulateShow.Size = new Size(220, 22);
            this.gvSimulateShow.Text = "Simulate show";
            this.gvSimulateShow.Click += new EventHandler(this.gvSimulateShow_Click);
            // 
            // cmsl
            // 
            this.cmsl.Items.AddRange(new ToolStripItem[] {
            this.slCreateANewShow,
            this.slDeleteShow,
            this.slAddShowToPlaylist});
            this.cmsl.Name = "contextMenuStrip1";
            this.cmsl.Size = new Size(215, 70);
            // 
            // slCreateANewShow
            // 
            this.slCreateANewShow.Name = "slCreateANewShow";
            this.slCreateANewShow.Size = new Size(214, 22);
            this.slCreateANewShow.Text = "Create a new show";
            this.slCreateANewShow.Click += new EventHandler(this.slCreateANewShow_Click);
            // 
            // slDeleteShow
            // 
            this.slDeleteShow.Name = "slDeleteShow";
            this.slDeleteShow.Size = new Size(214, 22);
            this.slDeleteShow.Text = "Delete the selected show";
            this.slDeleteShow.Click += new EventHandler(this.slDeleteShow_Click);
            // 
            // slAddShowToPlaylist
            // 
            this.slAddShowToPlaylist.Name = "slAddShowToPlaylist";
            this.slAddShowToPlaylist.Size = new Size(214, 22);
            this.slAddShowToPlaylist.Tag = "Add the selected show to the playlist";
            this.slAddShowToPlaylist.Text = "Add";
            this.slAddShowToPlaylist.Visible = false;
            this.slAddShowToPlaylist.Click += new EventHandler(this.slAddShowToPlaylist_Click);
            // 
            // cmpl
            // 
            this.cmpl.Items.AddRange(new ToolStripItem[] {
            this.plCreatePlayList,
            this.plDelete});
            this.cmpl.Name = "contextMenuStrip1";
            this.cmpl.Size = new Size(197, 48);
            // 
            // plCreatePlayList
            // 
            this.plCreatePlayList.Name = "plCreatePlayList";
            this.plCreatePlayList.Size = new Size(196, 22);
            this.plCreatePlayList.Text = "Create a new playlist";
            // 
            // plDelete
            // 
            this.plDelete.Name = "plDelete";
            this.plDelete.Size = new Size(196, 22);
            this.plDelete.Text = "Deletes playlist";
            // 
            // cmpg
            // 
            this.cmpg.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem6,
            this.toolStripMenuItem7});
            this.cmpg.Name = "contextMenuStrip1";
            this.cmpg.Size = new Size(227, 48);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new Size(226, 22);
            this.toolStripMenuItem6.Text = "Removes show from playlist";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new Size(226, 22);
            this.toolStripMenuItem7.Text = "Simulates playlist";
            // 
            // lblMessageValue
            // 
            this.lblMessageValue.AutoSize = true;
            this.lblMessageValue.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.lblMessageValue.Location = new Point(617, 66);
            this.lblMessageValue.Name = "lblMessageValue";
            this.lblMessageValue.Size = new Size(27, 15);
            this.lblMessageValue.TabIndex = 44;
            this.lblMessageValue.Text = "Fail";
            this.lblMessageValue.Visible = false;
            // 
            // button1
            // 
            this.button1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new Point(661, 63);
            this.button1.Name = "button1";
            this.button1.Size = new Size(53, 23);
            this.button1.TabIndex = 45;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click_1);
            // 
            // lblSoftwareValue
            // 
            this.lblSoftwareValue.AutoSize = true;
            this.lblSoftwareValue.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(177)));
            this.lblSoftwareValue.Location = new Point(748, 63);
            this.lblSoftwareValue.Name = "lblSoftwareValue";
            this.lblSoftwareValue.Size = new Size(29, 15);
            this.lblSoftwareValue.TabIndex = 47;
            this.lblSoftwareValue.Text = "v1.4";
            // 
            // lblSoftware
            // 
            this.lblSoftware.AutoSize = true;
            this.lblSoftware.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSoftware.Location = new Point(731, 46);
            this.lblSoftware.Name = "lblSoftware";
            this.lblSoftware.Size = new Size(58, 15);
            this.lblSoftware.TabIndex = 46;
            this.lblSoftware.Text = "Software:";
            // 
            // rpOne
            // 
            this.rpOne.BackColor = Color.Gainsboro;
            this.rpOne.Controls.Add(this.channelOne);
            this.rpOne.Location = new Point(32, 15);
            this.rpOne.Margin = new Padding(0);
            this.rpOne.Name = "rpOne";
            this.rpOne.RoundRadius = 30;
            this.rpOne.Size = new Size(35, 194);
            this.rpOne.TabIndex = 68;
            // 
            // channelOne
            // 
            this.channelOne.BackColor = Color.Transparent;
            this.channelOne.BarInnerColor = Color.WhiteSmoke;
            this.channelOne.BarOuterColor = Color.WhiteSmoke;
            this.channelOne.BorderRoundRectSize = new Size(8, 8);
            this.channelOne.ElapsedInnerColor = Color.Azure;
            this.channelOne.ElapsedOuterColor = Color.Azure;
            this.channelOne.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.channelOne.LargeChange = ((uint)(5u));
            this.channelOne.Location = new Point(3, 1);
            this.channelOne.Name = "channelOne";
            this.channelOne.Orientation = Orientation.Vertical;
            this.channelOne.Size = new Size(28, 181);
            this.channelOne.SmallChange = ((uint)(1u));
            this.channelOne.TabIndex = 62;
            this.channelOne.Text = "customSilder5";
            this.channelOne.ThumbRoundRectSize = new Size(8, 8);
            this.channelOne.Value = 100;
            this.channelOne.MouseDown += new MouseEventHandler(this.channelOne_MouseDown);
            this.channelOne.MouseMove += new MouseEventHandler(this.channelOne_MouseMove);
            this.channelOne.MouseUp += new MouseEventHandler(this.channelOne_MouseUp);
            // 
            // rpFive
            // 
            this.rpFive.BackColor = Color.Gainsboro;
            this.rpFive.Controls.Add(this.channelFive);
            this.rpFive.Location = new Point(280, 15);
            this.rpFive.Margin = new Padding(0);
            this.rpFive.Name = "rpFive";
            this.rpFive.RoundRadius = 30;
            this.rpFive.Size = new Size(35, 194);
            this.rpFive.TabIndex = 64;
            // 
            // channelFive
            // 
            this.channelFive.BackColor = Color.Transparent;
            this.channelFive.BarInnerColor = Color.WhiteSmoke;
            this.channelFive.BarOuterColor = Color.WhiteSmoke;
            this.channelFive.BorderRoundRectSize = new Size(8, 8);
            this.channelFive.ElapsedInnerColor = Color.Azure;
            this.channelFive.ElapsedOuterColor = Color.Azure;
            this.channelFive.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.channelFive.LargeChange = ((uint)(5u));
            this.channelFive.Location = new Point(3, 1);
            this.channelFive.Name = "channelFive";
            this.channelFive.Orientation = Orientation.Vertical;
            this.channelFive.Size = new Size(28, 181);
            this.channelFive.SmallChange = ((uint)(1u));
            this.channelFive.TabIndex = 62;
            this.channelFive.Text = "customSilder4";
            this.channelFive.ThumbRoundRectSize = new Size(8, 8);
            this.channelFive.Value = 100;
            this.channelFive.MouseDown += new MouseEventHandler(this.channelOne_MouseDown);
            this.channelFive.MouseMove += new MouseEventHandler(this.channelOne_MouseMove);
            this.channelFive.MouseUp += new MouseEventHandler(this.channelOne_MouseUp);
            // 
            // rpSix
            // 
            this.rpSix.BackColor = Color.Gainsboro;
            this.rpSix.Controls.Add(this.channelSix);
            this.rpSix.Location = new Point(342, 15);
            this.rpSix.Margin = new Padding(0);
            this.rpSix.Name = "rpSix";
            this.rpSix.RoundRadius = 30;
            this.rpSix.Size = new Size(35, 194);
            this.rpSix.TabIndex = 63;
            // 
            // channelSix
            // 
            this.channelSix.BackColor = Color.Transparent;
            this.channelSix.BarInnerColor = Color.WhiteSmoke;
            this.channelSix.BarOuterColor = Color.WhiteSmoke;
            this.channelSix.BorderRoundRectSize = new Size(8, 8);
            this.channelSix.ElapsedInnerColor = Color.Azure;
            this.channelSix.ElapsedOuterColor = Color.Azure;
            this.channelSix.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.channelSix.LargeChange = ((uint)(5u));
            this.channelSix.Location = new Point(3, 1);
            this.channelSix.Name = "channelSix";
            this.channelSix.Orientation = Orientation.Vertical;
            this.channelSix.Size = new Size(28, 181);
            this.channelSix.SmallChange = ((uint)(1u));
            this.channelSix.TabIndex = 62;
            this.channelSix.Text = "customSilder3";
            this.channelSix.ThumbRoundRectSize = new Size(8, 8);
            this.channelSix.Value = 100;
            this.channelSix.MouseDown += new MouseEventHandler(this.channelOne_MouseDown);
            this.channelSix.MouseMove += new MouseEventHandler(this.channelOne_MouseMove);
            this.channelSix.MouseUp += new MouseEventHandler(this.channelOne_MouseUp);
            // 
            // rpTwo
            // 
            this.rpTwo.BackColor = Color.Gainsboro;
            this.rpTwo.Controls.Add(this.channelTwo);
            this.rpTwo.Location = new Point(94, 15);
            this.rpTwo.Margin = new Padding(0);
            this.rpTwo.Name = "rpTwo";
            this.rpTwo.RoundRadius = 30;
            this.rpTwo.Size = new Size(35, 194);
            this.rpTwo.TabIndex = 67;
            // 
            // channelTwo
            // 
            this.channelTwo.BackColor = Color.Transparent;
            this.channelTwo.BarInnerColor = Color.WhiteSmoke;
            this.channelTwo.BarOuterColor = Color.WhiteSmoke;
            this.channelTwo.BorderRoundRectSize = new Size(8, 8);
            this.channelTwo.ElapsedInnerColor = Color.Azure;
            this.channelTwo.ElapsedOuterColor = Color.Azure;
            this.channelTwo.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.channelTwo.LargeChange = ((uint)(5u));
            this.channelTwo.Location = new Point(3, 1);
            this.channelTwo.Name = "channelTwo";
            this.channelTwo.Orientation = Orientation.Vertical;
            this.channelTwo.Size = new Size(28, 181);
            this.channelTwo.SmallChange = ((uint)(1u));
            this.channelTwo.TabIndex = 62;
            this.channelTwo.Text = "customSilder6";
            this.channelTwo.ThumbRoundRectSize = new Size(8, 8);
            this.channelTwo.Value = 100;
            this.channelTwo.MouseDown += new MouseEventHandler(this.channelOne_MouseDown);
            this.channelTwo.MouseMove += new MouseEventHandler(this.channelOne_MouseMove);
            this.channelTwo.MouseUp += new MouseEventHandler(this.channelOne_MouseUp);
            // 
            // rpThree
            // 
            this.rpThree.BackColor = Color.Gainsboro;
            this.rpThree.Controls.Add(this.channelThree);
            this.rpThree.Location = new Point(156, 15);
            this.rpThree.Margin = new Padding(0);
            this.rpThree.Name = "rpThree";
            this.rpThree.RoundRadius = 30;
            this.rpThree.Size = new Size(35, 194);
            this.rpThree.TabIndex = 66;
            // 
            // channelThree
            // 
            this.channelThree.BackColor = Color.Transparent;
            this.channelThree.BarInnerColor = Color.WhiteSmoke;
            this.channelThree.BarOuterColor = Color.WhiteSmoke;
            this.channelThree.BorderRoundRectSize = new Size(8, 8);
            this.channelThree.ElapsedInnerColor = Color.Azure;
            this.channelThree.ElapsedOuterColor = Color.Azure;
            this.channelThree.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.channelThree.LargeChange = ((uint)(5u));
            this.channelThree.Location = new Point(3, 1);
            this.channelThree.Name = "channelThree";
            this.channelThree.Orientation = Orientation.Vertical;
            this.channelThree.Size = new Size(28, 181);
            this.channelThree.SmallChange = ((uint)(1u));
            this.channelThree.TabIndex = 62;
            this.channelThree.Text = "customSilder7";
            this.channelThree.ThumbRoundRectSize = new Size(8, 8);
            this.channelThree.Value = 100;
            this.channelThree.MouseDown += new MouseEventHandler(this.channelOne_MouseDown);
            this.channelThree.MouseMove += new MouseEventHandler(this.channelOne_MouseMove);
            this.channelThree.MouseUp += new MouseEventHandler(this.channelOne_MouseUp);
            // 
            // rpSeven
            // 
            this.rpSeven.BackColor = Color.Gainsboro;
            this.rpSeven.Controls.Add(this.channelSeven);
            this.rpSeven.Location = new Point(404, 15);
            this.rpSeven.Margin = new Padding(0);
            this.rpSeven.Name = "rpSeven";
            this.rpSeven.RoundRadius = 30;
            this.rpSeven.Size = new Size(35, 194);
            this.rpSeven.TabIndex = 63;
            // 
            // channelSeven
            // 
            this.channelSeven.BackColor = Color.Transparent;
            this.channelSeven.BarInnerColor = Color.WhiteSmoke;
            this.channelSeven.BarOuterColor = Color.WhiteSmoke;
            this.channelSeven.BorderRoundRectSize = new Size(8, 8);
            this.channelSeven.ElapsedInnerColor = Color.Azure;
            this.channelSeven.ElapsedOuterColor = Color.Azure;
            this.channelSeven.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.channelSeven.LargeChange = ((uint)(5u));
            this.channelSeven.Location = new Point(3, 1);
            this.channelSeven.Name = "channelSeven";
            this.channelSeven.Orientation = Orientation.Vertical;
            this.channelSeven.Size = new Size(28, 181);
            this.channelSeven.SmallChange = ((uint)(1u));
            this.channelSeven.TabIndex = 62;
            this.channelSeven.Text = "customSilder2";
            this.channelSeven.ThumbRoundRectSize = new Size(8, 8);
            this.channelSeven.Value = 100;
            this.channelSeven.MouseDown += new MouseEventHandler(this.channelOne_MouseDown);
            this.channelSeven.MouseMove += new MouseEventHandler(this.channelOne_MouseMove);
            this.channelSeven.MouseUp += new MouseEventHandler(this.channelOne_MouseUp);
            // 
            // rpEight
            // 
            this.rpEight.BackColor = Color.Gainsboro;
            this.rpEight.Controls.Add(this.channelEight);
            this.rpEight.Location = new Point(466, 15);
            this.rpEight.Margin = new Padding(0);
            this.rpEight.Name = "rpEight";
            this.rpEight.RoundRadius = 30;
            this.rpEight.Size = new Size(35, 194);
            this.rpEight.TabIndex = 62;
            // 
            // channelEight
            // 
            this.channelEight.BackColor = Color.Transparent;
            this.channelEight.BarInnerColor = Color.WhiteSmoke;
            this.channelEight.BarOuterColor = Color.WhiteSmoke;
            this.channelEight.BorderRoundRectSize = new Size(8, 8);
            this.channelEight.ElapsedInnerColor = Color.Azure;
            this.channelEight.ElapsedOuterColor = Color.Azure;
            this.channelEight.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.channelEight.LargeChange = ((uint)(5u));
            this.channelEight.Location = new Point(3, 1);
            this.channelEight.Name = "channelEight";
            this.channelEight.Orientation = Orientation.Vertical;
            this.channelEight.Size = new Size(28, 181);
            this.channelEight.SmallChange = ((uint)(1u));
            this.channelEight.TabIndex = 62;
            this.channelEight.Text = "customSilder1";
            this.channelEight.ThumbRoundRectSize = new Size(8, 8);
            this.channelEight.Value = 100;
            this.channelEight.MouseDown += new MouseEventHandler(this.channelOne_MouseDown);
            this.channelEight.MouseMove += new MouseEventHandler(this.channelOne_MouseMove);
            this.channelEight.MouseUp += new MouseEventHandler(this.channelOne_MouseUp);
            // 
            // rpFour
            // 
            this.rpFour.BackColor = Color.Gainsboro;
            this.rpFour.Controls.Add(this.channelFour);
            this.rpFour.Location = new Point(218, 15);
            this.rpFour.Margin = new Padding(0);
            this.rpFour.Name = "rpFour";
            this.rpFour.RoundRadius = 30;
            this.rpFour.Size = new Size(35, 194);
            this.rpFour.TabIndex = 65;
            // 
            // channelFour
            // 
            this.channelFour.BackColor = Color.Transparent;
            this.channelFour.BarInnerColor = Color.WhiteSmoke;
            this.channelFour.BarOuterColor = Color.WhiteSmoke;
            this.channelFour.BorderRoundRectSize = new Size(8, 8);
            this.channelFour.ElapsedInnerColor = Color.Azure;
            this.channelFour.ElapsedOuterColor = Color.Azure;
            this.channelFour.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.channelFour.LargeChange = ((uint)(5u));
            this.channelFour.Location = new Point(3, 1);
            this.channelFour.Name = "channelFour";
            this.channelFour.Orientation = Orientation.Vertical;
            this.channelFour.Size = new Size(28, 181);
            this.channelFour.SmallChange = ((uint)(1u));
            this.channelFour.TabIndex = 62;
            this.channelFour.Text = "customSilder8";
            this.channelFour.ThumbRoundRectSize = new Size(8, 8);
            this.channelFour.Value = 100;
            this.channelFour.MouseDown += new MouseEventHandler(this.channelOne_MouseDown);
            this.channelFour.MouseMove += new MouseEventHandler(this.channelOne_MouseMove);
            this.channelFour.MouseUp += new MouseEventHandler(this.channelOne_MouseUp);
            // 
            // rpColorOne
            // 
            this.rpColorOne.BackColor = Color.Gainsboro;
            this.rpColorOne.Controls.Add(this.colorChannelOne);
            this.rpColorOne.Location = new Point(7, 22);
            this.rpColorOne.Margin = new Padding(0);
            this.rpColorOne.Name = "rpColorOne";
            this.rpColorOne.RoundRadius = 30;
            this.rpColorOne.Size = new Size(35, 171);
            this.rpColorOne.TabIndex = 68;
            // 
            // colorChannelOne
            // 
            this.colorChannelOne.BackColor = Color.Transparent;
            this.colorChannelOne.BarInnerColor = Color.WhiteSmoke;
            this.colorChannelOne.BarOuterColor = Color.WhiteSmoke;
            this.colorChannelOne.BorderRoundRectSize = new Size(8, 8);
            this.colorChannelOne.ElapsedInnerColor = Color.Azure;
            this.colorChannelOne.ElapsedOuterColor = Color.Azure;
            this.colorChannelOne.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.colorChannelOne.LargeChange = ((uint)(5u));
            this.colorChannelOne.Location = new Point(3, 5);
            this.colorChannelOne.Name = "colorChannelOne";
            this.colorChannelOne.Orientation = Orientation.Vertical;
            this.colorChannelOne.Size = new Size(28, 155);
            this.colorChannelOne.SmallChange = ((uint)(1u));
            this.colorChannelOne.TabIndex = 62;
            this.colorChannelOne.Text = "customSilder9";
            this.colorChannelOne.ThumbRoundRectSize = new Size(8, 8);
            this.colorChannelOne.Value = 100;
            this.colorChannelOne.MouseDown += new MouseEventHandler(this.colorChannelOne_MouseDown);
            this.colorChannelOne.MouseMove += new MouseEventHandler(this.colorChannelOne_MouseMove);
            this.colorChannelOne.MouseUp += new MouseEventHandler(this.colorChannelOne_MouseUp);
            // 
            // rpColorTwo
            // 
            this.rpColorTwo.BackColor = Color.Gainsboro;
            this.rpColorTwo.Controls.Add(this.colorChannelTwo);
            this.rpColorTwo.Location = new Point(58, 22);
            this.rpColorTwo.Margin = new Padding(0);
            this.rpColorTwo.Name = "rpColorTwo";
            this.rpColorTwo.RoundRadius = 30;
            this.rpColorTwo.Size = new Size(35, 171);
            this.rpColorTwo.TabIndex = 67;
            // 
            // colorChannelTwo
            // 
            this.colorChannelTwo.BackColor = Color.Transparent;
            this.colorChannelTwo.BarInnerColor = Color.WhiteSmoke;
            this.colorChannelTwo.BarOuterColor = Color.WhiteSmoke;
            this.colorChannelTwo.BorderRoundRectSize = new Size(8, 8);
            this.colorChannelTwo.ElapsedInnerColor = Color.Azure;
            this.colorChannelTwo.ElapsedOuterColor = Color.Azure;
            this.colorChannelTwo.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.colorChannelTwo.LargeChange = ((uint)(5u));
            this.colorChannelTwo.Location = new Point(3, 5);
            this.colorChannelTwo.Name = "colorChannelTwo";
            this.colorChannelTwo.Orientation = Orientation.Vertical;
            this.colorChannelTwo.Size = new Size(28, 155);
            this.colorChannelTwo.SmallChange = ((uint)(1u));
            this.colorChannelTwo.TabIndex = 62;
            this.colorChannelTwo.Text = "customSilder10";
            this.colorChannelTwo.ThumbRoundRectSize = new Size(8, 8);
            this.colorChannelTwo.Value = 100;
            this.colorChannelTwo.MouseDown += new MouseEventHandler(this.colorChannelOne_MouseDown);
            this.colorChannelTwo.MouseMove += new MouseEventHandler(this.colorChannelOne_MouseMove);
            this.colorChannelTwo.MouseUp += new MouseEventHandler(this.colorChannelOne_MouseUp);
            // 
            // rpColorThree
            // 
            this.rpColorThree.BackColor = Color.Gainsboro;
            this.rpColorThree.Controls.Add(this.colorChannelThree);
            this.rpColorThree.Location = new Point(109, 22);
            this.rpColorThree.Margin = new Padding(0);
            this.rpColorThree.Name = "rpColorThree";
            this.rpColorThree.RoundRadius = 30;
            this.rpColorThree.Size = new Size(35, 170);
            this.rpColorThree.TabIndex = 66;
            // 
            // colorChannelThree
            // 
            this.colorChannelThree.BackColor = Color.Transparent;
            this.colorChannelThree.BarInnerColor = Color.WhiteSmoke;
            this.colorChannelThree.BarOuterColor = Color.WhiteSmoke;
            this.colorChannelThree.BorderRoundRectSize = new Size(8, 8);
            this.colorChannelThree.ElapsedInnerColor = Color.Azure;
            this.colorChannelThree.ElapsedOuterColor = Color.Azure;
            this.colorChannelThree.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.colorChannelThree.LargeChange = ((uint)(5u));
            this.colorChannelThree.Location = new Point(3, 5);
            this.colorChannelThree.Name = "colorChannelThree";
            this.colorChannelThree.Orientation = Orientation.Vertical;
            this.colorChannelThree.Size = new Size(28, 155);
            this.colorChannelThree.SmallChange = ((uint)(1u));
            this.colorChannelThree.TabIndex = 62;
            this.colorChannelThree.Text = "customSilder11";
            this.colorChannelThree.ThumbRoundRectSize = new Size(8, 8);
            this.colorChannelThree.Value = 100;
            this.colorChannelThree.MouseDown += new MouseEventHandler(this.colorChannelOne_MouseDown);
            this.colorChannelThree.MouseMove += new MouseEventHandler(this.colorChannelOne_MouseMove);
            this.colorChannelThree.MouseUp += new MouseEventHandler(this.colorChannelOne_MouseUp);
            // 
            // rpColorFour
            // 
            this.rpColorFour.BackColor = Color.Gainsboro;
            this.rpColorFour.Controls.Add(this.colorChannelFour);
            this.rpColorFour.Location = new Point(160, 22);
            this.rpColorFour.Margin = new Padding(0);
            this.rpColorFour.Name = "rpColorFour";
            this.rpColorFour.RoundRadius = 30;
            this.rpColorFour.Size = new Size(35, 171);
            this.rpColorFour.TabIndex = 65;
            // 
            // colorChannelFour
            // 
            this.colorChannelFour.BackColor = Color.Transparent;
            this.colorChannelFour.BarInnerColor = Color.WhiteSmoke;
            this.colorChannelFour.BarOuterColor = Color.WhiteSmoke;
            this.colorChannelFour.BorderRoundRectSize = new Size(8, 8);
            this.colorChannelFour.ElapsedInnerColor = Color.Azure;
            this.colorChannelFour.ElapsedOuterColor = Color.Azure;
            this.colorChannelFour.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.colorChannelFour.LargeChange = ((uint)(5u));
            this.colorChannelFour.Location = new Point(3, 5);
            this.colorChannelFour.Name = "colorChannelFour";
            this.colorChannelFour.Orientation = Orientation.Vertical;
            this.colorChannelFour.Size = new Size(28, 155);
            this.colorChannelFour.SmallChange = ((uint)(1u));
            this.colorChannelFour.TabIndex = 62;
            this.colorChannelFour.Text = "customSilder12";
            this.colorChannelFour.ThumbRoundRectSize = new Size(8, 8);
            this.colorChannelFour.Value = 100;
            this.colorChannelFour.MouseDown += new MouseEventHandler(this.colorChannelOne_MouseDown);
            this.colorChannelFour.MouseMove += new MouseEventHandler(this.colorChannelOne_MouseMove);
            this.colorChannelFour.MouseUp += new MouseEventHandler(this.colorChannelOne_MouseUp);
            // 
            // colorCircleFour
            // 
            this.colorCircleFour.Location = new Point(260, 84);
            this.colorCircleFour.Name = "colorCircleFour";
            this.colorCircleFour.ShowColor = Color.Black;
            this.colorCircleFour.Size = new Size(31, 31);
            this.colorCircleFour.TabIndex = 37;
            this.colorCircleFour.Text = "colorCircle7";
            // 
            // colorCircleTwoNext
            // 
            this.colorCircleTwoNext.Location = new Point(311, 84);
            this.colorCircleTwoNext.Name = "colorCircleTwoNext";
            this.colorCircleTwoNext.ShowColor = Color.Black;
            this.colorCircleTwoNext.Size = new Size(31, 31);
            this.colorCircleTwoNext.TabIndex = 36;
            this.colorCircleTwoNext.Text = "colorCircle6";
            // 
            // colorCircleTwoPre
            // 
            this.colorCircleTwoPre.Location = new Point(209, 84);
            this.colorCircleTwoPre.Name = "colorCircleTwoPre";
            this.colorCircleTwoPre.ShowColor = Color.Black;
            this.colorCircleTwoPre.Size = new Size(31, 31);
            this.colorCircleTwoPre.TabIndex = 35;
            this.colorCircleTwoPre.Text = "colorCircle5";
            // 
            // colorCircleThreePre
            // 
            this.colorCircleThreePre.Location = new Point(235, 134);
            this.colorCircleThreePre.Name = "colorCircleThreePre";
            this.colorCircleThreePre.ShowColor = Color.Black;
            this.colorCircleThreePre.Size = new Size(31, 31);
            this.colorCircleThreePre.TabIndex = 34;
            this.colorCircleThreePre.Text = "colorCircle4";
            // 
            // colorCircleThreeNext
            // 
            this.colorCircleThreeNext.Location = new Point(291, 32);
            this.colorCircleThreeNext.Name = "colorCircleThreeNext";
            this.colorCircleThreeNext.ShowColor = Color.Black;
            this.colorCircleThreeNext.Size = new Size(31, 31);
            this.colorCircleThreeNext.TabIndex = 33;
            this.colorCircleThreeNext.Text = "colorCircle3";
            // 
            // colorCircleOneNext
            // 
            this.colorCircleOneNext.Location = new Point(291, 134);
            this.colorCircleOneNext.Name = "colorCircleOneNext";
            this.colorCircleOneNext.ShowColor = Color.Black;
            this.colorCircleOneNext.Size = new Size(31, 31);
            this.colorCircleOneNext.TabIndex = 32;
            this.colorCircleOneNext.Text = "colorCircle2";
            // 
            // colorCircleOnePre
            // 
            this.colorCircleOnePre.Location = new Point(235, 35);
            this.colorCircleOnePre.Name = "colorCircleOnePre";
            this.colorCircleOnePre.ShowColor = Color.Black;
            this.colorCircleOnePre.Size = new Size(31, 31);
            this.colorCircleOnePre.TabIndex = 31;
            this.colorCircleOnePre.Text = "colorCircle1";
            // 
            // ChannelFrm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(792, 583);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.lblSoftwareValue);
            this.Controls.Add(this.lblSoftware);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.gbShowLibrary);
            this.Controls.Add(this.lblMessageValue);
            this.Controls.Add(this.lblMessageTitle);
            this.Controls.Add(this.gbChannel);
            this.Controls.Add(this.gbPortSettings);
            this.Controls.Add(this.gbPowerList);
            this.Controls.Add(this.gbColorChannel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.gbPlaylist);
            this.Controls.Add(this.gbPlaylistLibrary);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.HideOnClose = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ChannelFrm";
            this.Padding = new Padding(5);
            this.ShowHint = DockState.Document;
            this.Text = "Scene settings";
            this.Load += new EventHandler(this.ChannelFrm_Load);
            this.gbPlaylist.ResumeLayout(false);
            this.gbShowLibrary.ResumeLayout(false);
            this.gbPlaylistLibrary.ResumeLayout(false);
            this.gbColorChannel.ResumeLayout(false);
            this.gbColorChannel.PerformLayout();
            ((ISupportInitialize)(this.trackFasterOrSlower)).EndInit();
            ((ISupportInitialize)(this.trackColor)).EndInit();
            this.gbPowerList.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.gbPortSettings.ResumeLayout(false);
            this.gbPortSettings.PerformLayout();
            this.gbChannel.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.cmgv.ResumeLayout(false);
            this.cmsl.ResumeLayout(false);
            this.cmpl.ResumeLayout(false);
            this.cmpg.ResumeLayout(false);
            this.rpOne.ResumeLayout(false);
            this.rpFive.ResumeLayout(false);
            this.rpSix.ResumeLayout(false);
            this.rpTwo.ResumeLayout(false);
            this.rpThree.ResumeLayout(false);
            this.rpSeven.ResumeLayout(false);
            this.rpEight.ResumeLayout(false);
            this.rpFour.ResumeLayout(false);
            this.rpColorOne.ResumeLayout(false);
            this.rpColorTwo.ResumeLayout(false);
            this.rpColorThree.ResumeLayout(false);
            this.rpColorFour.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Signatures used with Control.Invoke, so the worker thread can reach the progress window.
        /// </summary>
        private delegate void ProgressClose();
        private delegate void UpdateProgressDelegate(int progressValue, string text);
    }
}
