/*
 * Holds the main window's shared state and the plumbing for device-change notices: a program-state
 * enum, fields for the settings controls, firmware data and device discovery, and a constructor
 * that builds them. The constructor runs the designer setup, records starting colors, creates
 * empty control lists, then creates a discovery object, attaches its debug, arrival, removal and
 * new-device events to form handlers, and registers the window handle. WndProc picks out
 * device-change messages by event code and passes the matching ones to the discovery object. Every
 * message, matched or not, still reaches the base handler.
 */
using System.Drawing;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Threading;
using System.ComponentModel;
using System.Security.Principal;

namespace evvera
{
    /// <summary>
    /// Several names share one numeric value, so code using either name of a pair compares equal.
    /// For example, PS_Error == stateError is true, since both are 4. Because of these aliases,
    /// converting a value such as 4 back to text may give any of its names, so branch on values and
    /// not on ToString output.
    /// </summary>
    public enum ProgramState_t
    {
        /// <summary>
        /// Names written on one line are aliases for one state. A new field of this type starts at
        /// 0, which reads as PS_Begin, stateStartup and PROGRAM_STATE_NONE alike.
        /// </summary>
        PS_Begin = 0, stateStartup = 0, PROGRAM_STATE_NONE = 0,
        PS_UpdateComplete = 1, PROGRAM_STATE_DONE_SUCCESS = 1,
        PS_WriteFailure = 2, PROGRAM_STATE_FAIL_PROGRAM = 2,
        PS_UpdateFailure = 3, PROGRAM_STATE_FAIL_VERIFY = 3,
        PS_Error = 4, stateError = 4, PROGRAM_STATE_FAIL_OPEN_HEX_FILE = 4,
        /// <summary>
        /// These members have no explicit values, so each takes one more than the member before it.
        /// PS_Abort follows the value 4 and becomes 5, PS_Write becomes 10, stateIdle 11, and
        /// stateValidFile 20. Inserting or reordering a member here shifts every number after it.
        /// </summary>
        PS_Abort, PS_Warning, PS_Check, PS_Compare, PS_Erase, PS_Write,
        stateIdle, stateFactoryReset, stateGetDevState, stateDipSwitch, stateIO, stateOfflineData,
        stateSetTime, stateMifareSettings, stateProgramDevice, stateValidFile
    }

    public partial class Form1 : Form
    {
        /// <summary>
        /// A byte, so it holds 0 to 255. It stays 0 until something assigns it.
        /// </summary>
        byte dipDeviceValue;

        // device connection event handlers
        public seDeviceDiscovery _DeviceDiscovery; // device discovery

        public seDeviceMemEmu devEmu;              // device memory emulator - current settings
        public seDeviceMemEmu devEmuHold;          // device memory emulator - hold during cancel

        public string _HexFileName;                 // name of the hex file (with path, local OS)
        public Firmware CurrentFirmware;            // hex file data
        /// <summary>
        /// The constructor clears this together with HexData, so no hex file counts as loaded at
        /// startup.
        /// </summary>
        public bool _HexFileValid;                      // flag to indicate that the hex file read is valid

        /// <summary>
        /// This list and the other control lists stay null until the constructor creates them
        /// empty. Code reached before that point would get a NullReferenceException.
        /// </summary>
        public List<BoolCtrl> _BoolCtrls;
        public List<ValCtrl> _ValCtrls;
        public List<RadioCtrl> _RadioCtrls;
        public List<ComboCtrl> _ComboCtrls;
        public List<HexCtrl> _HexCtrls;
        public List<DateCtrl> _DateCtrls;
        public List<sePanelData> PanelData;

        public seRegionData HexData;               // data from the hex file

        public bool buttonState;
        public bool internalMode; // internal mode
        public bool debugMode; // debug mode


        public string companyDisplayName = "RenleVio";
        public string companyRegName = "RenleVio";
        public string appName = "seucu";

