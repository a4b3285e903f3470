/*
 * Form1 helpers that sit between the device layer and the WinForms UI: log lines into the info
 * box, register each typed settings control wrapper in its per-kind list, and reset, export or
 * import all of them as a group. Device discovery callbacks funnel into Form1_UpdateStatus, which
 * refreshes the status bar, logs the device list, moves the program state back to startup where
 * needed and adds the emulated device when nothing is connected. Registry helpers read window
 * position, panel and mode flags, trying the current key before a fixed older or company-level
 * key. Tree helpers remove navigation nodes by caption or by panel availability.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Diagnostics;

using evvera;
using System.Runtime.InteropServices;
using System.IO.Compression;
using System.IO;
using System.Web.Script.Serialization;

namespace evvera {
    public partial class Form1 : Form {

        /// <summary>
        /// Event handler for string notifications that may be raised off the UI thread; when
        /// rtfInfo needs invoking it re-enters itself through Invoke, which blocks until the UI
        /// thread has appended the text.
        /// </summary>
        private void Form1_seNotify(object sender, StringEventArgs StringEvent) {
            if (this.rtfInfo.InvokeRequired)
            {
                DelegateForm1_seNotify d = new DelegateForm1_seNotify(Form1_seNotify);
                this.Invoke(d, new object[] { sender, StringEvent });
            }
            else
            {
                // A CRLF separator goes in only when the box already has text, so the first
                // message does not start with an empty line.
                if (rtfInfo.Text.Length>0)
                    rtfInfo.AppendText("\r\n" + StringEvent.str);
                else
                    rtfInfo.AppendText(StringEvent.str);
                rtfInfo.ScrollToCaret();
            }

        }

        /// <summary>
        /// Formats a byte for the pre/post character labels: when Module1.iscntrl reports nonzero
        /// it is shown as hex, e.g. 13 gives "0x0D", otherwise as a quoted character, e.g. 65 gives
        /// "'A'".
        /// </summary>
        public string seCharToStr(byte c) {
            if (Module1.iscntrl((char)c) != 0)
                return string.Format("0x{0:X2}", c);
            return string.Format("'{0}'", (char)c);
        }

        /// <summary>
        /// Builds a fresh combined list in a fixed order (bool, value, radio, combo, hex, date) so
        /// export and import can treat every registered wrapper alike.
        /// </summary>
        private List<_CtrlRoot> AllCtrls() {
            var all = new List<_CtrlRoot>();
            all.AddRange(_BoolCtrls);
            all.AddRange(_ValCtrls);
            all.AddRange(_RadioCtrls);
            all.AddRange(_ComboCtrls);
            all.AddRange(_HexCtrls);
            all.AddRange(_DateCtrls);
            return all;
        }

        /// <summary>
        /// Writes a flat JSON object of name to string value for each wrapper that reports itself
        /// printable; if two wrappers share a print name, the one later in AllCtrls order
        /// overwrites the earlier.
        /// </summary>
        private void jsonExport(string fileName) {
            var settings = new Dictionary<string, string>();
            foreach (_CtrlRoot x in AllCtrls()) {
                if (x.isPrintable())
                    settings[x.printName()] = x.printValue();
            }
            File.WriteAllText(fileName, new JavaScriptSerializer().Serialize(settings));
        }

        /// <summary>
        /// Applies each JSON entry to every wrapper whose compareName accepts the key, so one key
        /// can set several controls; keys matching nothing are ignored and controls missing from
        /// the file keep their current values.
        /// </summary>
        private void jsonImport(string fileName) {
            var settings = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(File.ReadAllText(fileName));
            foreach (var setting in settings) {
                foreach (_CtrlRoot x in AllCtrls()) {
                    if (x.compareName(setting.Key))
                        x.setValueAsString(Convert.ToString(setting.Value));
                }
            }
        }

        /// <summary>
        /// Registration factories: each builds a wrapper and adds it to its kind's list, which is
        /// what makes it reachable by ResetControls, jsonExport and jsonImport; a control created
        /// without these helpers is skipped by all three.
        /// </summary>
        private BoolCtrl NewBoolCtrlRO(string fn, CheckBox obj, Label lbl, seValue val, UInt64 msk, UInt64 valmsk, UInt64 def)
        {
            // Passes true for the flag where the other BoolCtrl overloads pass false.
            BoolCtrl ctrl = new BoolCtrl(fn, obj, lbl, val, msk, valmsk, def, true);
            if (ctrl != null) _BoolCtrls.Add(ctrl);
            return ctrl;
        }

        private BoolCtrl NewBoolCtrl(string name, CheckBox obj, Label lbl, seValue val, UInt64 msk, UInt64 valmsk, UInt64 def, UInt64 disableValue)
        {
            BoolCtrl ctrl = new BoolCtrl(name, obj, lbl, val, msk, valmsk, def, false, disableValue);
            if (ctrl != null) _BoolCtrls.Add(ctrl);
            return ctrl;
        }

        private BoolCtrl NewBoolCtrl(CheckBox obj, Label lbl, seValue val, UInt64 msk, UInt64 valmsk, UInt64 def, UInt64 disableValue)
        {
            BoolCtrl ctrl = new BoolCtrl(obj, lbl, val, msk, valmsk, def, false, disableValue);
            if (ctrl != null) _BoolCtrls.Add(ctrl);
            return ctrl;
        }


        private BoolCtrl NewBoolCtrl(string fn, CheckBox obj, Label lbl, seValue val, UInt64 msk, UInt64 valmsk, UInt64 def) {
            BoolCtrl ctrl = new BoolCtrl(fn, obj, lbl, val, msk, valmsk, def, false);
            if (ctrl != null) _BoolCtrls.Add(ctrl);
            return ctrl;
        }

        /// <summary>
        /// ValCtrl overloads differ in whether a file name, separate value mask and disable value
        /// are supplied; all register into _ValCtrls.
        /// </summary>
        private ValCtrl NewValCtrl(string fn, NumericUpDown obj, Label lbl, seValue val, UInt64 msk, UInt64 valmsk, UInt64 def, UInt64 disableValue) {
            ValCtrl ctrl = new ValCtrl(fn, obj, lbl, val, msk, valmsk, def, disableValue);
            if (ctrl != null) _ValCtrls.Add(ctrl);
            return ctrl;
        }

        private ValCtrl NewValCtrl(string fn, NumericUpDown obj, Label lbl, seValue val, UInt64 msk, UInt64 def, UInt64 disableValue)
        {
            ValCtrl ctrl = new ValCtrl(fn, obj, lbl, val, msk, def, disableValue);
            if (ctrl != null) _ValCtrls.Add(ctrl);
            return ctrl;
        }
        private ValCtrl NewValCtrl(string fn, NumericUpDown obj, Label lbl, seValue val, UInt64 msk, UInt64 def) {
            ValCtrl ctrl = new ValCtrl(fn, obj, lbl, val, msk, def);
            if (ctrl != null) _ValCtrls.Add(ctrl);
            return ctrl;
        }

        private ValCtrl NewValCtrl(NumericUpDown obj, Label lbl, seValue val) {
            ValCtrl ctrl = new ValCtrl(obj, lbl, val);
            if (ctrl != null) _ValCtrls.Add(ctrl);
            return ctrl;
        }

        /// <summary>
        /// Three-button and two-button radio groups, each button paired with its own name string;
        /// the last overload takes a decimal default instead of an seValue.
        /// </summary>
        private RadioCtrl NewRadioCtrl(string fn, RadioButton obj1, string inName1, RadioButton obj2, string inName2, RadioButton obj3, string inName3, Label lbl, seValue val) {
            RadioCtrl ctrl = new RadioCtrl(fn, obj1, inName1, obj2, inName2, obj3, inName3, lbl, val);
            if (ctrl != null) _RadioCtrls.Add(ctrl);
            return ctrl;
        }
        private RadioCtrl NewRadioCtrl(string fn, RadioButton obj1, string inName1, RadioButton obj2, string inName2, Label lbl, seValue val) {
            RadioCtrl ctrl = new RadioCtrl(fn, obj1, inName1, obj2, inName2, lbl, val);
            if (ctrl != null) _RadioCtrls.Add(ctrl);
            return ctrl;
        }
        private RadioCtrl NewRadioCtrl(RadioButton obj1, string inName1, RadioButton obj2, string inName2, Label lbl, decimal def) {
            RadioCtrl ctrl = new RadioCtrl(obj1, inName1, obj2, inName2, lbl, def);
            if (ctrl != null) _RadioCtrls.Add(ctrl);
            return ctrl;
        }

        /// <summary>
        /// The List&lt;decimal&gt; overload maps combo indices to values through map; the others
        /// work from masks only.
        /// </summary>
        private ComboCtrl NewComboCtrl(string fn, ComboBox obj, Label lbl, seValue val, List<decimal> map, UInt64 msk, UInt64 def) {
            ComboCtrl ctrl = new ComboCtrl(fn, obj, lbl, val, map, msk, def);
            if (ctrl != null) _ComboCtrls.Add(ctrl);
            return ctrl;
        }
        private ComboCtrl NewComboCtrl(string fn, ComboBox obj, Label lbl, seValue val, UInt64 msk, UInt64 valmsk, UInt64 def) {
            ComboCtrl ctrl = new ComboCtrl(fn, obj, lbl, val, msk, valmsk, def);
            if (ctrl != null) _ComboCtrls.Add(ctrl);
            return ctrl;
        }
        private ComboCtrl NewComboCtrl(string fn, ComboBox obj, Label lbl, seValue val, UInt64 msk, UInt64 def) {
            ComboCtrl ctrl = new ComboCtrl(fn, obj, lbl, val, msk, def);
            if (ctrl != null) _ComboCtrls.Add(ctrl);
            return ctrl;
        }
        private ComboCtrl NewComboCtrl(ComboBox obj, Label lbl, seValue val) {
            ComboCtrl ctrl = new ComboCtrl(obj, lbl, val);
            if (ctrl != null) _ComboCtrls.Add(ctrl);
            return ctrl;
        }

        private HexCtrl NewHexCtrl(TextBox obj, Label lbl, seValue val, UInt64 msk, UInt64 def, UInt64 disableValue) {
            HexCtrl ctrl = new HexCtrl(obj, lbl, val, msk, def, disableValue);
            if (ctrl != null) _HexCtrls.Add(ctrl);
            return ctrl;
        }

        private HexCtrl NewHexCtrl(TextBox obj, Label lbl, seValue val1, seValue val2, seValue val3, UInt64 msk, UInt64 def) {
            HexCtrl ctrl = null;
            if (ctrl != null) _HexCtrls.Add(ctrl);
            return ctrl;
        }

        /// <summary>
        /// Hex text box wrappers, with either numeric mask/default, no default, or a string
        /// default.
        /// </summary>
        private HexCtrl NewHexCtrl(string fn, TextBox obj, Label lbl, seValue val, UInt64 msk, UInt64 def) {
            HexCtrl ctrl = new HexCtrl(fn, obj, lbl, val, msk, def);
            if (ctrl != null) _HexCtrls.Add(ctrl);
            return ctrl;
        }


        private HexCtrl NewHexCtrl(string fn, TextBox obj, Label lbl, seValue val) {
            HexCtrl ctrl = new HexCtrl(fn, obj, lbl, val);
            if (ctrl != null) _HexCtrls.Add(ctrl);
            return ctrl;
        }

        private HexCtrl NewHexCtrl(string name, TextBox obj, Label lbl, seValue val, string def) {
            HexCtrl ctrl = new HexCtrl(name, obj, lbl, val, def);
            if (ctrl != null) _HexCtrls.Add(ctrl);
            return ctrl;
        }

        /// <summary>
        /// The DateCtrlType argument is passed straight to DateCtrl to choose how the picker's
        /// value is handled.
        /// </summary>
        private DateCtrl NewDateCtrl(string fn, DateTimePicker obj, Label lbl, seValue val, DateCtrlType dct)
        {
            DateCtrl ctrl = new DateCtrl(fn, obj, lbl, val, dct);
            if (ctrl != null) _DateCtrls.Add(ctrl);
            return ctrl;
        }

        /// <summary>
        /// Clears every registered wrapper, then unchecks the system-time box, which is not a
        /// registered wrapper and so would otherwise keep its state.
        /// </summary>
        public void ResetControls()
        {
            foreach (BoolCtrl x in _BoolCtrls) { x.Clear(); }
            foreach (ValCtrl x in _ValCtrls) { x.Clear(); }
            foreach (RadioCtrl x in _RadioCtrls) { x.Clear(); }
            foreach (ComboCtrl x in _ComboCtrls) { x.Clear(); }
            foreach (HexCtrl x in _HexCtrls) { x.Clear(); }
            foreach (DateCtrl x in _DateCtrls) { x.Clear(); }
            cbUseSystemTime.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Same append-and-scroll as Form1_seNotify but with no thread marshalling, so it must be
        /// called on the UI thread.
        /// </summary>
        public void DebugMessage(string str) {
            if (rtfInfo.Text.Length>0)
                rtfInfo.AppendText("\r\n" + str);
            else
                rtfInfo.AppendText(str);
            rtfInfo.ScrollToCaret();
        }

        /// <summary>
        /// Inclusive bounds check against the control's own limits; e.g. with Minimum 0 and Maximum
        /// 255, 255 is returned as is while 256 returns Default, which avoids an out-of-range
        /// assignment to the NumericUpDown.
        /// </summary>
        public decimal numGetDecRange(decimal val, NumericUpDown ctrl, decimal Default) {

            if (val >= ctrl.Minimum && val <= ctrl.Maximum) {
                return val;
            } else {
                return Default;
            }
        }
        /// <summary>
        /// Convert.ToByte rounds the decimal and throws OverflowException outside 0 to 255, so
        /// these numeric boxes must stay within byte range.
        /// </summary>
        public void UpdateCDPreCharInfo()
        {
            lblCDPreCharInfo.Text = seCharToStr(Convert.ToByte(numCDPreChar.Value));
        }
        public void UpdateCDPostCharInfo()
        {
            lblCDPostCharInfo.Text = seCharToStr(Convert.ToByte(numCDPostChar.Value));
        }
        public void UpdateWPreCharInfo()
        {
            lblWPreCharInfo.Text = seCharToStr(Convert.ToByte(numWPreChar.Value));
        }
        public void UpdateWPostCharInfo()
        {
            lblWPostCharInfo.Text = seCharToStr(Convert.ToByte(numWPostChar.Value));
        }
        /// <summary>
        /// Central status refresh, called after device arrival and removal; it reads the discovery
        /// object passed in but adds the emulator to the _DeviceDiscovery field.
        /// </summary>
        public void Form1_UpdateStatus(seDeviceDiscovery DeviceDiscovery) {

            int DeviceCount;
            seDevice CurrentDevice;
            
            DeviceCount = DeviceDiscovery.Devices.Count;
            // Enables or disables device-dependent UI according to whether any device is present.
            DeviceActiveState(DeviceCount > 0);
        
            DebugMessage( string.Format("Device count: {0}", DeviceCount));

            switch (DeviceCount) {
                case 0:
                    statusLabel.Text = "No devices connected";
                    statusLabel.ForeColor = Color.FromName("Red");

                    break;
                case 1:
                    statusLabel.Text = "Device connected";
                    CurrentDevice = DeviceDiscovery.CurrentDevice;
                    if (CurrentDevice != null) {
                        // Suffixes stack: " PIC32" needs both internalMode and a nonzero
                        // newProtocol, while DeviceFamily 99 or 98 appends " EMU" or " EMU32"
                        // independently.
                        if( internalMode && (CurrentDevice.newProtocol != 0))
                            statusLabel.Text = statusLabel.Text + " PIC32";
                        if (DeviceDiscovery.CurrentDevice.DeviceFamily == 99)
                            statusLabel.Text = statusLabel.Text + " EMU";
                        if (DeviceDiscovery.CurrentDevice.DeviceFamily ==98)
                            statusLabel.Text = statusLabel.Text + " EMU32";
                    }
                    statusLabel.ForeColor = Color.FromName("Blue");

                    break;
                default:

                    // Two or more devices show only the count, with no family suffixes.
                    statusLabel.Text = String.Format("{0} devices connected", DeviceDiscovery.Devices.Count);

                    statusLabel.ForeColor = Color.FromName("Blue");

                    break;
            }
            // The colour is restored on every refresh, so a colour changed elsewhere does not
            // linger.
            statusCurrentDev.ForeColor = startStatusCurrentDevColor;
            CurrentDevice = DeviceDiscovery.CurrentDevice;
            if (CurrentDevice != null) {
                statusCurrentDev.Text = CurrentDevice.Identifier;
            } else {
                statusCurrentDev.Text = "";
                DebugMessage("No Current device");
            }
            // Identifiers over 30 characters also get a tooltip, presumably because the status
            // strip can cut them off; shorter ones clear it so a stale tooltip is not shown.
            if (statusCurrentDev.Text.Length > 30)
                statusCurrentDev.ToolTipText = statusCurrentDev.Text;
            else
                statusCurrentDev.ToolTipText = "";

            // Logs every device, marking the current one, by reference comparison.
            foreach (seDevice d in DeviceDiscovery.Devices) {
                if (d == DeviceDiscovery.CurrentDevice) {
                    DebugMessage(String.Format("Device String '{0}' current", d.Identifier ));
                } else {
                    DebugMessage(String.Format("Device String '{0}'", d.Identifier ));
                }
            }

            // Startup, error and factory-reset states fall back to startup; a loaded valid file
            // falls back only once a current device exists; every other state is left untouched.
            switch (this.ProgramState) {
                case ProgramState_t.stateStartup:
                case ProgramState_t.stateError:
                case ProgramState_t.stateFactoryReset:
                    SetStateInfo(ProgramState_t.stateStartup, "");
                    break;
                case ProgramState_t.stateIdle:
                    break;
                case ProgramState_t.stateGetDevState:
                    break;
                case ProgramState_t.stateDipSwitch:
                    break;
                case ProgramState_t.stateIO:
                    break;
                case ProgramState_t.stateOfflineData:
                    break;
                case ProgramState_t.stateSetTime:
                    break;
                case ProgramState_t.stateMifareSettings:
                    break;
                case ProgramState_t.stateProgramDevice:
                    break;
                case ProgramState_t.stateValidFile:
                    if (DeviceDiscovery.CurrentDevice != null)
                        SetStateInfo(ProgramState_t.stateStartup, "");
                    break;
            }

            // With no real devices, the emulator, if one was created, is initialized and
            // registered so the application still has a device to work with.
            if (DeviceCount == 0) {
                if (devEmu != null) {
                    devEmu.Initialize();
                    _DeviceDiscovery.AddDevice(devEmu);
                }
            }
        }

        /// <summary>
        /// Arrival resets the state first, re-checks firmware against the loaded hex file only when
        /// both a current device and a file name exist, then refreshes the status.
        /// </summary>
        public void Form1_OnDeviceArrived(seDeviceDiscovery DeviceDiscovery) {

            SetStateInfo(ProgramState_t.stateStartup, "");

            if ((DeviceDiscovery.CurrentDevice != null) && (_HexFileName != "")) {
                CheckFirmware();
            }

            Form1_UpdateStatus(DeviceDiscovery);
        }

        /// <summary>
        /// Removal drops the loaded hex data before resetting the state, so later firmware steps
        /// need the file loaded again.
        /// </summary>
        public void Form1_OnDeviceRemoved(seDeviceDiscovery DeviceDiscovery) {
            HexData = null;
            SetStateInfo(ProgramState_t.stateStartup, "");
            Form1_UpdateStatus(DeviceDiscovery);
        }

        public void Form1_OnDeviceChanged(seDeviceDiscovery DeviceDiscovery) {
        }

        /// <summary>
        /// Registry root for this application: HKCU\Software\&lt;company&gt;\&lt;app&gt; when both
        /// names are set, otherwise a fixed fallback company/application pair.
        /// </summary>
        private string getAppRegString() {
            if ((companyRegName.Length > 0) && (appName.Length > 0))
                    return string.Format(@"HKEY_CURRENT_USER\Software\{0}\{1}",companyRegName,appName);
            else
                return string.Format(@"HKEY_CURRENT_USER\Software\{0}\{1}", "RenleVio", "obrera");

        }

        /// <summary>
        /// Older fixed key, consulted only as a fallback when the current key yields nothing.
        /// </summary>
        private string getAppRegStringOld() {
            return string.Format(@"HKEY_CURRENT_USER\Software\{0}\{1}", "GalriLio", "evvera");
        }

        /// <summary>
        /// Registry.GetValue returns the -1 default when the value is absent but null when the key
        /// itself is missing, and Convert.ToInt32(null) gives 0.
        /// </summary>
        private void RegLoadPos() {
           
            string appRegPath = getAppRegString();

            int regtop = Convert.ToInt32(Microsoft.Win32.Registry.GetValue(appRegPath, "PosTop", -1));
            int regleft = Convert.ToInt32(Microsoft.Win32.Registry.GetValue(appRegPath, "PosLeft", -1));

            // Only a negative coordinate triggers the old-key lookup, so a missing current key
            // (giving 0) does not fall back.
            if ( (regleft <0) || (regtop<0) )
            {
               appRegPath = getAppRegStringOld();

               regtop = Convert.ToInt32(Microsoft.Win32.Registry.GetValue(appRegPath, "PosTop", -1));
               regleft = Convert.ToInt32(Microsoft.Win32.Registry.GetValue(appRegPath, "PosLeft", -1));
            }
            // Both coordinates must be strictly positive to take effect; e.g. left 0, top 100
            // leaves the default start position.
            if ((regleft > 0) && (regtop > 0)) {

                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(regleft, regtop);
            }
        }
        private string RegLoadPanel()
        {
            string strPanel;

            string appRegPath = getAppRegString();
            strPanel = Convert.ToString(Microsoft.Win32.Registry.GetValue(appRegPath, "Panel", ""));

            // An empty or missing panel value falls back to the old key; the result is "" rather
            // than null when neither has one.
            if (string.IsNullOrEmpty(strPanel))
            { 
               appRegPath = getAppRegStringOld();
               strPanel = Convert.ToString(Microsoft.Win32.Registry.GetValue(appRegPath, "Panel", ""));
            }

            if (string.IsNullOrEmpty(strPanel))
            {
                return "";
            }
            return strPanel;

        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool RegLoadInternalMode()
        {
            // Internal mode is on if either the application key or the company-level key has
            // Internal set; the application key is checked first and short-circuits.
            bool internalFunctions;
            string appRegPath = getAppRegString();
            internalFunctions = Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(appRegPath, "Internal", false));
            if (internalFunctions)
                return true;

            string companyRegPath = @"HKEY_CURRENT_USER\Software\RenleVio";
            return Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(companyRegPath, "Internal", false));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool RegLoadDebugMode()
        {
            // Same two-level lookup as RegLoadInternalMode, for the Debug value.
            bool debugFunctions;
            string appRegPath = getAppRegString();
            debugFunctions = Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(appRegPath, "Debug", false));
            if (debugFunctions == true)
                return true;

            string companyRegPath = @"HKEY_CURRENT_USER\Software\RenleVio";
            return Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(companyRegPath, "Debug", false));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool RemoveTreeNode(string name, TreeNodeCollection list)
        {
            // Depth-first search that checks a node's children before the node itself and removes
            // only the first node whose Text matches.
            foreach (TreeNode local in list)
            {
                if ((local.Nodes != null) && this.RemoveTreeNode(name, local.Nodes))
                {
                    return true;
                }
                if (local.Text == name)
                {
                    // Returning immediately after Remove keeps the foreach from going on over a
                    // collection that has just changed.
                    local.Remove();
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// remove tree nodes that are flagged as disabled
        /// </summary>
        /// <param name="list"></param>
        private void PruneTree(TreeNodeCollection list) {
            // Only the given level is examined: leaf nodes are removed when FindPanel finds no
            // panel for their Name or that panel is disabled, while nodes with children are kept
            // and their children are not visited.
            Boolean rc = true;
            while (rc) {
                rc = false;
                foreach (TreeNode local in list) {
                    Boolean disabled = false;
                    if (local.Nodes==null || local.Nodes.Count == 0)
                    {
                        sePanelData p = this.FindPanel(local.Name);
                        if (p == null)
                            disabled = true;
                        else
                            disabled = p.disabled;
                    }
                    if (disabled) {
                        local.Remove();
                        rc = true;
                        // Removing invalidates the enumerator, so the scan breaks and restarts,
                        // repeating until one full pass removes nothing.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the panel table from scratch; each entry pairs a node-style name and caption
        /// with its panel, and PruneTree looks entries up by tree node Name through FindPanel.
        /// </summary>
        private void AddPanels() {
            PanelData.Clear();
            PanelData.Add( new sePanelData("nodeDipSwitch", "SW DIP Switch", pnlDipSwitch) );
            PanelData.Add(new sePanelData("nodeOSDPSettings", "OSDP Settings", pnlOSDPSettings));
            PanelData.Add(new sePanelData("nodeTime", "Date/Time", pnlTime));
            PanelData.Add(new sePanelData("nodeWallReaderSettings", "Wall Reader Settings", pnlWallReaderSettings));
            PanelData.Add(new sePanelData("nodeOfflineData", "Offline Data", pnlOfflineData));
            PanelData.Add(new sePanelData("nodeCDInterface", "Clock/Data Interface", pnlCDInterface));
            PanelData.Add(new sePanelData("nodeWiegandInterface", "Wiegand Interface", pnlWiegandInterface));
            PanelData.Add(new sePanelData("nodeMifareSettings", "Mifare Settings", pnlMifareSettings));
            PanelData.Add(new sePanelData("nodeDESfireSettings", "DESFire Settings", pnlDESfireSettings));
            PanelData.Add(new sePanelData("nodeSDRSettings", "SDR Settings", pnlSDRSettings));
            PanelData.Add(new sePanelData("nodeFirmware", "Firmware", pnlFirmware));
        }
    }
}
