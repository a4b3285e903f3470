namespace evvera
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("SW DIP Switch");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("OSDP Settings");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Date/Time");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Wall Reader Settings");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Offline Data");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Device Settings", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Clock/Data Interface");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Wiegand Interface");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Mifare Settings");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("DESFire Settings");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("SDR Settings");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Card Reader", new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11});
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Firmware");
            this.tvIndex = new System.Windows.Forms.TreeView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCurrentDev = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlDipSwitch = new System.Windows.Forms.Panel();
            this.lblReverseByteOrderDev = new System.Windows.Forms.Label();
            this.cbReverseByteOrder = new System.Windows.Forms.CheckBox();
            this.lblFullLengthDev = new System.Windows.Forms.Label();
            this.cbFullLength = new System.Windows.Forms.CheckBox();
            this.lblLeadingZeroDev = new System.Windows.Forms.Label();
            this.cbLeadingZero = new System.Windows.Forms.CheckBox();
            this.lblFormatSpecificDev = new System.Windows.Forms.Label();
            this.lblEnableEnterDev = new System.Windows.Forms.Label();
            this.lblSoftDipDev = new System.Windows.Forms.Label();
            this.cbSoftDip = new System.Windows.Forms.CheckBox();
            this.cbFormatSpecific = new System.Windows.Forms.CheckBox();
            this.cbEnableEnter = new System.Windows.Forms.CheckBox();
            this.lblFormatId = new System.Windows.Forms.Label();
            this.numFormatId = new System.Windows.Forms.NumericUpDown();
            this.lblFormatIdDev = new System.Windows.Forms.Label();
            this.pnlFirmware = new System.Windows.Forms.Panel();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.btnProgram = new System.Windows.Forms.Button();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.btnFirmware = new System.Windows.Forms.Button();
            this.lblProgrammingStatus = new System.Windows.Forms.Label();
            this.pnlCDInterface = new System.Windows.Forms.Panel();
            this.lblCDPostCharInfo = new System.Windows.Forms.Label();
            this.lblCDPreCharInfo = new System.Windows.Forms.Label();
            this.rbCDOutTypeHex = new System.Windows.Forms.RadioButton();
            this.rbCDOutTypeDec = new System.Windows.Forms.RadioButton();
            this.lblCDOutLen = new System.Windows.Forms.Label();
            this.numCDOutLen = new System.Windows.Forms.NumericUpDown();
            this.lblCDOutLenDev = new System.Windows.Forms.Label();
            this.lblCDPostChar = new System.Windows.Forms.Label();
            this.numCDPostChar = new System.Windows.Forms.NumericUpDown();
            this.lblCDPostCharDev = new System.Windows.Forms.Label();
            this.lblCDDisablePostDev = new System.Windows.Forms.Label();
            this.cbCDDisablePost = new System.Windows.Forms.CheckBox();
            this.lblCDPreChar = new System.Windows.Forms.Label();
            this.numCDPreChar = new System.Windows.Forms.NumericUpDown();
            this.lblCDPreCharDev = new System.Windows.Forms.Label();
            this.lblCDDisablePreDev = new System.Windows.Forms.Label();
            this.cbCDDisablePre = new System.Windows.Forms.CheckBox();
            this.lblCDLength = new System.Windows.Forms.Label();
            this.numCDLength = new System.Windows.Forms.NumericUpDown();
            this.lblCDLengthDev = new System.Windows.Forms.Label();
            this.lblCDOffset = new System.Windows.Forms.Label();
            this.numCDOffset = new System.Windows.Forms.NumericUpDown();
            this.lblCDOffsetDev = new System.Windows.Forms.Label();
            this.lblCDInputLenDev = new System.Windows.Forms.Label();
            this.lblCDInputLen = new System.Windows.Forms.Label();
            this.numCDInputLen = new System.Windows.Forms.NumericUpDown();
            this.lblCDOutTypeDev = new System.Windows.Forms.Label();
            this.lblDeviceValue = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlWiegandInterface = new System.Windows.Forms.Panel();
            this.rbWOutTypeASCII = new System.Windows.Forms.RadioButton();
            this.lblWPostCharInfo = new System.Windows.Forms.Label();
            this.lblWPreCharInfo = new System.Windows.Forms.Label();
            this.lblWOutTypeDev = new System.Windows.Forms.Label();
            this.rbWOutTypeHex = new System.Windows.Forms.RadioButton();
            this.rbWOutTypeDec = new System.Windows.Forms.RadioButton();
            this.lblWOutLen = new System.Windows.Forms.Label();
            this.numWOutLen = new System.Windows.Forms.NumericUpDown();
            this.lblWOutLenDev = new System.Windows.Forms.Label();
            this.lblWPostChar = new System.Windows.Forms.Label();
            this.numWPostChar = new System.Windows.Forms.NumericUpDown();
            this.lblWPostCharDev = new System.Windows.Forms.Label();
            this.lblWDisablePostDev = new System.Windows.Forms.Label();
            this.cbWDisablePost = new System.Windows.Forms.CheckBox();
            this.lblWPreChar = new System.Windows.Forms.Label();
            this.numWPreChar = new System.Windows.Forms.NumericUpDown();
            this.lblWPreCharDev = new System.Windows.Forms.Label();
            this.lblWDisablePreDev = new System.Windows.Forms.Label();
            this.cbWDisablePre = new System.Windows.Forms.CheckBox();
            this.lblWLength = new System.Windows.Forms.Label();
            this.numWLength = new System.Windows.Forms.NumericUpDown();
            this.lblWLengthDev = new System.Windows.Forms.Label();
            this.lblWOffset = new System.Windows.Forms.Label();
            this.numWOffset = new System.Windows.Forms.NumericUpDown();
            this.lblWOffsetDev = new System.Windows.Forms.Label();
            this.lblWStrLenDev = new System.Windows.Forms.Label();
            this.lblWStrLen = new System.Windows.Forms.Label();
            this.numWStrLen = new System.Windows.Forms.NumericUpDown();
            this.pnlMifareSettings = new System.Windows.Forms.Panel();
            this.tbMMAD = new System.Windows.Forms.TextBox();
            this.lblMMAD = new System.Windows.Forms.Label();
            this.lblMMADDev = new System.Windows.Forms.Label();
            this.cbMKeyType = new System.Windows.Forms.ComboBox();
            this.lblMKeyType = new System.Windows.Forms.Label();
            this.lblMKeyTypeDev = new System.Windows.Forms.Label();
            this.lblMBlockDev = new System.Windows.Forms.Label();
            this.lblMBlock = new System.Windows.Forms.Label();
            this.numMBlock = new System.Windows.Forms.NumericUpDown();
            this.tbMReadKey = new System.Windows.Forms.TextBox();
            this.lblMReadKey = new System.Windows.Forms.Label();
            this.lblMReadKeyDev = new System.Windows.Forms.Label();
            this.pnlOSDPSettings = new System.Windows.Forms.Panel();
            this.tbOSDPKey = new System.Windows.Forms.TextBox();
            this.lblOSDPKey = new System.Windows.Forms.Label();
            this.lblOSDPKeyDev = new System.Windows.Forms.Label();
            this.cbOSDPSpeed = new System.Windows.Forms.ComboBox();
            this.lblOSDPSpeed = new System.Windows.Forms.Label();
            this.lblOSDPSpeedDev = new System.Windows.Forms.Label();
            this.lblOSDPAddressDev = new System.Windows.Forms.Label();
            this.lblOSDPAddress = new System.Windows.Forms.Label();
            this.numOSDPAddress = new System.Windows.Forms.NumericUpDown();
            this.lblConfigPageTitle = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miTools = new System.Windows.Forms.ToolStripMenuItem();
            this.miToolsFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeviceRestart = new System.Windows.Forms.ToolStripMenuItem();
            this.miEraseDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.miVerify = new System.Windows.Forms.ToolStripMenuItem();
            this.miToggleInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeviceEmulator = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelfTest = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.securityEngineeringWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRestart = new System.Windows.Forms.Button();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.lblCorrection = new System.Windows.Forms.Label();
            this.numCorrection = new System.Windows.Forms.NumericUpDown();
            this.lblCorrectionDev = new System.Windows.Forms.Label();
            this.cbUseSystemTime = new System.Windows.Forms.CheckBox();
            this.lblTimeDev = new System.Windows.Forms.Label();
            this.lblDateDev = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.pickDate = new System.Windows.Forms.DateTimePicker();
            this.pickTime = new System.Windows.Forms.DateTimePicker();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.rtfInfo = new System.Windows.Forms.RichTextBox();
            this.pnlDESfireSettings = new System.Windows.Forms.Panel();
            this.cbDESfireAuthType = new System.Windows.Forms.ComboBox();
            this.lblDESfireFileLengthDev = new System.Windows.Forms.Label();
            this.lblDESfireFileOffsetDev = new System.Windows.Forms.Label();
            this.lblDESfireFileCommunicationDev = new System.Windows.Forms.Label();
            this.lblDESfireFileNumberDev = new System.Windows.Forms.Label();
            this.lblDESfireKeyDev = new System.Windows.Forms.Label();
            this.lblDESfireKeyVersionDev = new System.Windows.Forms.Label();
            this.lblDESfireKeyNumberDev = new System.Windows.Forms.Label();
            this.lblDESfireAuthTypeDev = new System.Windows.Forms.Label();
            this.lblDESfireApplicationIdDev = new System.Windows.Forms.Label();
            this.cbDESfireFileCommunication = new System.Windows.Forms.ComboBox();
            this.tbDESfireKey = new System.Windows.Forms.TextBox();
            this.tbDESfireKeyVersion = new System.Windows.Forms.TextBox();
            this.tbDESfireApplicationID = new System.Windows.Forms.TextBox();
            this.numDESfireFileLength = new System.Windows.Forms.NumericUpDown();
            this.numDESfireFileOffset = new System.Windows.Forms.NumericUpDown();
            this.numDESfireFileNumber = new System.Windows.Forms.NumericUpDown();
            this.numDESfireKeyNumber = new System.Windows.Forms.NumericUpDown();
            this.lblDESfireFileLength = new System.Windows.Forms.Label();
            this.lblDESfireFileOffset = new System.Windows.Forms.Label();
            this.lblDESfireFileCommunication = new System.Windows.Forms.Label();
            this.lblDESfireFileNumber = new System.Windows.Forms.Label();
            this.lblDESfireKey = new System.Windows.Forms.Label();
            this.lblDESfireKeyVersion = new System.Windows.Forms.Label();
            this.lblDESfireKeyNumber = new System.Windows.Forms.Label();
            this.lblDESfireAuthType = new System.Windows.Forms.Label();
            this.lblDESfireApplicationID = new System.Windows.Forms.Label();
            this.pnlSDRSettings = new System.Windows.Forms.Panel();
            this.cbSDRSettingsEMProx = new System.Windows.Forms.CheckBox();
            this.lblSDRSettingsEMProxDev = new System.Windows.Forms.Label();
            this.cbSDRSettingsHIDProx = new System.Windows.Forms.CheckBox();
            this.lblSDRSettingsHIDProxDev = new System.Windows.Forms.Label();
            this.cbSDRSettingsHitag2Prox = new System.Windows.Forms.CheckBox();
            this.lblSDRSettingsHitag2ProxDev = new System.Windows.Forms.Label();
            this.cbSDRSettingsMifareClassic = new System.Windows.Forms.CheckBox();
            this.lblSDRSettingsMifareClassicDev = new System.Windows.Forms.Label();
            this.cbSDRSettingsMifareDesfire = new System.Windows.Forms.CheckBox();
            this.lblSDRSettingsMifareDesfireDev = new System.Windows.Forms.Label();
            this.cbSDRSettingsMifareUltralightUID = new System.Windows.Forms.CheckBox();
            this.lblSDRSettingsMifareUltralightUIDDev = new System.Windows.Forms.Label();
            this.cbSDRSettingsISO14443UID = new System.Windows.Forms.CheckBox();
            this.lblSDRSettingsISO14443UIDDev = new System.Windows.Forms.Label();
            this.cbSDRSettingsISO15693UID = new System.Windows.Forms.CheckBox();
            this.lblSDRSettingsISO15693UIDDev = new System.Windows.Forms.Label();
            this.pnlWallReaderSettings = new System.Windows.Forms.Panel();
            this.cbWallReaderSettingsPinOutput = new System.Windows.Forms.ComboBox();
            this.lblWallReaderSettingsPinOutput = new System.Windows.Forms.Label();
            this.lblWallReaderSettingsPinOutputDev = new System.Windows.Forms.Label();
            this.lblWallReaderSettingsCardDataOutputDev = new System.Windows.Forms.Label();
            this.lblWallReaderSettingsCardDataOutput = new System.Windows.Forms.Label();
            this.numWallReaderSettingsCardDataOutput = new System.Windows.Forms.NumericUpDown();
            this.cbWallReaderSettingsLedBuzInput = new System.Windows.Forms.ComboBox();
            this.lblWallReaderSettingsLedBuzInput = new System.Windows.Forms.Label();
            this.lblWallReaderSettingsLedBuzInputDev = new System.Windows.Forms.Label();
            this.cbWallReaderSettingsWiegandDelay = new System.Windows.Forms.ComboBox();
            this.lblWallReaderSettingsWiegandDelay = new System.Windows.Forms.Label();
            this.lblWallReaderSettingsWiegandDelayDev = new System.Windows.Forms.Label();
            this.cbWallReaderSettingsReaderTechnology = new System.Windows.Forms.ComboBox();
            this.lblWallReaderSettingsReaderTechnology = new System.Windows.Forms.Label();
            this.lblWallReaderSettingsReaderTechnologyDev = new System.Windows.Forms.Label();
            this.cbWallReaderSettingsInterfaceType = new System.Windows.Forms.ComboBox();
            this.lblWallReaderSettingsInterfaceType = new System.Windows.Forms.Label();
            this.lblWallReaderSettingsInterfaceTypeDev = new System.Windows.Forms.Label();
            this.cbWallReaderSettingsPINPadBacklight = new System.Windows.Forms.ComboBox();
            this.lblWallReaderSettingsPINPadBacklight = new System.Windows.Forms.Label();
            this.lblWallReaderSettingsPINPadBacklightDev = new System.Windows.Forms.Label();
            this.cbWallReaderSettingsInputSupervisonType = new System.Windows.Forms.ComboBox();
            this.lblWallReaderSettingsInputSupervisonType = new System.Windows.Forms.Label();
            this.lblWallReaderSettingsInputSupervisonTypeDev = new System.Windows.Forms.Label();
            this.cbWallReaderSettingsStatusLED = new System.Windows.Forms.ComboBox();
            this.lblWallReaderSettingsStatusLED = new System.Windows.Forms.Label();
            this.lblWallReaderSettingsStatusLEDDev = new System.Windows.Forms.Label();
            this.pnlOfflineData = new System.Windows.Forms.Panel();
            this.lblOfflineDataValidityUnit = new System.Windows.Forms.Label();
            this.lblOfflineDataAreaIdDev = new System.Windows.Forms.Label();
            this.lblOfflineDataAreaId = new System.Windows.Forms.Label();
            this.numOfflineDataAreaId = new System.Windows.Forms.NumericUpDown();
            this.lblOfflineDataGroupIdDev = new System.Windows.Forms.Label();
            this.lblOfflineDataGroupId = new System.Windows.Forms.Label();
            this.numOfflineDataGroupId = new System.Windows.Forms.NumericUpDown();
            this.lblOfflineDataDoorIdDev = new System.Windows.Forms.Label();
            this.lblOfflineDataDoorId = new System.Windows.Forms.Label();
            this.numOfflineDataDoorId = new System.Windows.Forms.NumericUpDown();
            this.lblOfflineDataValidityDev = new System.Windows.Forms.Label();
            this.lblOfflineDataValidity = new System.Windows.Forms.Label();
            this.numOfflineDataValidity = new System.Windows.Forms.NumericUpDown();
            this.statusStrip1.SuspendLayout();
            this.pnlDipSwitch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFormatId)).BeginInit();
            this.pnlFirmware.SuspendLayout();
            this.pnlCDInterface.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCDOutLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCDPostChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCDPreChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCDLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCDOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCDInputLen)).BeginInit();
            this.pnlWiegandInterface.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWOutLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPostChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPreChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWStrLen)).BeginInit();
            this.pnlMifareSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMBlock)).BeginInit();
            this.pnlOSDPSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOSDPAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.pnlTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCorrection)).BeginInit();
            this.pnlDESfireSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDESfireFileLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDESfireFileOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDESfireFileNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDESfireKeyNumber)).BeginInit();
            this.pnlSDRSettings.SuspendLayout();
            this.pnlWallReaderSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWallReaderSettingsCardDataOutput)).BeginInit();
            this.pnlOfflineData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOfflineDataAreaId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOfflineDataGroupId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOfflineDataDoorId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOfflineDataValidity)).BeginInit();
            this.SuspendLayout();
            // 
            // tvIndex
            // 
            this.tvIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvIndex.HideSelection = false;
            this.tvIndex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tvIndex.Location = new System.Drawing.Point(16, 36);
            this.tvIndex.Margin = new System.Windows.Forms.Padding(4);
            this.tvIndex.Name = "tvIndex";
            treeNode1.Name = "nodeDipSwitch";
            treeNode1.Text = "SW DIP Switch";
            treeNode2.Name = "nodeOSDPSettings";
            treeNode2.Text = "OSDP Settings";
            treeNode3.Name = "nodeTime";
            treeNode3.Text = "Date/Time";
            treeNode4.Name = "nodeWallReaderSettings";
            treeNode4.Text = "Wall Reader Settings";
            treeNode5.Name = "nodeOfflineData";
            treeNode5.Text = "Offline Data";
            treeNode6.Name = "Node0";
            treeNode6.Tag = "";
            treeNode6.Text = "Device Settings";
            treeNode7.Name = "nodeCDInterface";
            treeNode7.Text = "Clock/Data Interface";
            treeNode8.Name = "nodeWiegandInterface";
            treeNode8.Text = "Wiegand Interface";
            treeNode9.Name = "nodeMifareSettings";
            treeNode9.Text = "Mifare Settings";
            treeNode10.Name = "nodeDESfireSettings";
            treeNode10.Text = "DESFire Settings";
            treeNode11.Name = "nodeSDRSettings";
            treeNode11.Text = "SDR Settings";
            treeNode12.Name = "Node3";
            treeNode12.Text = "Card Reader";
            treeNode13.Name = "nodeFirmware";
            treeNode13.Text = "Firmware";
            this.tvIndex.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode12,
            treeNode13});
            this.tvIndex.Size = new System.Drawing.Size(233, 459);
            this.tvIndex.TabIndex = 1;
            this.tvIndex.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvIndex_AfterSelect);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.statusCurrentDev});
            this.statusStrip1.Location = new System.Drawing.Point(0, 539);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(960, 25);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = false;
            this.statusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(150, 20);
            this.statusLabel.Text = "statusLabel";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusCurrentDev
            // 
            this.statusCurrentDev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.statusCurrentDev.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.statusCurrentDev.Name = "statusCurrentDev";
            this.statusCurrentDev.RightToLeftAutoMirrorImage = true;
            this.statusCurrentDev.Size = new System.Drawing.Size(780, 20);
            this.statusCurrentDev.Spring = true;
            this.statusCurrentDev.Text = "statusCurrentDev";
            this.statusCurrentDev.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(844, 503);
            this.btnClear.Margin = new System.Windows.Forms.Padding(4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 28);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWrite.Enabled = false;
            this.btnWrite.Location = new System.Drawing.Point(16, 505);
            this.btnWrite.Margin = new System.Windows.Forms.Padding(4);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(100, 28);
            this.btnWrite.TabIndex = 6;
            this.btnWrite.Text = "&Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(272, 495);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(672, 1);
            this.panel1.TabIndex = 7;
            // 
            // pnlDipSwitch
            // 
            this.pnlDipSwitch.Controls.Add(this.lblReverseByteOrderDev);
            this.pnlDipSwitch.Controls.Add(this.cbReverseByteOrder);
            this.pnlDipSwitch.Controls.Add(this.lblFullLengthDev);
            this.pnlDipSwitch.Controls.Add(this.cbFullLength);
            this.pnlDipSwitch.Controls.Add(this.lblLeadingZeroDev);
            this.pnlDipSwitch.Controls.Add(this.cbLeadingZero);
            this.pnlDipSwitch.Controls.Add(this.lblFormatSpecificDev);
            this.pnlDipSwitch.Controls.Add(this.lblEnableEnterDev);
            this.pnlDipSwitch.Controls.Add(this.lblSoftDipDev);
            this.pnlDipSwitch.Controls.Add(this.cbSoftDip);
            this.pnlDipSwitch.Controls.Add(this.cbFormatSpecific);
            this.pnlDipSwitch.Controls.Add(this.cbEnableEnter);
            this.pnlDipSwitch.Controls.Add(this.lblFormatId);
            this.pnlDipSwitch.Controls.Add(this.numFormatId);
            this.pnlDipSwitch.Controls.Add(this.lblFormatIdDev);
            this.pnlDipSwitch.Location = new System.Drawing.Point(272, 65);
            this.pnlDipSwitch.Margin = new System.Windows.Forms.Padding(4);
            this.pnlDipSwitch.Name = "pnlDipSwitch";
            this.pnlDipSwitch.Size = new System.Drawing.Size(673, 431);
            this.pnlDipSwitch.TabIndex = 12;
            this.pnlDipSwitch.Visible = false;
            // 
            // lblReverseByteOrderDev
            // 
            this.lblReverseByteOrderDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblReverseByteOrderDev.Location = new System.Drawing.Point(445, 166);
            this.lblReverseByteOrderDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblReverseByteOrderDev.Name = "lblReverseByteOrderDev";
            this.lblReverseByteOrderDev.Size = new System.Drawing.Size(218, 16);
            this.lblReverseByteOrderDev.TabIndex = 24;
            this.lblReverseByteOrderDev.Text = "-";
            // 
            // cbReverseByteOrder
            // 
            this.cbReverseByteOrder.AutoSize = true;
            this.cbReverseByteOrder.Location = new System.Drawing.Point(31, 167);
            this.cbReverseByteOrder.Margin = new System.Windows.Forms.Padding(4);
            this.cbReverseByteOrder.Name = "cbReverseByteOrder";
            this.cbReverseByteOrder.Size = new System.Drawing.Size(156, 21);
            this.cbReverseByteOrder.TabIndex = 8;
            this.cbReverseByteOrder.Text = "Reverse Byte Order";
            this.cbReverseByteOrder.UseMnemonic = false;
            this.cbReverseByteOrder.UseVisualStyleBackColor = true;
            // 
            // lblFullLengthDev
            // 
            this.lblFullLengthDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblFullLengthDev.Location = new System.Drawing.Point(445, 138);
            this.lblFullLengthDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFullLengthDev.Name = "lblFullLengthDev";
            this.lblFullLengthDev.Size = new System.Drawing.Size(218, 16);
            this.lblFullLengthDev.TabIndex = 22;
            this.lblFullLengthDev.Text = "-";
            // 
            // cbFullLength
            // 
            this.cbFullLength.AutoSize = true;
            this.cbFullLength.Location = new System.Drawing.Point(31, 139);
            this.cbFullLength.Margin = new System.Windows.Forms.Padding(4);
            this.cbFullLength.Name = "cbFullLength";
            this.cbFullLength.Size = new System.Drawing.Size(159, 21);
            this.cbFullLength.TabIndex = 6;
            this.cbFullLength.Text = "Full Length UID/CSN";
            this.cbFullLength.UseMnemonic = false;
            this.cbFullLength.UseVisualStyleBackColor = true;
            // 
            // lblLeadingZeroDev
            // 
            this.lblLeadingZeroDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblLeadingZeroDev.Location = new System.Drawing.Point(445, 110);
            this.lblLeadingZeroDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLeadingZeroDev.Name = "lblLeadingZeroDev";
            this.lblLeadingZeroDev.Size = new System.Drawing.Size(218, 16);
            this.lblLeadingZeroDev.TabIndex = 20;
            this.lblLeadingZeroDev.Text = "-";
            // 
            // cbLeadingZero
            // 
            this.cbLeadingZero.AutoSize = true;
            this.cbLeadingZero.Location = new System.Drawing.Point(31, 111);
            this.cbLeadingZero.Margin = new System.Windows.Forms.Padding(4);
            this.cbLeadingZero.Name = "cbLeadingZero";
            this.cbLeadingZero.Size = new System.Drawing.Size(174, 21);
            this.cbLeadingZero.TabIndex = 5;
            this.cbLeadingZero.Text = "Leading Zero Removal";
            this.cbLeadingZero.UseMnemonic = false;
            this.cbLeadingZero.UseVisualStyleBackColor = true;
            // 
            // lblFormatSpecificDev
            // 
            this.lblFormatSpecificDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblFormatSpecificDev.Location = new System.Drawing.Point(445, 81);
            this.lblFormatSpecificDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormatSpecificDev.Name = "lblFormatSpecificDev";
            this.lblFormatSpecificDev.Size = new System.Drawing.Size(218, 16);
            this.lblFormatSpecificDev.TabIndex = 18;
            this.lblFormatSpecificDev.Text = "-";
            // 
            // lblEnableEnterDev
            // 
            this.lblEnableEnterDev.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEnableEnterDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblEnableEnterDev.Location = new System.Drawing.Point(445, 53);
            this.lblEnableEnterDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEnableEnterDev.Name = "lblEnableEnterDev";
            this.lblEnableEnterDev.Size = new System.Drawing.Size(218, 16);
            this.lblEnableEnterDev.TabIndex = 17;
            this.lblEnableEnterDev.Text = "-";
            // 
            // lblSoftDipDev
            // 
            this.lblSoftDipDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblSoftDipDev.Location = new System.Drawing.Point(445, 5);
            this.lblSoftDipDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSoftDipDev.Name = "lblSoftDipDev";
            this.lblSoftDipDev.Size = new System.Drawing.Size(218, 16);
            this.lblSoftDipDev.TabIndex = 15;
            this.lblSoftDipDev.Text = "-";
            // 
            // cbSoftDip
            // 
            this.cbSoftDip.AutoSize = true;
            this.cbSoftDip.Location = new System.Drawing.Point(4, 5);
            this.cbSoftDip.Margin = new System.Windows.Forms.Padding(4);
            this.cbSoftDip.Name = "cbSoftDip";
            this.cbSoftDip.Size = new System.Drawing.Size(176, 21);
            this.cbSoftDip.TabIndex = 1;
            this.cbSoftDip.Text = "Disable Soft DIP Switch";
            this.cbSoftDip.UseVisualStyleBackColor = true;
            this.cbSoftDip.CheckedChanged += new System.EventHandler(this.cbSoftDip_CheckedChanged);
            // 
            // cbFormatSpecific
            // 
            this.cbFormatSpecific.AutoSize = true;
            this.cbFormatSpecific.Location = new System.Drawing.Point(31, 82);
            this.cbFormatSpecific.Margin = new System.Windows.Forms.Padding(4);
            this.cbFormatSpecific.Name = "cbFormatSpecific";
            this.cbFormatSpecific.Size = new System.Drawing.Size(173, 21);
            this.cbFormatSpecific.TabIndex = 4;
            this.cbFormatSpecific.Text = "Format Specific Option";
            this.cbFormatSpecific.UseMnemonic = false;
            this.cbFormatSpecific.UseVisualStyleBackColor = true;
            // 
            // cbEnableEnter
            // 
            this.cbEnableEnter.AutoSize = true;
            this.cbEnableEnter.Location = new System.Drawing.Point(31, 54);
            this.cbEnableEnter.Margin = new System.Windows.Forms.Padding(4);
            this.cbEnableEnter.Name = "cbEnableEnter";
            this.cbEnableEnter.Size = new System.Drawing.Size(118, 21);
            this.cbEnableEnter.TabIndex = 3;
            this.cbEnableEnter.Text = "Enable \'Enter\'";
            this.cbEnableEnter.UseVisualStyleBackColor = true;
            // 
            // lblFormatId
            // 
            this.lblFormatId.AutoSize = true;
            this.lblFormatId.Location = new System.Drawing.Point(27, 30);
            this.lblFormatId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormatId.Name = "lblFormatId";
            this.lblFormatId.Size = new System.Drawing.Size(69, 17);
            this.lblFormatId.TabIndex = 11;
            this.lblFormatId.Text = "Format ID";
            // 
            // numFormatId
            // 
            this.numFormatId.Location = new System.Drawing.Point(204, 27);
            this.numFormatId.Margin = new System.Windows.Forms.Padding(4);
            this.numFormatId.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numFormatId.Name = "numFormatId";
            this.numFormatId.Size = new System.Drawing.Size(205, 22);
            this.numFormatId.TabIndex = 2;
            // 
            // lblFormatIdDev
            // 
            this.lblFormatIdDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblFormatIdDev.Location = new System.Drawing.Point(445, 27);
            this.lblFormatIdDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormatIdDev.Name = "lblFormatIdDev";
            this.lblFormatIdDev.Size = new System.Drawing.Size(218, 16);
            this.lblFormatIdDev.TabIndex = 16;
            this.lblFormatIdDev.Text = "-";
            // 
            // pnlFirmware
            // 
            this.pnlFirmware.Controls.Add(this.lblFirmwareVersion);
            this.pnlFirmware.Controls.Add(this.btnProgram);
            this.pnlFirmware.Controls.Add(this.lblFirmware);
            this.pnlFirmware.Controls.Add(this.btnFirmware);
            this.pnlFirmware.Controls.Add(this.lblProgrammingStatus);
            this.pnlFirmware.Location = new System.Drawing.Point(268, 64);
            this.pnlFirmware.Margin = new System.Windows.Forms.Padding(4);
            this.pnlFirmware.Name = "pnlFirmware";
            this.pnlFirmware.Size = new System.Drawing.Size(673, 431);
            this.pnlFirmware.TabIndex = 23;
            this.pnlFirmware.Visible = false;
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.AutoSize = true;
            this.lblFirmwareVersion.Location = new System.Drawing.Point(260, 58);
            this.lblFirmwareVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.Size = new System.Drawing.Size(0, 17);
            this.lblFirmwareVersion.TabIndex = 4;
            // 
            // btnProgram
            // 
            this.btnProgram.Location = new System.Drawing.Point(29, 101);
            this.btnProgram.Margin = new System.Windows.Forms.Padding(4);
            this.btnProgram.Name = "btnProgram";
            this.btnProgram.Size = new System.Drawing.Size(157, 28);
            this.btnProgram.TabIndex = 2;
            this.btnProgram.Text = "&Update Firmware";
            this.btnProgram.UseVisualStyleBackColor = true;
            this.btnProgram.Click += new System.EventHandler(this.btnProgram_Click);
            // 
            // lblFirmware
            // 
            this.lblFirmware.AutoSize = true;
            this.lblFirmware.Location = new System.Drawing.Point(29, 62);
            this.lblFirmware.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(0, 17);
            this.lblFirmware.TabIndex = 1;
            // 
            // btnFirmware
            // 
            this.btnFirmware.Location = new System.Drawing.Point(29, 25);
            this.btnFirmware.Margin = new System.Windows.Forms.Padding(4);
            this.btnFirmware.Name = "btnFirmware";
            this.btnFirmware.Size = new System.Drawing.Size(157, 28);
            this.btnFirmware.TabIndex = 0;
            this.btnFirmware.Text = "&Load Firmware";
            this.btnFirmware.UseVisualStyleBackColor = true;
            this.btnFirmware.Click += new System.EventHandler(this.btnFirmware_Click);
            // 
            // lblProgrammingStatus
            // 
            this.lblProgrammingStatus.Location = new System.Drawing.Point(29, 142);
            this.lblProgrammingStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProgrammingStatus.Name = "lblProgrammingStatus";
            this.lblProgrammingStatus.Size = new System.Drawing.Size(400, 68);
            this.lblProgrammingStatus.TabIndex = 3;
            // 
            // pnlCDInterface
            // 
            this.pnlCDInterface.Controls.Add(this.lblCDPostCharInfo);
            this.pnlCDInterface.Controls.Add(this.lblCDPreCharInfo);
            this.pnlCDInterface.Controls.Add(this.rbCDOutTypeHex);
            this.pnlCDInterface.Controls.Add(this.rbCDOutTypeDec);
            this.pnlCDInterface.Controls.Add(this.lblCDOutLen);
            this.pnlCDInterface.Controls.Add(this.numCDOutLen);
            this.pnlCDInterface.Controls.Add(this.lblCDOutLenDev);
            this.pnlCDInterface.Controls.Add(this.lblCDPostChar);
            this.pnlCDInterface.Controls.Add(this.numCDPostChar);
            this.pnlCDInterface.Controls.Add(this.lblCDPostCharDev);
            this.pnlCDInterface.Controls.Add(this.lblCDDisablePostDev);
            this.pnlCDInterface.Controls.Add(this.cbCDDisablePost);
            this.pnlCDInterface.Controls.Add(this.lblCDPreChar);
            this.pnlCDInterface.Controls.Add(this.numCDPreChar);
            this.pnlCDInterface.Controls.Add(this.lblCDPreCharDev);
            this.pnlCDInterface.Controls.Add(this.lblCDDisablePreDev);
            this.pnlCDInterface.Controls.Add(this.cbCDDisablePre);
            this.pnlCDInterface.Controls.Add(this.lblCDLength);
            this.pnlCDInterface.Controls.Add(this.numCDLength);
            this.pnlCDInterface.Controls.Add(this.lblCDLengthDev);
            this.pnlCDInterface.Controls.Add(this.lblCDOffset);
            this.pnlCDInterface.Controls.Add(this.numCDOffset);
            this.pnlCDInterface.Controls.Add(this.lblCDOffsetDev);
            this.pnlCDInterface.Controls.Add(this.lblCDInputLenDev);
            this.pnlCDInterface.Controls.Add(this.lblCDInputLen);
            this.pnlCDInterface.Controls.Add(this.numCDInputLen);
            this.pnlCDInterface.Controls.Add(this.lblCDOutTypeDev);
            this.pnlCDInterface.Location = new System.Drawing.Point(272, 65);
            this.pnlCDInterface.Margin = new System.Windows.Forms.Padding(4);
            this.pnlCDInterface.Name = "pnlCDInterface";
            this.pnlCDInterface.Size = new System.Drawing.Size(673, 431);
            this.pnlCDInterface.TabIndex = 13;
            this.pnlCDInterface.Visible = false;
            // 
            // lblCDPostCharInfo
            // 
            this.lblCDPostCharInfo.AutoSize = true;
            this.lblCDPostCharInfo.Location = new System.Drawing.Point(396, 181);
            this.lblCDPostCharInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDPostCharInfo.Name = "lblCDPostCharInfo";
            this.lblCDPostCharInfo.Size = new System.Drawing.Size(13, 17);
            this.lblCDPostCharInfo.TabIndex = 41;
            this.lblCDPostCharInfo.Text = "-";
            // 
            // lblCDPreCharInfo
            // 
            this.lblCDPreCharInfo.AutoSize = true;
            this.lblCDPreCharInfo.Location = new System.Drawing.Point(396, 133);
            this.lblCDPreCharInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDPreCharInfo.Name = "lblCDPreCharInfo";
            this.lblCDPreCharInfo.Size = new System.Drawing.Size(13, 17);
            this.lblCDPreCharInfo.TabIndex = 40;
            this.lblCDPreCharInfo.Text = "-";
            // 
            // rbCDOutTypeHex
            // 
            this.rbCDOutTypeHex.AutoSize = true;
            this.rbCDOutTypeHex.Location = new System.Drawing.Point(69, 245);
            this.rbCDOutTypeHex.Margin = new System.Windows.Forms.Padding(4);
            this.rbCDOutTypeHex.Name = "rbCDOutTypeHex";
            this.rbCDOutTypeHex.Size = new System.Drawing.Size(53, 21);
            this.rbCDOutTypeHex.TabIndex = 38;
            this.rbCDOutTypeHex.TabStop = true;
            this.rbCDOutTypeHex.Text = "Hex";
            this.rbCDOutTypeHex.UseVisualStyleBackColor = true;
            // 
            // rbCDOutTypeDec
            // 
            this.rbCDOutTypeDec.AutoSize = true;
            this.rbCDOutTypeDec.Location = new System.Drawing.Point(1, 245);
            this.rbCDOutTypeDec.Margin = new System.Windows.Forms.Padding(4);
            this.rbCDOutTypeDec.Name = "rbCDOutTypeDec";
            this.rbCDOutTypeDec.Size = new System.Drawing.Size(54, 21);
            this.rbCDOutTypeDec.TabIndex = 37;
            this.rbCDOutTypeDec.TabStop = true;
            this.rbCDOutTypeDec.Text = "Dec";
            this.rbCDOutTypeDec.UseVisualStyleBackColor = true;
            // 
            // lblCDOutLen
            // 
            this.lblCDOutLen.AutoSize = true;
            this.lblCDOutLen.Location = new System.Drawing.Point(-4, 213);
            this.lblCDOutLen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDOutLen.Name = "lblCDOutLen";
            this.lblCDOutLen.Size = new System.Drawing.Size(99, 17);
            this.lblCDOutLen.TabIndex = 36;
            this.lblCDOutLen.Text = "Output Length";
            // 
            // numCDOutLen
            // 
            this.numCDOutLen.Location = new System.Drawing.Point(204, 210);
            this.numCDOutLen.Margin = new System.Windows.Forms.Padding(4);
            this.numCDOutLen.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numCDOutLen.Name = "numCDOutLen";
            this.numCDOutLen.Size = new System.Drawing.Size(205, 22);
            this.numCDOutLen.TabIndex = 35;
            this.numCDOutLen.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // lblCDOutLenDev
            // 
            this.lblCDOutLenDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblCDOutLenDev.Location = new System.Drawing.Point(445, 213);
            this.lblCDOutLenDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDOutLenDev.Name = "lblCDOutLenDev";
            this.lblCDOutLenDev.Size = new System.Drawing.Size(218, 16);
            this.lblCDOutLenDev.TabIndex = 34;
            this.lblCDOutLenDev.Text = "-";
            // 
            // lblCDPostChar
            // 
            this.lblCDPostChar.AutoSize = true;
            this.lblCDPostChar.Location = new System.Drawing.Point(24, 181);
            this.lblCDPostChar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDPostChar.Name = "lblCDPostChar";
            this.lblCDPostChar.Size = new System.Drawing.Size(70, 17);
            this.lblCDPostChar.TabIndex = 33;
            this.lblCDPostChar.Text = "Post Char";
            // 
            // numCDPostChar
            // 
            this.numCDPostChar.Location = new System.Drawing.Point(204, 178);
            this.numCDPostChar.Margin = new System.Windows.Forms.Padding(4);
            this.numCDPostChar.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numCDPostChar.Name = "numCDPostChar";
            this.numCDPostChar.Size = new System.Drawing.Size(184, 22);
            this.numCDPostChar.TabIndex = 32;
            this.numCDPostChar.ValueChanged += new System.EventHandler(this.numCDPostChar_ValueChanged);
            // 
            // lblCDPostCharDev
            // 
            this.lblCDPostCharDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblCDPostCharDev.Location = new System.Drawing.Point(445, 178);
            this.lblCDPostCharDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDPostCharDev.Name = "lblCDPostCharDev";
            this.lblCDPostCharDev.Size = new System.Drawing.Size(218, 16);
            this.lblCDPostCharDev.TabIndex = 31;
            this.lblCDPostCharDev.Text = "-";
            // 
            // lblCDDisablePostDev
            // 
            this.lblCDDisablePostDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblCDDisablePostDev.Location = new System.Drawing.Point(445, 158);
            this.lblCDDisablePostDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDDisablePostDev.Name = "lblCDDisablePostDev";
            this.lblCDDisablePostDev.Size = new System.Drawing.Size(218, 16);
            this.lblCDDisablePostDev.TabIndex = 30;
            this.lblCDDisablePostDev.Text = "-";
            // 
            // cbCDDisablePost
            // 
            this.cbCDDisablePost.AutoSize = true;
            this.cbCDDisablePost.Location = new System.Drawing.Point(1, 158);
            this.cbCDDisablePost.Margin = new System.Windows.Forms.Padding(4);
            this.cbCDDisablePost.Name = "cbCDDisablePost";
            this.cbCDDisablePost.Size = new System.Drawing.Size(143, 21);
            this.cbCDDisablePost.TabIndex = 29;
            this.cbCDDisablePost.Text = "Disable Post Char";
            this.cbCDDisablePost.UseVisualStyleBackColor = true;
            this.cbCDDisablePost.CheckedChanged += new System.EventHandler(this.cbCDDisablePost_CheckedChanged);
            // 
            // lblCDPreChar
            // 
            this.lblCDPreChar.AutoSize = true;
            this.lblCDPreChar.Location = new System.Drawing.Point(24, 133);
            this.lblCDPreChar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDPreChar.Name = "lblCDPreChar";
            this.lblCDPreChar.Size = new System.Drawing.Size(64, 17);
            this.lblCDPreChar.TabIndex = 28;
            this.lblCDPreChar.Text = "Pre Char";
            // 
            // numCDPreChar
            // 
            this.numCDPreChar.Location = new System.Drawing.Point(204, 130);
            this.numCDPreChar.Margin = new System.Windows.Forms.Padding(4);
            this.numCDPreChar.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numCDPreChar.Name = "numCDPreChar";
            this.numCDPreChar.Size = new System.Drawing.Size(184, 22);
            this.numCDPreChar.TabIndex = 27;
            this.numCDPreChar.ValueChanged += new System.EventHandler(this.numCDPreChar_ValueChanged);
            // 
            // lblCDPreCharDev
            // 
            this.lblCDPreCharDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblCDPreCharDev.Location = new System.Drawing.Point(445, 133);
            this.lblCDPreCharDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDPreCharDev.Name = "lblCDPreCharDev";
            this.lblCDPreCharDev.Size = new System.Drawing.Size(218, 16);
            this.lblCDPreCharDev.TabIndex = 26;
            this.lblCDPreCharDev.Text = "-";
            // 
            // lblCDDisablePreDev
            // 
            this.lblCDDisablePreDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblCDDisablePreDev.Location = new System.Drawing.Point(445, 111);
            this.lblCDDisablePreDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDDisablePreDev.Name = "lblCDDisablePreDev";
            this.lblCDDisablePreDev.Size = new System.Drawing.Size(218, 16);
            this.lblCDDisablePreDev.TabIndex = 25;
            this.lblCDDisablePreDev.Text = "-";
            // 
            // cbCDDisablePre
            // 
            this.cbCDDisablePre.AutoSize = true;
            this.cbCDDisablePre.Location = new System.Drawing.Point(1, 110);
            this.cbCDDisablePre.Margin = new System.Windows.Forms.Padding(4);
            this.cbCDDisablePre.Name = "cbCDDisablePre";
            this.cbCDDisablePre.Size = new System.Drawing.Size(137, 21);
            this.cbCDDisablePre.TabIndex = 24;
            this.cbCDDisablePre.Text = "Disable Pre Char";
            this.cbCDDisablePre.UseVisualStyleBackColor = true;
            this.cbCDDisablePre.CheckedChanged += new System.EventHandler(this.cbCDDisablePre_CheckedChanged);
            // 
            // lblCDLength
            // 
            this.lblCDLength.AutoSize = true;
            this.lblCDLength.Location = new System.Drawing.Point(-4, 76);
            this.lblCDLength.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDLength.Name = "lblCDLength";
            this.lblCDLength.Size = new System.Drawing.Size(86, 17);
            this.lblCDLength.TabIndex = 23;
            this.lblCDLength.Text = "Data Length";
            // 
            // numCDLength
            // 
            this.numCDLength.Location = new System.Drawing.Point(204, 74);
            this.numCDLength.Margin = new System.Windows.Forms.Padding(4);
            this.numCDLength.Maximum = new decimal(new int[] {
            37,
            0,
            0,
            0});
            this.numCDLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCDLength.Name = "numCDLength";
            this.numCDLength.Size = new System.Drawing.Size(205, 22);
            this.numCDLength.TabIndex = 22;
            this.numCDLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCDLength.ValueChanged += new System.EventHandler(this.numCDLength_ValueChanged);
            // 
            // lblCDLengthDev
            // 
            this.lblCDLengthDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblCDLengthDev.Location = new System.Drawing.Point(445, 76);
            this.lblCDLengthDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDLengthDev.Name = "lblCDLengthDev";
            this.lblCDLengthDev.Size = new System.Drawing.Size(218, 16);
            this.lblCDLengthDev.TabIndex = 21;
            this.lblCDLengthDev.Text = "-";
            // 
            // lblCDOffset
            // 
            this.lblCDOffset.AutoSize = true;
            this.lblCDOffset.Location = new System.Drawing.Point(-4, 39);
            this.lblCDOffset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDOffset.Name = "lblCDOffset";
            this.lblCDOffset.Size = new System.Drawing.Size(46, 17);
            this.lblCDOffset.TabIndex = 20;
            this.lblCDOffset.Text = "Offset";
            // 
            // numCDOffset
            // 
            this.numCDOffset.Location = new System.Drawing.Point(204, 37);
            this.numCDOffset.Margin = new System.Windows.Forms.Padding(4);
            this.numCDOffset.Maximum = new decimal(new int[] {
            36,
            0,
            0,
            0});
            this.numCDOffset.Name = "numCDOffset";
            this.numCDOffset.Size = new System.Drawing.Size(205, 22);
            this.numCDOffset.TabIndex = 19;
            this.numCDOffset.ValueChanged += new System.EventHandler(this.numCDOffset_ValueChanged);
            // 
            // lblCDOffsetDev
            // 
            this.lblCDOffsetDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblCDOffsetDev.Location = new System.Drawing.Point(445, 39);
            this.lblCDOffsetDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDOffsetDev.Name = "lblCDOffsetDev";
            this.lblCDOffsetDev.Size = new System.Drawing.Size(218, 16);
            this.lblCDOffsetDev.TabIndex = 16;
            this.lblCDOffsetDev.Text = "-";
            // 
            // lblCDInputLenDev
            // 
            this.lblCDInputLenDev.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCDInputLenDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblCDInputLenDev.Location = new System.Drawing.Point(445, 7);
            this.lblCDInputLenDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDInputLenDev.Name = "lblCDInputLenDev";
            this.lblCDInputLenDev.Size = new System.Drawing.Size(218, 16);
            this.lblCDInputLenDev.TabIndex = 15;
            this.lblCDInputLenDev.Text = "-";
            // 
            // lblCDInputLen
            // 
            this.lblCDInputLen.AutoSize = true;
            this.lblCDInputLen.Location = new System.Drawing.Point(-4, 6);
            this.lblCDInputLen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDInputLen.Name = "lblCDInputLen";
            this.lblCDInputLen.Size = new System.Drawing.Size(87, 17);
            this.lblCDInputLen.TabIndex = 11;
            this.lblCDInputLen.Text = "Input Length";
            // 
            // numCDInputLen
            // 
            this.numCDInputLen.Location = new System.Drawing.Point(204, 4);
            this.numCDInputLen.Margin = new System.Windows.Forms.Padding(4);
            this.numCDInputLen.Maximum = new decimal(new int[] {
            37,
            0,
            0,
            0});
            this.numCDInputLen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCDInputLen.Name = "numCDInputLen";
            this.numCDInputLen.Size = new System.Drawing.Size(205, 22);
            this.numCDInputLen.TabIndex = 10;
            this.numCDInputLen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCDInputLen.ValueChanged += new System.EventHandler(this.UpdateCDDataLength);
            // 
            // lblCDOutTypeDev
            // 
            this.lblCDOutTypeDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblCDOutTypeDev.Location = new System.Drawing.Point(445, 250);
            this.lblCDOutTypeDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCDOutTypeDev.Name = "lblCDOutTypeDev";
            this.lblCDOutTypeDev.Size = new System.Drawing.Size(218, 16);
            this.lblCDOutTypeDev.TabIndex = 39;
            this.lblCDOutTypeDev.Text = "-";
            // 
            // lblDeviceValue
            // 
            this.lblDeviceValue.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDeviceValue.Location = new System.Drawing.Point(713, 37);
            this.lblDeviceValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDeviceValue.Name = "lblDeviceValue";
            this.lblDeviceValue.Size = new System.Drawing.Size(105, 25);
            this.lblDeviceValue.TabIndex = 40;
            this.lblDeviceValue.Text = "Device Value:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(272, 36);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 17);
            this.label3.TabIndex = 40;
            this.label3.Text = "Configuration:";
            // 
            // pnlWiegandInterface
            // 
            this.pnlWiegandInterface.Controls.Add(this.rbWOutTypeASCII);
            this.pnlWiegandInterface.Controls.Add(this.lblWPostCharInfo);
            this.pnlWiegandInterface.Controls.Add(this.lblWPreCharInfo);
            this.pnlWiegandInterface.Controls.Add(this.lblWOutTypeDev);
            this.pnlWiegandInterface.Controls.Add(this.rbWOutTypeHex);
            this.pnlWiegandInterface.Controls.Add(this.rbWOutTypeDec);
            this.pnlWiegandInterface.Controls.Add(this.lblWOutLen);
            this.pnlWiegandInterface.Controls.Add(this.numWOutLen);
            this.pnlWiegandInterface.Controls.Add(this.lblWOutLenDev);
            this.pnlWiegandInterface.Controls.Add(this.lblWPostChar);
            this.pnlWiegandInterface.Controls.Add(this.numWPostChar);
            this.pnlWiegandInterface.Controls.Add(this.lblWPostCharDev);
            this.pnlWiegandInterface.Controls.Add(this.lblWDisablePostDev);
            this.pnlWiegandInterface.Controls.Add(this.cbWDisablePost);
            this.pnlWiegandInterface.Controls.Add(this.lblWPreChar);
            this.pnlWiegandInterface.Controls.Add(this.numWPreChar);
            this.pnlWiegandInterface.Controls.Add(this.lblWPreCharDev);
            this.pnlWiegandInterface.Controls.Add(this.lblWDisablePreDev);
            this.pnlWiegandInterface.Controls.Add(this.cbWDisablePre);
            this.pnlWiegandInterface.Controls.Add(this.lblWLength);
            this.pnlWiegandInterface.Controls.Add(this.numWLength);
            this.pnlWiegandInterface.Controls.Add(this.lblWLengthDev);
            this.pnlWiegandInterface.Controls.Add(this.lblWOffset);
            this.pnlWiegandInterface.Controls.Add(this.numWOffset);
            this.pnlWiegandInterface.Controls.Add(this.lblWOffsetDev);
            this.pnlWiegandInterface.Controls.Add(this.lblWStrLenDev);
            this.pnlWiegandInterface.Controls.Add(this.lblWStrLen);
            this.pnlWiegandInterface.Controls.Add(this.numWStrLen);
            this.pnlWiegandInterface.Location = new System.Drawing.Point(272, 65);
            this.pnlWiegandInterface.Margin = new System.Windows.Forms.Padding(4);
            this.pnlWiegandInterface.Name = "pnlWiegandInterface";
            this.pnlWiegandInterface.Size = new System.Drawing.Size(673, 431);
            this.pnlWiegandInterface.TabIndex = 41;
            this.pnlWiegandInterface.Visible = false;
            this.pnlWiegandInterface.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlWiegandInterface_Paint);
            // 
            // rbWOutTypeASCII
            // 
            this.rbWOutTypeASCII.AutoSize = true;
            this.rbWOutTypeASCII.Location = new System.Drawing.Point(136, 245);
            this.rbWOutTypeASCII.Margin = new System.Windows.Forms.Padding(4);
            this.rbWOutTypeASCII.Name = "rbWOutTypeASCII";
            this.rbWOutTypeASCII.Size = new System.Drawing.Size(62, 21);
            this.rbWOutTypeASCII.TabIndex = 42;
            this.rbWOutTypeASCII.TabStop = true;
            this.rbWOutTypeASCII.Text = "ASCII";
            this.rbWOutTypeASCII.UseVisualStyleBackColor = true;
            // 
            // lblWPostCharInfo
            // 
            this.lblWPostCharInfo.AutoSize = true;
            this.lblWPostCharInfo.Location = new System.Drawing.Point(396, 181);
            this.lblWPostCharInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWPostCharInfo.Name = "lblWPostCharInfo";
            this.lblWPostCharInfo.Size = new System.Drawing.Size(13, 17);
            this.lblWPostCharInfo.TabIndex = 41;
            this.lblWPostCharInfo.Text = "-";
            // 
            // lblWPreCharInfo
            // 
            this.lblWPreCharInfo.AutoSize = true;
            this.lblWPreCharInfo.Location = new System.Drawing.Point(396, 133);
            this.lblWPreCharInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWPreCharInfo.Name = "lblWPreCharInfo";
            this.lblWPreCharInfo.Size = new System.Drawing.Size(13, 17);
            this.lblWPreCharInfo.TabIndex = 40;
            this.lblWPreCharInfo.Text = "-";
            // 
            // lblWOutTypeDev
            // 
            this.lblWOutTypeDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWOutTypeDev.Location = new System.Drawing.Point(445, 250);
            this.lblWOutTypeDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWOutTypeDev.Name = "lblWOutTypeDev";
            this.lblWOutTypeDev.Size = new System.Drawing.Size(218, 16);
            this.lblWOutTypeDev.TabIndex = 39;
            this.lblWOutTypeDev.Text = "-";
            // 
            // rbWOutTypeHex
            // 
            this.rbWOutTypeHex.AutoSize = true;
            this.rbWOutTypeHex.Location = new System.Drawing.Point(69, 245);
            this.rbWOutTypeHex.Margin = new System.Windows.Forms.Padding(4);
            this.rbWOutTypeHex.Name = "rbWOutTypeHex";
            this.rbWOutTypeHex.Size = new System.Drawing.Size(53, 21);
            this.rbWOutTypeHex.TabIndex = 38;
            this.rbWOutTypeHex.TabStop = true;
            this.rbWOutTypeHex.Text = "Hex";
            this.rbWOutTypeHex.UseVisualStyleBackColor = true;
            // 
            // rbWOutTypeDec
            // 
            this.rbWOutTypeDec.AutoSize = true;
            this.rbWOutTypeDec.Location = new System.Drawing.Point(1, 245);
            this.rbWOutTypeDec.Margin = new System.Windows.Forms.Padding(4);
            this.rbWOutTypeDec.Name = "rbWOutTypeDec";
            this.rbWOutTypeDec.Size = new System.Drawing.Size(54, 21);
            this.rbWOutTypeDec.TabIndex = 37;
            this.rbWOutTypeDec.TabStop = true;
            this.rbWOutTypeDec.Text = "Dec";
            this.rbWOutTypeDec.UseVisualStyleBackColor = true;
            // 
            // lblWOutLen
            // 
            this.lblWOutLen.AutoSize = true;
            this.lblWOutLen.Location = new System.Drawing.Point(-4, 213);
            this.lblWOutLen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWOutLen.Name = "lblWOutLen";
            this.lblWOutLen.Size = new System.Drawing.Size(99, 17);
            this.lblWOutLen.TabIndex = 36;
            this.lblWOutLen.Text = "Output Length";
            // 
            // numWOutLen
            // 
            this.numWOutLen.Location = new System.Drawing.Point(204, 210);
            this.numWOutLen.Margin = new System.Windows.Forms.Padding(4);
            this.numWOutLen.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numWOutLen.Name = "numWOutLen";
            this.numWOutLen.Size = new System.Drawing.Size(205, 22);
            this.numWOutLen.TabIndex = 35;
            this.numWOutLen.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // lblWOutLenDev
            // 
            this.lblWOutLenDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWOutLenDev.Location = new System.Drawing.Point(445, 213);
            this.lblWOutLenDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWOutLenDev.Name = "lblWOutLenDev";
            this.lblWOutLenDev.Size = new System.Drawing.Size(218, 16);
            this.lblWOutLenDev.TabIndex = 34;
            this.lblWOutLenDev.Text = "-";
            // 
            // lblWPostChar
            // 
            this.lblWPostChar.AutoSize = true;
            this.lblWPostChar.Location = new System.Drawing.Point(24, 181);
            this.lblWPostChar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWPostChar.Name = "lblWPostChar";
            this.lblWPostChar.Size = new System.Drawing.Size(70, 17);
            this.lblWPostChar.TabIndex = 33;
            this.lblWPostChar.Text = "Post Char";
            // 
            // numWPostChar
            // 
            this.numWPostChar.Location = new System.Drawing.Point(204, 178);
            this.numWPostChar.Margin = new System.Windows.Forms.Padding(4);
            this.numWPostChar.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numWPostChar.Name = "numWPostChar";
            this.numWPostChar.Size = new System.Drawing.Size(184, 22);
            this.numWPostChar.TabIndex = 32;
            this.numWPostChar.ValueChanged += new System.EventHandler(this.numWPostChar_ValueChanged);
            // 
            // lblWPostCharDev
            // 
            this.lblWPostCharDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWPostCharDev.Location = new System.Drawing.Point(445, 181);
            this.lblWPostCharDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWPostCharDev.Name = "lblWPostCharDev";
            this.lblWPostCharDev.Size = new System.Drawing.Size(218, 16);
            this.lblWPostCharDev.TabIndex = 31;
            this.lblWPostCharDev.Text = "-";
            // 
            // lblWDisablePostDev
            // 
            this.lblWDisablePostDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWDisablePostDev.Location = new System.Drawing.Point(445, 158);
            this.lblWDisablePostDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWDisablePostDev.Name = "lblWDisablePostDev";
            this.lblWDisablePostDev.Size = new System.Drawing.Size(218, 16);
            this.lblWDisablePostDev.TabIndex = 30;
            this.lblWDisablePostDev.Text = "-";
            // 
            // cbWDisablePost
            // 
            this.cbWDisablePost.AutoSize = true;
            this.cbWDisablePost.Location = new System.Drawing.Point(1, 158);
            this.cbWDisablePost.Margin = new System.Windows.Forms.Padding(4);
            this.cbWDisablePost.Name = "cbWDisablePost";
            this.cbWDisablePost.Size = new System.Drawing.Size(143, 21);
            this.cbWDisablePost.TabIndex = 29;
            this.cbWDisablePost.Text = "Disable Post Char";
            this.cbWDisablePost.UseVisualStyleBackColor = true;
            this.cbWDisablePost.CheckedChanged += new System.EventHandler(this.cbWDisablePost_CheckedChanged);
            // 
            // lblWPreChar
            // 
            this.lblWPreChar.AutoSize = true;
            this.lblWPreChar.Location = new System.Drawing.Point(24, 133);
            this.lblWPreChar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWPreChar.Name = "lblWPreChar";
            this.lblWPreChar.Size = new System.Drawing.Size(64, 17);
            this.lblWPreChar.TabIndex = 28;
            this.lblWPreChar.Text = "Pre Char";
            // 
            // numWPreChar
            // 
            this.numWPreChar.Location = new System.Drawing.Point(204, 130);
            this.numWPreChar.Margin = new System.Windows.Forms.Padding(4);
            this.numWPreChar.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numWPreChar.Name = "numWPreChar";
            this.numWPreChar.Size = new System.Drawing.Size(184, 22);
            this.numWPreChar.TabIndex = 27;
            this.numWPreChar.ValueChanged += new System.EventHandler(this.numWPreChar_ValueChanged);
            // 
            // lblWPreCharDev
            // 
            this.lblWPreCharDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWPreCharDev.Location = new System.Drawing.Point(445, 133);
            this.lblWPreCharDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWPreCharDev.Name = "lblWPreCharDev";
            this.lblWPreCharDev.Size = new System.Drawing.Size(218, 16);
            this.lblWPreCharDev.TabIndex = 26;
            this.lblWPreCharDev.Text = "-";
            // 
            // lblWDisablePreDev
            // 
            this.lblWDisablePreDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWDisablePreDev.Location = new System.Drawing.Point(445, 111);
            this.lblWDisablePreDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWDisablePreDev.Name = "lblWDisablePreDev";
            this.lblWDisablePreDev.Size = new System.Drawing.Size(218, 16);
            this.lblWDisablePreDev.TabIndex = 25;
            this.lblWDisablePreDev.Text = "-";
            // 
            // cbWDisablePre
            // 
            this.cbWDisablePre.AutoSize = true;
            this.cbWDisablePre.Location = new System.Drawing.Point(1, 110);
            this.cbWDisablePre.Margin = new System.Windows.Forms.Padding(4);
            this.cbWDisablePre.Name = "cbWDisablePre";
            this.cbWDisablePre.Size = new System.Drawing.Size(137, 21);
            this.cbWDisablePre.TabIndex = 24;
            this.cbWDisablePre.Text = "Disable Pre Char";
            this.cbWDisablePre.UseVisualStyleBackColor = true;
            this.cbWDisablePre.CheckedChanged += new System.EventHandler(this.cbWDisablePre_CheckedChanged);
            // 
            // lblWLength
            // 
            this.lblWLength.AutoSize = true;
            this.lblWLength.Location = new System.Drawing.Point(-4, 76);
            this.lblWLength.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWLength.Name = "lblWLength";
            this.lblWLength.Size = new System.Drawing.Size(86, 17);
            this.lblWLength.TabIndex = 23;
            this.lblWLength.Text = "Data Length";
            // 
            // numWLength
            // 
            this.numWLength.Location = new System.Drawing.Point(204, 74);
            this.numWLength.Margin = new System.Windows.Forms.Padding(4);
            this.numWLength.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numWLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWLength.Name = "numWLength";
            this.numWLength.Size = new System.Drawing.Size(205, 22);
            this.numWLength.TabIndex = 22;
            this.numWLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWLength.ValueChanged += new System.EventHandler(this.numWLength_ValueChanged);
            // 
            // lblWLengthDev
            // 
            this.lblWLengthDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWLengthDev.Location = new System.Drawing.Point(445, 76);
            this.lblWLengthDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWLengthDev.Name = "lblWLengthDev";
            this.lblWLengthDev.Size = new System.Drawing.Size(218, 16);
            this.lblWLengthDev.TabIndex = 21;
            this.lblWLengthDev.Text = "-";
            // 
            // lblWOffset
            // 
            this.lblWOffset.AutoSize = true;
            this.lblWOffset.Location = new System.Drawing.Point(-4, 39);
            this.lblWOffset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWOffset.Name = "lblWOffset";
            this.lblWOffset.Size = new System.Drawing.Size(46, 17);
            this.lblWOffset.TabIndex = 20;
            this.lblWOffset.Text = "Offset";
            this.lblWOffset.Click += new System.EventHandler(this.lblWOffset_Click);
            // 
            // numWOffset
            // 
            this.numWOffset.Location = new System.Drawing.Point(204, 37);
            this.numWOffset.Margin = new System.Windows.Forms.Padding(4);
            this.numWOffset.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numWOffset.Name = "numWOffset";
            this.numWOffset.Size = new System.Drawing.Size(205, 22);
            this.numWOffset.TabIndex = 19;
            this.numWOffset.ValueChanged += new System.EventHandler(this.numWOffset_ValueChanged);
            // 
            // lblWOffsetDev
            // 
            this.lblWOffsetDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWOffsetDev.Location = new System.Drawing.Point(445, 39);
            this.lblWOffsetDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWOffsetDev.Name = "lblWOffsetDev";
            this.lblWOffsetDev.Size = new System.Drawing.Size(218, 16);
            this.lblWOffsetDev.TabIndex = 16;
            this.lblWOffsetDev.Text = "-";
            // 
            // lblWStrLenDev
            // 
            this.lblWStrLenDev.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWStrLenDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWStrLenDev.Location = new System.Drawing.Point(445, 7);
            this.lblWStrLenDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWStrLenDev.Name = "lblWStrLenDev";
            this.lblWStrLenDev.Size = new System.Drawing.Size(218, 16);
            this.lblWStrLenDev.TabIndex = 15;
            this.lblWStrLenDev.Text = "-";
            // 
            // lblWStrLen
            // 
            this.lblWStrLen.AutoSize = true;
            this.lblWStrLen.Location = new System.Drawing.Point(-4, 6);
            this.lblWStrLen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWStrLen.Name = "lblWStrLen";
            this.lblWStrLen.Size = new System.Drawing.Size(87, 17);
            this.lblWStrLen.TabIndex = 11;
            this.lblWStrLen.Text = "Input Length";
            this.lblWStrLen.Click += new System.EventHandler(this.lblWStrLen_Click);
            // 
            // numWStrLen
            // 
            this.numWStrLen.Location = new System.Drawing.Point(204, 4);
            this.numWStrLen.Margin = new System.Windows.Forms.Padding(4);
            this.numWStrLen.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numWStrLen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWStrLen.Name = "numWStrLen";
            this.numWStrLen.Size = new System.Drawing.Size(205, 22);
            this.numWStrLen.TabIndex = 10;
            this.numWStrLen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWStrLen.ValueChanged += new System.EventHandler(this.numWStrLen_ValueChanged);
            // 
            // pnlMifareSettings
            // 
            this.pnlMifareSettings.Controls.Add(this.tbMMAD);
            this.pnlMifareSettings.Controls.Add(this.lblMMAD);
            this.pnlMifareSettings.Controls.Add(this.lblMMADDev);
            this.pnlMifareSettings.Controls.Add(this.cbMKeyType);
            this.pnlMifareSettings.Controls.Add(this.lblMKeyType);
            this.pnlMifareSettings.Controls.Add(this.lblMKeyTypeDev);
            this.pnlMifareSettings.Controls.Add(this.lblMBlockDev);
            this.pnlMifareSettings.Controls.Add(this.lblMBlock);
            this.pnlMifareSettings.Controls.Add(this.numMBlock);
            this.pnlMifareSettings.Controls.Add(this.tbMReadKey);
            this.pnlMifareSettings.Controls.Add(this.lblMReadKey);
            this.pnlMifareSettings.Controls.Add(this.lblMReadKeyDev);
            this.pnlMifareSettings.Location = new System.Drawing.Point(272, 64);
            this.pnlMifareSettings.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMifareSettings.Name = "pnlMifareSettings";
            this.pnlMifareSettings.Size = new System.Drawing.Size(673, 431);
            this.pnlMifareSettings.TabIndex = 43;
            this.pnlMifareSettings.Visible = false;
            this.pnlMifareSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMifareSettings_Paint);
            // 
            // tbMMAD
            // 
            this.tbMMAD.Location = new System.Drawing.Point(204, 111);
            this.tbMMAD.Margin = new System.Windows.Forms.Padding(4);
            this.tbMMAD.MaxLength = 4;
            this.tbMMAD.Name = "tbMMAD";
            this.tbMMAD.Size = new System.Drawing.Size(205, 22);
            this.tbMMAD.TabIndex = 30;
            this.tbMMAD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_OnlyHex);
            // 
            // lblMMAD
            // 
            this.lblMMAD.AutoSize = true;
            this.lblMMAD.Location = new System.Drawing.Point(-4, 113);
            this.lblMMAD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMMAD.Name = "lblMMAD";
            this.lblMMAD.Size = new System.Drawing.Size(38, 17);
            this.lblMMAD.TabIndex = 29;
            this.lblMMAD.Text = "MAD";
            // 
            // lblMMADDev
            // 
            this.lblMMADDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblMMADDev.Location = new System.Drawing.Point(445, 113);
            this.lblMMADDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMMADDev.Name = "lblMMADDev";
            this.lblMMADDev.Size = new System.Drawing.Size(218, 16);
            this.lblMMADDev.TabIndex = 28;
            this.lblMMADDev.Text = "-";
            // 
            // cbMKeyType
            // 
            this.cbMKeyType.AllowDrop = true;
            this.cbMKeyType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.AllSystemSources;
            this.cbMKeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMKeyType.FormattingEnabled = true;
            this.cbMKeyType.Items.AddRange(new object[] {
            "Key-A",
            "Key-B"});
            this.cbMKeyType.Location = new System.Drawing.Point(204, 37);
            this.cbMKeyType.Margin = new System.Windows.Forms.Padding(4);
            this.cbMKeyType.Name = "cbMKeyType";
            this.cbMKeyType.Size = new System.Drawing.Size(205, 24);
            this.cbMKeyType.TabIndex = 23;
            // 
            // lblMKeyType
            // 
            this.lblMKeyType.AutoEllipsis = true;
            this.lblMKeyType.AutoSize = true;
            this.lblMKeyType.Location = new System.Drawing.Point(-4, 39);
            this.lblMKeyType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMKeyType.Name = "lblMKeyType";
            this.lblMKeyType.Size = new System.Drawing.Size(68, 17);
            this.lblMKeyType.TabIndex = 22;
            this.lblMKeyType.Text = "Key Type";
            // 
            // lblMKeyTypeDev
            // 
            this.lblMKeyTypeDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblMKeyTypeDev.Location = new System.Drawing.Point(445, 39);
            this.lblMKeyTypeDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMKeyTypeDev.Name = "lblMKeyTypeDev";
            this.lblMKeyTypeDev.Size = new System.Drawing.Size(218, 16);
            this.lblMKeyTypeDev.TabIndex = 21;
            this.lblMKeyTypeDev.Text = "-";
            // 
            // lblMBlockDev
            // 
            this.lblMBlockDev.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMBlockDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblMBlockDev.Location = new System.Drawing.Point(445, 7);
            this.lblMBlockDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMBlockDev.Name = "lblMBlockDev";
            this.lblMBlockDev.Size = new System.Drawing.Size(218, 16);
            this.lblMBlockDev.TabIndex = 18;
            this.lblMBlockDev.Text = "-";
            // 
            // lblMBlock
            // 
            this.lblMBlock.AutoSize = true;
            this.lblMBlock.Location = new System.Drawing.Point(-4, 6);
            this.lblMBlock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMBlock.Name = "lblMBlock";
            this.lblMBlock.Size = new System.Drawing.Size(42, 17);
            this.lblMBlock.TabIndex = 17;
            this.lblMBlock.Text = "Block";
            // 
            // numMBlock
            // 
            this.numMBlock.Location = new System.Drawing.Point(204, 4);
            this.numMBlock.Margin = new System.Windows.Forms.Padding(4);
            this.numMBlock.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numMBlock.Name = "numMBlock";
            this.numMBlock.Size = new System.Drawing.Size(205, 22);
            this.numMBlock.TabIndex = 16;
            this.numMBlock.ValueChanged += new System.EventHandler(this.numMBlock_ValueChanged);
            // 
            // tbMReadKey
            // 
            this.tbMReadKey.Location = new System.Drawing.Point(204, 74);
            this.tbMReadKey.Margin = new System.Windows.Forms.Padding(4);
            this.tbMReadKey.MaxLength = 12;
            this.tbMReadKey.Name = "tbMReadKey";
            this.tbMReadKey.Size = new System.Drawing.Size(205, 22);
            this.tbMReadKey.TabIndex = 27;
            this.tbMReadKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_OnlyHex);
            // 
            // lblMReadKey
            // 
            this.lblMReadKey.AutoSize = true;
            this.lblMReadKey.Location = new System.Drawing.Point(-4, 76);
            this.lblMReadKey.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMReadKey.Name = "lblMReadKey";
            this.lblMReadKey.Size = new System.Drawing.Size(70, 17);
            this.lblMReadKey.TabIndex = 26;
            this.lblMReadKey.Text = "Read Key";
            // 
            // lblMReadKeyDev
            // 
            this.lblMReadKeyDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblMReadKeyDev.Location = new System.Drawing.Point(445, 76);
            this.lblMReadKeyDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMReadKeyDev.Name = "lblMReadKeyDev";
            this.lblMReadKeyDev.Size = new System.Drawing.Size(218, 16);
            this.lblMReadKeyDev.TabIndex = 24;
            this.lblMReadKeyDev.Text = "-";
            // 
            // pnlOSDPSettings
            // 
            this.pnlOSDPSettings.Controls.Add(this.tbOSDPKey);
            this.pnlOSDPSettings.Controls.Add(this.lblOSDPKey);
            this.pnlOSDPSettings.Controls.Add(this.lblOSDPKeyDev);
            this.pnlOSDPSettings.Controls.Add(this.cbOSDPSpeed);
            this.pnlOSDPSettings.Controls.Add(this.lblOSDPSpeed);
            this.pnlOSDPSettings.Controls.Add(this.lblOSDPSpeedDev);
            this.pnlOSDPSettings.Controls.Add(this.lblOSDPAddressDev);
            this.pnlOSDPSettings.Controls.Add(this.lblOSDPAddress);
            this.pnlOSDPSettings.Controls.Add(this.numOSDPAddress);
            this.pnlOSDPSettings.Location = new System.Drawing.Point(272, 64);
            this.pnlOSDPSettings.Margin = new System.Windows.Forms.Padding(4);
            this.pnlOSDPSettings.Name = "pnlOSDPSettings";
            this.pnlOSDPSettings.Size = new System.Drawing.Size(673, 431);
            this.pnlOSDPSettings.TabIndex = 44;
            // 
            // tbOSDPKey
            // 
            this.tbOSDPKey.Location = new System.Drawing.Point(149, 74);
            this.tbOSDPKey.Margin = new System.Windows.Forms.Padding(4);
            this.tbOSDPKey.MaxLength = 32;
            this.tbOSDPKey.Name = "tbOSDPKey";
            this.tbOSDPKey.Size = new System.Drawing.Size(260, 22);
            this.tbOSDPKey.TabIndex = 30;
            this.tbOSDPKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_OnlyHex);
            // 
            // lblOSDPKey
            // 
            this.lblOSDPKey.AutoSize = true;
            this.lblOSDPKey.Location = new System.Drawing.Point(-4, 76);
            this.lblOSDPKey.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOSDPKey.Name = "lblOSDPKey";
            this.lblOSDPKey.Size = new System.Drawing.Size(32, 17);
            this.lblOSDPKey.TabIndex = 29;
            this.lblOSDPKey.Text = "Key";
            // 
            // lblOSDPKeyDev
            // 
            this.lblOSDPKeyDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblOSDPKeyDev.Location = new System.Drawing.Point(445, 74);
            this.lblOSDPKeyDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOSDPKeyDev.Name = "lblOSDPKeyDev";
            this.lblOSDPKeyDev.Size = new System.Drawing.Size(218, 16);
            this.lblOSDPKeyDev.TabIndex = 28;
            this.lblOSDPKeyDev.Text = "-";
            // 
            // cbOSDPSpeed
            // 
            this.cbOSDPSpeed.AllowDrop = true;
            this.cbOSDPSpeed.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbOSDPSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOSDPSpeed.FormattingEnabled = true;
            this.cbOSDPSpeed.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400"});
            this.cbOSDPSpeed.Location = new System.Drawing.Point(204, 37);
            this.cbOSDPSpeed.Margin = new System.Windows.Forms.Padding(4);
            this.cbOSDPSpeed.Name = "cbOSDPSpeed";
            this.cbOSDPSpeed.Size = new System.Drawing.Size(205, 24);
            this.cbOSDPSpeed.TabIndex = 26;
            // 
            // lblOSDPSpeed
            // 
            this.lblOSDPSpeed.AutoEllipsis = true;
            this.lblOSDPSpeed.AutoSize = true;
            this.lblOSDPSpeed.Location = new System.Drawing.Point(-4, 39);
            this.lblOSDPSpeed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOSDPSpeed.Name = "lblOSDPSpeed";
            this.lblOSDPSpeed.Size = new System.Drawing.Size(49, 17);
            this.lblOSDPSpeed.TabIndex = 25;
            this.lblOSDPSpeed.Text = "Speed";
            // 
            // lblOSDPSpeedDev
            // 
            this.lblOSDPSpeedDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblOSDPSpeedDev.Location = new System.Drawing.Point(445, 39);
            this.lblOSDPSpeedDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOSDPSpeedDev.Name = "lblOSDPSpeedDev";
            this.lblOSDPSpeedDev.Size = new System.Drawing.Size(218, 16);
            this.lblOSDPSpeedDev.TabIndex = 24;
            this.lblOSDPSpeedDev.Text = "-";
            // 
            // lblOSDPAddressDev
            // 
            this.lblOSDPAddressDev.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOSDPAddressDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblOSDPAddressDev.Location = new System.Drawing.Point(445, 7);
            this.lblOSDPAddressDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOSDPAddressDev.Name = "lblOSDPAddressDev";
            this.lblOSDPAddressDev.Size = new System.Drawing.Size(218, 16);
            this.lblOSDPAddressDev.TabIndex = 18;
            this.lblOSDPAddressDev.Text = "-";
            // 
            // lblOSDPAddress
            // 
            this.lblOSDPAddress.AutoSize = true;
            this.lblOSDPAddress.Location = new System.Drawing.Point(-4, 6);
            this.lblOSDPAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOSDPAddress.Name = "lblOSDPAddress";
            this.lblOSDPAddress.Size = new System.Drawing.Size(60, 17);
            this.lblOSDPAddress.TabIndex = 17;
            this.lblOSDPAddress.Text = "Address";
            // 
            // numOSDPAddress
            // 
            this.numOSDPAddress.Location = new System.Drawing.Point(204, 4);
            this.numOSDPAddress.Margin = new System.Windows.Forms.Padding(4);
            this.numOSDPAddress.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numOSDPAddress.Name = "numOSDPAddress";
            this.numOSDPAddress.Size = new System.Drawing.Size(205, 22);
            this.numOSDPAddress.TabIndex = 16;
            // 
            // lblConfigPageTitle
            // 
            this.lblConfigPageTitle.AutoSize = true;
            this.lblConfigPageTitle.Location = new System.Drawing.Point(473, 37);
            this.lblConfigPageTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConfigPageTitle.Name = "lblConfigPageTitle";
            this.lblConfigPageTitle.Size = new System.Drawing.Size(0, 17);
            this.lblConfigPageTitle.TabIndex = 42;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miTools,
            this.miHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(960, 28);
            this.menuStrip1.TabIndex = 43;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // miFile
            // 
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpen,
            this.miSave,
            this.miFileExit});
            this.miFile.Name = "miFile";
            this.miFile.Size = new System.Drawing.Size(44, 24);
            this.miFile.Text = "&File";
            // 
            // miOpen
            // 
            this.miOpen.Name = "miOpen";
            this.miOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.miOpen.Size = new System.Drawing.Size(198, 26);
            this.miOpen.Text = "&Open ..";
            this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
            // 
            // miSave
            // 
            this.miSave.Name = "miSave";
            this.miSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.miSave.Size = new System.Drawing.Size(198, 26);
            this.miSave.Text = "&Save As ...";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // miFileExit
            // 
            this.miFileExit.Name = "miFileExit";
            this.miFileExit.Size = new System.Drawing.Size(198, 26);
            this.miFileExit.Text = "E&xit";
            this.miFileExit.Click += new System.EventHandler(this.miFileExit_Click);
            // 
            // miTools
            // 
            this.miTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miToolsFormat,
            this.miDeviceRestart,
            this.miEraseDevice,
            this.miVerify,
            this.miToggleInfo,
            this.miDeviceEmulator,
            this.miSelfTest});
            this.miTools.Name = "miTools";
            this.miTools.Size = new System.Drawing.Size(56, 24);
            this.miTools.Text = "&Tools";
            // 
            // miToolsFormat
            // 
            this.miToolsFormat.Name = "miToolsFormat";
            this.miToolsFormat.Size = new System.Drawing.Size(243, 26);
            this.miToolsFormat.Text = "&Format";
            this.miToolsFormat.Visible = false;
            this.miToolsFormat.Click += new System.EventHandler(this.formatToolStripMenuItem1_Click);
            // 
            // miDeviceRestart
            // 
            this.miDeviceRestart.Enabled = false;
            this.miDeviceRestart.Name = "miDeviceRestart";
            this.miDeviceRestart.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.miDeviceRestart.Size = new System.Drawing.Size(243, 26);
            this.miDeviceRestart.Text = "Device &Restart";
            this.miDeviceRestart.Click += new System.EventHandler(this.miDeviceRestart_Click);
            // 
            // miEraseDevice
            // 
            this.miEraseDevice.Name = "miEraseDevice";
            this.miEraseDevice.Size = new System.Drawing.Size(243, 26);
            this.miEraseDevice.Text = "&Erase device";
            this.miEraseDevice.Click += new System.EventHandler(this.miEraseDevice_Click);
            // 
            // miVerify
            // 
            this.miVerify.Name = "miVerify";
            this.miVerify.Size = new System.Drawing.Size(243, 26);
            this.miVerify.Text = "&Verify device";
            this.miVerify.Click += new System.EventHandler(this.miVerify_Click);
            // 
            // miToggleInfo
            // 
            this.miToggleInfo.Name = "miToggleInfo";
            this.miToggleInfo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F10)));
            this.miToggleInfo.Size = new System.Drawing.Size(243, 26);
            this.miToggleInfo.Text = "Toggle Info";
            this.miToggleInfo.Click += new System.EventHandler(this.miToggleInfo_Click);
            // 
            // miDeviceEmulator
            // 
            this.miDeviceEmulator.Name = "miDeviceEmulator";
            this.miDeviceEmulator.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.miDeviceEmulator.Size = new System.Drawing.Size(243, 26);
            this.miDeviceEmulator.Text = "Device Emulator";
            this.miDeviceEmulator.Click += new System.EventHandler(this.miDeviceEmulator_Click);
            // 
            // miSelfTest
            // 
            this.miSelfTest.Name = "miSelfTest";
            this.miSelfTest.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.miSelfTest.Size = new System.Drawing.Size(243, 26);
            this.miSelfTest.Text = "Self Test";
            this.miSelfTest.Click += new System.EventHandler(this.miSelfTest_Click);
            // 
            // miHelp
            // 
            this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.securityEngineeringWebsiteToolStripMenuItem});
            this.miHelp.Name = "miHelp";
            this.miHelp.Size = new System.Drawing.Size(53, 24);
            this.miHelp.Text = "&Help";
            // 
            // securityEngineeringWebsiteToolStripMenuItem
            // 
            this.securityEngineeringWebsiteToolStripMenuItem.Name = "securityEngineeringWebsiteToolStripMenuItem";
            this.securityEngineeringWebsiteToolStripMenuItem.Size = new System.Drawing.Size(276, 26);
            this.securityEngineeringWebsiteToolStripMenuItem.Text = "Security Engineering &Website";
            this.securityEngineeringWebsiteToolStripMenuItem.Click += new System.EventHandler(this.securityEngineeringWebsiteToolStripMenuItem_Click);
            // 
            // btnRestart
            // 
            this.btnRestart.Enabled = false;
            this.btnRestart.Location = new System.Drawing.Point(124, 505);
            this.btnRestart.Margin = new System.Windows.Forms.Padding(4);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(100, 28);
            this.btnRestart.TabIndex = 45;
            this.btnRestart.Text = "&Restart";
            this.btnRestart.UseVisualStyleBackColor = true;
            this.btnRestart.Click += new System.EventHandler(this.miDeviceRestart_Click);
            // 
            // pnlTime
            // 
            this.pnlTime.Controls.Add(this.lblCorrection);
            this.pnlTime.Controls.Add(this.numCorrection);
            this.pnlTime.Controls.Add(this.lblCorrectionDev);
            this.pnlTime.Controls.Add(this.cbUseSystemTime);
            this.pnlTime.Controls.Add(this.lblTimeDev);
            this.pnlTime.Controls.Add(this.lblDateDev);
            this.pnlTime.Controls.Add(this.lblTime);
            this.pnlTime.Controls.Add(this.lblDate);
            this.pnlTime.Controls.Add(this.pickDate);
            this.pnlTime.Controls.Add(this.pickTime);
            this.pnlTime.Location = new System.Drawing.Point(272, 65);
            this.pnlTime.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(673, 431);
            this.pnlTime.TabIndex = 46;
            this.pnlTime.Visible = false;
            // 
            // lblCorrection
            // 
            this.lblCorrection.AutoSize = true;
            this.lblCorrection.Location = new System.Drawing.Point(4, 121);
            this.lblCorrection.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCorrection.Name = "lblCorrection";
            this.lblCorrection.Size = new System.Drawing.Size(73, 17);
            this.lblCorrection.TabIndex = 23;
            this.lblCorrection.Text = "Correction";
            // 
            // numCorrection
            // 
            this.numCorrection.Location = new System.Drawing.Point(204, 118);
            this.numCorrection.Margin = new System.Windows.Forms.Padding(4);
            this.numCorrection.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numCorrection.Name = "numCorrection";
            this.numCorrection.Size = new System.Drawing.Size(205, 22);
            this.numCorrection.TabIndex = 22;
            this.numCorrection.Value = new decimal(new int[] {
            127,
            0,
            0,
            0});
            // 
            // lblCorrectionDev
            // 
            this.lblCorrectionDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblCorrectionDev.Location = new System.Drawing.Point(445, 121);
            this.lblCorrectionDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCorrectionDev.Name = "lblCorrectionDev";
            this.lblCorrectionDev.Size = new System.Drawing.Size(218, 16);
            this.lblCorrectionDev.TabIndex = 21;
            this.lblCorrectionDev.Text = "-";
            // 
            // cbUseSystemTime
            // 
            this.cbUseSystemTime.AutoSize = true;
            this.cbUseSystemTime.Location = new System.Drawing.Point(4, 5);
            this.cbUseSystemTime.Margin = new System.Windows.Forms.Padding(4);
            this.cbUseSystemTime.Name = "cbUseSystemTime";
            this.cbUseSystemTime.Size = new System.Drawing.Size(135, 21);
            this.cbUseSystemTime.TabIndex = 7;
            this.cbUseSystemTime.Text = "Use &System time";
            this.cbUseSystemTime.UseVisualStyleBackColor = true;
            this.cbUseSystemTime.CheckedChanged += new System.EventHandler(this.cbUseSystemTime_CheckedChanged);
            this.cbUseSystemTime.CheckStateChanged += new System.EventHandler(this.cbUseSystemTime_CheckStateChanged);
            // 
            // lblTimeDev
            // 
            this.lblTimeDev.AutoSize = true;
            this.lblTimeDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblTimeDev.Location = new System.Drawing.Point(445, 75);
            this.lblTimeDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTimeDev.Name = "lblTimeDev";
            this.lblTimeDev.Size = new System.Drawing.Size(13, 17);
            this.lblTimeDev.TabIndex = 6;
            this.lblTimeDev.Text = "-";
            // 
            // lblDateDev
            // 
            this.lblDateDev.AutoSize = true;
            this.lblDateDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDateDev.Location = new System.Drawing.Point(445, 43);
            this.lblDateDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateDev.Name = "lblDateDev";
            this.lblDateDev.Size = new System.Drawing.Size(13, 17);
            this.lblDateDev.TabIndex = 5;
            this.lblDateDev.Text = "-";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(27, 79);
            this.lblTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(39, 17);
            this.lblTime.TabIndex = 4;
            this.lblTime.Text = "&Time";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(27, 42);
            this.lblDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(38, 17);
            this.lblDate.TabIndex = 3;
            this.lblDate.Text = "&Date";
            // 
            // pickDate
            // 
            this.pickDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.pickDate.Location = new System.Drawing.Point(204, 39);
            this.pickDate.Margin = new System.Windows.Forms.Padding(4);
            this.pickDate.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.pickDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.pickDate.Name = "pickDate";
            this.pickDate.Size = new System.Drawing.Size(205, 22);
            this.pickDate.TabIndex = 1;
            this.pickDate.ValueChanged += new System.EventHandler(this.pickDate_ValueChanged);
            // 
            // pickTime
            // 
            this.pickTime.CustomFormat = "HH:mm";
            this.pickTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.pickTime.Location = new System.Drawing.Point(204, 79);
            this.pickTime.Margin = new System.Windows.Forms.Padding(4);
            this.pickTime.Name = "pickTime";
            this.pickTime.ShowUpDown = true;
            this.pickTime.Size = new System.Drawing.Size(205, 22);
            this.pickTime.TabIndex = 2;
            this.pickTime.ValueChanged += new System.EventHandler(this.pickDate_ValueChanged);
            // 
            // rtfInfo
            // 
            this.rtfInfo.Location = new System.Drawing.Point(16, 33);
            this.rtfInfo.Margin = new System.Windows.Forms.Padding(4);
            this.rtfInfo.Name = "rtfInfo";
            this.rtfInfo.ReadOnly = true;
            this.rtfInfo.ShowSelectionMargin = true;
            this.rtfInfo.Size = new System.Drawing.Size(931, 464);
            this.rtfInfo.TabIndex = 47;
            this.rtfInfo.Text = "";
            this.rtfInfo.Visible = false;
            // 
            // pnlDESfireSettings
            // 
            this.pnlDESfireSettings.Controls.Add(this.cbDESfireAuthType);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireFileLengthDev);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireFileOffsetDev);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireFileCommunicationDev);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireFileNumberDev);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireKeyDev);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireKeyVersionDev);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireKeyNumberDev);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireAuthTypeDev);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireApplicationIdDev);
            this.pnlDESfireSettings.Controls.Add(this.cbDESfireFileCommunication);
            this.pnlDESfireSettings.Controls.Add(this.tbDESfireKey);
            this.pnlDESfireSettings.Controls.Add(this.tbDESfireKeyVersion);
            this.pnlDESfireSettings.Controls.Add(this.tbDESfireApplicationID);
            this.pnlDESfireSettings.Controls.Add(this.numDESfireFileLength);
            this.pnlDESfireSettings.Controls.Add(this.numDESfireFileOffset);
            this.pnlDESfireSettings.Controls.Add(this.numDESfireFileNumber);
            this.pnlDESfireSettings.Controls.Add(this.numDESfireKeyNumber);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireFileLength);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireFileOffset);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireFileCommunication);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireFileNumber);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireKey);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireKeyVersion);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireKeyNumber);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireAuthType);
            this.pnlDESfireSettings.Controls.Add(this.lblDESfireApplicationID);
            this.pnlDESfireSettings.Location = new System.Drawing.Point(272, 64);
            this.pnlDESfireSettings.Margin = new System.Windows.Forms.Padding(4);
            this.pnlDESfireSettings.Name = "pnlDESfireSettings";
            this.pnlDESfireSettings.Size = new System.Drawing.Size(673, 431);
            this.pnlDESfireSettings.TabIndex = 48;
            // 
            // cbDESfireAuthType
            // 
            this.cbDESfireAuthType.AllowDrop = true;
            this.cbDESfireAuthType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.AllSystemSources;
            this.cbDESfireAuthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDESfireAuthType.FormattingEnabled = true;
            this.cbDESfireAuthType.Items.AddRange(new object[] {
            "AES"});
            this.cbDESfireAuthType.Location = new System.Drawing.Point(204, 39);
            this.cbDESfireAuthType.Margin = new System.Windows.Forms.Padding(4);
            this.cbDESfireAuthType.Name = "cbDESfireAuthType";
            this.cbDESfireAuthType.Size = new System.Drawing.Size(205, 24);
            this.cbDESfireAuthType.TabIndex = 31;
            // 
            // lblDESfireFileLengthDev
            // 
            this.lblDESfireFileLengthDev.AutoSize = true;
            this.lblDESfireFileLengthDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDESfireFileLengthDev.Location = new System.Drawing.Point(445, 299);
            this.lblDESfireFileLengthDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireFileLengthDev.Name = "lblDESfireFileLengthDev";
            this.lblDESfireFileLengthDev.Size = new System.Drawing.Size(13, 17);
            this.lblDESfireFileLengthDev.TabIndex = 30;
            this.lblDESfireFileLengthDev.Text = "-";
            // 
            // lblDESfireFileOffsetDev
            // 
            this.lblDESfireFileOffsetDev.AutoSize = true;
            this.lblDESfireFileOffsetDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDESfireFileOffsetDev.Location = new System.Drawing.Point(445, 262);
            this.lblDESfireFileOffsetDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireFileOffsetDev.Name = "lblDESfireFileOffsetDev";
            this.lblDESfireFileOffsetDev.Size = new System.Drawing.Size(13, 17);
            this.lblDESfireFileOffsetDev.TabIndex = 29;
            this.lblDESfireFileOffsetDev.Text = "-";
            // 
            // lblDESfireFileCommunicationDev
            // 
            this.lblDESfireFileCommunicationDev.AutoSize = true;
            this.lblDESfireFileCommunicationDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDESfireFileCommunicationDev.Location = new System.Drawing.Point(445, 225);
            this.lblDESfireFileCommunicationDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireFileCommunicationDev.Name = "lblDESfireFileCommunicationDev";
            this.lblDESfireFileCommunicationDev.Size = new System.Drawing.Size(13, 17);
            this.lblDESfireFileCommunicationDev.TabIndex = 28;
            this.lblDESfireFileCommunicationDev.Text = "-";
            // 
            // lblDESfireFileNumberDev
            // 
            this.lblDESfireFileNumberDev.AutoSize = true;
            this.lblDESfireFileNumberDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDESfireFileNumberDev.Location = new System.Drawing.Point(445, 188);
            this.lblDESfireFileNumberDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireFileNumberDev.Name = "lblDESfireFileNumberDev";
            this.lblDESfireFileNumberDev.Size = new System.Drawing.Size(13, 17);
            this.lblDESfireFileNumberDev.TabIndex = 27;
            this.lblDESfireFileNumberDev.Text = "-";
            // 
            // lblDESfireKeyDev
            // 
            this.lblDESfireKeyDev.AutoSize = true;
            this.lblDESfireKeyDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDESfireKeyDev.Location = new System.Drawing.Point(445, 151);
            this.lblDESfireKeyDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireKeyDev.Name = "lblDESfireKeyDev";
            this.lblDESfireKeyDev.Size = new System.Drawing.Size(13, 17);
            this.lblDESfireKeyDev.TabIndex = 26;
            this.lblDESfireKeyDev.Text = "-";
            // 
            // lblDESfireKeyVersionDev
            // 
            this.lblDESfireKeyVersionDev.AutoSize = true;
            this.lblDESfireKeyVersionDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDESfireKeyVersionDev.Location = new System.Drawing.Point(445, 113);
            this.lblDESfireKeyVersionDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireKeyVersionDev.Name = "lblDESfireKeyVersionDev";
            this.lblDESfireKeyVersionDev.Size = new System.Drawing.Size(13, 17);
            this.lblDESfireKeyVersionDev.TabIndex = 25;
            this.lblDESfireKeyVersionDev.Text = "-";
            // 
            // lblDESfireKeyNumberDev
            // 
            this.lblDESfireKeyNumberDev.AutoSize = true;
            this.lblDESfireKeyNumberDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDESfireKeyNumberDev.Location = new System.Drawing.Point(445, 76);
            this.lblDESfireKeyNumberDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireKeyNumberDev.Name = "lblDESfireKeyNumberDev";
            this.lblDESfireKeyNumberDev.Size = new System.Drawing.Size(13, 17);
            this.lblDESfireKeyNumberDev.TabIndex = 24;
            this.lblDESfireKeyNumberDev.Text = "-";
            // 
            // lblDESfireAuthTypeDev
            // 
            this.lblDESfireAuthTypeDev.AutoSize = true;
            this.lblDESfireAuthTypeDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDESfireAuthTypeDev.Location = new System.Drawing.Point(445, 39);
            this.lblDESfireAuthTypeDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireAuthTypeDev.Name = "lblDESfireAuthTypeDev";
            this.lblDESfireAuthTypeDev.Size = new System.Drawing.Size(13, 17);
            this.lblDESfireAuthTypeDev.TabIndex = 23;
            this.lblDESfireAuthTypeDev.Text = "-";
            // 
            // lblDESfireApplicationIdDev
            // 
            this.lblDESfireApplicationIdDev.AutoSize = true;
            this.lblDESfireApplicationIdDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDESfireApplicationIdDev.Location = new System.Drawing.Point(445, 6);
            this.lblDESfireApplicationIdDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireApplicationIdDev.Name = "lblDESfireApplicationIdDev";
            this.lblDESfireApplicationIdDev.Size = new System.Drawing.Size(13, 17);
            this.lblDESfireApplicationIdDev.TabIndex = 22;
            this.lblDESfireApplicationIdDev.Text = "-";
            // 
            // cbDESfireFileCommunication
            // 
            this.cbDESfireFileCommunication.AllowDrop = true;
            this.cbDESfireFileCommunication.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.AllSystemSources;
            this.cbDESfireFileCommunication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDESfireFileCommunication.FormattingEnabled = true;
            this.cbDESfireFileCommunication.Items.AddRange(new object[] {
            "Plain text",
            "Enciphered"});
            this.cbDESfireFileCommunication.Location = new System.Drawing.Point(204, 223);
            this.cbDESfireFileCommunication.Margin = new System.Windows.Forms.Padding(4);
            this.cbDESfireFileCommunication.Name = "cbDESfireFileCommunication";
            this.cbDESfireFileCommunication.Size = new System.Drawing.Size(205, 24);
            this.cbDESfireFileCommunication.TabIndex = 19;
            // 
            // tbDESfireKey
            // 
            this.tbDESfireKey.Location = new System.Drawing.Point(149, 149);
            this.tbDESfireKey.Margin = new System.Windows.Forms.Padding(4);
            this.tbDESfireKey.MaxLength = 32;
            this.tbDESfireKey.Name = "tbDESfireKey";
            this.tbDESfireKey.Size = new System.Drawing.Size(260, 22);
            this.tbDESfireKey.TabIndex = 17;
            this.tbDESfireKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_OnlyHex);
            // 
            // tbDESfireKeyVersion
            // 
            this.tbDESfireKeyVersion.Location = new System.Drawing.Point(204, 112);
            this.tbDESfireKeyVersion.Margin = new System.Windows.Forms.Padding(4);
            this.tbDESfireKeyVersion.MaxLength = 2;
            this.tbDESfireKeyVersion.Name = "tbDESfireKeyVersion";
            this.tbDESfireKeyVersion.Size = new System.Drawing.Size(205, 22);
            this.tbDESfireKeyVersion.TabIndex = 16;
            // 
            // tbDESfireApplicationID
            // 
            this.tbDESfireApplicationID.Location = new System.Drawing.Point(204, 4);
            this.tbDESfireApplicationID.Margin = new System.Windows.Forms.Padding(4);
            this.tbDESfireApplicationID.MaxLength = 6;
            this.tbDESfireApplicationID.Name = "tbDESfireApplicationID";
            this.tbDESfireApplicationID.Size = new System.Drawing.Size(205, 22);
            this.tbDESfireApplicationID.TabIndex = 13;
            this.tbDESfireApplicationID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_OnlyHex);
            // 
            // numDESfireFileLength
            // 
            this.numDESfireFileLength.Location = new System.Drawing.Point(204, 297);
            this.numDESfireFileLength.Margin = new System.Windows.Forms.Padding(4);
            this.numDESfireFileLength.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numDESfireFileLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDESfireFileLength.Name = "numDESfireFileLength";
            this.numDESfireFileLength.Size = new System.Drawing.Size(205, 22);
            this.numDESfireFileLength.TabIndex = 21;
            this.numDESfireFileLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numDESfireFileOffset
            // 
            this.numDESfireFileOffset.Location = new System.Drawing.Point(204, 260);
            this.numDESfireFileOffset.Margin = new System.Windows.Forms.Padding(4);
            this.numDESfireFileOffset.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numDESfireFileOffset.Name = "numDESfireFileOffset";
            this.numDESfireFileOffset.Size = new System.Drawing.Size(205, 22);
            this.numDESfireFileOffset.TabIndex = 20;
            this.numDESfireFileOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_OnlyHex);
            // 
            // numDESfireFileNumber
            // 
            this.numDESfireFileNumber.Location = new System.Drawing.Point(204, 186);
            this.numDESfireFileNumber.Margin = new System.Windows.Forms.Padding(4);
            this.numDESfireFileNumber.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numDESfireFileNumber.Name = "numDESfireFileNumber";
            this.numDESfireFileNumber.Size = new System.Drawing.Size(205, 22);
            this.numDESfireFileNumber.TabIndex = 18;
            // 
            // numDESfireKeyNumber
            // 
            this.numDESfireKeyNumber.Location = new System.Drawing.Point(204, 74);
            this.numDESfireKeyNumber.Margin = new System.Windows.Forms.Padding(4);
            this.numDESfireKeyNumber.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.numDESfireKeyNumber.Name = "numDESfireKeyNumber";
            this.numDESfireKeyNumber.Size = new System.Drawing.Size(205, 22);
            this.numDESfireKeyNumber.TabIndex = 15;
            // 
            // lblDESfireFileLength
            // 
            this.lblDESfireFileLength.AutoSize = true;
            this.lblDESfireFileLength.Location = new System.Drawing.Point(-4, 299);
            this.lblDESfireFileLength.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireFileLength.Name = "lblDESfireFileLength";
            this.lblDESfireFileLength.Size = new System.Drawing.Size(73, 17);
            this.lblDESfireFileLength.TabIndex = 8;
            this.lblDESfireFileLength.Text = "File length";
            // 
            // lblDESfireFileOffset
            // 
            this.lblDESfireFileOffset.AutoSize = true;
            this.lblDESfireFileOffset.Location = new System.Drawing.Point(-4, 262);
            this.lblDESfireFileOffset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireFileOffset.Name = "lblDESfireFileOffset";
            this.lblDESfireFileOffset.Size = new System.Drawing.Size(69, 17);
            this.lblDESfireFileOffset.TabIndex = 7;
            this.lblDESfireFileOffset.Text = "File offset";
            // 
            // lblDESfireFileCommunication
            // 
            this.lblDESfireFileCommunication.AutoSize = true;
            this.lblDESfireFileCommunication.Location = new System.Drawing.Point(-4, 225);
            this.lblDESfireFileCommunication.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireFileCommunication.Name = "lblDESfireFileCommunication";
            this.lblDESfireFileCommunication.Size = new System.Drawing.Size(128, 17);
            this.lblDESfireFileCommunication.TabIndex = 6;
            this.lblDESfireFileCommunication.Text = "File communication";
            // 
            // lblDESfireFileNumber
            // 
            this.lblDESfireFileNumber.AutoSize = true;
            this.lblDESfireFileNumber.Location = new System.Drawing.Point(-4, 188);
            this.lblDESfireFileNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireFileNumber.Name = "lblDESfireFileNumber";
            this.lblDESfireFileNumber.Size = new System.Drawing.Size(82, 17);
            this.lblDESfireFileNumber.TabIndex = 5;
            this.lblDESfireFileNumber.Text = "File number";
            // 
            // lblDESfireKey
            // 
            this.lblDESfireKey.AutoSize = true;
            this.lblDESfireKey.Location = new System.Drawing.Point(-4, 151);
            this.lblDESfireKey.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireKey.Name = "lblDESfireKey";
            this.lblDESfireKey.Size = new System.Drawing.Size(32, 17);
            this.lblDESfireKey.TabIndex = 4;
            this.lblDESfireKey.Text = "Key";
            // 
            // lblDESfireKeyVersion
            // 
            this.lblDESfireKeyVersion.AutoSize = true;
            this.lblDESfireKeyVersion.Location = new System.Drawing.Point(-4, 114);
            this.lblDESfireKeyVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireKeyVersion.Name = "lblDESfireKeyVersion";
            this.lblDESfireKeyVersion.Size = new System.Drawing.Size(82, 17);
            this.lblDESfireKeyVersion.TabIndex = 3;
            this.lblDESfireKeyVersion.Text = "Key version";
            // 
            // lblDESfireKeyNumber
            // 
            this.lblDESfireKeyNumber.AutoSize = true;
            this.lblDESfireKeyNumber.Location = new System.Drawing.Point(-4, 76);
            this.lblDESfireKeyNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireKeyNumber.Name = "lblDESfireKeyNumber";
            this.lblDESfireKeyNumber.Size = new System.Drawing.Size(84, 17);
            this.lblDESfireKeyNumber.TabIndex = 2;
            this.lblDESfireKeyNumber.Text = "Key number";
            // 
            // lblDESfireAuthType
            // 
            this.lblDESfireAuthType.AutoSize = true;
            this.lblDESfireAuthType.Location = new System.Drawing.Point(-4, 39);
            this.lblDESfireAuthType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireAuthType.Name = "lblDESfireAuthType";
            this.lblDESfireAuthType.Size = new System.Drawing.Size(129, 17);
            this.lblDESfireAuthType.TabIndex = 1;
            this.lblDESfireAuthType.Text = "Authentication type";
            // 
            // lblDESfireApplicationID
            // 
            this.lblDESfireApplicationID.AutoSize = true;
            this.lblDESfireApplicationID.Location = new System.Drawing.Point(-4, 6);
            this.lblDESfireApplicationID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDESfireApplicationID.Name = "lblDESfireApplicationID";
            this.lblDESfireApplicationID.Size = new System.Drawing.Size(94, 17);
            this.lblDESfireApplicationID.TabIndex = 0;
            this.lblDESfireApplicationID.Text = "Application ID";
            // 
            // pnlSDRSettings
            // 
            this.pnlSDRSettings.Controls.Add(this.cbSDRSettingsEMProx);
            this.pnlSDRSettings.Controls.Add(this.lblSDRSettingsEMProxDev);
            this.pnlSDRSettings.Controls.Add(this.cbSDRSettingsHIDProx);
            this.pnlSDRSettings.Controls.Add(this.lblSDRSettingsHIDProxDev);
            this.pnlSDRSettings.Controls.Add(this.cbSDRSettingsHitag2Prox);
            this.pnlSDRSettings.Controls.Add(this.lblSDRSettingsHitag2ProxDev);
            this.pnlSDRSettings.Controls.Add(this.cbSDRSettingsMifareClassic);
            this.pnlSDRSettings.Controls.Add(this.lblSDRSettingsMifareClassicDev);
            this.pnlSDRSettings.Controls.Add(this.cbSDRSettingsMifareDesfire);
            this.pnlSDRSettings.Controls.Add(this.lblSDRSettingsMifareDesfireDev);
            this.pnlSDRSettings.Controls.Add(this.cbSDRSettingsMifareUltralightUID);
            this.pnlSDRSettings.Controls.Add(this.lblSDRSettingsMifareUltralightUIDDev);
            this.pnlSDRSettings.Controls.Add(this.cbSDRSettingsISO14443UID);
            this.pnlSDRSettings.Controls.Add(this.lblSDRSettingsISO14443UIDDev);
            this.pnlSDRSettings.Controls.Add(this.cbSDRSettingsISO15693UID);
            this.pnlSDRSettings.Controls.Add(this.lblSDRSettingsISO15693UIDDev);
            this.pnlSDRSettings.Location = new System.Drawing.Point(272, 65);
            this.pnlSDRSettings.Margin = new System.Windows.Forms.Padding(4);
            this.pnlSDRSettings.Name = "pnlSDRSettings";
            this.pnlSDRSettings.Size = new System.Drawing.Size(673, 431);
            this.pnlSDRSettings.TabIndex = 49;
            this.pnlSDRSettings.Visible = false;
            // 
            // cbSDRSettingsEMProx
            // 
            this.cbSDRSettingsEMProx.AutoSize = true;
            this.cbSDRSettingsEMProx.Location = new System.Drawing.Point(4, 5);
            this.cbSDRSettingsEMProx.Margin = new System.Windows.Forms.Padding(4);
            this.cbSDRSettingsEMProx.Name = "cbSDRSettingsEMProx";
            this.cbSDRSettingsEMProx.Size = new System.Drawing.Size(82, 21);
            this.cbSDRSettingsEMProx.TabIndex = 14;
            this.cbSDRSettingsEMProx.Text = "EM Prox";
            this.cbSDRSettingsEMProx.UseVisualStyleBackColor = true;
            // 
            // lblSDRSettingsEMProxDev
            // 
            this.lblSDRSettingsEMProxDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblSDRSettingsEMProxDev.Location = new System.Drawing.Point(445, 5);
            this.lblSDRSettingsEMProxDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSDRSettingsEMProxDev.Name = "lblSDRSettingsEMProxDev";
            this.lblSDRSettingsEMProxDev.Size = new System.Drawing.Size(218, 16);
            this.lblSDRSettingsEMProxDev.TabIndex = 15;
            this.lblSDRSettingsEMProxDev.Text = "-";
            // 
            // cbSDRSettingsHIDProx
            // 
            this.cbSDRSettingsHIDProx.AutoSize = true;
            this.cbSDRSettingsHIDProx.Location = new System.Drawing.Point(4, 36);
            this.cbSDRSettingsHIDProx.Margin = new System.Windows.Forms.Padding(4);
            this.cbSDRSettingsHIDProx.Name = "cbSDRSettingsHIDProx";
            this.cbSDRSettingsHIDProx.Size = new System.Drawing.Size(85, 21);
            this.cbSDRSettingsHIDProx.TabIndex = 14;
            this.cbSDRSettingsHIDProx.Text = "HID Prox";
            this.cbSDRSettingsHIDProx.UseVisualStyleBackColor = true;
            // 
            // lblSDRSettingsHIDProxDev
            // 
            this.lblSDRSettingsHIDProxDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblSDRSettingsHIDProxDev.Location = new System.Drawing.Point(445, 36);
            this.lblSDRSettingsHIDProxDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSDRSettingsHIDProxDev.Name = "lblSDRSettingsHIDProxDev";
            this.lblSDRSettingsHIDProxDev.Size = new System.Drawing.Size(218, 16);
            this.lblSDRSettingsHIDProxDev.TabIndex = 15;
            this.lblSDRSettingsHIDProxDev.Text = "-";
            // 
            // cbSDRSettingsHitag2Prox
            // 
            this.cbSDRSettingsHitag2Prox.AutoSize = true;
            this.cbSDRSettingsHitag2Prox.Location = new System.Drawing.Point(4, 66);
            this.cbSDRSettingsHitag2Prox.Margin = new System.Windows.Forms.Padding(4);
            this.cbSDRSettingsHitag2Prox.Name = "cbSDRSettingsHitag2Prox";
            this.cbSDRSettingsHitag2Prox.Size = new System.Drawing.Size(103, 21);
            this.cbSDRSettingsHitag2Prox.TabIndex = 14;
            this.cbSDRSettingsHitag2Prox.Text = "Hitag2 Prox";
            this.cbSDRSettingsHitag2Prox.UseVisualStyleBackColor = true;
            // 
            // lblSDRSettingsHitag2ProxDev
            // 
            this.lblSDRSettingsHitag2ProxDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblSDRSettingsHitag2ProxDev.Location = new System.Drawing.Point(445, 66);
            this.lblSDRSettingsHitag2ProxDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSDRSettingsHitag2ProxDev.Name = "lblSDRSettingsHitag2ProxDev";
            this.lblSDRSettingsHitag2ProxDev.Size = new System.Drawing.Size(218, 16);
            this.lblSDRSettingsHitag2ProxDev.TabIndex = 15;
            this.lblSDRSettingsHitag2ProxDev.Text = "-";
            // 
            // cbSDRSettingsMifareClassic
            // 
            this.cbSDRSettingsMifareClassic.AutoSize = true;
            this.cbSDRSettingsMifareClassic.Location = new System.Drawing.Point(4, 97);
            this.cbSDRSettingsMifareClassic.Margin = new System.Windows.Forms.Padding(4);
            this.cbSDRSettingsMifareClassic.Name = "cbSDRSettingsMifareClassic";
            this.cbSDRSettingsMifareClassic.Size = new System.Drawing.Size(128, 21);
            this.cbSDRSettingsMifareClassic.TabIndex = 14;
            this.cbSDRSettingsMifareClassic.Text = "MIFARE Classic";
            this.cbSDRSettingsMifareClassic.UseVisualStyleBackColor = true;
            // 
            // lblSDRSettingsMifareClassicDev
            // 
            this.lblSDRSettingsMifareClassicDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblSDRSettingsMifareClassicDev.Location = new System.Drawing.Point(445, 97);
            this.lblSDRSettingsMifareClassicDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSDRSettingsMifareClassicDev.Name = "lblSDRSettingsMifareClassicDev";
            this.lblSDRSettingsMifareClassicDev.Size = new System.Drawing.Size(218, 16);
            this.lblSDRSettingsMifareClassicDev.TabIndex = 15;
            this.lblSDRSettingsMifareClassicDev.Text = "-";
            // 
            // cbSDRSettingsMifareDesfire
            // 
            this.cbSDRSettingsMifareDesfire.AutoSize = true;
            this.cbSDRSettingsMifareDesfire.Location = new System.Drawing.Point(4, 128);
            this.cbSDRSettingsMifareDesfire.Margin = new System.Windows.Forms.Padding(4);
            this.cbSDRSettingsMifareDesfire.Name = "cbSDRSettingsMifareDesfire";
            this.cbSDRSettingsMifareDesfire.Size = new System.Drawing.Size(132, 21);
            this.cbSDRSettingsMifareDesfire.TabIndex = 14;
            this.cbSDRSettingsMifareDesfire.Text = "MIFARE DESfire";
            this.cbSDRSettingsMifareDesfire.UseVisualStyleBackColor = true;
            // 
            // lblSDRSettingsMifareDesfireDev
            // 
            this.lblSDRSettingsMifareDesfireDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblSDRSettingsMifareDesfireDev.Location = new System.Drawing.Point(445, 128);
            this.lblSDRSettingsMifareDesfireDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSDRSettingsMifareDesfireDev.Name = "lblSDRSettingsMifareDesfireDev";
            this.lblSDRSettingsMifareDesfireDev.Size = new System.Drawing.Size(218, 16);
            this.lblSDRSettingsMifareDesfireDev.TabIndex = 15;
            this.lblSDRSettingsMifareDesfireDev.Text = "-";
            // 
            // cbSDRSettingsMifareUltralightUID
            // 
            this.cbSDRSettingsMifareUltralightUID.AutoSize = true;
            this.cbSDRSettingsMifareUltralightUID.Location = new System.Drawing.Point(4, 159);
            this.cbSDRSettingsMifareUltralightUID.Margin = new System.Windows.Forms.Padding(4);
            this.cbSDRSettingsMifareUltralightUID.Name = "cbSDRSettingsMifareUltralightUID";
            this.cbSDRSettingsMifareUltralightUID.Size = new System.Drawing.Size(167, 21);
            this.cbSDRSettingsMifareUltralightUID.TabIndex = 14;
            this.cbSDRSettingsMifareUltralightUID.Text = "MIFARE Ultralight UID";
            this.cbSDRSettingsMifareUltralightUID.UseVisualStyleBackColor = true;
            // 
            // lblSDRSettingsMifareUltralightUIDDev
            // 
            this.lblSDRSettingsMifareUltralightUIDDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblSDRSettingsMifareUltralightUIDDev.Location = new System.Drawing.Point(445, 159);
            this.lblSDRSettingsMifareUltralightUIDDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSDRSettingsMifareUltralightUIDDev.Name = "lblSDRSettingsMifareUltralightUIDDev";
            this.lblSDRSettingsMifareUltralightUIDDev.Size = new System.Drawing.Size(218, 16);
            this.lblSDRSettingsMifareUltralightUIDDev.TabIndex = 15;
            this.lblSDRSettingsMifareUltralightUIDDev.Text = "-";
            // 
            // cbSDRSettingsISO14443UID
            // 
            this.cbSDRSettingsISO14443UID.AutoSize = true;
            this.cbSDRSettingsISO14443UID.Location = new System.Drawing.Point(4, 190);
            this.cbSDRSettingsISO14443UID.Margin = new System.Windows.Forms.Padding(4);
            this.cbSDRSettingsISO14443UID.Name = "cbSDRSettingsISO14443UID";
            this.cbSDRSettingsISO14443UID.Size = new System.Drawing.Size(124, 21);
            this.cbSDRSettingsISO14443UID.TabIndex = 14;
            this.cbSDRSettingsISO14443UID.Text = "ISO 14443 UID";
            this.cbSDRSettingsISO14443UID.UseVisualStyleBackColor = true;
            // 
            // lblSDRSettingsISO14443UIDDev
            // 
            this.lblSDRSettingsISO14443UIDDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblSDRSettingsISO14443UIDDev.Location = new System.Drawing.Point(445, 190);
            this.lblSDRSettingsISO14443UIDDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSDRSettingsISO14443UIDDev.Name = "lblSDRSettingsISO14443UIDDev";
            this.lblSDRSettingsISO14443UIDDev.Size = new System.Drawing.Size(218, 16);
            this.lblSDRSettingsISO14443UIDDev.TabIndex = 15;
            this.lblSDRSettingsISO14443UIDDev.Text = "-";
            // 
            // cbSDRSettingsISO15693UID
            // 
            this.cbSDRSettingsISO15693UID.AutoSize = true;
            this.cbSDRSettingsISO15693UID.Location = new System.Drawing.Point(4, 220);
            this.cbSDRSettingsISO15693UID.Margin = new System.Windows.Forms.Padding(4);
            this.cbSDRSettingsISO15693UID.Name = "cbSDRSettingsISO15693UID";
            this.cbSDRSettingsISO15693UID.Size = new System.Drawing.Size(124, 21);
            this.cbSDRSettingsISO15693UID.TabIndex = 14;
            this.cbSDRSettingsISO15693UID.Text = "ISO 15693 UID";
            this.cbSDRSettingsISO15693UID.UseVisualStyleBackColor = true;
            // 
            // lblSDRSettingsISO15693UIDDev
            // 
            this.lblSDRSettingsISO15693UIDDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblSDRSettingsISO15693UIDDev.Location = new System.Drawing.Point(445, 220);
            this.lblSDRSettingsISO15693UIDDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSDRSettingsISO15693UIDDev.Name = "lblSDRSettingsISO15693UIDDev";
            this.lblSDRSettingsISO15693UIDDev.Size = new System.Drawing.Size(218, 16);
            this.lblSDRSettingsISO15693UIDDev.TabIndex = 15;
            this.lblSDRSettingsISO15693UIDDev.Text = "-";
            // 
            // pnlWallReaderSettings
            // 
            this.pnlWallReaderSettings.Controls.Add(this.cbWallReaderSettingsPinOutput);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsPinOutput);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsPinOutputDev);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsCardDataOutputDev);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsCardDataOutput);
            this.pnlWallReaderSettings.Controls.Add(this.numWallReaderSettingsCardDataOutput);
            this.pnlWallReaderSettings.Controls.Add(this.cbWallReaderSettingsLedBuzInput);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsLedBuzInput);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsLedBuzInputDev);
            this.pnlWallReaderSettings.Controls.Add(this.cbWallReaderSettingsWiegandDelay);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsWiegandDelay);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsWiegandDelayDev);
            this.pnlWallReaderSettings.Controls.Add(this.cbWallReaderSettingsReaderTechnology);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsReaderTechnology);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsReaderTechnologyDev);
            this.pnlWallReaderSettings.Controls.Add(this.cbWallReaderSettingsInterfaceType);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsInterfaceType);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsInterfaceTypeDev);
            this.pnlWallReaderSettings.Controls.Add(this.cbWallReaderSettingsPINPadBacklight);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsPINPadBacklight);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsPINPadBacklightDev);
            this.pnlWallReaderSettings.Controls.Add(this.cbWallReaderSettingsInputSupervisonType);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsInputSupervisonType);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsInputSupervisonTypeDev);
            this.pnlWallReaderSettings.Controls.Add(this.cbWallReaderSettingsStatusLED);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsStatusLED);
            this.pnlWallReaderSettings.Controls.Add(this.lblWallReaderSettingsStatusLEDDev);
            this.pnlWallReaderSettings.Location = new System.Drawing.Point(272, 64);
            this.pnlWallReaderSettings.Margin = new System.Windows.Forms.Padding(4);
            this.pnlWallReaderSettings.Name = "pnlWallReaderSettings";
            this.pnlWallReaderSettings.Size = new System.Drawing.Size(673, 431);
            this.pnlWallReaderSettings.TabIndex = 50;
            this.pnlWallReaderSettings.Visible = false;
            // 
            // cbWallReaderSettingsPinOutput
            // 
            this.cbWallReaderSettingsPinOutput.AllowDrop = true;
            this.cbWallReaderSettingsPinOutput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbWallReaderSettingsPinOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWallReaderSettingsPinOutput.FormattingEnabled = true;
            this.cbWallReaderSettingsPinOutput.Items.AddRange(new object[] {
            "4 bit Wiegand",
            "8 bit Wiegand (Dorado)",
            "1 digit Clock/data",
            "2 digit Clock/data (Unilock)",
            "1 digit Clock/data (Idesco)",
            "OSDP (1-8 Digit)",
            "1 digit Clock/data (Aptus)",
            "8 bit Wiegand (Solid)",
            "Siedle COM",
            "Paxton"});
            this.cbWallReaderSettingsPinOutput.Location = new System.Drawing.Point(204, 2);
            this.cbWallReaderSettingsPinOutput.Margin = new System.Windows.Forms.Padding(4);
            this.cbWallReaderSettingsPinOutput.Name = "cbWallReaderSettingsPinOutput";
            this.cbWallReaderSettingsPinOutput.Size = new System.Drawing.Size(205, 24);
            this.cbWallReaderSettingsPinOutput.TabIndex = 26;
            // 
            // lblWallReaderSettingsPinOutput
            // 
            this.lblWallReaderSettingsPinOutput.AutoEllipsis = true;
            this.lblWallReaderSettingsPinOutput.AutoSize = true;
            this.lblWallReaderSettingsPinOutput.Location = new System.Drawing.Point(-4, 5);
            this.lblWallReaderSettingsPinOutput.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsPinOutput.Name = "lblWallReaderSettingsPinOutput";
            this.lblWallReaderSettingsPinOutput.Size = new System.Drawing.Size(77, 17);
            this.lblWallReaderSettingsPinOutput.TabIndex = 25;
            this.lblWallReaderSettingsPinOutput.Text = "PIN Output";
            // 
            // lblWallReaderSettingsPinOutputDev
            // 
            this.lblWallReaderSettingsPinOutputDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWallReaderSettingsPinOutputDev.Location = new System.Drawing.Point(445, 5);
            this.lblWallReaderSettingsPinOutputDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsPinOutputDev.Name = "lblWallReaderSettingsPinOutputDev";
            this.lblWallReaderSettingsPinOutputDev.Size = new System.Drawing.Size(218, 16);
            this.lblWallReaderSettingsPinOutputDev.TabIndex = 24;
            this.lblWallReaderSettingsPinOutputDev.Text = "-";
            // 
            // lblWallReaderSettingsCardDataOutputDev
            // 
            this.lblWallReaderSettingsCardDataOutputDev.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWallReaderSettingsCardDataOutputDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWallReaderSettingsCardDataOutputDev.Location = new System.Drawing.Point(445, 42);
            this.lblWallReaderSettingsCardDataOutputDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsCardDataOutputDev.Name = "lblWallReaderSettingsCardDataOutputDev";
            this.lblWallReaderSettingsCardDataOutputDev.Size = new System.Drawing.Size(218, 16);
            this.lblWallReaderSettingsCardDataOutputDev.TabIndex = 18;
            this.lblWallReaderSettingsCardDataOutputDev.Text = "-";
            // 
            // lblWallReaderSettingsCardDataOutput
            // 
            this.lblWallReaderSettingsCardDataOutput.AutoSize = true;
            this.lblWallReaderSettingsCardDataOutput.Location = new System.Drawing.Point(-4, 42);
            this.lblWallReaderSettingsCardDataOutput.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsCardDataOutput.Name = "lblWallReaderSettingsCardDataOutput";
            this.lblWallReaderSettingsCardDataOutput.Size = new System.Drawing.Size(119, 17);
            this.lblWallReaderSettingsCardDataOutput.TabIndex = 17;
            this.lblWallReaderSettingsCardDataOutput.Text = "Card Data Output";
            // 
            // numWallReaderSettingsCardDataOutput
            // 
            this.numWallReaderSettingsCardDataOutput.Location = new System.Drawing.Point(204, 39);
            this.numWallReaderSettingsCardDataOutput.Margin = new System.Windows.Forms.Padding(4);
            this.numWallReaderSettingsCardDataOutput.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numWallReaderSettingsCardDataOutput.Name = "numWallReaderSettingsCardDataOutput";
            this.numWallReaderSettingsCardDataOutput.Size = new System.Drawing.Size(205, 22);
            this.numWallReaderSettingsCardDataOutput.TabIndex = 16;
            // 
            // cbWallReaderSettingsLedBuzInput
            // 
            this.cbWallReaderSettingsLedBuzInput.AllowDrop = true;
            this.cbWallReaderSettingsLedBuzInput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbWallReaderSettingsLedBuzInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWallReaderSettingsLedBuzInput.FormattingEnabled = true;
            this.cbWallReaderSettingsLedBuzInput.Items.AddRange(new object[] {
            "Active low - 2 wire",
            "Active high - 2 wire",
            "Active Low - 1 wire",
            "Active high - 1 wire",
            "Active Low - Paxton"});
            this.cbWallReaderSettingsLedBuzInput.Location = new System.Drawing.Point(204, 76);
            this.cbWallReaderSettingsLedBuzInput.Margin = new System.Windows.Forms.Padding(4);
            this.cbWallReaderSettingsLedBuzInput.Name = "cbWallReaderSettingsLedBuzInput";
            this.cbWallReaderSettingsLedBuzInput.Size = new System.Drawing.Size(205, 24);
            this.cbWallReaderSettingsLedBuzInput.TabIndex = 26;
            // 
            // lblWallReaderSettingsLedBuzInput
            // 
            this.lblWallReaderSettingsLedBuzInput.AutoEllipsis = true;
            this.lblWallReaderSettingsLedBuzInput.AutoSize = true;
            this.lblWallReaderSettingsLedBuzInput.Location = new System.Drawing.Point(-4, 79);
            this.lblWallReaderSettingsLedBuzInput.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsLedBuzInput.Name = "lblWallReaderSettingsLedBuzInput";
            this.lblWallReaderSettingsLedBuzInput.Size = new System.Drawing.Size(105, 17);
            this.lblWallReaderSettingsLedBuzInput.TabIndex = 25;
            this.lblWallReaderSettingsLedBuzInput.Text = "LED/Buz inputs";
            // 
            // lblWallReaderSettingsLedBuzInputDev
            // 
            this.lblWallReaderSettingsLedBuzInputDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWallReaderSettingsLedBuzInputDev.Location = new System.Drawing.Point(445, 79);
            this.lblWallReaderSettingsLedBuzInputDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsLedBuzInputDev.Name = "lblWallReaderSettingsLedBuzInputDev";
            this.lblWallReaderSettingsLedBuzInputDev.Size = new System.Drawing.Size(218, 16);
            this.lblWallReaderSettingsLedBuzInputDev.TabIndex = 24;
            this.lblWallReaderSettingsLedBuzInputDev.Text = "-";
            // 
            // cbWallReaderSettingsWiegandDelay
            // 
            this.cbWallReaderSettingsWiegandDelay.AllowDrop = true;
            this.cbWallReaderSettingsWiegandDelay.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbWallReaderSettingsWiegandDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWallReaderSettingsWiegandDelay.FormattingEnabled = true;
            this.cbWallReaderSettingsWiegandDelay.Items.AddRange(new object[] {
            "200us (PP500)",
            "1000us (Standard)",
            "2000us (RK40)"});
            this.cbWallReaderSettingsWiegandDelay.Location = new System.Drawing.Point(204, 113);
            this.cbWallReaderSettingsWiegandDelay.Margin = new System.Windows.Forms.Padding(4);
            this.cbWallReaderSettingsWiegandDelay.Name = "cbWallReaderSettingsWiegandDelay";
            this.cbWallReaderSettingsWiegandDelay.Size = new System.Drawing.Size(205, 24);
            this.cbWallReaderSettingsWiegandDelay.TabIndex = 26;
            // 
            // lblWallReaderSettingsWiegandDelay
            // 
            this.lblWallReaderSettingsWiegandDelay.AutoEllipsis = true;
            this.lblWallReaderSettingsWiegandDelay.AutoSize = true;
            this.lblWallReaderSettingsWiegandDelay.Location = new System.Drawing.Point(-4, 116);
            this.lblWallReaderSettingsWiegandDelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsWiegandDelay.Name = "lblWallReaderSettingsWiegandDelay";
            this.lblWallReaderSettingsWiegandDelay.Size = new System.Drawing.Size(154, 17);
            this.lblWallReaderSettingsWiegandDelay.TabIndex = 25;
            this.lblWallReaderSettingsWiegandDelay.Text = "Wiegand inter-bit delay";
            // 
            // lblWallReaderSettingsWiegandDelayDev
            // 
            this.lblWallReaderSettingsWiegandDelayDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWallReaderSettingsWiegandDelayDev.Location = new System.Drawing.Point(445, 116);
            this.lblWallReaderSettingsWiegandDelayDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsWiegandDelayDev.Name = "lblWallReaderSettingsWiegandDelayDev";
            this.lblWallReaderSettingsWiegandDelayDev.Size = new System.Drawing.Size(218, 16);
            this.lblWallReaderSettingsWiegandDelayDev.TabIndex = 24;
            this.lblWallReaderSettingsWiegandDelayDev.Text = "-";
            // 
            // cbWallReaderSettingsReaderTechnology
            // 
            this.cbWallReaderSettingsReaderTechnology.AllowDrop = true;
            this.cbWallReaderSettingsReaderTechnology.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbWallReaderSettingsReaderTechnology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWallReaderSettingsReaderTechnology.FormattingEnabled = true;
            this.cbWallReaderSettingsReaderTechnology.Items.AddRange(new object[] {
            "MIFARE/DESFire",
            "EM Prox",
            "OK5127",
            "HID / EM Prox"});
            this.cbWallReaderSettingsReaderTechnology.Location = new System.Drawing.Point(204, 153);
            this.cbWallReaderSettingsReaderTechnology.Margin = new System.Windows.Forms.Padding(4);
            this.cbWallReaderSettingsReaderTechnology.Name = "cbWallReaderSettingsReaderTechnology";
            this.cbWallReaderSettingsReaderTechnology.Size = new System.Drawing.Size(205, 24);
            this.cbWallReaderSettingsReaderTechnology.TabIndex = 26;
            // 
            // lblWallReaderSettingsReaderTechnology
            // 
            this.lblWallReaderSettingsReaderTechnology.AutoEllipsis = true;
            this.lblWallReaderSettingsReaderTechnology.AutoSize = true;
            this.lblWallReaderSettingsReaderTechnology.Location = new System.Drawing.Point(-4, 153);
            this.lblWallReaderSettingsReaderTechnology.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsReaderTechnology.Name = "lblWallReaderSettingsReaderTechnology";
            this.lblWallReaderSettingsReaderTechnology.Size = new System.Drawing.Size(133, 17);
            this.lblWallReaderSettingsReaderTechnology.TabIndex = 25;
            this.lblWallReaderSettingsReaderTechnology.Text = "Reader Technology";
            // 
            // lblWallReaderSettingsReaderTechnologyDev
            // 
            this.lblWallReaderSettingsReaderTechnologyDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWallReaderSettingsReaderTechnologyDev.Location = new System.Drawing.Point(445, 153);
            this.lblWallReaderSettingsReaderTechnologyDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsReaderTechnologyDev.Name = "lblWallReaderSettingsReaderTechnologyDev";
            this.lblWallReaderSettingsReaderTechnologyDev.Size = new System.Drawing.Size(218, 16);
            this.lblWallReaderSettingsReaderTechnologyDev.TabIndex = 24;
            this.lblWallReaderSettingsReaderTechnologyDev.Text = "-";
            // 
            // cbWallReaderSettingsInterfaceType
            // 
            this.cbWallReaderSettingsInterfaceType.AllowDrop = true;
            this.cbWallReaderSettingsInterfaceType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbWallReaderSettingsInterfaceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWallReaderSettingsInterfaceType.FormattingEnabled = true;
            this.cbWallReaderSettingsInterfaceType.Items.AddRange(new object[] {
            "Wiegand",
            "Clock/Data",
            "OSDP",
            "Siedle Vario Bus"});
            this.cbWallReaderSettingsInterfaceType.Location = new System.Drawing.Point(204, 187);
            this.cbWallReaderSettingsInterfaceType.Margin = new System.Windows.Forms.Padding(4);
            this.cbWallReaderSettingsInterfaceType.Name = "cbWallReaderSettingsInterfaceType";
            this.cbWallReaderSettingsInterfaceType.Size = new System.Drawing.Size(205, 24);
            this.cbWallReaderSettingsInterfaceType.TabIndex = 26;
            // 
            // lblWallReaderSettingsInterfaceType
            // 
            this.lblWallReaderSettingsInterfaceType.AutoEllipsis = true;
            this.lblWallReaderSettingsInterfaceType.AutoSize = true;
            this.lblWallReaderSettingsInterfaceType.Location = new System.Drawing.Point(-4, 190);
            this.lblWallReaderSettingsInterfaceType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsInterfaceType.Name = "lblWallReaderSettingsInterfaceType";
            this.lblWallReaderSettingsInterfaceType.Size = new System.Drawing.Size(99, 17);
            this.lblWallReaderSettingsInterfaceType.TabIndex = 25;
            this.lblWallReaderSettingsInterfaceType.Text = "Interface Type";
            // 
            // lblWallReaderSettingsInterfaceTypeDev
            // 
            this.lblWallReaderSettingsInterfaceTypeDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWallReaderSettingsInterfaceTypeDev.Location = new System.Drawing.Point(445, 190);
            this.lblWallReaderSettingsInterfaceTypeDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsInterfaceTypeDev.Name = "lblWallReaderSettingsInterfaceTypeDev";
            this.lblWallReaderSettingsInterfaceTypeDev.Size = new System.Drawing.Size(218, 16);
            this.lblWallReaderSettingsInterfaceTypeDev.TabIndex = 24;
            this.lblWallReaderSettingsInterfaceTypeDev.Text = "-";
            // 
            // cbWallReaderSettingsPINPadBacklight
            // 
            this.cbWallReaderSettingsPINPadBacklight.AllowDrop = true;
            this.cbWallReaderSettingsPINPadBacklight.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbWallReaderSettingsPINPadBacklight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWallReaderSettingsPINPadBacklight.FormattingEnabled = true;
            this.cbWallReaderSettingsPINPadBacklight.Items.AddRange(new object[] {
            "Automatic",
            "Night",
            "Day"});
            this.cbWallReaderSettingsPINPadBacklight.Location = new System.Drawing.Point(204, 224);
            this.cbWallReaderSettingsPINPadBacklight.Margin = new System.Windows.Forms.Padding(4);
            this.cbWallReaderSettingsPINPadBacklight.Name = "cbWallReaderSettingsPINPadBacklight";
            this.cbWallReaderSettingsPINPadBacklight.Size = new System.Drawing.Size(205, 24);
            this.cbWallReaderSettingsPINPadBacklight.TabIndex = 26;
            // 
            // lblWallReaderSettingsPINPadBacklight
            // 
            this.lblWallReaderSettingsPINPadBacklight.AutoEllipsis = true;
            this.lblWallReaderSettingsPINPadBacklight.AutoSize = true;
            this.lblWallReaderSettingsPINPadBacklight.Location = new System.Drawing.Point(-4, 226);
            this.lblWallReaderSettingsPINPadBacklight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsPINPadBacklight.Name = "lblWallReaderSettingsPINPadBacklight";
            this.lblWallReaderSettingsPINPadBacklight.Size = new System.Drawing.Size(115, 17);
            this.lblWallReaderSettingsPINPadBacklight.TabIndex = 25;
            this.lblWallReaderSettingsPINPadBacklight.Text = "PINPad backlight";
            // 
            // lblWallReaderSettingsPINPadBacklightDev
            // 
            this.lblWallReaderSettingsPINPadBacklightDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWallReaderSettingsPINPadBacklightDev.Location = new System.Drawing.Point(445, 226);
            this.lblWallReaderSettingsPINPadBacklightDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsPINPadBacklightDev.Name = "lblWallReaderSettingsPINPadBacklightDev";
            this.lblWallReaderSettingsPINPadBacklightDev.Size = new System.Drawing.Size(218, 16);
            this.lblWallReaderSettingsPINPadBacklightDev.TabIndex = 24;
            this.lblWallReaderSettingsPINPadBacklightDev.Text = "-";
            // 
            // cbWallReaderSettingsInputSupervisonType
            // 
            this.cbWallReaderSettingsInputSupervisonType.AllowDrop = true;
            this.cbWallReaderSettingsInputSupervisonType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbWallReaderSettingsInputSupervisonType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWallReaderSettingsInputSupervisonType.FormattingEnabled = true;
            this.cbWallReaderSettingsInputSupervisonType.Items.AddRange(new object[] {
            "Non",
            "2k2/2k2",
            "4k7/4k7",
            "10k/10k"});
            this.cbWallReaderSettingsInputSupervisonType.Location = new System.Drawing.Point(204, 298);
            this.cbWallReaderSettingsInputSupervisonType.Margin = new System.Windows.Forms.Padding(4);
            this.cbWallReaderSettingsInputSupervisonType.Name = "cbWallReaderSettingsInputSupervisonType";
            this.cbWallReaderSettingsInputSupervisonType.Size = new System.Drawing.Size(205, 24);
            this.cbWallReaderSettingsInputSupervisonType.TabIndex = 26;
            // 
            // lblWallReaderSettingsInputSupervisonType
            // 
            this.lblWallReaderSettingsInputSupervisonType.AutoEllipsis = true;
            this.lblWallReaderSettingsInputSupervisonType.AutoSize = true;
            this.lblWallReaderSettingsInputSupervisonType.Location = new System.Drawing.Point(-4, 300);
            this.lblWallReaderSettingsInputSupervisonType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsInputSupervisonType.Name = "lblWallReaderSettingsInputSupervisonType";
            this.lblWallReaderSettingsInputSupervisonType.Size = new System.Drawing.Size(150, 17);
            this.lblWallReaderSettingsInputSupervisonType.TabIndex = 25;
            this.lblWallReaderSettingsInputSupervisonType.Text = "Input Supervison Type";
            // 
            // lblWallReaderSettingsInputSupervisonTypeDev
            // 
            this.lblWallReaderSettingsInputSupervisonTypeDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWallReaderSettingsInputSupervisonTypeDev.Location = new System.Drawing.Point(445, 300);
            this.lblWallReaderSettingsInputSupervisonTypeDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsInputSupervisonTypeDev.Name = "lblWallReaderSettingsInputSupervisonTypeDev";
            this.lblWallReaderSettingsInputSupervisonTypeDev.Size = new System.Drawing.Size(218, 16);
            this.lblWallReaderSettingsInputSupervisonTypeDev.TabIndex = 24;
            this.lblWallReaderSettingsInputSupervisonTypeDev.Text = "-";
            // 
            // cbWallReaderSettingsStatusLED
            // 
            this.cbWallReaderSettingsStatusLED.AllowDrop = true;
            this.cbWallReaderSettingsStatusLED.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbWallReaderSettingsStatusLED.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWallReaderSettingsStatusLED.FormattingEnabled = true;
            this.cbWallReaderSettingsStatusLED.Items.AddRange(new object[] {
            "Automatic",
            "Night",
            "Day"});
            this.cbWallReaderSettingsStatusLED.Location = new System.Drawing.Point(204, 261);
            this.cbWallReaderSettingsStatusLED.Margin = new System.Windows.Forms.Padding(4);
            this.cbWallReaderSettingsStatusLED.Name = "cbWallReaderSettingsStatusLED";
            this.cbWallReaderSettingsStatusLED.Size = new System.Drawing.Size(205, 24);
            this.cbWallReaderSettingsStatusLED.TabIndex = 26;
            // 
            // lblWallReaderSettingsStatusLED
            // 
            this.lblWallReaderSettingsStatusLED.AutoEllipsis = true;
            this.lblWallReaderSettingsStatusLED.AutoSize = true;
            this.lblWallReaderSettingsStatusLED.Location = new System.Drawing.Point(-4, 263);
            this.lblWallReaderSettingsStatusLED.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsStatusLED.Name = "lblWallReaderSettingsStatusLED";
            this.lblWallReaderSettingsStatusLED.Size = new System.Drawing.Size(79, 17);
            this.lblWallReaderSettingsStatusLED.TabIndex = 25;
            this.lblWallReaderSettingsStatusLED.Text = "Status LED";
            // 
            // lblWallReaderSettingsStatusLEDDev
            // 
            this.lblWallReaderSettingsStatusLEDDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblWallReaderSettingsStatusLEDDev.Location = new System.Drawing.Point(445, 263);
            this.lblWallReaderSettingsStatusLEDDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWallReaderSettingsStatusLEDDev.Name = "lblWallReaderSettingsStatusLEDDev";
            this.lblWallReaderSettingsStatusLEDDev.Size = new System.Drawing.Size(218, 16);
            this.lblWallReaderSettingsStatusLEDDev.TabIndex = 24;
            this.lblWallReaderSettingsStatusLEDDev.Text = "-";
            // 
            // pnlOfflineData
            // 
            this.pnlOfflineData.Controls.Add(this.lblOfflineDataValidityUnit);
            this.pnlOfflineData.Controls.Add(this.lblOfflineDataAreaIdDev);
            this.pnlOfflineData.Controls.Add(this.lblOfflineDataAreaId);
            this.pnlOfflineData.Controls.Add(this.numOfflineDataAreaId);
            this.pnlOfflineData.Controls.Add(this.lblOfflineDataGroupIdDev);
            this.pnlOfflineData.Controls.Add(this.lblOfflineDataGroupId);
            this.pnlOfflineData.Controls.Add(this.numOfflineDataGroupId);
            this.pnlOfflineData.Controls.Add(this.lblOfflineDataDoorIdDev);
            this.pnlOfflineData.Controls.Add(this.lblOfflineDataDoorId);
            this.pnlOfflineData.Controls.Add(this.numOfflineDataDoorId);
            this.pnlOfflineData.Controls.Add(this.lblOfflineDataValidityDev);
            this.pnlOfflineData.Controls.Add(this.lblOfflineDataValidity);
            this.pnlOfflineData.Controls.Add(this.numOfflineDataValidity);
            this.pnlOfflineData.Location = new System.Drawing.Point(272, 64);
            this.pnlOfflineData.Margin = new System.Windows.Forms.Padding(4);
            this.pnlOfflineData.Name = "pnlOfflineData";
            this.pnlOfflineData.Size = new System.Drawing.Size(673, 431);
            this.pnlOfflineData.TabIndex = 50;
            this.pnlOfflineData.Visible = false;
            // 
            // lblOfflineDataValidityUnit
            // 
            this.lblOfflineDataValidityUnit.AutoSize = true;
            this.lblOfflineDataValidityUnit.Location = new System.Drawing.Point(373, 116);
            this.lblOfflineDataValidityUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOfflineDataValidityUnit.Name = "lblOfflineDataValidityUnit";
            this.lblOfflineDataValidityUnit.Size = new System.Drawing.Size(44, 17);
            this.lblOfflineDataValidityUnit.TabIndex = 19;
            this.lblOfflineDataValidityUnit.Text = "hours";
            // 
            // lblOfflineDataAreaIdDev
            // 
            this.lblOfflineDataAreaIdDev.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOfflineDataAreaIdDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblOfflineDataAreaIdDev.Location = new System.Drawing.Point(445, 5);
            this.lblOfflineDataAreaIdDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOfflineDataAreaIdDev.Name = "lblOfflineDataAreaIdDev";
            this.lblOfflineDataAreaIdDev.Size = new System.Drawing.Size(218, 16);
            this.lblOfflineDataAreaIdDev.TabIndex = 18;
            this.lblOfflineDataAreaIdDev.Text = "-";
            // 
            // lblOfflineDataAreaId
            // 
            this.lblOfflineDataAreaId.AutoSize = true;
            this.lblOfflineDataAreaId.Location = new System.Drawing.Point(-4, 5);
            this.lblOfflineDataAreaId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOfflineDataAreaId.Name = "lblOfflineDataAreaId";
            this.lblOfflineDataAreaId.Size = new System.Drawing.Size(53, 17);
            this.lblOfflineDataAreaId.TabIndex = 17;
            this.lblOfflineDataAreaId.Text = "Area Id";
            // 
            // numOfflineDataAreaId
            // 
            this.numOfflineDataAreaId.Location = new System.Drawing.Point(204, 2);
            this.numOfflineDataAreaId.Margin = new System.Windows.Forms.Padding(4);
            this.numOfflineDataAreaId.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.numOfflineDataAreaId.Name = "numOfflineDataAreaId";
            this.numOfflineDataAreaId.Size = new System.Drawing.Size(205, 22);
            this.numOfflineDataAreaId.TabIndex = 16;
            // 
            // lblOfflineDataGroupIdDev
            // 
            this.lblOfflineDataGroupIdDev.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOfflineDataGroupIdDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblOfflineDataGroupIdDev.Location = new System.Drawing.Point(445, 42);
            this.lblOfflineDataGroupIdDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOfflineDataGroupIdDev.Name = "lblOfflineDataGroupIdDev";
            this.lblOfflineDataGroupIdDev.Size = new System.Drawing.Size(218, 16);
            this.lblOfflineDataGroupIdDev.TabIndex = 18;
            this.lblOfflineDataGroupIdDev.Text = "-";
            // 
            // lblOfflineDataGroupId
            // 
            this.lblOfflineDataGroupId.AutoSize = true;
            this.lblOfflineDataGroupId.Location = new System.Drawing.Point(-4, 42);
            this.lblOfflineDataGroupId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOfflineDataGroupId.Name = "lblOfflineDataGroupId";
            this.lblOfflineDataGroupId.Size = new System.Drawing.Size(63, 17);
            this.lblOfflineDataGroupId.TabIndex = 17;
            this.lblOfflineDataGroupId.Text = "Group Id";
            // 
            // numOfflineDataGroupId
            // 
            this.numOfflineDataGroupId.Location = new System.Drawing.Point(204, 39);
            this.numOfflineDataGroupId.Margin = new System.Windows.Forms.Padding(4);
            this.numOfflineDataGroupId.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.numOfflineDataGroupId.Name = "numOfflineDataGroupId";
            this.numOfflineDataGroupId.Size = new System.Drawing.Size(205, 22);
            this.numOfflineDataGroupId.TabIndex = 16;
            // 
            // lblOfflineDataDoorIdDev
            // 
            this.lblOfflineDataDoorIdDev.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOfflineDataDoorIdDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblOfflineDataDoorIdDev.Location = new System.Drawing.Point(445, 79);
            this.lblOfflineDataDoorIdDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOfflineDataDoorIdDev.Name = "lblOfflineDataDoorIdDev";
            this.lblOfflineDataDoorIdDev.Size = new System.Drawing.Size(218, 16);
            this.lblOfflineDataDoorIdDev.TabIndex = 18;
            this.lblOfflineDataDoorIdDev.Text = "-";
            // 
            // lblOfflineDataDoorId
            // 
            this.lblOfflineDataDoorId.AutoSize = true;
            this.lblOfflineDataDoorId.Location = new System.Drawing.Point(-4, 79);
            this.lblOfflineDataDoorId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOfflineDataDoorId.Name = "lblOfflineDataDoorId";
            this.lblOfflineDataDoorId.Size = new System.Drawing.Size(54, 17);
            this.lblOfflineDataDoorId.TabIndex = 17;
            this.lblOfflineDataDoorId.Text = "Door Id";
            // 
            // numOfflineDataDoorId
            // 
            this.numOfflineDataDoorId.Location = new System.Drawing.Point(204, 76);
            this.numOfflineDataDoorId.Margin = new System.Windows.Forms.Padding(4);
            this.numOfflineDataDoorId.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.numOfflineDataDoorId.Name = "numOfflineDataDoorId";
            this.numOfflineDataDoorId.Size = new System.Drawing.Size(205, 22);
            this.numOfflineDataDoorId.TabIndex = 16;
            // 
            // lblOfflineDataValidityDev
            // 
            this.lblOfflineDataValidityDev.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblOfflineDataValidityDev.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblOfflineDataValidityDev.Location = new System.Drawing.Point(445, 116);
            this.lblOfflineDataValidityDev.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOfflineDataValidityDev.Name = "lblOfflineDataValidityDev";
            this.lblOfflineDataValidityDev.Size = new System.Drawing.Size(218, 16);
            this.lblOfflineDataValidityDev.TabIndex = 18;
            this.lblOfflineDataValidityDev.Text = "-";
            // 
            // lblOfflineDataValidity
            // 
            this.lblOfflineDataValidity.AutoSize = true;
            this.lblOfflineDataValidity.Location = new System.Drawing.Point(-4, 116);
            this.lblOfflineDataValidity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOfflineDataValidity.Name = "lblOfflineDataValidity";
            this.lblOfflineDataValidity.Size = new System.Drawing.Size(53, 17);
            this.lblOfflineDataValidity.TabIndex = 17;
            this.lblOfflineDataValidity.Text = "Validity";
            // 
            // numOfflineDataValidity
            // 
            this.numOfflineDataValidity.Location = new System.Drawing.Point(204, 113);
            this.numOfflineDataValidity.Margin = new System.Windows.Forms.Padding(4);
            this.numOfflineDataValidity.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numOfflineDataValidity.Name = "numOfflineDataValidity";
            this.numOfflineDataValidity.Size = new System.Drawing.Size(153, 22);
            this.numOfflineDataValidity.TabIndex = 16;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 564);
            this.Controls.Add(this.lblConfigPageTitle);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblDeviceValue);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRestart);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.tvIndex);
            this.Controls.Add(this.pnlOSDPSettings);
            this.Controls.Add(this.pnlDipSwitch);
            this.Controls.Add(this.pnlOfflineData);
            this.Controls.Add(this.pnlDESfireSettings);
            this.Controls.Add(this.pnlCDInterface);
            this.Controls.Add(this.pnlWallReaderSettings);
            this.Controls.Add(this.rtfInfo);
            this.Controls.Add(this.pnlTime);
            this.Controls.Add(this.pnlSDRSettings);
            this.Controls.Add(this.pnlFirmware);
            this.Controls.Add(this.pnlMifareSettings);
            this.Controls.Add(this.pnlWiegandInterface);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "USB Config Utility";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlDipSwitch.ResumeLayout(false);
            this.pnlDipSwitch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFormatId)).EndInit();
            this.pnlFirmware.ResumeLayout(false);
            this.pnlFirmware.PerformLayout();
            this.pnlCDInterface.ResumeLayout(false);
            this.pnlCDInterface.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCDOutLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCDPostChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCDPreChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCDLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCDOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCDInputLen)).EndInit();
            this.pnlWiegandInterface.ResumeLayout(false);
            this.pnlWiegandInterface.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWOutLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPostChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPreChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWStrLen)).EndInit();
            this.pnlMifareSettings.ResumeLayout(false);
            this.pnlMifareSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMBlock)).EndInit();
            this.pnlOSDPSettings.ResumeLayout(false);
            this.pnlOSDPSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOSDPAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCorrection)).EndInit();
            this.pnlDESfireSettings.ResumeLayout(false);
            this.pnlDESfireSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDESfireFileLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDESfireFileOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDESfireFileNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDESfireKeyNumber)).EndInit();
            this.pnlSDRSettings.ResumeLayout(false);
            this.pnlSDRSettings.PerformLayout();
            this.pnlWallReaderSettings.ResumeLayout(false);
            this.pnlWallReaderSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWallReaderSettingsCardDataOutput)).EndInit();
            this.pnlOfflineData.ResumeLayout(false);
            this.pnlOfflineData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOfflineDataAreaId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOfflineDataGroupId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOfflineDataDoorId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOfflineDataValidity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