        public string DefaultNode = "nodeDipSwitch";
        private string CurrentNodeName;
        /// <summary>
        /// There is no initializer, so this starts at 0 (PS_Begin / stateStartup) until it is
        /// assigned.
        /// </summary>
        public ProgramState_t ProgramState;
        /// <summary>
        /// This also starts at 0, which reads as PROGRAM_STATE_NONE, so no failure is recorded
        /// before any programming run.
        /// </summary>
        public ProgramState_t ProgramFailureState;
        /// <summary>
        /// This is null until a thread is created and assigned. Check for null before calling Join
        /// or reading IsAlive.
        /// </summary>
        public Thread ProgramThread;
        public Panel ActivePanel = null;

        public Color oldtextcolor;
        public Color startStatusCurrentDevColor;

        private System.Windows.Forms.RadioButton rbWOutTypeASCII;
        private Label lblConfigPageTitle;
        private ErrorProvider errorProvider1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem miFile;
        private ToolStripMenuItem miFileExit;
        private ToolStripMenuItem miTools;
        private ToolStripMenuItem miToolsFormat;
        private Panel pnlMifareSettings;
        private Label lblMBlockDev;
        private Label lblMBlock;
        private Label lblMKeyType;
        private Label lblMKeyTypeDev;
        private ComboBox cbMKeyType;
        private TextBox tbMMAD;
        private Label lblMMAD;
        private Label lblMMADDev;
        private TextBox tbMReadKey;
        private Label lblMReadKey;
        private Label lblMReadKeyDev;
        private ToolStripMenuItem miHelp;
        private ToolStripMenuItem securityEngineeringWebsiteToolStripMenuItem;
        private Panel pnlOSDPSettings;
        private NumericUpDown numMBlock;
        private Label lblWStrLen;
        private Label lblOSDPAddressDev;
        private Label lblOSDPAddress;
        private NumericUpDown numOSDPAddress;
        private ComboBox cbOSDPSpeed;
        private Label lblOSDPSpeed;
        private Label lblOSDPSpeedDev;
        public TextBox tbOSDPKey;
        private Label lblOSDPKey;
        public Label lblOSDPKeyDev;
        private ToolStripMenuItem miDeviceRestart;
        private Button btnRestart;
        public Label lblFullLengthDev;
        public CheckBox cbFullLength;
        public Label lblLeadingZeroDev;
        public CheckBox cbLeadingZero;
        private Panel pnlTime;
        private DateTimePicker pickTime;
        private DateTimePicker pickDate;
        private Panel pnlFirmware;
        private Label lblProgrammingStatus;
        private Button btnProgram;
        private Label lblFirmware;
        private Button btnFirmware;
        private ToolStripMenuItem miEraseDevice;
        private Label lblFirmwareVersion;
        private BackgroundWorker backgroundWorker1;
        private Label lblDate;
        private Label lblTime;
        private Label lblTimeDev;
        private Label lblDateDev;
        private CheckBox cbUseSystemTime;
        private Label lblCorrection;
        private NumericUpDown numCorrection;
        private Label lblCorrectionDev;
        public CheckBox cbReverseByteOrder;
        public Label lblReverseByteOrderDev;
        private ToolStripMenuItem miToggleInfo;
        private RichTextBox rtfInfo;
        private Panel pnlDESfireSettings;
        private Label lblDESfireApplicationID;
        private Label lblDESfireFileLength;
        private Label lblDESfireFileOffset;
        private Label lblDESfireFileCommunication;
        private Label lblDESfireFileNumber;
        private Label lblDESfireKey;
        private Label lblDESfireKeyVersion;
        private Label lblDESfireKeyNumber;
        private Label lblDESfireAuthType;
        public NumericUpDown numDESfireKeyNumber;
        private NumericUpDown numDESfireFileLength;
        private NumericUpDown numDESfireFileOffset;
        private NumericUpDown numDESfireFileNumber;
        public TextBox tbDESfireApplicationID;
        public TextBox tbDESfireKey;
        private TextBox tbDESfireKeyVersion;
        public ComboBox cbDESfireFileCommunication;
        private Label lblDESfireFileLengthDev;
        private Label lblDESfireFileOffsetDev;
        public Label lblDESfireFileCommunicationDev;
        private Label lblDESfireFileNumberDev;
        public Label lblDESfireKeyDev;
        private Label lblDESfireKeyVersionDev;
        public Label lblDESfireKeyNumberDev;
        private Label lblDESfireAuthTypeDev;
        public Label lblDESfireApplicationIdDev;
        private ToolStripMenuItem miDeviceEmulator;
        private ToolStripMenuItem miSelfTest;
        private ComboBox cbDESfireAuthType;
        private ToolStripMenuItem miVerify;
        private Panel pnlSDRSettings;
        public CheckBox cbSDRSettingsEMProx;
        public Label lblSDRSettingsEMProxDev;
        public CheckBox cbSDRSettingsHIDProx;
        public Label lblSDRSettingsHIDProxDev;
        public CheckBox cbSDRSettingsHitag2Prox;
        public Label lblSDRSettingsHitag2ProxDev;
        public CheckBox cbSDRSettingsMifareClassic;
        public Label lblSDRSettingsMifareClassicDev;
        public CheckBox cbSDRSettingsMifareDesfire;
        public Label lblSDRSettingsMifareDesfireDev;
        public CheckBox cbSDRSettingsMifareUltralightUID;
        public Label lblSDRSettingsMifareUltralightUIDDev;
        public CheckBox cbSDRSettingsISO14443UID;
        public Label lblSDRSettingsISO14443UIDDev;
        public CheckBox cbSDRSettingsISO15693UID;
        public Label lblSDRSettingsISO15693UIDDev;
        private Panel pnlWallReaderSettings;
        public ComboBox cbWallReaderSettingsPinOutput;
        private Label lblWallReaderSettingsPinOutput;
        public Label lblWallReaderSettingsPinOutputDev;
        public Label lblWallReaderSettingsCardDataOutputDev;
        private Label lblWallReaderSettingsCardDataOutput;
        public NumericUpDown numWallReaderSettingsCardDataOutput;
        public ComboBox cbWallReaderSettingsLedBuzInput;
        private Label lblWallReaderSettingsLedBuzInput;
        public Label lblWallReaderSettingsLedBuzInputDev;
        public ComboBox cbWallReaderSettingsWiegandDelay;
        private Label lblWallReaderSettingsWiegandDelay;
        public Label lblWallReaderSettingsWiegandDelayDev;
        public ComboBox cbWallReaderSettingsReaderTechnology;
        private Label lblWallReaderSettingsReaderTechnology;
        public Label lblWallReaderSettingsReaderTechnologyDev;
        public ComboBox cbWallReaderSettingsInterfaceType;
        private Label lblWallReaderSettingsInterfaceType;
        public Label lblWallReaderSettingsInterfaceTypeDev;
        public ComboBox cbWallReaderSettingsPINPadBacklight;
        private Label lblWallReaderSettingsPINPadBacklight;
        public Label lblWallReaderSettingsPINPadBacklightDev;
        public ComboBox cbWallReaderSettingsInputSupervisonType;
        private Label lblWallReaderSettingsInputSupervisonType;
        public Label lblWallReaderSettingsInputSupervisonTypeDev;
        public ComboBox cbWallReaderSettingsStatusLED;
        private Label lblWallReaderSettingsStatusLED;
        public Label lblWallReaderSettingsStatusLEDDev;
        public Panel pnlOfflineData;
        public Label lblOfflineDataAreaIdDev;
        public Label lblOfflineDataAreaId;
        public NumericUpDown numOfflineDataAreaId;
        private Label lblOfflineDataGroupIdDev;
        private Label lblOfflineDataGroupId;
        private NumericUpDown numOfflineDataGroupId;
        private Label lblOfflineDataDoorIdDev;
        private Label lblOfflineDataDoorId;
        private NumericUpDown numOfflineDataDoorId;
        private Label lblOfflineDataValidityDev;
        private Label lblOfflineDataValidity;
        private NumericUpDown numOfflineDataValidity;
        private Label lblOfflineDataValidityUnit;
        private ToolStripMenuItem miSave;
        private ToolStripMenuItem miOpen;
        /// <summary>
        /// Starts null, so the first tree selection has no earlier node to compare with or restore.
        /// </summary>
        private TreeNode PrevNodeSelected = null;
        private TreeView tvIndex;
        private StatusStrip statusStrip1;
        public ToolStripStatusLabel statusLabel;
        private ToolStripStatusLabel statusCurrentDev;
        private Button btnClear;
        private Button btnWrite;
        private Panel panel1;
        private Panel pnlDipSwitch;
        public CheckBox cbFormatSpecific;
        public Label lblFormatSpecificDev;
        public CheckBox cbEnableEnter;
        public Label lblEnableEnterDev;
        private Label lblFormatId;
        public NumericUpDown numFormatId;
        public Label lblFormatIdDev;
        public CheckBox cbSoftDip;
        public Label lblSoftDipDev;
        private Panel pnlCDInterface;
        private Label lblCDOffsetDev;
        private Label lblCDInputLenDev;
        private Label lblCDInputLen;
        private NumericUpDown numCDInputLen;
        private Label lblCDOffset;
        private NumericUpDown numCDOffset;
        private Label lblCDLength;
        private NumericUpDown numCDLength;
        private Label lblCDLengthDev;
        private Label lblCDDisablePreDev;
        private CheckBox cbCDDisablePre;
        private Label lblCDPostChar;
        private NumericUpDown numCDPostChar;
        private Label lblCDPostCharDev;
        private Label lblCDDisablePostDev;
        private CheckBox cbCDDisablePost;
        private Label lblCDPreChar;
        private NumericUpDown numCDPreChar;
        private Label lblCDPreCharDev;
        private Label lblCDOutLen;
        private NumericUpDown numCDOutLen;
        private Label lblCDOutLenDev;
        private Label lblCDOutTypeDev;
        private RadioButton rbCDOutTypeHex;
        private RadioButton rbCDOutTypeDec;
        private Label lblDeviceValue;
        private Label lblCDPostCharInfo;
        private Label lblCDPreCharInfo;
        private Label label3;
        private Panel pnlWiegandInterface;
        private Label lblWPostCharInfo;
        private Label lblWPreCharInfo;
        private Label lblWOutTypeDev;
        private RadioButton rbWOutTypeHex;
        private RadioButton rbWOutTypeDec;
        private Label lblWOutLen;
        private NumericUpDown numWOutLen;
        private Label lblWOutLenDev;
        private Label lblWPostChar;
        private NumericUpDown numWPostChar;
        private Label lblWPostCharDev;
        private Label lblWDisablePostDev;
        private CheckBox cbWDisablePost;
        private Label lblWPreChar;
        private NumericUpDown numWPreChar;
        private Label lblWPreCharDev;
        private Label lblWDisablePreDev;
        private CheckBox cbWDisablePre;
        private Label lblWLength;
        private NumericUpDown numWLength;
        private Label lblWLengthDev;
        private Label lblWOffset;
        private NumericUpDown numWOffset;
        private Label lblWOffsetDev;
        private Label lblWStrLenDev;
        private NumericUpDown numWStrLen;
        private System.ComponentModel.IContainer components;

