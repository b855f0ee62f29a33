namespace dmx
{
    partial class BaseFrm
    {
        /// <summary>
        /// 设计器所需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseFrm));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.duCurrentSettingOutput4 = new System.Windows.Forms.DomainUpDown();
            this.duCurrentSettingOutput3 = new System.Windows.Forms.DomainUpDown();
            this.lblCurrentSettingOutput4 = new System.Windows.Forms.Label();
            this.duCurrentSettingOutput2 = new System.Windows.Forms.DomainUpDown();
            this.duCurrentSettingOutput1 = new System.Windows.Forms.DomainUpDown();
            this.lblCurrentSettingOutput3 = new System.Windows.Forms.Label();
            this.lblCurrentSettingOutput2 = new System.Windows.Forms.Label();
            this.lblCurrentSettingOutput1 = new System.Windows.Forms.Label();
            this.lblThermalThrottling = new System.Windows.Forms.Label();
            this.duThermalThrottling = new System.Windows.Forms.DomainUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.duGroupWChannelMapping = new System.Windows.Forms.ComboBox();
            this.duGroupBChannelMapping = new System.Windows.Forms.ComboBox();
            this.duGroupGChannelMapping = new System.Windows.Forms.ComboBox();
            this.duGroupRChannelMapping = new System.Windows.Forms.ComboBox();
            this.duDaisyChainMode = new System.Windows.Forms.ComboBox();
            this.duGroupCount = new System.Windows.Forms.ComboBox();
            this.duNetwork8bitsor16bits = new System.Windows.Forms.ComboBox();
            this.duDaisyChainMode2 = new System.Windows.Forms.DomainUpDown();
            this.duNetworkStartAddress = new System.Windows.Forms.DomainUpDown();
            this.lblGroupWChannelMapping = new System.Windows.Forms.Label();
            this.lblGroupBChannelMapping = new System.Windows.Forms.Label();
            this.lblGroupGChannelMapping = new System.Windows.Forms.Label();
            this.lblGroupRChannelMapping = new System.Windows.Forms.Label();
            this.lblDaisyChainMode2 = new System.Windows.Forms.Label();
            this.lblDaisyChainMode = new System.Windows.Forms.Label();
            this.lblGroupCount = new System.Windows.Forms.Label();
            this.lblNetwork8bitsor16bits = new System.Windows.Forms.Label();
            this.lblNetworkStartAddress = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.du_MinVBusVoltage = new System.Windows.Forms.DomainUpDown();
            this.lbl_MinVBusVoltage = new System.Windows.Forms.Label();
            this.duDimmingCurve = new System.Windows.Forms.ComboBox();
            this.duWaitTimeScale = new System.Windows.Forms.ComboBox();
            this.duFadeTimeScale = new System.Windows.Forms.ComboBox();
            this.duShowRunningOrStopped = new System.Windows.Forms.ComboBox();
            this.duInputTimeOutToShow = new System.Windows.Forms.DomainUpDown();
            this.duGroupWScaling = new System.Windows.Forms.DomainUpDown();
            this.duGroupBScaling = new System.Windows.Forms.DomainUpDown();
            this.lblWaitTimeScale = new System.Windows.Forms.Label();
            this.duGroupGScaling = new System.Windows.Forms.DomainUpDown();
            this.duGroupRScaling = new System.Windows.Forms.DomainUpDown();
            this.lblFadeTimeScale = new System.Windows.Forms.Label();
            this.duMasterDimmerValue = new System.Windows.Forms.DomainUpDown();
            this.lblGroupWScaling = new System.Windows.Forms.Label();
            this.lblGroupBScaling = new System.Windows.Forms.Label();
            this.lblGroupGScaling = new System.Windows.Forms.Label();
            this.lblInputTimeOutToShow = new System.Windows.Forms.Label();
            this.lblGroupRScaling = new System.Windows.Forms.Label();
            this.duShowIndex = new System.Windows.Forms.DomainUpDown();
            this.lblDimmingCurve = new System.Windows.Forms.Label();
            this.lblMasterDimmerValue = new System.Windows.Forms.Label();
            this.lblShowRunningOrStopped = new System.Windows.Forms.Label();
            this.lblShowIndex = new System.Windows.Forms.Label();
            this.lblPrescale_RGBW = new System.Windows.Forms.Label();
            this.lblPrescale_W = new System.Windows.Forms.Label();
            this.lblPrescale_B = new System.Windows.Forms.Label();
            this.lblPrescale_G = new System.Windows.Forms.Label();
            this.lblPrescale_R = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.duPrescale_RGBW = new System.Windows.Forms.DomainUpDown();
            this.duPrescale_W = new System.Windows.Forms.DomainUpDown();
            this.duPrescale_B = new System.Windows.Forms.DomainUpDown();
            this.duPrescale_G = new System.Windows.Forms.DomainUpDown();
            this.duPrescale_R = new System.Windows.Forms.DomainUpDown();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.duCurrentSettingOutput4);
            this.groupBox2.Controls.Add(this.duCurrentSettingOutput3);
            this.groupBox2.Controls.Add(this.lblCurrentSettingOutput4);
            this.groupBox2.Controls.Add(this.duCurrentSettingOutput2);
            this.groupBox2.Controls.Add(this.duCurrentSettingOutput1);
            this.groupBox2.Controls.Add(this.lblCurrentSettingOutput3);
            this.groupBox2.Controls.Add(this.lblCurrentSettingOutput2);
            this.groupBox2.Controls.Add(this.lblCurrentSettingOutput1);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(6, 307);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(398, 147);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Drive settings";
            
            // duCurrentSettingOutput4
            // 
            this.duCurrentSettingOutput4.Location = new System.Drawing.Point(202, 116);
            this.duCurrentSettingOutput4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duCurrentSettingOutput4.Name = "duCurrentSettingOutput4";
            this.duCurrentSettingOutput4.Size = new System.Drawing.Size(190, 21);
            this.duCurrentSettingOutput4.TabIndex = 47;
            this.duCurrentSettingOutput4.TextChanged += new System.EventHandler(this.duCurrentSettingOutput1_TextChanged);
            this.duCurrentSettingOutput4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duCurrentSettingOutput_KeyPress);
            // 
            // duCurrentSettingOutput3
            // 
            this.duCurrentSettingOutput3.Location = new System.Drawing.Point(202, 86);
            this.duCurrentSettingOutput3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duCurrentSettingOutput3.Name = "duCurrentSettingOutput3";
            this.duCurrentSettingOutput3.Size = new System.Drawing.Size(190, 21);
            this.duCurrentSettingOutput3.TabIndex = 46;
            this.duCurrentSettingOutput3.TextChanged += new System.EventHandler(this.duCurrentSettingOutput1_TextChanged);
            this.duCurrentSettingOutput3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duCurrentSettingOutput_KeyPress);
            // 
            // lblCurrentSettingOutput4
            // 
            this.lblCurrentSettingOutput4.AutoSize = true;
            this.lblCurrentSettingOutput4.Location = new System.Drawing.Point(5, 119);
            this.lblCurrentSettingOutput4.Name = "lblCurrentSettingOutput4";
            this.lblCurrentSettingOutput4.Size = new System.Drawing.Size(145, 15);
            this.lblCurrentSettingOutput4.TabIndex = 16;
            this.lblCurrentSettingOutput4.Text = "4.Current setting output 4";
            // 
            // duCurrentSettingOutput2
            // 
            this.duCurrentSettingOutput2.Location = new System.Drawing.Point(202, 56);
            this.duCurrentSettingOutput2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duCurrentSettingOutput2.Name = "duCurrentSettingOutput2";
            this.duCurrentSettingOutput2.Size = new System.Drawing.Size(190, 21);
            this.duCurrentSettingOutput2.TabIndex = 45;
            this.duCurrentSettingOutput2.TextChanged += new System.EventHandler(this.duCurrentSettingOutput1_TextChanged);
            this.duCurrentSettingOutput2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duCurrentSettingOutput_KeyPress);
            // 
            // duCurrentSettingOutput1
            // 
            this.duCurrentSettingOutput1.Location = new System.Drawing.Point(202, 26);
            this.duCurrentSettingOutput1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duCurrentSettingOutput1.Name = "duCurrentSettingOutput1";
            this.duCurrentSettingOutput1.Size = new System.Drawing.Size(190, 21);
            this.duCurrentSettingOutput1.TabIndex = 44;
            this.duCurrentSettingOutput1.TextChanged += new System.EventHandler(this.duCurrentSettingOutput1_TextChanged);
            this.duCurrentSettingOutput1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duCurrentSettingOutput_KeyPress);
            // 
            // lblCurrentSettingOutput3
            // 
            this.lblCurrentSettingOutput3.AutoSize = true;
            this.lblCurrentSettingOutput3.Location = new System.Drawing.Point(5, 88);
            this.lblCurrentSettingOutput3.Name = "lblCurrentSettingOutput3";
            this.lblCurrentSettingOutput3.Size = new System.Drawing.Size(145, 15);
            this.lblCurrentSettingOutput3.TabIndex = 15;
            this.lblCurrentSettingOutput3.Text = "3.Current setting output 3";
            // 
            // lblCurrentSettingOutput2
            // 
            this.lblCurrentSettingOutput2.AutoSize = true;
            this.lblCurrentSettingOutput2.Location = new System.Drawing.Point(5, 57);
            this.lblCurrentSettingOutput2.Name = "lblCurrentSettingOutput2";
            this.lblCurrentSettingOutput2.Size = new System.Drawing.Size(145, 15);
            this.lblCurrentSettingOutput2.TabIndex = 14;
            this.lblCurrentSettingOutput2.Text = "2.Current setting output 2";
            // 
            // lblCurrentSettingOutput1
            // 
            this.lblCurrentSettingOutput1.AutoSize = true;
            this.lblCurrentSettingOutput1.Location = new System.Drawing.Point(5, 26);
            this.lblCurrentSettingOutput1.Name = "lblCurrentSettingOutput1";
            this.lblCurrentSettingOutput1.Size = new System.Drawing.Size(145, 15);
            this.lblCurrentSettingOutput1.TabIndex = 13;
            this.lblCurrentSettingOutput1.Text = "1.Current setting output 1";
            // 
            // lblThermalThrottling
            // 
            this.lblThermalThrottling.AutoSize = true;
            this.lblThermalThrottling.Location = new System.Drawing.Point(6, 22);
            this.lblThermalThrottling.Name = "lblThermalThrottling";
            this.lblThermalThrottling.Size = new System.Drawing.Size(183, 15);
            this.lblThermalThrottling.TabIndex = 9;
            this.lblThermalThrottling.Text = "1.Thermal throttling temperature";
            // 
            // duThermalThrottling
            // 
            this.duThermalThrottling.Location = new System.Drawing.Point(279, 20);
            this.duThermalThrottling.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duThermalThrottling.Name = "duThermalThrottling";
            this.duThermalThrottling.Size = new System.Drawing.Size(113, 21);
            this.duThermalThrottling.TabIndex = 40;
            this.duThermalThrottling.TextChanged += new System.EventHandler(this.duThermalThrottling_TextChanged);
            this.duThermalThrottling.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duThermalThrottling_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.duGroupWChannelMapping);
            this.groupBox1.Controls.Add(this.duGroupBChannelMapping);
            this.groupBox1.Controls.Add(this.duGroupGChannelMapping);
            this.groupBox1.Controls.Add(this.duGroupRChannelMapping);
            this.groupBox1.Controls.Add(this.duDaisyChainMode);
            this.groupBox1.Controls.Add(this.duGroupCount);
            this.groupBox1.Controls.Add(this.duNetwork8bitsor16bits);
            this.groupBox1.Controls.Add(this.duDaisyChainMode2);
            this.groupBox1.Controls.Add(this.duNetworkStartAddress);
            this.groupBox1.Controls.Add(this.lblGroupWChannelMapping);
            this.groupBox1.Controls.Add(this.lblGroupBChannelMapping);
            this.groupBox1.Controls.Add(this.lblGroupGChannelMapping);
            this.groupBox1.Controls.Add(this.lblGroupRChannelMapping);
            this.groupBox1.Controls.Add(this.lblDaisyChainMode2);
            this.groupBox1.Controls.Add(this.lblDaisyChainMode);
            this.groupBox1.Controls.Add(this.lblGroupCount);
            this.groupBox1.Controls.Add(this.lblNetwork8bitsor16bits);
            this.groupBox1.Controls.Add(this.lblNetworkStartAddress);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(6, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(398, 299);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Networking settings";
            
            // duGroupWChannelMapping
            //           
            this.duGroupWChannelMapping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.duGroupWChannelMapping.FormattingEnabled = true;
            this.duGroupWChannelMapping.Location = new System.Drawing.Point(202, 270);
            this.duGroupWChannelMapping.Name = "duGroupWChannelMapping";
            this.duGroupWChannelMapping.Size = new System.Drawing.Size(190, 23);
            this.duGroupWChannelMapping.TabIndex = 46;
            this.duGroupWChannelMapping.SelectedIndexChanged += new System.EventHandler(this.duGroupWChannelMapping_SelectedIndexChanged);
            // 
            // duGroupBChannelMapping
            // 
            this.duGroupBChannelMapping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.duGroupBChannelMapping.FormattingEnabled = true;
            this.duGroupBChannelMapping.Location = new System.Drawing.Point(202, 241);
            this.duGroupBChannelMapping.Name = "duGroupBChannelMapping";
            this.duGroupBChannelMapping.Size = new System.Drawing.Size(190, 23);
            this.duGroupBChannelMapping.TabIndex = 45;
            this.duGroupBChannelMapping.SelectedIndexChanged += new System.EventHandler(this.duGroupBChannelMapping_SelectedIndexChanged);
            // 
            // duGroupGChannelMapping
            // 
            this.duGroupGChannelMapping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.duGroupGChannelMapping.FormattingEnabled = true;
            this.duGroupGChannelMapping.Location = new System.Drawing.Point(202, 208);
            this.duGroupGChannelMapping.Name = "duGroupGChannelMapping";
            this.duGroupGChannelMapping.Size = new System.Drawing.Size(190, 23);
            this.duGroupGChannelMapping.TabIndex = 44;
            this.duGroupGChannelMapping.SelectedIndexChanged += new System.EventHandler(this.duGroupGChannelMapping_SelectedIndexChanged);
            // 
            // duGroupRChannelMapping
            // 
            this.duGroupRChannelMapping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.duGroupRChannelMapping.FormattingEnabled = true;
            this.duGroupRChannelMapping.Location = new System.Drawing.Point(202, 175);
            this.duGroupRChannelMapping.Name = "duGroupRChannelMapping";
            this.duGroupRChannelMapping.Size = new System.Drawing.Size(190, 23);
            this.duGroupRChannelMapping.TabIndex = 43;
            this.duGroupRChannelMapping.SelectedIndexChanged += new System.EventHandler(this.duGroupRChannelMapping_SelectedIndexChanged);
            // 
            // duDaisyChainMode
            // 
            this.duDaisyChainMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.duDaisyChainMode.FormattingEnabled = true;
            this.duDaisyChainMode.Location = new System.Drawing.Point(202, 111);
            this.duDaisyChainMode.Name = "duDaisyChainMode";
            this.duDaisyChainMode.Size = new System.Drawing.Size(190, 23);
            this.duDaisyChainMode.TabIndex = 42;
            this.duDaisyChainMode.SelectedIndexChanged += new System.EventHandler(this.duDaisyChainMode_SelectedIndexChanged);
            // 
            // duGroupCount
            // 
            this.duGroupCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.duGroupCount.FormattingEnabled = true;
            this.duGroupCount.Location = new System.Drawing.Point(202, 80);
            this.duGroupCount.Name = "duGroupCount";
            this.duGroupCount.Size = new System.Drawing.Size(190, 23);
            this.duGroupCount.TabIndex = 41;
            this.duGroupCount.SelectedIndexChanged += new System.EventHandler(this.duGroupCount_SelectedIndexChanged);
            // 
            // duNetwork8bitsor16bits
            // 
            
            this.duNetwork8bitsor16bits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.duNetwork8bitsor16bits.FormattingEnabled = true;
            this.duNetwork8bitsor16bits.Location = new System.Drawing.Point(202, 50);
            this.duNetwork8bitsor16bits.Name = "duNetwork8bitsor16bits";
            this.duNetwork8bitsor16bits.Size = new System.Drawing.Size(190, 23);
            this.duNetwork8bitsor16bits.TabIndex = 40;
            this.duNetwork8bitsor16bits.SelectedIndexChanged += new System.EventHandler(this.duNetwork8bitsor16bits_SelectedIndexChanged);
            // 
            // duDaisyChainMode2
            // 
            this.duDaisyChainMode2.Enabled = false;
            this.duDaisyChainMode2.Location = new System.Drawing.Point(202, 143);
            this.duDaisyChainMode2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duDaisyChainMode2.Name = "duDaisyChainMode2";
            this.duDaisyChainMode2.Size = new System.Drawing.Size(190, 21);
            this.duDaisyChainMode2.TabIndex = 35;
            this.duDaisyChainMode2.TextChanged += new System.EventHandler(this.duDaisyChainMode2_TextChanged);
            this.duDaisyChainMode2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duDaisyChainMode2_KeyPress);
            // 
            // duNetworkStartAddress
            // 
            this.duNetworkStartAddress.Location = new System.Drawing.Point(202, 21);
            this.duNetworkStartAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duNetworkStartAddress.Name = "duNetworkStartAddress";
            this.duNetworkStartAddress.Size = new System.Drawing.Size(190, 21);
            this.duNetworkStartAddress.TabIndex = 31;
            this.duNetworkStartAddress.TextChanged += new System.EventHandler(this.duNetworkStartAddress_TextChanged);
            this.duNetworkStartAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duNetworkStartAddress_KeyPress);
            // 
            // lblGroupWChannelMapping
            // 
            this.lblGroupWChannelMapping.AutoSize = true;
            this.lblGroupWChannelMapping.Location = new System.Drawing.Point(6, 272);
            this.lblGroupWChannelMapping.Name = "lblGroupWChannelMapping";
            this.lblGroupWChannelMapping.Size = new System.Drawing.Size(164, 15);
            this.lblGroupWChannelMapping.TabIndex = 8;
            this.lblGroupWChannelMapping.Text = "9.Group W channel mapping";
            // 
            // lblGroupBChannelMapping
            // 
            this.lblGroupBChannelMapping.AutoSize = true;
            this.lblGroupBChannelMapping.Location = new System.Drawing.Point(6, 241);
            this.lblGroupBChannelMapping.Name = "lblGroupBChannelMapping";
            this.lblGroupBChannelMapping.Size = new System.Drawing.Size(161, 15);
            this.lblGroupBChannelMapping.TabIndex = 7;
            this.lblGroupBChannelMapping.Text = "8.Group B channel mapping";
            // 
            // lblGroupGChannelMapping
            // 
            this.lblGroupGChannelMapping.AutoSize = true;
            this.lblGroupGChannelMapping.Location = new System.Drawing.Point(6, 210);
            this.lblGroupGChannelMapping.Name = "lblGroupGChannelMapping";
            this.lblGroupGChannelMapping.Size = new System.Drawing.Size(162, 15);
            this.lblGroupGChannelMapping.TabIndex = 6;
            this.lblGroupGChannelMapping.Text = "7.Group G channel mapping";
            // 
            // lblGroupRChannelMapping
            // 
            this.lblGroupRChannelMapping.AutoSize = true;
            this.lblGroupRChannelMapping.Location = new System.Drawing.Point(6, 179);
            this.lblGroupRChannelMapping.Name = "lblGroupRChannelMapping";
            this.lblGroupRChannelMapping.Size = new System.Drawing.Size(162, 15);
            this.lblGroupRChannelMapping.TabIndex = 5;
            this.lblGroupRChannelMapping.Text = "6.Group R channel mapping";
            // 
            // lblDaisyChainMode2
            // 
            this.lblDaisyChainMode2.AutoSize = true;
            this.lblDaisyChainMode2.Location = new System.Drawing.Point(6, 148);
            this.lblDaisyChainMode2.Name = "lblDaisyChainMode2";
            this.lblDaisyChainMode2.Size = new System.Drawing.Size(192, 15);
            this.lblDaisyChainMode2.TabIndex = 4;
            this.lblDaisyChainMode2.Text = "5.Daisy-chain mode 2:slave count";
            // 
            // lblDaisyChainMode
            // 
            this.lblDaisyChainMode.AutoSize = true;
            this.lblDaisyChainMode.Location = new System.Drawing.Point(6, 117);
            this.lblDaisyChainMode.Name = "lblDaisyChainMode";
            this.lblDaisyChainMode.Size = new System.Drawing.Size(117, 15);
            this.lblDaisyChainMode.TabIndex = 3;
            this.lblDaisyChainMode.Text = "4.Daisy-chain mode";
            // 
            // lblGroupCount
            // 
            this.lblGroupCount.AutoSize = true;
            this.lblGroupCount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupCount.Location = new System.Drawing.Point(6, 86);
            this.lblGroupCount.Name = "lblGroupCount";
            this.lblGroupCount.Size = new System.Drawing.Size(65, 15);
            this.lblGroupCount.TabIndex = 2;
            this.lblGroupCount.Text = "3.Footprint";
            // 
            // lblNetwork8bitsor16bits
            // 
            this.lblNetwork8bitsor16bits.AutoSize = true;
            this.lblNetwork8bitsor16bits.Location = new System.Drawing.Point(6, 55);
            this.lblNetwork8bitsor16bits.Name = "lblNetwork8bitsor16bits";
            this.lblNetwork8bitsor16bits.Size = new System.Drawing.Size(149, 15);
            this.lblNetwork8bitsor16bits.TabIndex = 1;
            this.lblNetwork8bitsor16bits.Text = "2.Network 8 bits or 16 bits";
            // 
            // lblNetworkStartAddress
            // 
            this.lblNetworkStartAddress.AutoSize = true;
            this.lblNetworkStartAddress.Location = new System.Drawing.Point(6, 24);
            this.lblNetworkStartAddress.Name = "lblNetworkStartAddress";
            this.lblNetworkStartAddress.Size = new System.Drawing.Size(138, 15);
            this.lblNetworkStartAddress.TabIndex = 0;
            this.lblNetworkStartAddress.Text = "1.Network start address";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.du_MinVBusVoltage);
            this.groupBox3.Controls.Add(this.lbl_MinVBusVoltage);
            this.groupBox3.Controls.Add(this.duDimmingCurve);
            this.groupBox3.Controls.Add(this.duWaitTimeScale);
            this.groupBox3.Controls.Add(this.duFadeTimeScale);
            this.groupBox3.Controls.Add(this.duShowRunningOrStopped);
            this.groupBox3.Controls.Add(this.duInputTimeOutToShow);
            this.groupBox3.Controls.Add(this.duGroupWScaling);
            this.groupBox3.Controls.Add(this.duGroupBScaling);
            this.groupBox3.Controls.Add(this.lblWaitTimeScale);
            this.groupBox3.Controls.Add(this.duGroupGScaling);
            this.groupBox3.Controls.Add(this.duGroupRScaling);
            this.groupBox3.Controls.Add(this.lblFadeTimeScale);
            this.groupBox3.Controls.Add(this.duMasterDimmerValue);
            this.groupBox3.Controls.Add(this.lblGroupWScaling);
            this.groupBox3.Controls.Add(this.lblGroupBScaling);
            this.groupBox3.Controls.Add(this.lblGroupGScaling);
            this.groupBox3.Controls.Add(this.lblInputTimeOutToShow);
            this.groupBox3.Controls.Add(this.lblGroupRScaling);
            this.groupBox3.Controls.Add(this.duShowIndex);
            this.groupBox3.Controls.Add(this.lblDimmingCurve);
            this.groupBox3.Controls.Add(this.lblMasterDimmerValue);
            this.groupBox3.Controls.Add(this.lblShowRunningOrStopped);
            this.groupBox3.Controls.Add(this.lblShowIndex);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(410, 80);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(376, 374);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Control settings";
            
            // du_MinVBusVoltage
            //
            this.du_MinVBusVoltage.Location = new System.Drawing.Point(167, 340);
            this.du_MinVBusVoltage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.du_MinVBusVoltage.Name = "du_MinVBusVoltage";
            this.du_MinVBusVoltage.Size = new System.Drawing.Size(200, 21);
            this.du_MinVBusVoltage.TabIndex = 56;
            this.du_MinVBusVoltage.TextChanged += new System.EventHandler(this.du_MinVBusVoltage_TextChanged);
            // 
            // lbl_MinVBusVoltage
            // 
            this.lbl_MinVBusVoltage.AutoSize = true;
            this.lbl_MinVBusVoltage.Location = new System.Drawing.Point(8, 343);
            this.lbl_MinVBusVoltage.Name = "lbl_MinVBusVoltage";
            this.lbl_MinVBusVoltage.Size = new System.Drawing.Size(118, 15);
            this.lbl_MinVBusVoltage.TabIndex = 55;
            this.lbl_MinVBusVoltage.Text = "12.Min VBus Voltage";
            // 
            // duDimmingCurve
            //
            this.duDimmingCurve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.duDimmingCurve.FormattingEnabled = true;
            this.duDimmingCurve.Location = new System.Drawing.Point(167, 194);
            this.duDimmingCurve.Name = "duDimmingCurve";
            this.duDimmingCurve.Size = new System.Drawing.Size(200, 23);
            this.duDimmingCurve.TabIndex = 54;
            this.duDimmingCurve.SelectedIndexChanged += new System.EventHandler(this.duDimmingCurve_SelectedIndexChanged);
            // 
            // duWaitTimeScale
            // 
            this.duWaitTimeScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.duWaitTimeScale.FormattingEnabled = true;
            this.duWaitTimeScale.Location = new System.Drawing.Point(167, 137);
            this.duWaitTimeScale.Name = "duWaitTimeScale";
            this.duWaitTimeScale.Size = new System.Drawing.Size(200, 23);
            this.duWaitTimeScale.TabIndex = 53;
            this.duWaitTimeScale.SelectedIndexChanged += new System.EventHandler(this.duFadeTimeScale_SelectedIndexChanged);
            // 
            // duFadeTimeScale
            // 
            this.duFadeTimeScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.duFadeTimeScale.FormattingEnabled = true;
            this.duFadeTimeScale.Location = new System.Drawing.Point(167, 107);
            this.duFadeTimeScale.Name = "duFadeTimeScale";
            this.duFadeTimeScale.Size = new System.Drawing.Size(200, 23);
            this.duFadeTimeScale.TabIndex = 52;
            this.duFadeTimeScale.SelectedIndexChanged += new System.EventHandler(this.duFadeTimeScale_SelectedIndexChanged);
            // 
            // duShowRunningOrStopped
            // 
            this.duShowRunningOrStopped.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.duShowRunningOrStopped.FormattingEnabled = true;
            this.duShowRunningOrStopped.Location = new System.Drawing.Point(167, 79);
            this.duShowRunningOrStopped.Name = "duShowRunningOrStopped";
            this.duShowRunningOrStopped.Size = new System.Drawing.Size(200, 23);
            this.duShowRunningOrStopped.TabIndex = 47;
            this.duShowRunningOrStopped.SelectedIndexChanged += new System.EventHandler(this.duShowRunningOrStopped_SelectedIndexChanged);
            // 
            // duInputTimeOutToShow
            // 
            this.duInputTimeOutToShow.Location = new System.Drawing.Point(167, 51);
            this.duInputTimeOutToShow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duInputTimeOutToShow.Name = "duInputTimeOutToShow";
            this.duInputTimeOutToShow.Size = new System.Drawing.Size(200, 21);
            this.duInputTimeOutToShow.TabIndex = 51;
            this.duInputTimeOutToShow.TextChanged += new System.EventHandler(this.duInputTimeOutToShow_TextChanged);
            this.duInputTimeOutToShow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duInputTimeOutToShow_KeyPress);
            // 
            // duGroupWScaling
            // 
            this.duGroupWScaling.Location = new System.Drawing.Point(167, 312);
            this.duGroupWScaling.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duGroupWScaling.Name = "duGroupWScaling";
            this.duGroupWScaling.Size = new System.Drawing.Size(200, 21);
            this.duGroupWScaling.TabIndex = 50;
            this.duGroupWScaling.TextChanged += new System.EventHandler(this.duGroupRScaling_TextChanged);
            this.duGroupWScaling.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duGroupRScaling_KeyPress);
            // 
            // duGroupBScaling
            // 
            this.duGroupBScaling.Location = new System.Drawing.Point(167, 283);
            this.duGroupBScaling.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duGroupBScaling.Name = "duGroupBScaling";
            this.duGroupBScaling.Size = new System.Drawing.Size(200, 21);
            this.duGroupBScaling.TabIndex = 49;
            this.duGroupBScaling.TextChanged += new System.EventHandler(this.duGroupRScaling_TextChanged);
            this.duGroupBScaling.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duGroupRScaling_KeyPress);
            // 
            // lblWaitTimeScale
            // 
            this.lblWaitTimeScale.AutoSize = true;
            this.lblWaitTimeScale.Location = new System.Drawing.Point(8, 140);
            this.lblWaitTimeScale.Name = "lblWaitTimeScale";
            this.lblWaitTimeScale.Size = new System.Drawing.Size(101, 15);
            this.lblWaitTimeScale.TabIndex = 13;
            this.lblWaitTimeScale.Text = "5.Wait time scale";
            // 
            // duGroupGScaling
            // 
            this.duGroupGScaling.Location = new System.Drawing.Point(167, 254);
            this.duGroupGScaling.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duGroupGScaling.Name = "duGroupGScaling";
            this.duGroupGScaling.Size = new System.Drawing.Size(200, 21);
            this.duGroupGScaling.TabIndex = 48;
            this.duGroupGScaling.TextChanged += new System.EventHandler(this.duGroupRScaling_TextChanged);
            this.duGroupGScaling.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duGroupRScaling_KeyPress);
            // 
            // duGroupRScaling
            // 
            this.duGroupRScaling.Location = new System.Drawing.Point(167, 225);
            this.duGroupRScaling.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duGroupRScaling.Name = "duGroupRScaling";
            this.duGroupRScaling.Size = new System.Drawing.Size(200, 21);
            this.duGroupRScaling.TabIndex = 47;
            this.duGroupRScaling.TextChanged += new System.EventHandler(this.duGroupRScaling_TextChanged);
            this.duGroupRScaling.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duGroupRScaling_KeyPress);
            // 
            // lblFadeTimeScale
            // 
            this.lblFadeTimeScale.AutoSize = true;
            this.lblFadeTimeScale.Location = new System.Drawing.Point(8, 111);
            this.lblFadeTimeScale.Name = "lblFadeTimeScale";
            this.lblFadeTimeScale.Size = new System.Drawing.Size(105, 15);
            this.lblFadeTimeScale.TabIndex = 12;
            this.lblFadeTimeScale.Text = "4.Fade time scale";
            // 
            // duMasterDimmerValue
            // 
            this.duMasterDimmerValue.Location = new System.Drawing.Point(167, 167);
            this.duMasterDimmerValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duMasterDimmerValue.Name = "duMasterDimmerValue";
            this.duMasterDimmerValue.Size = new System.Drawing.Size(200, 21);
            this.duMasterDimmerValue.TabIndex = 45;
            this.duMasterDimmerValue.TextChanged += new System.EventHandler(this.duMasterDimmerValue_TextChanged);
            this.duMasterDimmerValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duMasterDimmerValue_KeyPress);
            // 
            // lblGroupWScaling
            // 
            this.lblGroupWScaling.AutoSize = true;
            this.lblGroupWScaling.Location = new System.Drawing.Point(8, 313);
            this.lblGroupWScaling.Name = "lblGroupWScaling";
            this.lblGroupWScaling.Size = new System.Drawing.Size(114, 15);
            this.lblGroupWScaling.TabIndex = 21;
            this.lblGroupWScaling.Text = "11.Group W scaling";
            // 
            // lblGroupBScaling
            // 
            this.lblGroupBScaling.AutoSize = true;
            this.lblGroupBScaling.Location = new System.Drawing.Point(8, 284);
            this.lblGroupBScaling.Name = "lblGroupBScaling";
            this.lblGroupBScaling.Size = new System.Drawing.Size(112, 15);
            this.lblGroupBScaling.TabIndex = 20;
            this.lblGroupBScaling.Text = "10.Group B scaling";
            // 
            // lblGroupGScaling
            // 
            this.lblGroupGScaling.AutoSize = true;
            this.lblGroupGScaling.Location = new System.Drawing.Point(8, 255);
            this.lblGroupGScaling.Name = "lblGroupGScaling";
            this.lblGroupGScaling.Size = new System.Drawing.Size(106, 15);
            this.lblGroupGScaling.TabIndex = 19;
            this.lblGroupGScaling.Text = "9.Group G scaling";
            // 
            // lblInputTimeOutToShow
            // 
            this.lblInputTimeOutToShow.AutoSize = true;
            this.lblInputTimeOutToShow.Location = new System.Drawing.Point(8, 54);
            this.lblInputTimeOutToShow.Name = "lblInputTimeOutToShow";
            this.lblInputTimeOutToShow.Size = new System.Drawing.Size(138, 15);
            this.lblInputTimeOutToShow.TabIndex = 22;
            this.lblInputTimeOutToShow.Text = "2.input time-out to show";
            // 
            // lblGroupRScaling
            // 
            this.lblGroupRScaling.AutoSize = true;
            this.lblGroupRScaling.Location = new System.Drawing.Point(8, 226);
            this.lblGroupRScaling.Name = "lblGroupRScaling";
            this.lblGroupRScaling.Size = new System.Drawing.Size(106, 15);
            this.lblGroupRScaling.TabIndex = 18;
            this.lblGroupRScaling.Text = "8.Group R scaling";
            // 
            // duShowIndex
            // 
            this.duShowIndex.Location = new System.Drawing.Point(167, 22);
            this.duShowIndex.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duShowIndex.Name = "duShowIndex";
            this.duShowIndex.Size = new System.Drawing.Size(200, 21);
            this.duShowIndex.TabIndex = 39;
            this.duShowIndex.TextChanged += new System.EventHandler(this.duShowIndex_TextChanged);
            this.duShowIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duShowIndex_KeyPress);
            // 
            // lblDimmingCurve
            // 
            this.lblDimmingCurve.AutoSize = true;
            this.lblDimmingCurve.Location = new System.Drawing.Point(8, 197);
            this.lblDimmingCurve.Name = "lblDimmingCurve";
            this.lblDimmingCurve.Size = new System.Drawing.Size(100, 15);
            this.lblDimmingCurve.TabIndex = 15;
            this.lblDimmingCurve.Text = "7.Dimming curve";
            // 
            // lblMasterDimmerValue
            // 
            this.lblMasterDimmerValue.AutoSize = true;
            this.lblMasterDimmerValue.Location = new System.Drawing.Point(8, 168);
            this.lblMasterDimmerValue.Name = "lblMasterDimmerValue";
            this.lblMasterDimmerValue.Size = new System.Drawing.Size(132, 15);
            this.lblMasterDimmerValue.TabIndex = 14;
            this.lblMasterDimmerValue.Text = "6.Master dimmer value";
            // 
            // lblShowRunningOrStopped
            // 
            this.lblShowRunningOrStopped.AutoSize = true;
            this.lblShowRunningOrStopped.Location = new System.Drawing.Point(8, 83);
            this.lblShowRunningOrStopped.Name = "lblShowRunningOrStopped";
            this.lblShowRunningOrStopped.Size = new System.Drawing.Size(155, 15);
            this.lblShowRunningOrStopped.TabIndex = 9;
            this.lblShowRunningOrStopped.Text = "3.Show running or stopped";
            // 
            // lblShowIndex
            // 
            this.lblShowIndex.AutoSize = true;
            this.lblShowIndex.Location = new System.Drawing.Point(8, 25);
            this.lblShowIndex.Name = "lblShowIndex";
            this.lblShowIndex.Size = new System.Drawing.Size(80, 15);
            this.lblShowIndex.TabIndex = 8;
            this.lblShowIndex.Text = "1.Show index";
            // 
            // lblPrescale_RGBW
            // 
            this.lblPrescale_RGBW.AutoSize = true;
            this.lblPrescale_RGBW.Location = new System.Drawing.Point(412, 88);
            this.lblPrescale_RGBW.Name = "lblPrescale_RGBW";
            this.lblPrescale_RGBW.Size = new System.Drawing.Size(283, 15);
            this.lblPrescale_RGBW.TabIndex = 61;
            this.lblPrescale_RGBW.Text = "6.PRESCALE_RGBW channel for default show 6-8";
            // 
            // lblPrescale_W
            // 
            this.lblPrescale_W.AutoSize = true;
            this.lblPrescale_W.Location = new System.Drawing.Point(412, 55);
            this.lblPrescale_W.Name = "lblPrescale_W";
            this.lblPrescale_W.Size = new System.Drawing.Size(257, 15);
            this.lblPrescale_W.TabIndex = 57;
            this.lblPrescale_W.Text = "5.PRESCALE_W channel for default show 0-5";
            // 
            // lblPrescale_B
            // 
            this.lblPrescale_B.AutoSize = true;
            this.lblPrescale_B.Location = new System.Drawing.Point(412, 22);
            this.lblPrescale_B.Name = "lblPrescale_B";
            this.lblPrescale_B.Size = new System.Drawing.Size(254, 15);
            this.lblPrescale_B.TabIndex = 56;
            this.lblPrescale_B.Text = "4.PRESCALE_B channel for default show 0-5";
            // 
            // lblPrescale_G
            // 
            this.lblPrescale_G.AutoSize = true;
            this.lblPrescale_G.Location = new System.Drawing.Point(6, 88);
            this.lblPrescale_G.Name = "lblPrescale_G";
            this.lblPrescale_G.Size = new System.Drawing.Size(255, 15);
            this.lblPrescale_G.TabIndex = 55;
            this.lblPrescale_G.Text = "3.PRESCALE_G channel for default show 0-5";
            // 
            // lblPrescale_R
            // 
            this.lblPrescale_R.AutoSize = true;
            this.lblPrescale_R.Location = new System.Drawing.Point(6, 55);
            this.lblPrescale_R.Name = "lblPrescale_R";
            this.lblPrescale_R.Size = new System.Drawing.Size(255, 15);
            this.lblPrescale_R.TabIndex = 54;
            this.lblPrescale_R.Text = "2.PRESCALE_R channel for default show 0-5";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.duPrescale_RGBW);
            this.groupBox4.Controls.Add(this.duPrescale_W);
            this.groupBox4.Controls.Add(this.duPrescale_B);
            this.groupBox4.Controls.Add(this.duPrescale_G);
            this.groupBox4.Controls.Add(this.duPrescale_R);
            this.groupBox4.Controls.Add(this.duThermalThrottling);
            this.groupBox4.Controls.Add(this.lblPrescale_RGBW);
            this.groupBox4.Controls.Add(this.lblThermalThrottling);
            this.groupBox4.Controls.Add(this.lblPrescale_W);
            this.groupBox4.Controls.Add(this.lblPrescale_B);
            this.groupBox4.Controls.Add(this.lblPrescale_G);
            this.groupBox4.Controls.Add(this.lblPrescale_R);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(6, 465);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(780, 114);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Other settings";
            // 
            // duPrescale_RGBW
            // 
            this.duPrescale_RGBW.Location = new System.Drawing.Point(701, 82);
            this.duPrescale_RGBW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duPrescale_RGBW.Name = "duPrescale_RGBW";
            this.duPrescale_RGBW.Size = new System.Drawing.Size(70, 21);
            this.duPrescale_RGBW.TabIndex = 67;
            this.duPrescale_RGBW.TextChanged += new System.EventHandler(this.duPrescale_R_TextChanged);
            this.duPrescale_RGBW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duPrescale_KeyPress);
            // 
            // duPrescale_W
            // 
            this.duPrescale_W.Location = new System.Drawing.Point(701, 49);
            this.duPrescale_W.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duPrescale_W.Name = "duPrescale_W";
            this.duPrescale_W.Size = new System.Drawing.Size(70, 21);
            this.duPrescale_W.TabIndex = 66;
            this.duPrescale_W.TextChanged += new System.EventHandler(this.duPrescale_R_TextChanged);
            this.duPrescale_W.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duPrescale_KeyPress);
            // 
            // duPrescale_B
            // 
            this.duPrescale_B.Location = new System.Drawing.Point(701, 16);
            this.duPrescale_B.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duPrescale_B.Name = "duPrescale_B";
            this.duPrescale_B.Size = new System.Drawing.Size(70, 21);
            this.duPrescale_B.TabIndex = 65;
            this.duPrescale_B.TextChanged += new System.EventHandler(this.duPrescale_R_TextChanged);
            this.duPrescale_B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duPrescale_KeyPress);
            // 
            // duPrescale_G
            // 
            this.duPrescale_G.Location = new System.Drawing.Point(279, 88);
            this.duPrescale_G.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duPrescale_G.Name = "duPrescale_G";
            this.duPrescale_G.Size = new System.Drawing.Size(115, 21);
            this.duPrescale_G.TabIndex = 64;
            this.duPrescale_G.TextChanged += new System.EventHandler(this.duPrescale_R_TextChanged);
            this.duPrescale_G.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duPrescale_KeyPress);
            // 
            // duPrescale_R
            // 
            this.duPrescale_R.Location = new System.Drawing.Point(279, 53);
            this.duPrescale_R.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.duPrescale_R.Name = "duPrescale_R";
            this.duPrescale_R.Size = new System.Drawing.Size(115, 21);
            this.duPrescale_R.TabIndex = 63;
            this.duPrescale_R.TextChanged += new System.EventHandler(this.duPrescale_R_TextChanged);
            this.duPrescale_R.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.duPrescale_KeyPress);
            // 
            // btnDefault
            // 
            this.btnDefault.Enabled = false;
            this.btnDefault.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefault.Location = new System.Drawing.Point(425, 16);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(100, 26);
            this.btnDefault.TabIndex = 9;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(541, 16);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 26);
            this.btnRefresh.TabIndex = 10;
            this.btnRefresh.Text = "Read";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.Location = new System.Drawing.Point(577, 53);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(73, 26);
            this.btnLoad.TabIndex = 12;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(681, 53);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 26);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Enabled = false;
            this.btnWrite.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWrite.Location = new System.Drawing.Point(657, 16);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(100, 26);
            this.btnWrite.TabIndex = 13;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // BaseFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(792, 583);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "BaseFrm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            this.Text = "Base info settings";
            this.Load += new System.EventHandler(this.BaseFrm_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DomainUpDown duCurrentSettingOutput4;
        private System.Windows.Forms.DomainUpDown duCurrentSettingOutput3;
        private System.Windows.Forms.Label lblCurrentSettingOutput4;
        private System.Windows.Forms.DomainUpDown duCurrentSettingOutput2;
        private System.Windows.Forms.DomainUpDown duCurrentSettingOutput1;
        private System.Windows.Forms.Label lblCurrentSettingOutput3;
        private System.Windows.Forms.Label lblThermalThrottling;
        private System.Windows.Forms.Label lblCurrentSettingOutput2;
        private System.Windows.Forms.DomainUpDown duThermalThrottling;
        private System.Windows.Forms.Label lblCurrentSettingOutput1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DomainUpDown duNetworkStartAddress;
        private System.Windows.Forms.Label lblGroupWChannelMapping;
        private System.Windows.Forms.Label lblGroupBChannelMapping;
        private System.Windows.Forms.Label lblGroupGChannelMapping;
        private System.Windows.Forms.Label lblGroupRChannelMapping;
        private System.Windows.Forms.Label lblDaisyChainMode2;
        private System.Windows.Forms.Label lblDaisyChainMode;
        private System.Windows.Forms.Label lblGroupCount;
        private System.Windows.Forms.Label lblNetwork8bitsor16bits;
        private System.Windows.Forms.Label lblNetworkStartAddress;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblPrescale_RGBW;
        private System.Windows.Forms.Label lblPrescale_W;
        private System.Windows.Forms.Label lblWaitTimeScale;
        private System.Windows.Forms.Label lblPrescale_B;
        private System.Windows.Forms.Label lblFadeTimeScale;
        private System.Windows.Forms.Label lblPrescale_G;
        private System.Windows.Forms.Label lblPrescale_R;
        private System.Windows.Forms.DomainUpDown duGroupGScaling;
        private System.Windows.Forms.DomainUpDown duGroupRScaling;
        private System.Windows.Forms.DomainUpDown duMasterDimmerValue;
        private System.Windows.Forms.Label lblInputTimeOutToShow;
        private System.Windows.Forms.Label lblGroupWScaling;
        private System.Windows.Forms.Label lblGroupBScaling;
        private System.Windows.Forms.Label lblGroupGScaling;
        private System.Windows.Forms.Label lblGroupRScaling;
        private System.Windows.Forms.DomainUpDown duShowIndex;
        private System.Windows.Forms.Label lblMasterDimmerValue;
        private System.Windows.Forms.Label lblShowRunningOrStopped;
        private System.Windows.Forms.Label lblShowIndex;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DomainUpDown duPrescale_RGBW;
        private System.Windows.Forms.DomainUpDown duPrescale_W;
        private System.Windows.Forms.DomainUpDown duPrescale_B;
        private System.Windows.Forms.DomainUpDown duPrescale_G;
        private System.Windows.Forms.DomainUpDown duPrescale_R;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.DomainUpDown duGroupWScaling;
        private System.Windows.Forms.DomainUpDown duGroupBScaling;
        private System.Windows.Forms.Label lblDimmingCurve;
        private System.Windows.Forms.DomainUpDown duInputTimeOutToShow;
        private System.Windows.Forms.ComboBox duNetwork8bitsor16bits;
        private System.Windows.Forms.ComboBox duGroupCount;
        private System.Windows.Forms.ComboBox duDaisyChainMode;
        private System.Windows.Forms.DomainUpDown duDaisyChainMode2;
        private System.Windows.Forms.ComboBox duGroupWChannelMapping;
        private System.Windows.Forms.ComboBox duGroupBChannelMapping;
        private System.Windows.Forms.ComboBox duGroupGChannelMapping;
        private System.Windows.Forms.ComboBox duGroupRChannelMapping;
        private System.Windows.Forms.ComboBox duShowRunningOrStopped;
        private System.Windows.Forms.ComboBox duWaitTimeScale;
        private System.Windows.Forms.ComboBox duFadeTimeScale;
        private System.Windows.Forms.ComboBox duDimmingCurve;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.DomainUpDown du_MinVBusVoltage;
        private System.Windows.Forms.Label lbl_MinVBusVoltage;
    }
}
