/*
 * Shows a docked form where the device's base settings can be edited, read from the device,
 * written back to it, and saved to or loaded from a two-column CSV file. Init methods fill each
 * control with its allowed values; numeric spinners list them from max down to min, so a value v
 * sits at index max - v. Per-field Read and Write methods exchange one setting at a time through
 * ToolboxManage and check each reply with RdmPackage.CheckToolBoxAck. The Read button instead
 * calls ReadAll, which fetches one packed block and passes each byte offset to a ReadOrWrite
 * helper; the Write button validates every field and calls WriteAll, where the same helpers fill
 * that block back in the same order before it is sent. Each control keeps its last accepted index
 * or text in a field, and public callbacks pass the address, bit mode, curve and fade/wait values
 * on to other code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Moons.Common20;
using WeifenLuo.WinFormsUI.Docking;

namespace dmx
{
    public partial class BaseFrm : DockContent
    {
        /// <summary>
        /// Set true only at the end of BaseFrm_Load and cleared at the start of btnRefresh_Click.
        /// While it is false, duDaisyChainMode_SelectedIndexChanged ignores index changes, so the
        /// Init methods can fill the mode combo without toggling the slave-count spinner.
        /// </summary>
        private bool _isInitEnd;

        #region constant
        /// <summary>
        /// Text of every failure message, used by Msg, by the result dialogs and by the CSV load
        /// and save boxes.
        /// </summary>
        private const string Fail = "Fail";
        /// <summary>
        /// Shown when a read, write, default restore, CSV load or CSV save completes without an
        /// error being reported.
        /// </summary>
        private const string Success = "Success";

        /// <summary>
        /// Channel mapping combos hold the values 0 through 3 in that order, so a mapping's
        /// selected index equals the byte sent to or read from the device.
        /// </summary>
        private const int MinChannelMapping = 0;
        private const int MaxChannelMapping = 3;
        /// <summary>
        /// Separates label and value in each CSV row that btnSave_Click writes and btnLoad_Click
        /// splits. Only the second field is used on load, so a value containing a comma is cut at
        /// it.
        /// </summary>
        private const string SplitChar = ",";

        private const byte NORMAL_COMMAND_TIMEOUT = 35;
        /// <summary>
        /// The longer timeout is set through ChangeSmartkeyTimeOut just before the slow
        /// default-restore command in btnDefault_Click, and the shorter one is set right after it.
        /// </summary>
        private const byte SMARTKEY_NORMAL_COMMAND_TIMEOUT = 15;
        private const int RDM_DEFAULT_COMMAND_TIMEOUT = 500;

        /// <summary>
        /// The start address spinner covers 1 to 512. Items are added from 512 downward, so address
        /// 1 sits at index 511 and address 300 at index 512 - 300 = 212.
        /// </summary>
        private const int MinNetworkAddress = 1;
        private const int MaxNetworkAddress = 512;

        /// <summary>
        /// Slave count range for daisy-chain mode 2. The spinner holds 32 items from 32 down to 1,
        /// so count 1 is index 31, the default.
        /// </summary>
        private const int MinDaisyChainMode2 = 1;
        private const int MaxDaisyChainMode2 = 32;

        /// <summary>
        /// Lowest output current. The upper bound comes from SnifferHelper.MaxCurrent at run time,
        /// which is why the current spinners are rebuilt each time BaseFrm_Load runs.
        /// </summary>
        private const int MinCurrent = 200;

        /// <summary>
        /// The thermal spinner lists 150 down to 0, which is 151 items, so a temperature t sits at
        /// index 150 - t and the default index 150 shows 0.
        /// </summary>
        private const int MinThermalThrottling = 0;
        private const int MaxThermalThrottling = 150;

        /// <summary>
        /// Used only in the thermal hysteresis formula t - 10 * t / 70 with integer division. For a
        /// threshold of 105 this gives 105 - 1050 / 70 = 105 - 15 = 90, and the lower temperature
        /// is 90 - 10 = 80.
        /// </summary>
        private const int Value10 = 10;
        private const int Value70 = 70;

        /// <summary>
        /// Prescale, master dimmer and group scaling spinners all list 255 down to 1, 255 items
        /// each, so the default index 254 shows 1.
        /// </summary>
        private const int MinPrescale = 1;
        private const int MaxPrescale = 255;

        /// <summary>
        /// The show index spinner lists 9 down to 0; the default index 9 is the last item and shows
        /// 0.
        /// </summary>
        private const int MinShowIndex = 0;
        private const int MaxShowIndex = 9;

        /// <summary>
        /// The input time-out spinner lists 15 down to 1; the default index 14 is the last item and
        /// shows 1.
        /// </summary>
        private const int MinInputTimeOutToShow = 1;
        private const int MaxInputTimeOutToShow = 15;

        /// <summary>
        /// Fade and wait combos list 1 to MidFadeAndWait and then 17 to MaxFadeAndWait. Values 11
        /// through 16 are never offered, which leaves 20 items in all.
        /// </summary>
        private const int MinFadeAndWait = 1;
        private const int MidFadeAndWait = 10;
        private const int MaxFadeAndWait = 26;

        private const int MinMasterDimmer = 1;
        private const int MaxMasterDimmer = 255;

        private const int MinGrouprgbw = 1;
        private const int MaxGrouprgbw = 255;

        /// <summary>
        /// The min VBus spinner lists 60 down to 30, 31 items. On the wire this setting is volts
        /// times 100; see ReadOrWriteMinVBusVol.
        /// </summary>
        private const int MinVBusVoltage = 30;
        private const int MaxVBusVoltage = 60;
        #endregion

        #region callback function

        /// <summary>
        /// Called with the start address after every single write of it, acknowledged or not, and
        /// after every successful read. A null field means no listener.
        /// </summary>
        public Action<int> callBackAddressHandler;
        /// <summary>
        /// Same pattern for the bit-mode index: 0 stands for "16 bits" and 1 for "8 bits",
        /// following the combo order in InitNetwork8Bitsor16Bits.
        /// </summary>
        public Action<int> callBackBitModeHandler;
        /// <summary>
        /// Receives the trimmed dimming curve label after a curve read or write. During a refresh
        /// it gets the first entry of DimmingCurveString.
        /// </summary>
        public Action<string> callBackCurHandler;
        /// <summary>
        /// Receive the fade and wait scale bytes. FadeAndWaitScale reads these two fields each time
        /// it is called, so a handler assigned later is still picked up.
        /// </summary>
        public Action<byte> callFadeScale;
        public Action<byte> callWaitScale;
        #endregion

        /// <summary>
        /// Two-way map between dimming curve labels and the codes 1 (gamma), 2 (linear) and 3
        /// (logarithmic) exchanged with the device. Both maps are rebuilt on every BaseFrm_Load.
        /// </summary>
        public Dictionary<int, string> CurTypeKeyInt=new Dictionary<int, string>();
        public Dictionary<string, int> CurTypeKeyString=new Dictionary<string, int>();

        /// <summary>
        /// Copied from SnifferHelper.EnableShow on refresh. SetShowEnable turns the show controls
        /// on only when this is zero or below.
        /// </summary>
        public int EnableShow;

        #region selectIndex
        /// <summary>
        /// Each *SelectIndex field holds the index last accepted for its control. Read and
        /// ReadOrWrite methods set it from the device, and Write methods set it after sending. A
        /// Write method that throws puts the control back to this index.
        /// </summary>
        private int _networkStartAddressSelectIndex;
        private int _network8Bitsor16BitsSelectIndex;

        /// <summary>
        /// Last accepted index of each of the four current spinners, in CurrentOutput order.
        /// </summary>
        private readonly int[] CurrentSettingOutput=new int[4];
        /// <summary>
        /// Footprint is kept as text rather than as an index, matching the way its combo is set
        /// through Text everywhere.
        /// </summary>
        private string _groupCount;
        private int _daisyChainModeSelectIndex;
        private int _daisyChainMode2SelectIndex;
        private int _groupRChannelMappingSelectIndex;
        private int _groupGChannelMappingSelectIndex;
        private int _groupBChannelMappingSelectIndex;
        private int _groupWChannelMappingSelectIndex;
        private int _thermalThrottlingSelectIndex;

        /// <summary>
        /// Last accepted index for each prescale spinner, in Prescale order: R, G, B, W, RGBW.
        /// </summary>
        private readonly int[] PrescaleSelectIndex=new int[5];

        private int _showIndexSelectIndex;
        private int _inputTimeOutToShowSelectIndex;
        private int _showRunningOrStoppedSelectIndex;
        /// <summary>
        /// Last accepted text of the fade combo at slot 0 and of the wait combo at slot 1, matching
        /// FadeTimeAndWaitTime order.
        /// </summary>
        private readonly string[] FadeTimeScaleSelectValue = new string[2] { string.Empty, 
            string.Empty};
        private int _masterDimmerValueSelectIndex;

        /// <summary>
        /// Dimming curve labels offered in the combo. A refresh fills it from the device's curve
        /// bits; otherwise InitDimmingCurve fills it with gamma and linear when it is still empty.
        /// </summary>
        private List<string> _dimmingCurveString = new List<string>();
        private int _dimmingCurveSelectIndex;

        /// <summary>
        /// Last accepted index for group scaling, in Grouprgbw order: R, G, B, W.
        /// </summary>
        private readonly int[] GrouprgbwSelectIndex=new int[4];

        private int _minVBusVoltageSelectIndex;
        #endregion

        /// <summary>
        /// Last packed settings block from ReadAll. WriteAll writes the fields into this same array
        /// and sends it, so any byte no helper overwrites keeps the value last read.
        /// </summary>
        private byte[] ReadBytes;

        public BaseFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by btnLoad_Click to the CSV rows that matched a label. Keys are N1 to N9, D1 to D4,
        /// C1 to C11 and O1 to O6; each maps to the full label text and the control text after
        /// loading.
        /// </summary>
        public Dictionary<string, Tuple<string, string>> DataDictionary { get; set; }

        #region common function
        /// <summary>
        /// Sends a new command timeout to the toolbox as the low 16 bits of time, high byte first
        /// on a little-endian host. For example, 500 (0x01F4) goes as {0x01, 0xF4} and 15 (0x000F)
        /// as {0x00, 0x0F}.
        /// </summary>
        private void ChangeSmartkeyTimeOut(int time)
        {
            byte[] byteData = BitConverter.GetBytes(time);
            var result=ToolboxManage.ChangeRDMTimeout(SnifferHelper.ToolboxAddress, new[] { byteData[1], byteData[0] });
            for (int driver = 0; driver < 3; driver++)
            {
                if (result[0] == 0)
                    break;
            }
        }

        /// <summary>
        /// Restores device defaults. It first resets min VBus on devices that have it, then sends
        /// the default command under a longer timeout. On success it reads everything back so the
        /// form shows the new values.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            bool isOk = true;
            try
            {

                // Only devices flagged IsMinVBusVolt get this reset. The int 3000 (0x0BB8) is sent
                // as its low two bytes, high first: {0x0B, 0xB8}. This is the same byte order
                // WriteEE22 uses.
                if (SnifferHelper.IsMinVBusVolt)
                {
                    byte[] byteData1 = BitConverter.GetBytes(3000);
                    byte[] byData1 = new byte[2];
                    byData1[0] = byteData1[1];
                    byData1[1] = byteData1[0];
                    var result1=ToolboxManage.SetEE22(SnifferHelper.TargetAddress, byData1, SnifferHelper.ToolboxAddress);
                    isOk = RdmPackage.CheckToolBoxAck(result1);
                }



                // The timeout is widened before GetEE05 and set back to the normal value right
                // after it.
                ChangeSmartkeyTimeOut(RDM_DEFAULT_COMMAND_TIMEOUT);

                var buffer = ToolboxManage.GetEE05(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                // A failed VBus reset keeps isOk false even when the default command itself is
                // acknowledged.
                isOk=isOk&& RdmPackage.CheckToolBoxAck(buffer);

                ChangeSmartkeyTimeOut(SMARTKEY_NORMAL_COMMAND_TIMEOUT);

                // On success btnRefresh_Click shows its own Success or Fail dialog, so only the
                // failure path shows one here. In the else branch isOk is false, so the dialog
                // always reads Fail.
                if (isOk)
                { btnRefresh_Click(null, null); }
                else
                {
                    new Message { Title = "Message", Content = isOk ? Success : Fail }.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged through TraceUtils and reported to the user as Fail.
                TraceUtils.Info("send default error:" + ex);
                isOk = false;
                new Message { Title = "Message", Content = isOk ? Success : Fail }.ShowDialog(this);
            }
        }



        /// <summary>
        /// Rebuilds every control's item list and default selection. It runs once when the form
        /// loads and again from btnRefresh_Click, before ReadAll fills in the device values.
        /// </summary>
        private void BaseFrm_Load(object sender, EventArgs e)
        {
            ComHelp.SetThreadCulture(Thread.CurrentThread);

            // Both maps are cleared and refilled on every call, so the Add calls below cannot hit
            // an existing key when this runs again during a refresh.
            if (CurTypeKeyString == null)
                CurTypeKeyString=new Dictionary<string, int>();
            CurTypeKeyString.Clear();
            if (CurTypeKeyInt == null)
                CurTypeKeyInt = new Dictionary<int, string>();
            CurTypeKeyInt.Clear();
            CurTypeKeyString.Add(DimmingCurve.GammaDimming, 1);//伽马调光
            CurTypeKeyString.Add(DimmingCurve.LinearDimming, 2);//线性调光
            CurTypeKeyString.Add(DimmingCurve.Logarithmic, 3);/*对数*/
            CurTypeKeyInt.Add(1, DimmingCurve.GammaDimming);
            CurTypeKeyInt.Add(2, DimmingCurve.LinearDimming);
            CurTypeKeyInt.Add(3, DimmingCurve.Logarithmic);

            // The min VBus label and spinner are visible only for devices that report
            // IsMinVBusVolt.
            lbl_MinVBusVoltage.Visible = du_MinVBusVoltage.Visible = SnifferHelper.IsMinVBusVolt;

            // Spinner selections are reset before any Init method refills the item lists; see
            // ClearDomainSelection.
            ClearDomainSelection(this);
            InitNetworkStartAddress();
            InitNetwork8Bitsor16Bits();
            InitGroupCount();
            InitDaisyChainMode();
            InitDaisyChainMode2();
            // This one call fills all four channel mapping combos, not just the R one.
            InitGroupRChannelMapping();
           
            InitCurrentSettingOutput();
            InitThermalThrottling();

            InitPrescale();
            InitShowIndex();
            InitInputTimeOutToShow();
            InitShowRunningOrStopped();
            // Fills both the fade and the wait combo.
            InitFadeAndWaitTime();
            InitMasterDimmerValue();
            InitDimmingCurve();
            InitGroupRgbw();
            InitMinVBusVol();
            // Write and Default stay disabled until a refresh's ReadAll succeeds. Before that,
            // WriteAll would start from a zeroed 37-byte block.
            SetWriteEnable(false);
            SetDefaultEnable(false);
            SetShowEnable(EnableShow);



            // Set last, so the daisy-chain handler ignores every selection the Init methods made
            // above.
            _isInitEnd = true;
        }

        /// <summary>
        /// Mono's DomainUpDown keeps its selected index through Items.Clear and moves it on with
        /// every item added after, so the Init methods would select past the end on a reload.
        /// </summary>
        private static void ClearDomainSelection(Control parent)
        {
            // Recurses into every nested control, so spinners inside the four group boxes are
            // reached as well as any at the top level.
            foreach (Control child in parent.Controls)
            {
                var domainUpDown = child as DomainUpDown;
                if (domainUpDown != null)
                {
                    domainUpDown.SelectedIndex = -1;
                }
                ClearDomainSelection(child);
            }
        }

        /// <summary>
        /// A value above zero disables the show index, time-out, run/stop, fade, wait, master
        /// dimmer and all five prescale controls; zero or below enables them. The dimming curve,
        /// mapping and scaling controls are not affected.
        /// </summary>
        public void SetShowEnable(int curValue)
        {
            bool isEnable = curValue <= 0;
            duShowIndex.Enabled = duInputTimeOutToShow.Enabled = duShowRunningOrStopped.Enabled = duFadeTimeScale.Enabled = duWaitTimeScale.Enabled = duMasterDimmerValue.Enabled = isEnable;
            Array.ForEach(Prescale, p => p.Enabled = isEnable);
        }

        private void SetWriteEnable(bool isEnable)
        {
            btnWrite.Enabled = isEnable;
        }
        private void SetDefaultEnable(bool isEnable)
        {
            btnDefault.Enabled = isEnable;
        }

        /// <summary>
        /// True while btnRefresh_Click runs. The daisy-chain selection handler ignores changes
        /// during that time.
        /// </summary>
        private bool _isReading;
        /// <summary>
        /// Reads the whole configuration from the device in five steps. It probes the device
        /// through SnifferHelper.Sniffer, rebuilds the curve list from the reported bits, reruns
        /// BaseFrm_Load to reset every control, and lets ReadAll fill in device values. Write and
        /// Default are then enabled only if ReadAll succeeded.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // BaseFrm_Load sets _isInitEnd back to true partway through, but _isReading stays true
            // until the end, so the daisy-chain handler stays suppressed for the whole read.
            _isInitEnd = false;
            _isReading = true;
            Cursor = Cursors.WaitCursor;
            SnifferHelper.Sniffer();
            // CurveType is a bit set: bit 0 gamma, bit 1 linear, bit 2 logarithmic. Gamma wins
            // over logarithmic, and linear, if set, is added after. For example, 5 (101) gives
            // [gamma], 6 (110) gives [logarithmic, linear], and 3 (011) gives [gamma, linear]. A
            // value of zero or less keeps the previous list.
            if (SnifferHelper.CurveType > 0)
            {
                var v = SnifferHelper.CurveType;
                DimmingCurveString.Clear();
                var isGamma = (v & 0x01) == 0x01;
                v >>= 1;
                var isLinear = (v & 0x01) == 0x01;
                v >>= 1;
                var isLog = (v & 0x01) == 0x01;
                if (isGamma) DimmingCurveString.Add(DimmingCurve.GammaDimming);
                else if (isLog) DimmingCurveString.Add(DimmingCurve.Logarithmic);
                if (isLinear) DimmingCurveString.Add(DimmingCurve.LinearDimming);
            }
            // Taken from the sniffer result here and applied by SetShowEnable after ReadAll has
            // run.
            EnableShow = SnifferHelper.EnableShow;
            if (callBackCurHandler != null)
            {
                callBackCurHandler(DimmingCurveString[0]);
            }
            lbl_MinVBusVoltage.Visible = du_MinVBusVoltage.Visible == SnifferHelper.IsMinVBusVolt;
            // Resets items and defaults using the new curve list and SnifferHelper values before
            // ReadAll applies the device values over them.
            BaseFrm_Load(null, null);
            bool ok = ReadAll();
            SetWriteEnable(ok);
            SetDefaultEnable(ok);
            SetShowEnable(EnableShow);
            Cursor = Cursors.Default;
            _isReading = false;
            new Message { Title = "Message", Content = ok ? Success : Fail }.ShowDialog(this);
        }

        /// <summary>
        /// Range-checks every spinner before anything is sent; ValidDuNumber also recolors each
        /// field it checks.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            bool isValidPara = ValidDuNumber(duNetworkStartAddress, MinNetworkAddress, MaxNetworkAddress);
            isValidPara = isValidPara && ValidDuNumber(duDaisyChainMode2, MinDaisyChainMode2, MaxDaisyChainMode2);
            // Each check is chained with &&, so after the first invalid field the later fields are
            // neither rechecked nor recolored. Current limits run from 200 to
            // SnifferHelper.MaxCurrent.
            isValidPara = CurrentOutput.Aggregate(isValidPara, (current, domainUpDown) => current && ValidDuNumber(domainUpDown, MinCurrent, SnifferHelper.MaxCurrent));

            isValidPara = isValidPara && ValidDuNumber(duShowIndex, MinShowIndex, MaxShowIndex);
            isValidPara = isValidPara && ValidDuNumber(duInputTimeOutToShow, MinInputTimeOutToShow, MaxInputTimeOutToShow);

            isValidPara = isValidPara && ValidDuNumber(duMasterDimmerValue, MinMasterDimmer, MaxMasterDimmer);
            isValidPara = Grouprgbw.Aggregate(isValidPara, (current, domainUpDown) => current && ValidDuNumber(domainUpDown, MinGrouprgbw, MaxGrouprgbw));
            isValidPara = isValidPara && ValidDuNumber(duThermalThrottling, MinThermalThrottling, MaxThermalThrottling);
            isValidPara = Prescale.Aggregate(isValidPara, (current, domainUpDown) => current && ValidDuNumber(domainUpDown, MinPrescale, MaxPrescale));
            // The min VBus field is checked only on devices that use it, the same condition under
            // which WriteAll calls WriteEE22.
            if (SnifferHelper.IsMinVBusVolt)
            {
                isValidPara = isValidPara && ValidDuNumber(du_MinVBusVoltage, MinVBusVoltage, MaxVBusVoltage);
            }
            // WriteAll runs only if every checked field passed, and its result decides the dialog
            // text.
            if (isValidPara)
            {
                isValidPara = WriteAll();
            }

            Message msg = new Message { Title = "Message", Content = isValidPara ? Success : Fail };
            msg.ShowDialog(this);
        }

        /// <summary>
        /// Reads a CSV such as btnSave_Click writes, sets each control whose label matches a row,
        /// and stores the matched rows in DataDictionary. Nothing is sent to the device here.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Built fresh and assigned to DataDictionary only after the whole file is read. An
            // exception outside the per-row catch, such as an unreadable file, leaves
            // DataDictionary unchanged.
            var dataDic = new Dictionary<string, Tuple<string, string>>();
            try
            {
                //创建打开文件对话框实例
                FileDialog objFileDialog = new OpenFileDialog();
                objFileDialog.Filter = "(*.csv)|*.csv";      //设定文件类型
                //出现文件对话框
                if (objFileDialog.ShowDialog() == DialogResult.OK)
                {
                    //用户选择的文件完整名称（带扩展名）
                    string fileName = objFileDialog.FileName;

                    using (StreamReader sr = new StreamReader(fileName, Encoding.UTF8))
                    {
                        // Trailing line breaks are trimmed first, so there is no empty last line.
                        // Lines are split only on "\r\n", so a file using bare '\n' reads as a
                        // single line. btnSave_Click writes no header, so the rows start at
                        // the first line.
                        string line = sr.ReadToEnd().TrimEnd('\r', '\n');
                        string[] lineArr = Regex.Split(line, "\r\n");
                        for (int index = 0; index < lineArr.Length; index++)
                        {
                            string line1 = lineArr[index];
                            // Only the first two fields are used; a row with fewer than two fields
                            // is skipped.
                            string[] lineContentArr = Regex.Split(line1, SplitChar);
                            int cArrCount = lineContentArr.Count();
                            if (cArrCount <= 1)
                                continue;
                            // Each row label is compared with every label in turn. Any exception
                            // within a row is swallowed, so the remaining rows still load. A
                            // duplicate row still sets its control, but dataDic.Add then throws on
                            // the existing key, so the dictionary keeps the first entry.
                            try
                            {
                                // ReplaceNo keeps the text from the first dot on, so a row
                                // labelled ".Network start address" matches "1.Network start
                                // address". The tuple records the full label and the control text
                                // read back after assignment.
                                if (lineContentArr[0] == ReplaceNo(lblNetworkStartAddress.Text))//1
                                {
                                    duNetworkStartAddress.Text = lineContentArr[1];//1
                                    dataDic.Add("N1", new Tuple<string, string>(lblNetworkStartAddress.Text, duNetworkStartAddress.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblNetwork8bitsor16bits.Text))//2
                                {
                                    duNetwork8bitsor16bits.Text = lineContentArr[1];
                                    dataDic.Add("N2", new Tuple<string, string>(lblNetwork8bitsor16bits.Text, duNetwork8bitsor16bits.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblGroupCount.Text))//3
                                {
                                    duGroupCount.Text = lineContentArr[1];
                                    dataDic.Add("N3", new Tuple<string, string>(lblGroupCount.Text, duGroupCount.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblDaisyChainMode.Text))//4
                                {
                                    duDaisyChainMode.Text = lineContentArr[1];
                                    dataDic.Add("N4", new Tuple<string, string>(lblDaisyChainMode.Text, duDaisyChainMode.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblDaisyChainMode2.Text))//5
                                {
                                    duDaisyChainMode2.Text = lineContentArr[1];
                                    dataDic.Add("N5", new Tuple<string, string>(lblDaisyChainMode2.Text, duDaisyChainMode2.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblGroupRChannelMapping.Text))//6
                                {
                                    duGroupRChannelMapping.Text = lineContentArr[1];
                                    dataDic.Add("N6", new Tuple<string, string>(lblGroupRChannelMapping.Text, duGroupRChannelMapping.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblGroupGChannelMapping.Text))//7
                                {
                                    duGroupGChannelMapping.Text = lineContentArr[1];
                                    dataDic.Add("N7", new Tuple<string, string>(lblGroupGChannelMapping.Text, duGroupGChannelMapping.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblGroupBChannelMapping.Text))//8
                                {
                                    duGroupBChannelMapping.Text = lineContentArr[1];
                                    dataDic.Add("N8", new Tuple<string, string>(lblGroupBChannelMapping.Text, duGroupBChannelMapping.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblGroupWChannelMapping.Text))//9
                                {
                                    duGroupWChannelMapping.Text = lineContentArr[1];
                                    dataDic.Add("N9", new Tuple<string, string>(lblGroupWChannelMapping.Text, duGroupWChannelMapping.Text));
                                }
                                // Keys D1 to D4 hold the four drive current rows.
                                if (lineContentArr[0] == ReplaceNo(lblCurrentSettingOutput1.Text))//10
                                {
                                    duCurrentSettingOutput1.Text = lineContentArr[1];
                                    dataDic.Add("D1", new Tuple<string, string>(lblCurrentSettingOutput1.Text, duCurrentSettingOutput1.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblCurrentSettingOutput2.Text))
                                {
                                    duCurrentSettingOutput2.Text = lineContentArr[1];
                                    dataDic.Add("D2", new Tuple<string, string>(lblCurrentSettingOutput2.Text, duCurrentSettingOutput2.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblCurrentSettingOutput3.Text))
                                {
                                    duCurrentSettingOutput3.Text = lineContentArr[1];
                                    dataDic.Add("D3", new Tuple<string, string>(lblCurrentSettingOutput3.Text, duCurrentSettingOutput3.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblCurrentSettingOutput4.Text))//13
                                {
                                    duCurrentSettingOutput4.Text = lineContentArr[1];
                                    dataDic.Add("D4", new Tuple<string, string>(lblCurrentSettingOutput4.Text, duCurrentSettingOutput4.Text));
                                }
                                // Keys C1 to C11 hold the control-settings rows, from show index
                                // to group W scaling.
                                if (lineContentArr[0] == ReplaceNo(lblShowIndex.Text))
                                {
                                    duShowIndex.Text = lineContentArr[1];
                                    dataDic.Add("C1", new Tuple<string, string>(lblShowIndex.Text, duShowIndex.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblInputTimeOutToShow.Text))
                                {
                                    duInputTimeOutToShow.Text = lineContentArr[1];
                                    dataDic.Add("C2", new Tuple<string, string>(lblInputTimeOutToShow.Text, duInputTimeOutToShow.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblShowRunningOrStopped.Text))//16
                                {
                                    duShowRunningOrStopped.Text = lineContentArr[1];
                                    dataDic.Add("C3", new Tuple<string, string>(lblShowRunningOrStopped.Text, duShowRunningOrStopped.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblFadeTimeScale.Text))//17
                                {
                                    duFadeTimeScale.Text = lineContentArr[1];
                                    dataDic.Add("C4", new Tuple<string, string>(lblFadeTimeScale.Text, duFadeTimeScale.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblWaitTimeScale.Text))//18
                                {
                                    duWaitTimeScale.Text = lineContentArr[1];
                                    dataDic.Add("C5", new Tuple<string, string>(lblWaitTimeScale.Text, duWaitTimeScale.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblMasterDimmerValue.Text))//19
                                {
                                    duMasterDimmerValue.Text = lineContentArr[1];
                                    dataDic.Add("C6", new Tuple<string, string>(lblMasterDimmerValue.Text, duMasterDimmerValue.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblDimmingCurve.Text))//20
                                {
                                    duDimmingCurve.Text = lineContentArr[1];
                                    dataDic.Add("C7", new Tuple<string, string>(lblDimmingCurve.Text, duDimmingCurve.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblGroupRScaling.Text))//21
                                {
                                    duGroupRScaling.Text = lineContentArr[1];
                                    dataDic.Add("C8", new Tuple<string, string>(lblGroupRScaling.Text, duGroupRScaling.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblGroupGScaling.Text))//22
                                {
                                    duGroupGScaling.Text = lineContentArr[1];
                                    dataDic.Add("C9", new Tuple<string, string>(lblGroupGScaling.Text, duGroupGScaling.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblGroupBScaling.Text))//23
                                {
                                    duGroupBScaling.Text = lineContentArr[1];
                                    dataDic.Add("C10", new Tuple<string, string>(lblGroupBScaling.Text, duGroupBScaling.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblGroupWScaling.Text))//24
                                {
                                    duGroupWScaling.Text = lineContentArr[1];
                                    dataDic.Add("C11", new Tuple<string, string>(lblGroupWScaling.Text, duGroupWScaling.Text));
                                }
                                // Keys O1 to O6 hold the thermal throttling row and the five
                                // prescale rows.
                                if (lineContentArr[0] == ReplaceNo(lblThermalThrottling.Text))//25
                                {
                                    duThermalThrottling.Text = lineContentArr[1];
                                    dataDic.Add("O1", new Tuple<string, string>(lblThermalThrottling.Text, duThermalThrottling.Text));
                                }

                                if (lineContentArr[0] == ReplaceNo(lblPrescale_R.Text))//26
                                {
                                    duPrescale_R.Text = lineContentArr[1];
                                    dataDic.Add("O2", new Tuple<string, string>(lblPrescale_R.Text, duPrescale_R.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblPrescale_G.Text))//27
                                {
                                    duPrescale_G.Text = lineContentArr[1];
                                    dataDic.Add("O3", new Tuple<string, string>(lblPrescale_G.Text, duPrescale_G.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblPrescale_B.Text))//28
                                {
                                    duPrescale_B.Text = lineContentArr[1];
                                    dataDic.Add("O4", new Tuple<string, string>(lblPrescale_B.Text, duPrescale_B.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblPrescale_W.Text))//29
                                {
                                    duPrescale_W.Text = lineContentArr[1];
                                    dataDic.Add("O5", new Tuple<string, string>(lblPrescale_W.Text, duPrescale_W.Text));
                                }
                                if (lineContentArr[0] == ReplaceNo(lblPrescale_RGBW.Text))//30
                                {
                                    duPrescale_RGBW.Text = lineContentArr[1];
                                    dataDic.Add("O6", new Tuple<string, string>(lblPrescale_RGBW.Text, duPrescale_RGBW.Text));
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Success is shown even if some or all rows matched no label.
                        DataDictionary = dataDic;
                        MessageBox.Show(Success);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Fail);
            }
        }

        /// <summary>
        /// Writes one row per setting in a fixed order: the label from its dot on, a comma, and the
        /// control's current text, with no header row.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                //创建保存文件对话框实例
                FileDialog objFileDialog = new SaveFileDialog();
                objFileDialog.Filter = "(*.csv)|*.csv";      //设定文件类型
                //出现文件对话框
                if (objFileDialog.ShowDialog() == DialogResult.OK)
                {
                    //用户选择的文件完整名称（带扩展名）
                    string fileName = objFileDialog.FileName;
                    // FileMode.Create truncates an existing file, so no rows from an earlier,
                    // longer save remain.
                    using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                        {
                            // btnLoad_Click splits on "\r\n", so rows end with it on every platform.
                            sw.NewLine = "\r\n";
                            // The row order here is the order btnLoad_Click meets them in, but
                            // loading matches rows by label, so a reordered file still loads.
                            string s_column1 = ReplaceNo(lblNetworkStartAddress.Text) + "," + duNetworkStartAddress.Text;
                            sw.WriteLine(s_column1);
                            string s_column2 = ReplaceNo(lblNetwork8bitsor16bits.Text) + "," + duNetwork8bitsor16bits.Text;
                            sw.WriteLine(s_column2);
                            string s_column3 = ReplaceNo(lblGroupCount.Text) + "," + duGroupCount.Text;
                            sw.WriteLine(s_column3);
                            string s_column4 = ReplaceNo(lblDaisyChainMode.Text) + "," + duDaisyChainMode.Text;
                            sw.WriteLine(s_column4);
                            string s_column5 = ReplaceNo(lblDaisyChainMode2.Text) + "," + duDaisyChainMode2.Text;
                            sw.WriteLine(s_column5);
                            string s_column6 = ReplaceNo(lblGroupRChannelMapping.Text) + "," + duGroupRChannelMapping.Text;
                            sw.WriteLine(s_column6);
                            string s_column7 = ReplaceNo(lblGroupGChannelMapping.Text) + "," + duGroupGChannelMapping.Text;
                            sw.WriteLine(s_column7);
                            string s_column8 = ReplaceNo(lblGroupBChannelMapping.Text) + "," + duGroupBChannelMapping.Text;
                            sw.WriteLine(s_column8);
                            string s_column9 = ReplaceNo(lblGroupWChannelMapping.Text) + "," + duGroupWChannelMapping.Text;
                            sw.WriteLine(s_column9);
                            string s_column10 = ReplaceNo(lblCurrentSettingOutput1.Text) + "," + duCurrentSettingOutput1.Text;
                            sw.WriteLine(s_column10);
                            string s_column11 = ReplaceNo(lblCurrentSettingOutput2.Text) + "," + duCurrentSettingOutput2.Text;
                            sw.WriteLine(s_column11);
                            string s_column12 = ReplaceNo(lblCurrentSettingOutput3.Text) + "," + duCurrentSettingOutput3.Text;
                            sw.WriteLine(s_column12);
                            string s_column13 = ReplaceNo(lblCurrentSettingOutput4.Text) + "," + duCurrentSettingOutput4.Text;
                            sw.WriteLine(s_column13);
                            string s_column14 = ReplaceNo(lblShowIndex.Text) + "," + duShowIndex.Text;
                            sw.WriteLine(s_column14);
                            string s_column15 = ReplaceNo(lblInputTimeOutToShow.Text) + "," + duInputTimeOutToShow.Text;
                            sw.WriteLine(s_column15);
                            string s_column16 = ReplaceNo(lblShowRunningOrStopped.Text) + "," + duShowRunningOrStopped.Text;
                            sw.WriteLine(s_column16);
                            string s_column17 = ReplaceNo(lblFadeTimeScale.Text) + "," + duFadeTimeScale.Text;
                            sw.WriteLine(s_column17);
                            string s_column18 = ReplaceNo(lblWaitTimeScale.Text) + "," + duWaitTimeScale.Text;
                            sw.WriteLine(s_column18);
                            string s_column19 = ReplaceNo(lblMasterDimmerValue.Text) + "," + duMasterDimmerValue.Text;
                            sw.WriteLine(s_column19);
                            string s_column20 = ReplaceNo(lblDimmingCurve.Text) + "," + duDimmingCurve.Text;
                            sw.WriteLine(s_column20);
                            string s_column21 = ReplaceNo(lblGroupRScaling.Text) + "," + duGroupRScaling.Text;
                            sw.WriteLine(s_column21);
                            string s_column22 = ReplaceNo(lblGroupGScaling.Text) + "," + duGroupGScaling.Text;
                            sw.WriteLine(s_column22);
                            string s_column23 = ReplaceNo(lblGroupBScaling.Text) + "," + duGroupBScaling.Text;
                            sw.WriteLine(s_column23);
                            string s_column24 = ReplaceNo(lblGroupWScaling.Text) + "," + duGroupWScaling.Text;
                            sw.WriteLine(s_column24);
                            string s_column25 = ReplaceNo(lblThermalThrottling.Text) + "," + duThermalThrottling.Text;
                            sw.WriteLine(s_column25);
                            string s_column26 = ReplaceNo(lblPrescale_R.Text) + "," + duPrescale_R.Text;
                            sw.WriteLine(s_column26);
                            string s_column27 = ReplaceNo(lblPrescale_G.Text) + "," + duPrescale_G.Text;
                            sw.WriteLine(s_column27);
                            string s_column28 = ReplaceNo(lblPrescale_B.Text) + "," + duPrescale_B.Text;
                            sw.WriteLine(s_column28);
                            string s_column29 = ReplaceNo(lblPrescale_W.Text) + "," + duPrescale_W.Text;
                            sw.WriteLine(s_column29);
                            string s_column30 = ReplaceNo(lblPrescale_RGBW.Text) + "," + duPrescale_RGBW.Text;
                            sw.WriteLine(s_column30);
                            sw.Flush();
                            MessageBox.Show(Success);
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Fail);
            }
        }
        /// <summary>
        /// Returns the label from its first '.' on, dot included: "12.Min VBus Voltage" gives ".Min
        /// VBus Voltage". CSV save and load both key rows on this, so renumbering a label does not
        /// break older files.
        /// </summary>
        private string ReplaceNo(string lbl)
        {
            int index = lbl.IndexOf(".");
            return lbl.Substring(index, lbl.Length - index);
        }
        #endregion
        #region Network start address
        /// <summary>
        /// Keeps the spinner index in step with typed text. Typing 300 selects index 512 - 300 =
        /// 212, so the up/down arrows continue from there. Invalid text only turns the field red
        /// and moves no index.
        /// </summary>
        private void duNetworkStartAddress_TextChanged(object sender, EventArgs e)
        {
            bool isValid = ValidDuNumber(duNetworkStartAddress, MinNetworkAddress, MaxNetworkAddress);
            if (!isValid)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(duNetworkStartAddress.Text))
                return;
            duNetworkStartAddress.SelectedIndex = MaxNetworkAddress - Convert.ToInt32(duNetworkStartAddress.Text);
        }

        /// <summary>
        /// Items run from 512 down to 1, and index Count - 1 = 511 selects address 1.
        /// </summary>
        private void InitNetworkStartAddress()
        {
            duNetworkStartAddress.Items.Clear();
            for (int dmx = MaxNetworkAddress; dmx >= MinNetworkAddress; dmx--)
            {
                duNetworkStartAddress.Items.Add(dmx);
            }
            _networkStartAddressSelectIndex = duNetworkStartAddress.SelectedIndex = duNetworkStartAddress.Items.Count - 1;
        }
        private void duNetworkStartAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Sends the start address alone as two bytes, high first: 300 (0x012C) goes as {0x01,
        /// 0x2C} on a little-endian host. A NAK shows Fail, but the callback and saved index are
        /// still updated; only an exception restores the spinner.
        /// </summary>
        private void WriteNetworkStartAddress()
        {
            try
            {
                bool isOk = ValidDuNumber(duNetworkStartAddress, MinNetworkAddress, MaxNetworkAddress);
                if (!isOk)
                {
                    return;
                }
                ushort value = Convert.ToUInt16(duNetworkStartAddress.Text);//HostToNetworkOrder
                byte[] byteValue = BitConverter.GetBytes(value);
                var result=ToolboxManage.SetE002(SnifferHelper.TargetAddress, new byte[] { byteValue[1], byteValue[0] }, SnifferHelper.ToolboxAddress);
                isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                if (callBackAddressHandler != null)
                {
                    callBackAddressHandler(value);
                }
                _networkStartAddressSelectIndex = duNetworkStartAddress.SelectedIndex;
            }
            catch (Exception)
            {
                duNetworkStartAddress.SelectedIndex = _networkStartAddressSelectIndex;
            }
        }
        /// <summary>
        /// The reply holds two bytes, high first. ToUInt16 reads them little-endian and
        /// NetworkToHostOrder swaps them back, so {0x01, 0x2C} gives 300 and index 212. A NAK or a
        /// reply shorter than two bytes leaves the control as it is.
        /// </summary>
        private void ReadNetworkStartAddress()
        {
            try
            {
                var result=ToolboxManage.GetE002(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 1)
                    {
                        short value = IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(bufReceive, 0));
                        _networkStartAddressSelectIndex = duNetworkStartAddress.SelectedIndex = MaxNetworkAddress - value;
                        if (callBackAddressHandler != null)
                        {
                            callBackAddressHandler(value);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region button Network 8 bits or 16 bits
        /// <summary>
        /// Index 0 is "16 bits" and index 1 is "8 bits". The index itself is the byte exchanged
        /// with the device, so the item order must stay as it is.
        /// </summary>
        private void InitNetwork8Bitsor16Bits()
        {
            duNetwork8bitsor16bits.Items.Clear();
            duNetwork8bitsor16bits.Items.Add("16 bits");
            duNetwork8bitsor16bits.Items.Add("8 bits");
            _network8Bitsor16BitsSelectIndex = duNetwork8bitsor16bits.SelectedIndex = 1;
        }

        private void duNetwork8bitsor16bits_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends the selected index as one byte and passes the same index to
        /// callBackBitModeHandler.
        /// </summary>
        private void WriteNetwork8Bitsor16Bits()
        {
            try
            {
                int index = duNetwork8bitsor16bits.SelectedIndex;
                var result=ToolboxManage.SetE004(SnifferHelper.TargetAddress, new[] { (byte)index }, SnifferHelper.ToolboxAddress);
                bool isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                if (callBackBitModeHandler != null)
                {
                    callBackBitModeHandler(index);
                }
                _network8Bitsor16BitsSelectIndex = index;
            }
            catch (Exception)
            {
                duNetwork8bitsor16bits.SelectedIndex = _network8Bitsor16BitsSelectIndex;
            }
        }
        /// <summary>
        /// The reply byte becomes the index directly. A byte above 1 is outside the two items, so
        /// the setter throws and the catch swallows it.
        /// </summary>
        private void ReadNetwork8Bitsor16Bits()
        {
            try
            {
                var result=ToolboxManage.GetE004(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        _network8Bitsor16BitsSelectIndex = duNetwork8bitsor16bits.SelectedIndex = bufReceive[0];

                        if (callBackBitModeHandler != null)
                        {
                            callBackBitModeHandler(bufReceive[0]);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region button Footprint
        /// <summary>
        /// Lists 1 to SnifferHelper.ChannelCount and selects the largest through Text; _groupCount
        /// keeps that text rather than an index.
        /// </summary>
        private void InitGroupCount()
        {
            duGroupCount.Items.Clear();
            for (int channel = 1; channel <= SnifferHelper.ChannelCount; channel++)
            {
                duGroupCount.Items.Add(channel);
            }
            _groupCount = duGroupCount.Text = SnifferHelper.ChannelCount.ToString();
        }

        private void duGroupCount_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends the footprint text as one byte. Non-numeric text or a value above 255 makes
        /// Convert.ToByte throw, which restores the last accepted text.
        /// </summary>
        private void WriteGroupCount()
        {
            try
            {
                byte value = Convert.ToByte(duGroupCount.Text);
                var result=ToolboxManage.SetE052(SnifferHelper.TargetAddress, new[] { value }, SnifferHelper.ToolboxAddress);
                bool isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                _groupCount = duGroupCount.Text;
            }
            catch (Exception)
            {
                duGroupCount.Text = _groupCount;
            }
        }
        /// <summary>
        /// The reply byte is applied as text, so the combo's own text matching picks the item
        /// rather than an index.
        /// </summary>
        private void ReadGroupCount()
        {
            try
            {
                var result=ToolboxManage.GetE052(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        _groupCount = duGroupCount.Text = bufReceive[0].ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region button Daisy-chain mode
        /// <summary>
        /// The item order sets the byte sent: 0 auto-addressing, 1 forwarding, 2 manual, 3 master.
        /// Index 3 is the one that enables the slave-count spinner.
        /// </summary>
        private void InitDaisyChainMode()
        {
            duDaisyChainMode.Items.Clear();
            duDaisyChainMode.Items.Add("Auto-addressing mode");
            duDaisyChainMode.Items.Add("Forwarding mode");
            duDaisyChainMode.Items.Add("Manual mode");
            duDaisyChainMode.Items.Add("Master mode");
            _daisyChainModeSelectIndex = duDaisyChainMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Ignored during init and refresh. Otherwise the slave-count spinner is enabled only for
        /// master mode, index 3. ReadOrWriteDaisyChainMode sets the same flag itself after a block
        /// read.
        /// </summary>
        private void duDaisyChainMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_isInitEnd || _isReading)
            {
                return;
            }
            duDaisyChainMode2.Enabled = duDaisyChainMode.SelectedIndex == 3;
        }

        /// <summary>
        /// Sends the mode index as one byte and updates the slave-count enable state the same way
        /// the selection handler does.
        /// </summary>
        private void WriteDaisyChainMode()
        {
            try
            {
                int index = duDaisyChainMode.SelectedIndex;
                var result=ToolboxManage.SetE059(SnifferHelper.TargetAddress, new[] { (byte)index }, SnifferHelper.ToolboxAddress);
                bool isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                duDaisyChainMode2.Enabled = duDaisyChainMode.SelectedIndex == 3;
                _daisyChainModeSelectIndex = index;
            }
            catch (Exception)
            {
                duDaisyChainMode.SelectedIndex = _daisyChainModeSelectIndex;
            }
        }

        /// <summary>
        /// Sets only the index and its saved copy; the slave-count enable state is not touched
        /// here.
        /// </summary>
        private void ReadDaisyChainMode()
        {
            try
            {
                var result=ToolboxManage.GetE059(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        _daisyChainModeSelectIndex = duDaisyChainMode.SelectedIndex = bufReceive[0];
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Daisy-chain mode 2:slave count
        /// <summary>
        /// Same index sync as the start address: count 5 selects index 32 - 5 = 27.
        /// </summary>
        private void duDaisyChainMode2_TextChanged(object sender, EventArgs e)
        {
            bool isValid = ValidDuNumber(duDaisyChainMode2, MinDaisyChainMode2, MaxDaisyChainMode2);
            if (!isValid)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(duDaisyChainMode2.Text))
                return;
            duDaisyChainMode2.SelectedIndex = MaxDaisyChainMode2 - Convert.ToInt32(duDaisyChainMode2.Text);
        }

        /// <summary>
        /// Adds 32 items from 32 down to 1; index 31 selects count 1.
        /// </summary>
        private void InitDaisyChainMode2()
        {
            duDaisyChainMode2.Items.Clear();
            for (int dmx = MaxDaisyChainMode2; dmx >= MinDaisyChainMode2; dmx--)
            {
                duDaisyChainMode2.Items.Add(dmx);
            }
            _daisyChainMode2SelectIndex = duDaisyChainMode2.SelectedIndex = 31;
        }
        private void duDaisyChainMode2_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Sends the slave count as one byte, whatever mode is currently selected.
        /// </summary>
        private void WriteDaisyChainMode2()
        {
            try
            {
                bool isOk = ValidDuNumber(duDaisyChainMode2, MinDaisyChainMode2, MaxDaisyChainMode2);
                if (!isOk)
                {
                    return;
                }
                byte value = Convert.ToByte(duDaisyChainMode2.Text);
                var result=ToolboxManage.SetE054(SnifferHelper.TargetAddress, new[] { value }, SnifferHelper.ToolboxAddress);
                isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                _daisyChainMode2SelectIndex = duDaisyChainMode2.SelectedIndex;
            }
            catch (Exception)
            {
                duDaisyChainMode2.SelectedIndex = _daisyChainMode2SelectIndex;
            }
        }
        /// <summary>
        /// A reply count c becomes index 32 - c; for example, 4 selects index 28.
        /// </summary>
        private void ReadDaisyChainMode2()
        {
            try
            {
                var result=ToolboxManage.GetE054(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        _daisyChainMode2SelectIndex = duDaisyChainMode2.SelectedIndex = MaxDaisyChainMode2 - bufReceive[0];
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Group R channel mapping
        /// <summary>
        /// Fills all four mapping combos with 0 to 3 and defaults to the identity mapping R=0, G=1,
        /// B=2, W=3.
        /// </summary>
        private void InitGroupRChannelMapping()
        {
            duGroupRChannelMapping.Items.Clear();
            duGroupGChannelMapping.Items.Clear();
            duGroupBChannelMapping.Items.Clear();
            duGroupWChannelMapping.Items.Clear();
            for (int dmx = MinChannelMapping; dmx <= MaxChannelMapping; dmx++)
            {
                duGroupRChannelMapping.Items.Add(dmx);
                duGroupGChannelMapping.Items.Add(dmx);
                duGroupBChannelMapping.Items.Add(dmx);
                duGroupWChannelMapping.Items.Add(dmx);
            }
            _groupRChannelMappingSelectIndex = duGroupRChannelMapping.SelectedIndex = 0;
            _groupGChannelMappingSelectIndex = duGroupGChannelMapping.SelectedIndex = 1;
            _groupBChannelMappingSelectIndex = duGroupBChannelMapping.SelectedIndex = 2;
            _groupWChannelMappingSelectIndex = duGroupWChannelMapping.SelectedIndex = 3;
        }

        private void duGroupRChannelMapping_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Sends the selected index, which equals the mapping value, as one byte. The G, B and W
        /// methods below differ only in their command and combo.
        /// </summary>
        private void WriteGroupRChannelMapping()
        {
            try
            {
                int index = duGroupRChannelMapping.SelectedIndex;
                var result=ToolboxManage.SetE080(SnifferHelper.TargetAddress, new[] { (byte)index }, SnifferHelper.ToolboxAddress);
                bool isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                _groupRChannelMappingSelectIndex = index;
            }
            catch (Exception)
            {
                duGroupRChannelMapping.SelectedIndex = _groupRChannelMappingSelectIndex;
            }
        }
        /// <summary>
        /// The reply byte is used directly as the index. A value above 3 makes the setter throw,
        /// and the exception is ignored.
        /// </summary>
        private void ReadGroupRChannelMapping()
        {
            try
            {
                var result=ToolboxManage.GetE080(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        _groupRChannelMappingSelectIndex = duGroupRChannelMapping.SelectedIndex = bufReceive[0];
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Group G channel mapping
        private void duGroupGChannelMapping_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Command SetE081, otherwise the same as the R mapping write.
        /// </summary>
        private void WriteGroupGChannelMapping()
        {
            try
            {
                int index = duGroupGChannelMapping.SelectedIndex;
                var result=ToolboxManage.SetE081(SnifferHelper.TargetAddress, new[] { (byte)index }, SnifferHelper.ToolboxAddress);
                bool isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                _groupGChannelMappingSelectIndex = index;
            }
            catch (Exception)
            {
                duGroupGChannelMapping.SelectedIndex = _groupGChannelMappingSelectIndex;
            }
        }
        /// <summary>
        /// Reads with GetE081; the reply byte is the index.
        /// </summary>
        private void ReadGroupGChannelMapping()
        {
            try
            {
                var result=ToolboxManage.GetE081(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        _groupGChannelMappingSelectIndex = duGroupGChannelMapping.SelectedIndex = bufReceive[0];
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Group B channel mapping
        private void duGroupBChannelMapping_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Command SetE082, otherwise the same as the R mapping write.
        /// </summary>
        private void WriteGroupBChannelMapping()
        {
            try
            {
                int index = duGroupBChannelMapping.SelectedIndex;
                var result=ToolboxManage.SetE082(SnifferHelper.TargetAddress, new[] { (byte)index }, SnifferHelper.ToolboxAddress);
                bool isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                _groupBChannelMappingSelectIndex = index;
            }
            catch (Exception)
            {
                duGroupBChannelMapping.SelectedIndex = _groupBChannelMappingSelectIndex;
            }
        }
        /// <summary>
        /// Reads with GetE082; the reply byte is the index.
        /// </summary>
        private void ReadGroupBChannelMapping()
        {
            try
            {
                var result=ToolboxManage.GetE082(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        _groupBChannelMappingSelectIndex = duGroupBChannelMapping.SelectedIndex = bufReceive[0];
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Group W channel mapping
        private void duGroupWChannelMapping_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Command SetE083, otherwise the same as the R mapping write.
        /// </summary>
        private void WriteGroupWChannelMapping()
        {
            try
            {
                int index = duGroupWChannelMapping.SelectedIndex;
                var result=ToolboxManage.SetE083(SnifferHelper.TargetAddress, new[] { (byte)index }, SnifferHelper.ToolboxAddress);
                bool isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                _groupWChannelMappingSelectIndex = index;
            }
            catch (Exception)
            {
                duGroupWChannelMapping.SelectedIndex = _groupWChannelMappingSelectIndex;
            }
        }
        /// <summary>
        /// Reads with GetE083; the reply byte is the index.
        /// </summary>
        private void ReadGroupWChannelMapping()
        {
            try
            {
                var result=ToolboxManage.GetE083(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        _groupWChannelMappingSelectIndex = duGroupWChannelMapping.SelectedIndex = bufReceive[0];
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Current setting output

        /// <summary>
        /// Builds a new array on every get, in output order 1 to 4. That position is the channel
        /// number sent with SetE170 and the order of the current pairs in the packed block.
        /// </summary>
        public DomainUpDown[] CurrentOutput
        {
            get
            {
                DomainUpDown[] dmxChannel = new DomainUpDown[]
                {
                    duCurrentSettingOutput1,duCurrentSettingOutput2,duCurrentSettingOutput3,duCurrentSettingOutput4,
                };
                return dmxChannel;
            }
        }

        /// <summary>
        /// Shared by all four current spinners; sender picks which one. A typed value v selects
        /// index MaxCurrent - v, the same mapping the Init and Read methods use.
        /// </summary>
        private void duCurrentSettingOutput1_TextChanged(object sender, EventArgs e)
        {
            var dmxChannel = (DomainUpDown)sender;
            bool isValid = ValidDuNumber(dmxChannel, MinCurrent, SnifferHelper.MaxCurrent);
            if (!isValid)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(dmxChannel.Text))
                return;
            dmxChannel.SelectedIndex = SnifferHelper.MaxCurrent - Convert.ToInt32(dmxChannel.Text);
        }

        /// <summary>
        /// Each spinner gets items from MaxCurrent down to 200. Index MaxCurrent - 200 is the last
        /// item, so every output starts at 200.
        /// </summary>
        private void InitCurrentSettingOutput()
        {
            Array.ForEach(CurrentOutput, p => p.Items.Clear());
            for (int t = 0; t < CurrentOutput.Length; t++)
            {
                for (int dmx = SnifferHelper.MaxCurrent; dmx >= MinCurrent; dmx--)
                {
                    CurrentOutput[t].Items.Add(dmx);
                }
                CurrentOutput[t].SelectedIndex = SnifferHelper.MaxCurrent - MinCurrent;
                CurrentSettingOutput[t] = CurrentOutput[t].SelectedIndex;
            }
        }
        private void duCurrentSettingOutput_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Finds the spinner's position by Name to get channel t, then sends {t, high, low}. For
        /// example, output 2 at 350 (0x015E) goes as {1, 0x01, 0x5E}.
        /// </summary>
        private void WriteCurrentSettingOutput(DomainUpDown curCurrentOutput)
        {
            int t = 0;
            try
            {
                bool isOk = ValidDuNumber(curCurrentOutput, MinCurrent, SnifferHelper.MaxCurrent);
                if (!isOk)
                {
                    return;
                }
                ushort value = Convert.ToUInt16(curCurrentOutput.Text);//HostToNetworkOrder
                byte[] byteValue = BitConverter.GetBytes((short)value);
                for (var dmx = 0; dmx < 4; dmx++)
                {
                    if (CurrentOutput[dmx].Name == curCurrentOutput.Name)
                    {
                        t = dmx;
                    }
                }
                var result=ToolboxManage.SetE170(SnifferHelper.TargetAddress, new[] { (byte)t, byteValue[1], byteValue[0] }, SnifferHelper.ToolboxAddress);
                isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                CurrentSettingOutput[t] = curCurrentOutput.SelectedIndex;
            }
            catch (Exception)
            {
                curCurrentOutput.SelectedIndex = CurrentSettingOutput[t];
            }
        }
        /// <summary>
        /// Reads each output with its own request, passing i in a one-byte array. The two reply
        /// bytes are high first, so 350 comes back as index MaxCurrent - 350. An exception on one
        /// output stops the loop for the remaining ones.
        /// </summary>
        private void ReadCurrentSettingOutput()
        {
            try
            {
                for (int i = 0; i < 4; i++)
                {
                    var result=ToolboxManage.GetE170(SnifferHelper.TargetAddress, 0x00, new[] { (byte)i });
                    var isOk = RdmPackage.CheckToolBoxAck(result);
                    if (isOk)
                    {
                        var bufReceive = RdmPackage.ReceiveContent(result);
                        if (bufReceive != null && bufReceive.Length > 1)
                        {
                            short value = IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(bufReceive, 0));
                            CurrentSettingOutput[i] = CurrentOutput[i].SelectedIndex = SnifferHelper.MaxCurrent - value;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
        #region button Thermal throttling temperature
        /// <summary>
        /// Index sync for the temperature spinner: 105 selects index 150 - 105 = 45.
        /// </summary>
        private void duThermalThrottling_TextChanged(object sender, EventArgs e)
        {
            bool isValid = ValidDuNumber(duThermalThrottling, MinThermalThrottling, MaxThermalThrottling);
            if (!isValid)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(duThermalThrottling.Text))
                return;
            duThermalThrottling.SelectedIndex = MaxThermalThrottling - Convert.ToInt32(duThermalThrottling.Text);
        }

        /// <summary>
        /// Index 150 is the last item, so the default threshold shown is 0.
        /// </summary>
        private void InitThermalThrottling()
        {
            duThermalThrottling.Items.Clear();
            for (int dmx = MaxThermalThrottling; dmx >= MinThermalThrottling; dmx--)
            {
                duThermalThrottling.Items.Add(dmx);
            }
            _thermalThrottlingSelectIndex = duThermalThrottling.SelectedIndex = MaxThermalThrottling;
        }
        private void duThermalThrottling_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Sends three bytes: the NTC map for the lower temperature, the threshold, and the NTC map
        /// for the hysteresis temperature. Each map value is divided by 4 to fit a byte. For 105:
        /// hysteresis 105 - 1050/70 = 90, lower 90 - 10 = 80, bytes {map(80)/4, 105, map(90)/4}.
        /// </summary>
        private void WriteThermalThrottling()
        {
            try
            {
                bool isOk = ValidDuNumber(duThermalThrottling, MinThermalThrottling, MaxThermalThrottling);
                if (!isOk)
                {
                    return;
                }
                byte[] byteValue = new byte[3];
                byte threshold = Convert.ToByte(duThermalThrottling.Text);
                int tempreture = threshold - Value10 * threshold / Value70; //get the hysteresis  
                // The quotient is cast with (byte), which keeps only its low eight bits.
                byte value1 = (byte)(DimmingCurve.GetNtcVMapByT(tempreture) / 4);
                int lowerTempreture = tempreture - Value10;
                byte value2 = (byte)(DimmingCurve.GetNtcVMapByT(lowerTempreture) / 4);
                byteValue[0] = value2;
                byteValue[1] = threshold;
                byteValue[2] = value1;
                var result=ToolboxManage.SetE157(SnifferHelper.TargetAddress, byteValue, SnifferHelper.ToolboxAddress);
                isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                _thermalThrottlingSelectIndex = duThermalThrottling.SelectedIndex;
            }
            catch (Exception)
            {
                duThermalThrottling.SelectedIndex = _thermalThrottlingSelectIndex;
            }
        }
        /// <summary>
        /// The threshold is the middle byte of the three in the order WriteThermalThrottling sends,
        /// so index 1 is read; the result is index 150 minus it.
        /// </summary>
        private void ReadThermalThrottling()
        {
            try
            {
                var result=ToolboxManage.GetE157(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        _thermalThrottlingSelectIndex = duThermalThrottling.SelectedIndex = MaxThermalThrottling - bufReceive[1];
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #region prescale
        /// <summary>
        /// The order R, G, B, W, RGBW matches PrescaleWriteHandler, PrescaleReadHandler,
        /// PrescaleSelectIndex and the five prescale bytes of the packed block. A new array is
        /// built on each get.
        /// </summary>
        private DomainUpDown[] Prescale
        {
            get
            {
                DomainUpDown[] dmxChannel = new DomainUpDown[]
                {
                    duPrescale_R,duPrescale_G,duPrescale_B,duPrescale_W,duPrescale_RGBW,
                };
                return dmxChannel;
            }
        }
        /// <summary>
        /// Write commands per prescale channel, indexed like Prescale.
        /// </summary>
        private Func<byte[], byte[], byte, byte[]>[] PrescaleWriteHandler
        {
            get
            {
                Func<byte[], byte[], byte, byte[]>[] handler = new Func<byte[], byte[], byte, byte[]>[]
                {
                    ToolboxManage.SetE020,ToolboxManage.SetE021,ToolboxManage.SetE022,ToolboxManage.SetE023,ToolboxManage.SetE026,
                };
                return handler;
            }
        }
        /// <summary>
        /// Read commands per prescale channel, indexed like Prescale.
        /// </summary>
        private Func<byte[], byte, byte[]>[] PrescaleReadHandler
        {
            get
            {
                Func<byte[], byte, byte[]>[] handler = new Func<byte[], byte, byte[]>[]
                {
                    ToolboxManage.GetE020,ToolboxManage.GetE021,ToolboxManage.GetE022,ToolboxManage.GetE023,ToolboxManage.GetE026,
                };
                return handler;
            }
        }

        /// <summary>
        /// Shared by all five prescale spinners: 20 selects index 255 - 20 = 235.
        /// </summary>
        private void duPrescale_R_TextChanged(object sender, EventArgs e)
        {
            var dmxChannel = (DomainUpDown)sender;
            bool isValid = ValidDuNumber(dmxChannel, MinPrescale, MaxPrescale);
            if (!isValid)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(dmxChannel.Text))
                return;
            dmxChannel.SelectedIndex = MaxPrescale - Convert.ToInt32(dmxChannel.Text);
        }

        /// <summary>
        /// Adds 255 items from 255 down to 1 to each spinner; index 254 selects 1.
        /// </summary>
        private void InitPrescale()
        {
            Array.ForEach(Prescale, p => p.Items.Clear());
            for (int t = 0; t < Prescale.Length; t++)
            {
                for (int dmx = MaxPrescale; dmx >= MinPrescale; dmx--)
                {
                    Prescale[t].Items.Add(dmx);
                }
                PrescaleSelectIndex[t] = Prescale[t].SelectedIndex = 254;
            }
        }
        private void duPrescale_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Finds the spinner's slot by Name, then sends its value as one byte through that slot's
        /// own command.
        /// </summary>
        private void WritePresscale(DomainUpDown cur)
        {
            int t = 0;
            try
            {
                bool isOk = ValidDuNumber(cur, MinPrescale, MaxPrescale);
                if (!isOk)
                {
                    return;
                }
                Func<byte[], byte[], byte, byte[]> handler = null;
                for (int index = 0; index < Prescale.Length; index++)
                {
                    if (Prescale[index].Name == cur.Name)
                    {
                        handler = PrescaleWriteHandler[index];
                        t = index;
                        break;
                    }
                }
                if (handler != null)
                {
                    byte value = Convert.ToByte(cur.Text);
                    var result=handler(SnifferHelper.TargetAddress, new[] { value }, 0x00);
                    isOk = RdmPackage.CheckToolBoxAck(result);
                    if (!isOk)
                    {
                        Msg();
                    }
                }
                PrescaleSelectIndex[t] = cur.SelectedIndex;
            }
            catch (Exception)
            {
                cur.SelectedIndex = PrescaleSelectIndex[t];
            }
        }
        /// <summary>
        /// Reads each prescale channel with its own command; a reply r becomes index 255 - r. An
        /// exception stops the remaining channels.
        /// </summary>
        private void ReadPresscale()
        {
            try
            {
                for (int index = 0; index < Prescale.Length; index++)
                {
                    var cur = Prescale[index];
                    var handler = PrescaleReadHandler[index];
                    var result=handler(SnifferHelper.TargetAddress, 0x00);
                    var isOk = RdmPackage.CheckToolBoxAck(result);
                    if (isOk)
                    {
                        var bufReceive = RdmPackage.ReceiveContent(result);
                        if (bufReceive != null && bufReceive.Length > 0)
                        {
                            PrescaleSelectIndex[index] = cur.SelectedIndex = MaxPrescale - bufReceive[0];
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region button Show_index
        /// <summary>
        /// Show 3 selects index 9 - 3 = 6.
        /// </summary>
        private void duShowIndex_TextChanged(object sender, EventArgs e)
        {
            bool isValid = ValidDuNumber(duShowIndex, MinShowIndex, MaxShowIndex);
            if (!isValid)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(duShowIndex.Text))
                return;
            duShowIndex.SelectedIndex = MaxShowIndex - Convert.ToInt32(duShowIndex.Text);
        }

        /// <summary>
        /// Index 9 is the last item, so show 0 is the default.
        /// </summary>
        private void InitShowIndex()
        {
            duShowIndex.Items.Clear();
            for (int dmx = MaxShowIndex; dmx >= MinShowIndex; dmx--)
            {
                duShowIndex.Items.Add(dmx);
            }
            _showIndexSelectIndex = duShowIndex.SelectedIndex = MaxShowIndex;
        }

        private void duShowIndex_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Sends the show index as one byte; a NAK shows Fail but still records the index.
        /// </summary>
        private void WriteShowIndex()
        {
            try
            {
                bool isOk = ValidDuNumber(duShowIndex, MinShowIndex, MaxShowIndex);
                if (!isOk)
                {
                    return;
                }
                byte value = Convert.ToByte(duShowIndex.Text);
                var result=ToolboxManage.SetE001(SnifferHelper.TargetAddress, new[] { value }, SnifferHelper.ToolboxAddress);
                isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                _showIndexSelectIndex = duShowIndex.SelectedIndex;
            }
            catch (Exception)
            {
                duShowIndex.SelectedIndex = _showIndexSelectIndex;
            }
        }
        /// <summary>
        /// A reply s becomes index 9 - s.
        /// </summary>
        private void ReadShowIndex()
        {
            try
            {
                var result=ToolboxManage.GetE001(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        _showIndexSelectIndex = duShowIndex.SelectedIndex = MaxShowIndex - bufReceive[0];
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Input-time-out to show
        /// <summary>
        /// Time-out 4 selects index 15 - 4 = 11.
        /// </summary>
        private void duInputTimeOutToShow_TextChanged(object sender, EventArgs e)
        {
            bool isValid = ValidDuNumber(duInputTimeOutToShow, MinInputTimeOutToShow, MaxInputTimeOutToShow);
            if (!isValid)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(duInputTimeOutToShow.Text))
                return;
            duInputTimeOutToShow.SelectedIndex = MaxInputTimeOutToShow - Convert.ToInt32(duInputTimeOutToShow.Text);
        }

        /// <summary>
        /// 15 - 1 = 14 is the last item, so the default time-out is 1.
        /// </summary>
        private void InitInputTimeOutToShow()
        {
            duInputTimeOutToShow.Items.Clear();
            for (int dmx = MaxInputTimeOutToShow; dmx >= MinInputTimeOutToShow; dmx--)
            {
                duInputTimeOutToShow.Items.Add(dmx);
            }
            _inputTimeOutToShowSelectIndex = duInputTimeOutToShow.SelectedIndex = MaxInputTimeOutToShow - MinInputTimeOutToShow;
        }
        private void duInputTimeOutToShow_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Sends the time-out as one byte with SetE003.
        /// </summary>
        private void WriteInputTimeOutToShow()
        {
            try
            {
                bool isOk = ValidDuNumber(duInputTimeOutToShow, MinInputTimeOutToShow, MaxInputTimeOutToShow);
                if (!isOk)
                {
                    return;
                }
                byte value = Convert.ToByte(duInputTimeOutToShow.Text);
                var result=ToolboxManage.SetE003(SnifferHelper.TargetAddress, new[] { value }, SnifferHelper.ToolboxAddress);
                isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                _inputTimeOutToShowSelectIndex = duInputTimeOutToShow.SelectedIndex;
            }
            catch (Exception)
            {
                duInputTimeOutToShow.SelectedIndex = _inputTimeOutToShowSelectIndex;
            }
        }
        /// <summary>
        /// A reply t becomes index 15 - t.
        /// </summary>
        private void ReadInputTimeOutToShow()
        {
            try
            {
                var result=ToolboxManage.GetE003(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        _inputTimeOutToShowSelectIndex = duInputTimeOutToShow.SelectedIndex = MaxInputTimeOutToShow - bufReceive[0];
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Show running or stopped
        /// <summary>
        /// Index 0 is Stopped and 1 is Running. The index is the byte exchanged, here and in
        /// ReadOrWriteRunOrStop.
        /// </summary>
        private void InitShowRunningOrStopped()
        {
            duShowRunningOrStopped.Items.Clear();
            duShowRunningOrStopped.Items.Add("Stopped");
            duShowRunningOrStopped.Items.Add("Running");
            _showRunningOrStoppedSelectIndex = duShowRunningOrStopped.SelectedIndex = 0;
        }
        private void duShowRunningOrStopped_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Sends the run/stop index as one byte.
        /// </summary>
        private void WriteShowRunningOrStopped()
        {
            try
            {
                int index = duShowRunningOrStopped.SelectedIndex;
                var result=ToolboxManage.SetE005(SnifferHelper.TargetAddress, new[] { (byte)index }, SnifferHelper.ToolboxAddress);
                bool isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                _showRunningOrStoppedSelectIndex = index;
            }
            catch (Exception)
            {
                duShowRunningOrStopped.SelectedIndex = _showRunningOrStoppedSelectIndex;
            }
        }
        private void ReadShowRunningOrStopped()
        {
            try
            {
                var result=ToolboxManage.GetE005(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        _showRunningOrStoppedSelectIndex = duShowRunningOrStopped.SelectedIndex = bufReceive[0];
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region button Fade time scale
        /// <summary>
        /// Both combos get the same 20 values and start at 1. The selection is made through Text,
        /// which the combo matches to an item.
        /// </summary>
        private void InitFadeAndWaitTime()
        {
            duFadeTimeScale.Items.Clear();
            duWaitTimeScale.Items.Clear();
            for (int dmx = MinFadeAndWait; dmx <= MidFadeAndWait; dmx++)
            {
                duFadeTimeScale.Items.Add(dmx);
                duWaitTimeScale.Items.Add(dmx);
            }
            // The second range starts at 17, so values 11 to 16 are skipped.
            for (int dmx = 17; dmx <= MaxFadeAndWait; dmx++)
            {
                duFadeTimeScale.Items.Add(dmx);
                duWaitTimeScale.Items.Add(dmx);
            }
            duFadeTimeScale.Text = MinFadeAndWait.ToString();
            FadeTimeScaleSelectValue[0] = duFadeTimeScale.Text;
            duWaitTimeScale.Text = MinFadeAndWait.ToString();
            FadeTimeScaleSelectValue[1] = duWaitTimeScale.Text;
        }
        private void duFadeTimeScale_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Index 0 is fade and 1 is wait. The same order is used by FadeAndWaitScale, the two
        /// handler arrays and FadeTimeScaleSelectValue.
        /// </summary>
        public ComboBox[] FadeTimeAndWaitTime
        {
            get
            {
                ComboBox[] dmxChannel = new[]
                {
                    duFadeTimeScale, duWaitTimeScale,
                };
                return dmxChannel;
            }
        }

        /// <summary>
        /// Reads the callback fields at call time, so an entry is null while that callback is
        /// unset.
        /// </summary>
        public Action<byte>[] FadeAndWaitScale
        {
            get
            {
                Action<byte>[] dmxChannel = new[]
                {
                    callFadeScale, callWaitScale,
                };
                return dmxChannel;
            }
        }
        /// <summary>
        /// SetE024 for fade and SetE025 for wait, indexed like FadeTimeAndWaitTime.
        /// </summary>
        private Func<byte[], byte[], byte, byte[]>[] FadeAndWaitWriteHandler
        {
            get
            {
                Func<byte[], byte[], byte, byte[]>[] handler = new Func<byte[], byte[], byte, byte[]>[]
                {
                    ToolboxManage.SetE024,ToolboxManage.SetE025,
                };
                return handler;
            }

        }
        /// <summary>
        /// GetE024 for fade and GetE025 for wait, in the same order.
        /// </summary>
        private Func<byte[], byte, byte[]>[] FadeAndWaitReadHandler
        {
            get
            {
                Func<byte[], byte, byte[]>[] handler = new Func<byte[], byte, byte[]>[]
                {
                    ToolboxManage.GetE024,ToolboxManage.GetE025
                };
                return handler;
            }
        }
        /// <summary>
        /// Sends the combo text as one byte through the matching command, then passes it to the
        /// fade or wait callback. The callback runs even after a NAK; an exception restores the
        /// last accepted text.
        /// </summary>
        private void WriteFadeAndWaitTime(ComboBox cur)
        {
            int t = 0;
            try
            {
                Func<byte[], byte[], byte, byte[]> handler = null;
                Action<byte> action = null;
                for (int dmx = 0; dmx < FadeTimeAndWaitTime.Length; dmx++)
                {
                    if (FadeTimeAndWaitTime[dmx].Name == cur.Name)
                    {
                        handler = FadeAndWaitWriteHandler[dmx];
                        action = FadeAndWaitScale[dmx];
                        t = dmx;
                    }
                }
                if (handler != null)
                {
                    byte value = Convert.ToByte(cur.Text);
                    var result=handler(SnifferHelper.TargetAddress, new[] { value }, 0x00);
                    var isOk = RdmPackage.CheckToolBoxAck(result);
                    if (!isOk)
                    {
                        Msg();
                    }
                }
                if (action != null)
                {
                    action(Convert.ToByte(cur.Text));
                }
                FadeTimeScaleSelectValue[t] = cur.Text;

            }
            catch (Exception)
            {
                cur.Text = FadeTimeScaleSelectValue[t];
            }
        }
        /// <summary>
        /// Reads fade and then wait. Each reply byte is applied as text and forwarded to its
        /// callback.
        /// </summary>
        private void ReadFadeAndWaitTime()
        {
            try
            {
                for (int index = 0; index < FadeTimeAndWaitTime.Length; index++)
                {
                    var cur = FadeTimeAndWaitTime[index];
                    var handler = FadeAndWaitReadHandler[index];
                    var action = FadeAndWaitScale[index];
                    var result=handler(SnifferHelper.TargetAddress, 0x00);
                    var isOk = RdmPackage.CheckToolBoxAck(result);
                    if (isOk)
                    {
                        var bufReceive = RdmPackage.ReceiveContent(result);
                        if (bufReceive != null && bufReceive.Length > 0)
                        {
                            cur.Text = bufReceive[0].ToString();
                            FadeTimeScaleSelectValue[index] = cur.Text;
                            if (action != null)
                            {
                                action(Convert.ToByte(bufReceive[0]));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region button Master dimmer value
        /// <summary>
        /// Value 128 selects index 255 - 128 = 127.
        /// </summary>
        private void duMasterDimmerValue_TextChanged(object sender, EventArgs e)
        {
            bool isValid = ValidDuNumber(duMasterDimmerValue, MinMasterDimmer, MaxMasterDimmer);
            if (!isValid)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(duMasterDimmerValue.Text))
                return;
            duMasterDimmerValue.SelectedIndex = MaxMasterDimmer - Convert.ToInt32(duMasterDimmerValue.Text);
        }

        /// <summary>
        /// Index 254 is the last item, so the default is 1.
        /// </summary>
        private void InitMasterDimmerValue()
        {
            duMasterDimmerValue.Items.Clear();
            for (int dmx = MaxMasterDimmer; dmx >= MinMasterDimmer; dmx--)
            {
                duMasterDimmerValue.Items.Add(dmx);
            }
            _masterDimmerValueSelectIndex = duMasterDimmerValue.SelectedIndex = 254;
        }
        private void duMasterDimmerValue_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Sends the master dimmer value as one byte with SetE009.
        /// </summary>
        private void WriteMasterDimmerValue()
        {
            try
            {
                bool isOk = ValidDuNumber(duMasterDimmerValue, MinMasterDimmer, MaxMasterDimmer);
                if (!isOk)
                {
                    return;
                }
                byte value = Convert.ToByte(duMasterDimmerValue.Text);
                var result=ToolboxManage.SetE009(SnifferHelper.TargetAddress, new[] { value }, SnifferHelper.ToolboxAddress);
                isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                _masterDimmerValueSelectIndex = duMasterDimmerValue.SelectedIndex;
            }
            catch (Exception)
            {
                duMasterDimmerValue.SelectedIndex = _masterDimmerValueSelectIndex;
            }
        }
        /// <summary>
        /// A reply d becomes index 255 - d.
        /// </summary>
        private void ReadMasterDimmerValue()
        {
            try
            {
                var result=ToolboxManage.GetE009(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        _masterDimmerValueSelectIndex = duMasterDimmerValue.SelectedIndex = MaxMasterDimmer - bufReceive[0];
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region button Dimming curve

        /// <summary>
        /// Returns the list itself, not a copy, so callers that Add to or Clear it change what
        /// InitDimmingCurve will list.
        /// </summary>
        public List<string> DimmingCurveString
        {
            get { return _dimmingCurveString; }
            set { _dimmingCurveString = value; }
        }

        /// <summary>
        /// Falls back to gamma and linear when the list is empty. Index 0 selects the first label,
        /// which after a refresh is the one btnRefresh_Click passed to callBackCurHandler.
        /// </summary>
        public void InitDimmingCurve()
        {
            duDimmingCurve.Items.Clear();
            if (DimmingCurveString.Count == 0)
            {
                DimmingCurveString.Add(DimmingCurve.GammaDimming);
                DimmingCurveString.Add(DimmingCurve.LinearDimming);
            }
            foreach (string curve in DimmingCurveString)
            {
                duDimmingCurve.Items.Add(curve);
            }
            _dimmingCurveSelectIndex = duDimmingCurve.SelectedIndex = 0;
        }

        private void duDimmingCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps the label to its code through CurTypeKeyString, so linear sends 2. A label not in
        /// the map throws KeyNotFoundException, which restores the last index.
        /// </summary>
        private void WriteDimmingCurve()
        {
            try
            {
                byte index = Convert.ToByte(CurTypeKeyString[duDimmingCurve.Text.Trim()]);
                var result=ToolboxManage.SetE053(SnifferHelper.TargetAddress, new[] { index }, SnifferHelper.ToolboxAddress);
                bool isOk = RdmPackage.CheckToolBoxAck(result);
                if (!isOk)
                {
                    Msg();
                }
                if (callBackCurHandler != null)
                {
                    callBackCurHandler(duDimmingCurve.Text.Trim());
                }
                _dimmingCurveSelectIndex = duDimmingCurve.SelectedIndex;
            }
            catch (Exception)
            {
                duDimmingCurve.SelectedIndex = _dimmingCurveSelectIndex;
            }
        }
        /// <summary>
        /// Maps the reply code back to a label through CurTypeKeyInt. An unknown code throws
        /// KeyNotFoundException, which is swallowed.
        /// </summary>
        private void ReadDimmingCurve()
        {
            try
            {
                var result=ToolboxManage.GetE053(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                var isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        duDimmingCurve.SelectedText = CurTypeKeyInt[bufReceive[0]];
                        _dimmingCurveSelectIndex = duDimmingCurve.SelectedIndex;
                        if (callBackCurHandler != null)
                        {
                            callBackCurHandler(duDimmingCurve.Text.Trim());
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Group R scaling
        /// <summary>
        /// Shared by all four group scaling spinners: 200 selects index 255 - 200 = 55.
        /// </summary>
        private void duGroupRScaling_TextChanged(object sender, EventArgs e)
        {
            var dmxChannel = (DomainUpDown)sender;
            bool isValid = ValidDuNumber(dmxChannel, MinGrouprgbw, MaxGrouprgbw);
            if (!isValid)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(dmxChannel.Text))
                return;
            dmxChannel.SelectedIndex = MaxGrouprgbw - Convert.ToInt32(dmxChannel.Text);
        }

        /// <summary>
        /// Adds 255 items from 255 down to 1 for each of R, G, B and W; index 254 selects 1.
        /// </summary>
        private void InitGroupRgbw()
        {
            Array.ForEach(Grouprgbw, p => p.Items.Clear());
            for (int t = 0; t < Grouprgbw.Length; t++)
            {
                for (int dmx = MaxGrouprgbw; dmx >= MinGrouprgbw; dmx--)
                {
                    Grouprgbw[t].Items.Add(dmx);
                }
                GrouprgbwSelectIndex[t] = Grouprgbw[t].SelectedIndex = 254;
            }
        }

        /// <summary>
        /// Adds 31 items from 60 down to 30. Index 30, which equals MinVBusVoltage, is the last
        /// item and shows 30.
        /// </summary>
        private void InitMinVBusVol()
        {
            du_MinVBusVoltage.Items.Clear();
            for (var i = MaxVBusVoltage; i >= MinVBusVoltage; i--)
            {
                du_MinVBusVoltage.Items.Add(i);
            }
            _minVBusVoltageSelectIndex= du_MinVBusVoltage.SelectedIndex = MinVBusVoltage;
        }
        private void duGroupRScaling_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// The order R, G, B, W matches the two handler arrays, GrouprgbwSelectIndex and the four
        /// scaling bytes in the packed block.
        /// </summary>
        public DomainUpDown[] Grouprgbw
        {
            get
            {
                DomainUpDown[] dmxChannel = new DomainUpDown[]
                {
                    duGroupRScaling,duGroupGScaling,duGroupBScaling,duGroupWScaling,
                };
                return dmxChannel;
            }
        }
        /// <summary>
        /// Write commands SetE060 to SetE063 for R, G, B and W.
        /// </summary>
        private Func<byte[], byte[], byte, byte[]>[] GrouprgbwWriteHandler
        {
            get
            {
                Func<byte[], byte[], byte, byte[]>[] handler = new Func<byte[], byte[], byte, byte[]>[]
                {
                    ToolboxManage.SetE060,ToolboxManage.SetE061,ToolboxManage.SetE062,ToolboxManage.SetE063,
                };
                return handler;
            }
        }
        /// <summary>
        /// Read commands GetE060 to GetE063 for R, G, B and W.
        /// </summary>
        private Func<byte[], byte, byte[]>[] GrouprgbwReadHandler
        {
            get
            {
                Func<byte[], byte, byte[]>[] handler = new Func<byte[], byte, byte[]>[]
                {
                    ToolboxManage.GetE060,ToolboxManage.GetE061,ToolboxManage.GetE062,ToolboxManage.GetE063,
                };
                return handler;
            }
        }
        /// <summary>
        /// Uses the same lookup-by-Name pattern as WritePresscale, with the group scaling commands.
        /// </summary>
        private void WriteGroupRgbw(DomainUpDown cur)
        {
            int t = 0;
            try
            {
                bool isOk = ValidDuNumber(cur, MinGrouprgbw, MaxGrouprgbw);
                if (!isOk)
                {
                    return;
                }
                Func<byte[], byte[], byte, byte[]> handler = null;
                for (int index = 0; index < Grouprgbw.Length; index++)
                {
                    if (Grouprgbw[index].Name == cur.Name)
                    {
                        handler = GrouprgbwWriteHandler[index];
                        t = index;
                        break;
                    }
                }
                if (handler != null)
                {
                    byte value = Convert.ToByte(cur.Text);
                    var result=handler(SnifferHelper.TargetAddress, new[] { value }, 0x00);
                    isOk = RdmPackage.CheckToolBoxAck(result);
                    if (!isOk)
                    {
                        Msg();
                    }
                }
                GrouprgbwSelectIndex[t] = cur.SelectedIndex;
            }
            catch (Exception)
            {
                cur.SelectedIndex = GrouprgbwSelectIndex[t];
            }
        }
        /// <summary>
        /// A reply r becomes index 255 - r for each group; an exception stops the remaining groups.
        /// </summary>
        private void ReadGroupRgbw()
        {
            try
            {
                for (int index = 0; index < Grouprgbw.Length; index++)
                {
                    var cur = Grouprgbw[index];
                    var handler = GrouprgbwReadHandler[index];
                    var result=handler(SnifferHelper.TargetAddress, 0x00);
                    var isOk = RdmPackage.CheckToolBoxAck(result);
                    if (isOk)
                    {
                        var bufReceive = RdmPackage.ReceiveContent(result);
                        if (bufReceive != null && bufReceive.Length > 0)
                        {
                            GrouprgbwSelectIndex[index] = cur.SelectedIndex = MaxGrouprgbw - bufReceive[0];
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Keys.Enter has the value 13, so this is the carriage-return character.
        /// </summary>
        private char KeysEnter
        {
            get { return Convert.ToChar(Keys.Enter); }
        }

        /// <summary>
        /// Shared Fail box shown when any single-field write gets a NAK.
        /// </summary>
        private void Msg()
        {
            MessageBox.Show(Fail);
        }

        /// <summary>
        /// Resets the text color to black, then turns it red if Helper.ValidateNumber rejects the
        /// text for the range min to max. The text itself is left as typed.
        /// </summary>
        private bool ValidDuNumber(DomainUpDown current, int min, int max)
        {
            bool isValid = Helper.ValidateNumber(true, true, min, max, current.Text);
            current.ForeColor = Color.Black;
            if (!isValid)
            {
                current.ForeColor = Color.Red;
            }
            return isValid;
        }

        #region RW
        /// <summary>
        /// The ReadOrWrite methods share one shape. On read they take value[index], or two bytes
        /// from there, into the control and its saved index; on write they validate the control and
        /// put its value at the same offset. ReadAll and WriteAll call them in one fixed order, so
        /// both use the same block layout.
        /// </summary>
        private void ReadOrWriteShowIndex(Rw rw, byte[] value, int index)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 0)
                {
                    _showIndexSelectIndex = duShowIndex.SelectedIndex = MaxShowIndex - value[index];
                }
            }
            else
            {
                // On an invalid field the byte at index is left as it was, so WriteAll sends the
                // value last read for it.
                bool isOk = ValidDuNumber(duShowIndex, MinShowIndex, MaxShowIndex);
                if (!isOk)
                {
                    return;
                }
                byte t = Convert.ToByte(duShowIndex.Text);
                value[index] = t;
                _showIndexSelectIndex = duShowIndex.SelectedIndex;
            }
        }
        private void ReadOrWriteInputTimeOutToShow(Rw rw, byte[] value, int index)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 0)
                {
                    _inputTimeOutToShowSelectIndex = duInputTimeOutToShow.SelectedIndex = MaxInputTimeOutToShow - value[index];
                }
            }
            else
            {
                bool isOk = ValidDuNumber(duInputTimeOutToShow, MinInputTimeOutToShow, MaxInputTimeOutToShow);
                if (!isOk)
                {
                    return;
                }
                byte t = Convert.ToByte(duInputTimeOutToShow.Text);
                value[index] = t;
                _inputTimeOutToShowSelectIndex = duInputTimeOutToShow.SelectedIndex;
            }
        }
        /// <summary>
        /// The index is the byte: 0 for Stopped, 1 for Running.
        /// </summary>
        private void ReadOrWriteRunOrStop(Rw rw, byte[] value, int index)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 0)
                {
                    _showRunningOrStoppedSelectIndex = duShowRunningOrStopped.SelectedIndex = value[index];
                }
            }
            else
            {
                int t = duShowRunningOrStopped.SelectedIndex;
                value[index] = (byte)t;
                _showRunningOrStoppedSelectIndex = t;
            }
        }

        /// <summary>
        /// Works out whether cur is the fade or the wait combo so it can pick its slot and
        /// callback. The block offset always comes from index.
        /// </summary>
        private void ReadOrWriteFadeAndWaitTime(Rw rw, byte[] value, int index, ComboBox cur)
        {
            for (int dmx = 0; dmx < FadeTimeAndWaitTime.Length; dmx++)
            {
                var action = FadeAndWaitScale[dmx];
                if (FadeTimeAndWaitTime[dmx].Name == cur.Name)
                {
                    if (rw == Rw.Read)
                    {
                        if (value != null && value.Length > 0)
                        {
                            cur.Text = value[index].ToString();
                            FadeTimeScaleSelectValue[dmx] = cur.Text;
                            if (action != null)
                            {
                                action(Convert.ToByte(value[index]));
                            }
                        }
                    }
                    else
                    {
                        // There is no range check here, so Convert.ToByte throws on non-numeric
                        // text, and WriteAll's catch reports the write as failed.
                        byte t = Convert.ToByte(cur.Text);
                        value[index] = t;
                        if (action != null)
                        {
                            action(Convert.ToByte(cur.Text));
                        }
                        FadeTimeScaleSelectValue[dmx] = cur.Text;
                    }
                }
            }
        }
        /// <summary>
        /// Like the single write, this path maps label to code through CurTypeKeyString and
        /// CurTypeKeyInt, so the order of the list does not matter.
        /// </summary>
        private void ReadOrWriteDimmingCurve(Rw rw, byte[] value, int index)
        {
            // IndexOf gives -1 when the label for the code is not in the current list, and that
            // clears the selection. An unknown code throws KeyNotFoundException first, which ends
            // ReadAll in its catch.
            if (rw == Rw.Read)
            {
                _dimmingCurveSelectIndex = duDimmingCurve.SelectedIndex = duDimmingCurve.Items.IndexOf(CurTypeKeyInt[value[index]]);
                if (callBackCurHandler != null)
                {
                    callBackCurHandler(duDimmingCurve.Text.Trim());
                }
            }
            else
            {
                byte t = Convert.ToByte(CurTypeKeyString[duDimmingCurve.Text.Trim()]);
                value[index] = t;
                if (callBackCurHandler != null)
                {
                    callBackCurHandler(duDimmingCurve.Text.Trim());
                }
                _dimmingCurveSelectIndex = duDimmingCurve.SelectedIndex;
            }
        }

        /// <summary>
        /// Read maps byte d to index 255 - d; write range-checks, then stores the value at index.
        /// </summary>
        private void ReadOrWriteMasterDimmerValue(Rw rw, byte[] value, int index)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 0)
                {
                    _masterDimmerValueSelectIndex = duMasterDimmerValue.SelectedIndex = MaxMasterDimmer - value[index];
                }
            }
            else
            {
                bool isOk = ValidDuNumber(duMasterDimmerValue, MinMasterDimmer, MaxMasterDimmer);
                if (!isOk)
                {
                    return;
                }
                byte t = Convert.ToByte(duMasterDimmerValue.Text);
                value[index] = t;
                _masterDimmerValueSelectIndex = duMasterDimmerValue.SelectedIndex;
            }
        }

        /// <summary>
        /// Loops over all four groups to find cur by Name; only the matching slot is read or
        /// written at index.
        /// </summary>
        private void ReadOrWriteGroupRgbw(Rw rw, byte[] value, int index, DomainUpDown cur)
        {
            for (int dmx = 0; dmx < Grouprgbw.Length; dmx++)
            {
                if (Grouprgbw[dmx].Name == cur.Name)
                {
                    if (rw == Rw.Read)
                    {
                        if (value != null && value.Length > 0)
                        {
                            GrouprgbwSelectIndex[dmx] = cur.SelectedIndex = MaxGrouprgbw - value[index];
                        }
                    }
                    else
                    {
                        bool isOk = ValidDuNumber(cur, MinGrouprgbw, MaxGrouprgbw);
                        if (!isOk)
                        {
                            return;
                        }
                        byte t = Convert.ToByte(cur.Text);
                        value[index] = t;
                        GrouprgbwSelectIndex[dmx] = cur.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Same lookup as ReadOrWriteGroupRgbw, but the write path has no range check; prescale
        /// ranges are checked in btnWrite_Click.
        /// </summary>
        private void ReadOrWritePresscale(Rw rw, byte[] value, int index, DomainUpDown cur)
        {
            for (int dmx = 0; dmx < Prescale.Length; dmx++)
            {
                if (Prescale[dmx].Name == cur.Name)
                {
                    if (rw == Rw.Read)
                    {
                        if (value != null && value.Length > 0)
                        {
                            PrescaleSelectIndex[dmx] = cur.SelectedIndex = MaxPrescale - value[index];
                        }
                    }
                    else
                    {
                        byte t = Convert.ToByte(cur.Text);
                        value[index] = t;
                        PrescaleSelectIndex[dmx] = cur.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Uses two bytes, high first, at index and index + 1, and the caller advances index by 2.
        /// For example, 300 is stored as {0x01, 0x2C}, and reading those bytes back gives index
        /// 212.
        /// </summary>
        private void ReadOrWriteNetworkStartAddress(Rw rw, byte[] value, int index)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 1)
                {
                    short t = IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(value, index));
                    _networkStartAddressSelectIndex = duNetworkStartAddress.SelectedIndex = MaxNetworkAddress - t;
                    if (callBackAddressHandler != null)
                    {
                        callBackAddressHandler(t);
                    }
                    
                }
            }
            else
            {
                bool isOk = ValidDuNumber(duNetworkStartAddress, MinNetworkAddress, MaxNetworkAddress);
                if (!isOk)
                {
                    return;
                }
                ushort s = Convert.ToUInt16(duNetworkStartAddress.Text);//HostToNetworkOrder
                byte[] values = BitConverter.GetBytes(s);
                value[index] = values[1];
                index++;
                value[index] = values[0];
                if (callBackAddressHandler != null)
                {
                    callBackAddressHandler(s);
                }
                _networkStartAddressSelectIndex = duNetworkStartAddress.SelectedIndex;
                
            }
        }
        /// <summary>
        /// The byte is the combo index, 0 for "16 bits" and 1 for "8 bits", passed to
        /// callBackBitModeHandler on both read and write.
        /// </summary>
        private void ReadOrWriteNetwork8Bitsor16Bits(Rw rw, byte[] value, int index)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 0)
                {
                    _network8Bitsor16BitsSelectIndex = duNetwork8bitsor16bits.SelectedIndex = value[index];
                    if (callBackBitModeHandler != null)
                    {
                        callBackBitModeHandler(value[index]);
                    }
                }
            }
            else
            {
                int s = duNetwork8bitsor16bits.SelectedIndex;
                value[index] = Convert.ToByte(s);
                if (callBackBitModeHandler != null)
                {
                    callBackBitModeHandler(s);
                }
                _network8Bitsor16BitsSelectIndex = s;
            }
        }
        /// <summary>
        /// The footprint byte is the combo text converted to a byte, not the combo index.
        /// </summary>
        private void ReadOrWriteGroupCount(Rw rw, byte[] value, int index)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 0)
                {
                    _groupCount = duGroupCount.Text = value[index].ToString();
                }
            }
            else
            {
                byte s = Convert.ToByte(duGroupCount.Text);
                value[index] = s;
                _groupCount = duGroupCount.Text;
            }
        }
        /// <summary>
        /// Also sets the slave-count enable flag, which ReadOrWriteDaisyChainMode2 checks on write;
        /// ReadAll and WriteAll call this one first.
        /// </summary>
        private void ReadOrWriteDaisyChainMode(Rw rw, byte[] value, int index)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 0)
                {
                    _daisyChainModeSelectIndex = duDaisyChainMode.SelectedIndex = value[index];
                    duDaisyChainMode2.Enabled = duDaisyChainMode.SelectedIndex == 3;
                }
            }
            else
            {
                int s = duDaisyChainMode.SelectedIndex;
                value[index] = Convert.ToByte(s);
                duDaisyChainMode2.Enabled = duDaisyChainMode.SelectedIndex == 3;
                _daisyChainModeSelectIndex = s;
            }
        }
        /// <summary>
        /// The R mapping byte equals the combo index, 0 to 3.
        /// </summary>
        private void ReadOrWriteGroupRChannelMapping(Rw rw, byte[] value, int index)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 0)
                {
                    _groupRChannelMappingSelectIndex = duGroupRChannelMapping.SelectedIndex = value[index];
                }
            }
            else
            {
                int s = duGroupRChannelMapping.SelectedIndex;
                value[index] = Convert.ToByte(s);
                _groupRChannelMappingSelectIndex = s;
            }
        }
        /// <summary>
        /// The G mapping byte equals the combo index.
        /// </summary>
        private void ReadOrWriteGroupGChannelMapping(Rw rw, byte[] value, int index)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 0)
                {
                    _groupGChannelMappingSelectIndex = duGroupGChannelMapping.SelectedIndex = value[index];
                }
            }
            else
            {
                int s = duGroupGChannelMapping.SelectedIndex;
                value[index] = Convert.ToByte(s);
                _groupGChannelMappingSelectIndex = s;
            }
        }
        /// <summary>
        /// The B mapping byte equals the combo index.
        /// </summary>
        private void ReadOrWriteGroupBChannelMapping(Rw rw, byte[] value, int index)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 0)
                {
                    _groupBChannelMappingSelectIndex = duGroupBChannelMapping.SelectedIndex = value[index];
                }
            }
            else
            {
                int s = duGroupBChannelMapping.SelectedIndex;
                value[index] = Convert.ToByte(s);
                _groupBChannelMappingSelectIndex = s;
            }
        }
        /// <summary>
        /// The W mapping byte equals the combo index.
        /// </summary>
        private void ReadOrWriteGroupWChannelMapping(Rw rw, byte[] value, int index)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 0)
                {
                    _groupWChannelMappingSelectIndex = duGroupWChannelMapping.SelectedIndex = value[index];
                }
            }
            else
            {
                int s = duGroupWChannelMapping.SelectedIndex;
                value[index] = Convert.ToByte(s);
                _groupWChannelMappingSelectIndex = s;
            }
        }
        /// <summary>
        /// Writes the two current bytes high first at index and index + 1: 350 (0x015E) gives
        /// {0x01, 0x5E}. On read, the same pair becomes index MaxCurrent - 350.
        /// </summary>
        private void ReadOrWriteCurrentSettingOutput(Rw rw, byte[] value, int index, DomainUpDown curCurrentOutput)
        {
            for (int dmx = 0; dmx < CurrentOutput.Length; dmx++)
            {
                if (CurrentOutput[dmx].Name == curCurrentOutput.Name)
                {
                    if (rw == Rw.Read)
                    {
                        if (value != null && value.Length > 1)
                        {
                            short t = IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(value, index));
                            CurrentSettingOutput[dmx] = CurrentOutput[dmx].SelectedIndex = SnifferHelper.MaxCurrent - t;
                        }
                    }
                    else
                    {
                        bool isOk = ValidDuNumber(curCurrentOutput, MinCurrent, SnifferHelper.MaxCurrent);
                        if (!isOk)
                        {
                            return;
                        }
                        ushort s = Convert.ToUInt16(curCurrentOutput.Text);//HostToNetworkOrder
                        byte[] values = BitConverter.GetBytes((short)s);
                        value[index] = values[1];
                        index++;
                        value[index] = values[0];
                        CurrentSettingOutput[dmx] = curCurrentOutput.SelectedIndex;
                    }
                }
            }
        }
        /// <summary>
        /// Uses fixed offsets 0 and 1, since this block carries only this value. It is stored as
        /// volts times 100, high byte first: 48 becomes 4800 (0x12C0), sent as {0x12, 0xC0}. A read
        /// of 4800 gives index 60 - 48 = 12, and integer division drops any remainder under 100.
        /// </summary>
        private void ReadOrWriteMinVBusVol(Rw rw, byte[] value, DomainUpDown minVBusVol)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 1)
                {
                    short t = IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(value, 0));
                    du_MinVBusVoltage.SelectedIndex = MaxVBusVoltage - t/100;
                }
            }
            else
            {
                bool isOk = ValidDuNumber(du_MinVBusVoltage, MinVBusVoltage, MaxVBusVoltage);
                if (!isOk)
                {
                    return;
                }
                short t = Convert.ToInt16(du_MinVBusVoltage.Text);
                int s = t * 100;
                byte[] values = BitConverter.GetBytes((short)s);
                value[0] = values[1];
                value[1] = values[0];
            }
        }
        /// <summary>
        /// In the packed block the order is threshold, then the map of the hysteresis temperature,
        /// then the map of the threshold itself, each map divided by 4. For 105 that is {105,
        /// map(90)/4, map(105)/4}. Read takes only the first byte.
        /// </summary>
        private void ReadOrWriteThermalThrottling(Rw rw, byte[] value, int index)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 0)
                {
                    _thermalThrottlingSelectIndex = duThermalThrottling.SelectedIndex = MaxThermalThrottling - value[index];
                }
            }
            else
            {
                bool isOk = ValidDuNumber(duThermalThrottling, MinThermalThrottling, MaxThermalThrottling);
                if (!isOk)
                {
                    return;
                }
                byte s = Convert.ToByte(duThermalThrottling.Text);
                byte v = (byte)(DimmingCurve.GetNtcVMapByT(s) / 4);
                int g = s - Value10 * s / Value70;
                byte b = (byte)(DimmingCurve.GetNtcVMapByT(g) / 4);
                value[index] = s;
                index++;
                value[index] = b;
                index++;
                value[index] = v;
                _thermalThrottlingSelectIndex = duThermalThrottling.SelectedIndex;
            }
        }
        /// <summary>
        /// Read skips a zero count, keeping the current selection. Write sends the count only while
        /// the spinner is enabled, which means master mode, and sends 0 otherwise.
        /// </summary>
        private void ReadOrWriteDaisyChainMode2(Rw rw, byte[] value, int index)
        {
            if (rw == Rw.Read)
            {
                if (value != null && value.Length > 0 && value[index] > 0)
                {
                    _daisyChainMode2SelectIndex = duDaisyChainMode2.SelectedIndex = MaxDaisyChainMode2 - value[index];
                }
            }
            else
            {
                if (duDaisyChainMode2.Enabled)
                {
                    bool isOk = ValidDuNumber(duDaisyChainMode2, MinDaisyChainMode2, MaxDaisyChainMode2);
                    if (!isOk)
                    {
                        return;
                    }
                    byte s = Convert.ToByte(duDaisyChainMode2.Text);
                    value[index] = s;
                    _daisyChainMode2SelectIndex = duDaisyChainMode2.SelectedIndex;   
                }
                else
                {
                    value[index] = 0;
                }
            }
        }
        #endregion

        /// <summary>
        /// Fetches the packed settings block once and unpacks it by offset. Offsets 0 to 6 hold
        /// show index, time-out, run/stop, fade, wait, curve and master dimmer; 7-10 group scaling;
        /// 11-15 prescale; 16-17 start address; 18 bit mode; 19 footprint; 20 daisy mode; 21-24
        /// mappings; 25-32 four currents; 33-35 thermal; 36 slave count. That is 37 bytes.
        /// </summary>
        public bool ReadAll()
        {
            bool isOk = false;
            try
            {
                var result=ToolboxManage.GetEE0A(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
                isOk = RdmPackage.CheckToolBoxAck(result);
                if (isOk)
                {
                    var bufReceive = RdmPackage.ReceiveContent(result);
                    if (bufReceive != null && bufReceive.Length > 0)
                    {
                        // Kept so that WriteAll can send back the same block with only the edited
                        // fields changed.
                        ReadBytes = bufReceive;
                        int index = 0;
                        ReadOrWriteShowIndex(Rw.Read, bufReceive, index);
                        index++;
                        ReadOrWriteInputTimeOutToShow(Rw.Read, bufReceive, index);
                        index++;
                        ReadOrWriteRunOrStop(Rw.Read, bufReceive, index);
                        index++;
                        ReadOrWriteFadeAndWaitTime(Rw.Read, bufReceive,index, duFadeTimeScale);
                        index++;
                        ReadOrWriteFadeAndWaitTime(Rw.Read, bufReceive,index, duWaitTimeScale);
                        index++;
                        ReadOrWriteDimmingCurve(Rw.Read, bufReceive, index);
                        index++;
                        ReadOrWriteMasterDimmerValue(Rw.Read, bufReceive, index);
                        index++;

                        foreach (var domainUpDown in Grouprgbw)
                        {
                            ReadOrWriteGroupRgbw(Rw.Read, bufReceive, index, domainUpDown);
                            index++;
                        }
                        foreach (var domainUpDown in Prescale)
                        {
                            ReadOrWritePresscale(Rw.Read, bufReceive, index, domainUpDown);
                            index++;
                        }
                        ReadOrWriteNetworkStartAddress(Rw.Read, bufReceive, index);
                        index += 2;
                        ReadOrWriteNetwork8Bitsor16Bits(Rw.Read, bufReceive, index);
                        index ++;
                        ReadOrWriteGroupCount(Rw.Read, bufReceive, index);
                        index ++;
                        ReadOrWriteDaisyChainMode(Rw.Read, bufReceive, index);
                        index ++;
                        ReadOrWriteGroupRChannelMapping(Rw.Read, bufReceive, index);
                        index++;
                        ReadOrWriteGroupGChannelMapping(Rw.Read, bufReceive, index);
                        index++;
                        ReadOrWriteGroupBChannelMapping(Rw.Read, bufReceive, index);
                        index++;
                        ReadOrWriteGroupWChannelMapping(Rw.Read, bufReceive, index);
                        index++;
                        foreach (var domainUpDown in CurrentOutput)
                        {
                            ReadOrWriteCurrentSettingOutput(Rw.Read, bufReceive, index, domainUpDown);
                            index += 2;
                        }
                        ReadOrWriteThermalThrottling(Rw.Read, bufReceive, index);
                        index += 3;

                        ReadOrWriteDaisyChainMode2(Rw.Read, bufReceive, index);
                    }

                }
                // ReadEE22 is tried only when the main read succeeded, and its failure makes the
                // whole read fail.
                if (SnifferHelper.IsMinVBusVolt)
                    isOk = isOk && ReadEE22();
            }
            catch (Exception ef)
            {
                // Any exception, such as a reply shorter than the offsets used, is logged and the
                // read is reported as failed. Controls already set keep their new values.
                TraceUtils.Info("read all error:" + ef);
                isOk = false;
            }
            return isOk;
        }

        /// <summary>
        /// Reads the min VBus block and applies it to the spinner. It returns the acknowledgement
        /// result even when the reply carries no data.
        /// </summary>
        private bool ReadEE22()
        {
            bool isOk = false;
            var result = ToolboxManage.GetEE22(SnifferHelper.TargetAddress, SnifferHelper.ToolboxAddress);
            isOk = RdmPackage.CheckToolBoxAck(result);
            if (isOk)
            {
                var bufReceive = RdmPackage.ReceiveContent(result);
                if (bufReceive != null && bufReceive.Length > 0)
                {
                    ReadOrWriteMinVBusVol(Rw.Read, bufReceive,du_MinVBusVoltage);
                }
            }
            return isOk;
        }

        /// <summary>
        /// Packs every field into the block at the offsets ReadAll uses, then sends it with
        /// SetEE0A. With no prior read, a zeroed 37-byte block is used instead.
        /// </summary>
        private bool WriteAll()
        {
            bool isOk = true;
            try
            {
                if (ReadBytes == null)
                    ReadBytes = new byte[37];
                int index = 0;
                ReadOrWriteShowIndex(Rw.Write, ReadBytes, index);
                index++;
                ReadOrWriteInputTimeOutToShow(Rw.Write, ReadBytes, index);
                index++;
                ReadOrWriteRunOrStop(Rw.Write, ReadBytes, index);
                index++;
                ReadOrWriteFadeAndWaitTime(Rw.Write, ReadBytes,index, duFadeTimeScale);
                index++;
                ReadOrWriteFadeAndWaitTime(Rw.Write, ReadBytes,index, duWaitTimeScale);
                index++;
                ReadOrWriteDimmingCurve(Rw.Write, ReadBytes, index);
                index++;
                ReadOrWriteMasterDimmerValue(Rw.Write, ReadBytes, index);
                index++;

                foreach (var domainUpDown in Grouprgbw)
                {
                    ReadOrWriteGroupRgbw(Rw.Write, ReadBytes, index, domainUpDown);
                    index++;
                }
                foreach (var domainUpDown in Prescale)
                {
                    ReadOrWritePresscale(Rw.Write, ReadBytes, index, domainUpDown);
                    index++;
                }
                ReadOrWriteNetworkStartAddress(Rw.Write, ReadBytes, index);
                index += 2;
                ReadOrWriteNetwork8Bitsor16Bits(Rw.Write, ReadBytes, index);
                index++;
                ReadOrWriteGroupCount(Rw.Write, ReadBytes, index);
                index++;
                ReadOrWriteDaisyChainMode(Rw.Write, ReadBytes, index);
                index++;
                ReadOrWriteGroupRChannelMapping(Rw.Write, ReadBytes, index);
                index++;
                ReadOrWriteGroupGChannelMapping(Rw.Write, ReadBytes, index);
                index++;
                ReadOrWriteGroupBChannelMapping(Rw.Write, ReadBytes, index);
                index++;
                ReadOrWriteGroupWChannelMapping(Rw.Write, ReadBytes, index);
                index++;
                foreach (var domainUpDown in CurrentOutput)
                {
                    ReadOrWriteCurrentSettingOutput(Rw.Write, ReadBytes, index, domainUpDown);
                    index += 2;
                }
                ReadOrWriteThermalThrottling(Rw.Write, ReadBytes, index);
                index += 3;

                ReadOrWriteDaisyChainMode2(Rw.Write, ReadBytes, index);


                // The min VBus block is sent first and its result kept. SetEE0A is still sent if
                // it failed, and the two acknowledgements are combined.
                if (SnifferHelper.IsMinVBusVolt)
                {
                    isOk = WriteEE22();
                }
                var result = ToolboxManage.SetEE0A(SnifferHelper.TargetAddress, ReadBytes, SnifferHelper.ToolboxAddress);
                isOk = isOk&& RdmPackage.CheckToolBoxAck(result);
            }
            catch (Exception ex)
            {
                TraceUtils.Info("Write all error:"+ex);
                isOk = false;
            }
            return isOk;
        }

        /// <summary>
        /// Builds a fresh two-byte block through ReadOrWriteMinVBusVol; btnWrite_Click has already
        /// range-checked the field before WriteAll calls this.
        /// </summary>
        private bool WriteEE22()
        {
            bool isOk = false;
            byte[] byData = new byte[2];
            ReadOrWriteMinVBusVol(Rw.Write, byData, du_MinVBusVoltage);
            var result1 = ToolboxManage.SetEE22(SnifferHelper.TargetAddress, byData, SnifferHelper.ToolboxAddress);
            isOk = RdmPackage.CheckToolBoxAck(result1);
            return isOk;
        }

        /// <summary>
        /// Only recolors the field; unlike the other spinners, it does not move the selected index
        /// to the typed value.
        /// </summary>
        private void du_MinVBusVoltage_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(du_MinVBusVoltage.Text))
                return;
            bool isValid = ValidDuNumber(du_MinVBusVoltage, MinVBusVoltage, MaxVBusVoltage);
        }

    }
}