        public Form1()
        {
            // This stays false unless every step in the try block finishes. That lets the finally
            // block tell a full setup from one cut short by an exception.
            bool setupDone = false;
            try
            {
                // This has to run first. Every following line reads controls, such as
                // statusCurrentDev and lblProgrammingStatus, that exist only after the designer
                // code creates them.
                InitializeComponent();

                // The status-bar device label starts blank, with no tooltip, until a device
                // handler fills it in.
                statusCurrentDev.Text = "";
                statusCurrentDev.ToolTipText = "";

                // Marks the hex data as absent and the button state as off, so nothing looks ready
                // before a file is loaded.
                _HexFileValid = false;
                HexData = null;
                buttonState = false;
                internalMode = false;


                // program
                oldtextcolor = lblProgrammingStatus.ForeColor;

                // current device
                startStatusCurrentDevColor = statusCurrentDev.ForeColor;

                // structures

                _BoolCtrls = new List<BoolCtrl>();
                // These lists, together with _BoolCtrls above, start empty here. Code that
                // registers settings controls can then add to them without null checks.
                _ValCtrls = new List<ValCtrl>();
                _RadioCtrls = new List<RadioCtrl>();
                _ComboCtrls = new List<ComboCtrl>();
                _HexCtrls = new List<HexCtrl>();
                _DateCtrls = new List<DateCtrl>();
                PanelData = new List<sePanelData>();

                // device discovery

                _DeviceDiscovery = new seDeviceDiscovery(1240, 60);
                // This is logged only after the discovery object exists, so the message means
                // construction got past the discovery constructor without throwing.
                DebugMessage("Discovery class created");
                // All four event handlers are attached before registration below. That way, the
                // discovery object has its callbacks in place before any notification can reach it
                // through WndProc.
                _DeviceDiscovery.OnDebugMessage += new seDeviceDiscovery.StringEventHandler(Form1_seNotify);
                _DeviceDiscovery.OnDeviceArrived += new DeviceEventHandler(Form1_OnDeviceArrived);
                _DeviceDiscovery.OnDeviceRemoved += new DeviceEventHandler(Form1_OnDeviceRemoved);
                _DeviceDiscovery.OnNewDevice += new DeviceEventHandler(Form1_OnDeviceChanged);
                // Reading Handle makes WinForms create the window handle if it doesn't exist yet.
                // The discovery object then has a real handle to register for device
                // notifications, which arrive in WndProc.
                _DeviceDiscovery.RegisterDeviceChangedMessage(Handle);

                // setup done
                setupDone = true;
            }
            finally
            {
	            // This runs whether the try block finished or threw. Only a setup cut short takes
	            // the branch, and the exception still propagates to whoever created the form
	            // afterward.
	            if (setupDone == false)
                {
                    // On a failed setup, this disposes the partly built form, so its already
                    // created controls and window resources are released before the exception
                    // leaves the constructor.
                    base.Dispose(true);
                }
            }
        }


        // cleanup
        private void DisposeComponents()
        {            
            // components may be null when the designer created no components that need the
            // container, so the check avoids a NullReferenceException.
            if (components != null)
            {
                components.Dispose();               
            }
        }

        /* 
         * winmessage process
         */
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Only device-change messages are examined here. Every other message goes straight to
            // the base handler below, unchanged.
            if (m.Msg == 0x0219) // WM_DEVICECHANGE
            {
                // wParam carries the device event code. Only arrival, remove-pending, removal and
                // configuration-change codes are forwarded. Any other code, such as a query-remove
                // request, is left to the base handler alone.
                switch ((int)m.WParam)
                {
                    // device arrived
                    case 0x8000:
                    // device remove pending
                    case 0x8003:
                    // device removed
                    case 0x8004:
                    // configuration changed
                    case 0x0018:
                        // The message is passed by reference, so the discovery object sees the
                        // same Message, including its LParam, that the base handler later
                        // receives.
                        MyCallBackOnWM_DEVICECHANGE(ref m);
                        break;
                } // switch
            } // if

            // This runs for every message, including forwarded device changes, so the form keeps
            // its default processing after the discovery object has reacted.
            base.WndProc(ref m);
        } // WndProc

        /*
         * framework call back for registered device change routines
         */
        private void MyCallBackOnWM_DEVICECHANGE(ref System.Windows.Forms.Message m)
        {
            // Called on the UI thread from WndProc, so any arrival, removal or new-device event
            // raised here runs its form handler on the UI thread. Those handlers can touch
            // controls directly without Invoke.
            _DeviceDiscovery.DeviceMessageHandler(ref m);
        }



    } // class
} // namespace
