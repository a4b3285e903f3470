/*
 * Event handlers for the main form. They enable or disable controls from the device and
 * programming state, keep offset/length pairs inside their input lengths, load and check a hex
 * firmware file, and run device operations. Firmware programming runs on a worker thread that
 * reports each step through SetStateInfo. SetStateInfo moves to the UI thread, logs the step and
 * colours the status label. On a finishing state it also passes the current device to KillDevice
 * and runs discovery again. The fields buttonState, _HexFileName, _HexFileValid and
 * CurrentFirmware decide whether Program is enabled, so a file must be loaded and pass
 * CheckFirmware before programming can start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace evvera
{
    public partial class Form1 : Form
    {
        private delegate void DelegateForm1_seNotify(object sender, StringEventArgs StringEvent);

        /// <summary>
        /// Refreshes every device-related control. The requested state is stored in buttonState,
        /// but it is forced to false when there is no discovery object or it lists no devices, so
        /// callers can pass true and let this method decide. Example: btnState true with
        /// Devices.Count 0 gives buttonState false, which disables Write and the format menu, while
        /// Clear stays enabled outside the firmware panel.
        /// </summary>
        private void DeviceActiveState([MarshalAs(UnmanagedType.U1)] bool btnState)
        {
            bool firmwarePanel;
            bool active;
            bool miVisible;
            buttonState = btnState;
            if (btnState)
            {
                if (_DeviceDiscovery == null)
                {
                    buttonState = false;
                }
                else if (_DeviceDiscovery.Devices.Count == 0)
                {
                    buttonState = false;
                }
            }

            this.miToolsFormat.Enabled = buttonState;
            firmwarePanel = ActivePanel == pnlFirmware;

            btnWrite.Enabled = buttonState && !firmwarePanel;

            btnClear.Enabled = !firmwarePanel;

            lblDeviceValue.Visible = !firmwarePanel;

            // Restart, device restart and erase also need no programming run in progress. The two
            // menu entries additionally need the internal-mode tools menu to be visible.
            active = buttonState && !ProgrammingRunning();
            btnRestart.Enabled = active;
            miTools.Visible = internalMode;

            miDeviceRestart.Enabled = active && miTools.Visible;

            miEraseDevice.Enabled = active && miTools.Visible;
            miToggleInfo.Enabled = miTools.Visible;

            // The emulator, verify and self-test items are shown only in debug mode; the emulator
            // and self test are also greyed out while programming runs.
            miVisible = !ProgrammingRunning();

            miDeviceEmulator.Visible = debugMode;
            miVerify.Visible = debugMode;

            miDeviceEmulator.Enabled = miVisible && debugMode;
            miSelfTest.Visible = debugMode;
            miSelfTest.Enabled = miVisible && debugMode;

            // Program needs an active device, a chosen hex file and a successful CheckFirmware. An
            // empty file name alone is enough to disable it.
            btnProgram.Enabled = active && _HexFileName != "" && _HexFileValid;
        }

        /// <summary>
        /// Calls Write on the current device with the controls disabled for the duration; nothing
        /// happens when no device is selected. Passing true afterwards lets DeviceActiveState work
        /// the state out again from the device list.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            seDevice device;
            device = _DeviceDiscovery.CurrentDevice;
            if ((device != null))
            {
                DeviceActiveState(false);
                // With system time on, both pickers are set to the current moment before Write.
                // The date picker's value is copied to the time picker so both hold the same
                // instant. The pickers are disabled in this mode, so these assignments do not
                // uncheck the box.
                if ((cbUseSystemTime.CheckState == CheckState.Checked))
                {
                    DateTime dt;
                    dt = System.DateTime.Now;
                    pickDate.Value = dt;
                    dt = pickDate.Value;
                    pickTime.Value = dt;
                }

                // A failed write only shows a message; the controls are re-enabled either way.
                if (!device.Write())
                    MessageBox.Show("The device was not written correctly", "Failure", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                DeviceActiveState(true);
            }
        }

        /// <summary>
        /// Besides resetting the controls, this restores the status bar's starting colour, which
        /// undoes the red set by testResults.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ResetControls();
            statusCurrentDev.Text = "";
            statusCurrentDev.ForeColor = startStatusCurrentDevColor;
        }

        /// <summary>
        /// Checking soft DIP disables the format fields and their device-value labels; unchecking
        /// it enables them again.
        /// </summary>
        private void cbSoftDip_CheckedChanged(object sender, EventArgs e)
        {
            bool chkVal = !cbSoftDip.Checked;
            lblFormatId.Enabled = chkVal;
            numFormatId.Enabled = chkVal;
            lblFormatIdDev.Enabled = chkVal;
            cbEnableEnter.Enabled = chkVal;
            lblEnableEnterDev.Enabled = chkVal;
            cbFormatSpecific.Enabled = chkVal;
            lblFormatSpecificDev.Enabled = chkVal;
            cbLeadingZero.Enabled = chkVal;
            lblLeadingZeroDev.Enabled = chkVal;
            cbFullLength.Enabled = chkVal;
            lblFullLengthDev.Enabled = chkVal;
            cbReverseByteOrder.Enabled = chkVal;
            lblReverseByteOrderDev.Enabled = chkVal;
        }

        /// <summary>
        /// Checking "disable" greys out the prefix character field and its label. The suffix
        /// handler and the W handlers below follow the same pattern.
        /// </summary>
        private void cbCDDisablePre_CheckedChanged(object sender, EventArgs e)
        {
            bool toCheck = !cbCDDisablePre.Checked;
            numCDPreChar.Enabled = toCheck;
            lblCDPreCharDev.Enabled = toCheck;
        }

        private void cbCDDisablePost_CheckedChanged(object sender, EventArgs e)
        {
            bool toChk = !cbCDDisablePost.Checked;
            numCDPostChar.Enabled = toChk;
            lblCDPostCharDev.Enabled = toChk;
        }

        private void numCDPreChar_ValueChanged(object sender, EventArgs e)
        {
            UpdateCDPreCharInfo();
        }

        private void numCDPostChar_ValueChanged(object sender, EventArgs e)
        {
            UpdateCDPostCharInfo();
        }

        /// <summary>
        /// Clamps the CD offset to at most InputLen - 1, then clamps the length to what fits after
        /// that offset. Example: InputLen cut to 10 with offset 12 and length 4 gives offset 9 and
        /// length 1. Assigning the values fires the ValueChanged handlers below, which check the
        /// same bound again.
        /// </summary>
        private void UpdateCDDataLength(object sender, EventArgs e)
        {
            decimal maxVal;
            decimal o;
            decimal len;
            decimal maxLen;

            o = numCDOffset.Value;
            maxVal = o;
            len = numCDLength.Value;
            maxLen = len;
            var CDMaxVal = numCDInputLen.Value - 1;
            if (o > CDMaxVal)
            {
                maxVal = CDMaxVal;
            }

            var CDmaxLen = numCDInputLen.Value - maxVal;
            if (len > CDmaxLen)
            {
                maxLen = CDmaxLen;
            }

            numCDLength.Value = maxLen;
            numCDOffset.Value = maxVal;
        }

        /// <summary>
        /// When offset + length would pass the input length, the length is shrunk to the room left
        /// after the offset. Example: InputLen 10 and length 6 with the offset raised to 7 gives
        /// length 3.
        /// </summary>
        private void numCDOffset_ValueChanged(object sender, EventArgs e)
        {
            decimal value;
            value = numCDLength.Value;
            if (numCDInputLen.Value - numCDOffset.Value < value)
            {
                value = numCDOffset.Value;
                decimal val = numCDInputLen.Value - value;
                numCDLength.Value = val;
            }
        }

        /// <summary>
        /// In the opposite direction, a length that no longer fits moves the offset back instead.
        /// Example: InputLen 10 and offset 7 with the length raised to 5 gives offset 5.
        /// </summary>
        private void numCDLength_ValueChanged(object sender, EventArgs e)
        {
            decimal value;
            value = numCDLength.Value;
            if (numCDOffset.Value > numCDInputLen.Value - value)
            {
                value = numCDLength.Value;
                decimal val = numCDInputLen.Value - value;
                numCDOffset.Value = val;
            }
        }

        private void tvIndex_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only leaf nodes switch panels, so selecting a node with children leaves the current
        /// panel shown. The node's Name is passed as the panel key.
        /// </summary>
        private void tvIndex_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if ((e.Node.Nodes.Count == 0))
            {
                SelectPanel(e.Node.Name);
            }
        }

        private void cbWDisablePre_CheckedChanged(object sender, EventArgs e)
        {
            numWPreChar.Enabled = !cbWDisablePre.Checked;
        }

        private void cbWDisablePost_CheckedChanged(object sender, EventArgs e)
        {
            numWPostChar.Enabled = !cbWDisablePost.Checked;
        }

        private void formatToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// While programming runs the user must confirm the close; answering No cancels it and
        /// skips saving. Otherwise the window position and current panel are written as strings
        /// under the path from getAppRegString.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            string appRegPath = getAppRegString();
            if (ProgrammingRunning())
            {
                if (MessageBox.Show("Programming is running. Closing the application could cause the device to be unusable. Do you want to close", "Devices are busy",
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Hand) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
                else
                {
                    Registry.SetValue(appRegPath, "PosTop", Convert.ToString(Location.Y));
                    Registry.SetValue(appRegPath, "PosLeft", Convert.ToString(Location.X));
                    Registry.SetValue(appRegPath, "Panel", CurrentNodeName);
                }
            }
            else
            {
                Registry.SetValue(appRegPath, "PosTop", Convert.ToString(Location.Y));
                Registry.SetValue(appRegPath, "PosLeft", Convert.ToString(Location.X));
                Registry.SetValue(appRegPath, "Panel", CurrentNodeName);
            }
        }

        /// <summary>
        /// Formats the current device with the controls disabled; it does nothing when no device is
        /// selected.
        /// </summary>
        private void formatToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            seDevice device;
            device = _DeviceDiscovery.CurrentDevice;
            if ((device != null))
            {
                DeviceActiveState(false);
                device.Format();
                DeviceActiveState(true);
            }
        }

        private void miFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A change to the W string length clamps the offset and then the length, as
        /// UpdateCDDataLength does. Example: StrLen cut to 8 with offset 9 and length 4 gives
        /// offset 7 and length 1.
        /// </summary>
        private void numWStrLen_ValueChanged(object sender, EventArgs e)
        {
            decimal maxVal;
            decimal o;
            decimal len;
            decimal maxLen;
            o = numWOffset.Value;
            maxVal = o;
            len = numWLength.Value;
            maxLen = len;
            var WMaxVal = numWStrLen.Value - 1;
            if (o > WMaxVal)
            {
                maxVal = WMaxVal;
            }

            decimal WmaxLen = numWStrLen.Value - maxVal;
            if (len > WmaxLen)
            {
                maxLen = WmaxLen;
            }

            numWLength.Value = maxLen;
            numWOffset.Value = maxVal;
        }

        /// <summary>
        /// Unlike the CD pair, an offset that no longer fits is pulled back rather than shrinking
        /// the length. Example: StrLen 10 and length 4 with the offset raised to 8 gives offset 6.
        /// </summary>
        private void numWOffset_ValueChanged(object sender, EventArgs e)
        {
            decimal value;
            value = numWLength.Value;
            if (numWOffset.Value > numWStrLen.Value - value)
            {
                value = numWLength.Value;
                decimal val = numWStrLen.Value - value;
                numWOffset.Value = val;
            }
        }

        /// <summary>
        /// A length that no longer fits is cut to the room left after the offset. Example: StrLen
        /// 10 and offset 7 with the length raised to 5 gives length 3.
        /// </summary>
        private void numWLength_ValueChanged(object sender, EventArgs e)
        {
            decimal value;
            value = numWLength.Value;
            if (numWStrLen.Value - numWOffset.Value < value)
            {
                value = numWOffset.Value;
                decimal val = numWStrLen.Value - value;
                numWLength.Value = val;
            }
        }

        private void numWPreChar_ValueChanged(object sender, EventArgs e)
        {
            UpdateWPreCharInfo();
        }

        private void numWPostChar_ValueChanged(object sender, EventArgs e)
        {
            UpdateWPostCharInfo();
        }

        private void numericUpDown6_ValueChanged(object sender, EventArgs e)
        {
        }

        private void pnlMifareSettings_Paint(object sender, PaintEventArgs e)
        {
        }

        private void lblWStrLen_Click(object sender, EventArgs e)
        {
        }

        private void numMBlock_ValueChanged(object sender, EventArgs e)
        {
        }

        private void pnlWiegandInterface_Paint(object sender, PaintEventArgs e)
        {
        }

        private void lblWOffset_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyPress filter. Every key is swallowed by default and let through only when
        /// Module1.iscntrl reports a control character or the key is a hex digit in either case. So
        /// "a" and "F" pass while "g" is dropped.
        /// </summary>
        private void TextBox_OnlyHex(object sender, KeyPressEventArgs e)
        {
            string HexChar = "0123456789ABCDEFabcdef";
            e.Handled = true;
            if (Module1.iscntrl(e.KeyChar) != 0 || HexChar.IndexOf(e.KeyChar) >= 0)
            {
                e.Handled = false;
            }
        }

        private void securityEngineeringWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor-site.example/");
        }

        /// <summary>
        /// Resets the current device with the controls disabled; nothing happens when no device is
        /// selected.
        /// </summary>
        private void miDeviceRestart_Click(object sender, EventArgs e)
        {
            seDevice device;
            device = _DeviceDiscovery.CurrentDevice;
            if ((device != null))
            {
                DeviceActiveState(false);
                device.Reset();
                DeviceActiveState(true);
            }
        }

        /// <summary>
        /// The date and time pickers can be edited only when the system time is not used. This is
        /// wired to CheckStateChanged.
        /// </summary>
        private void RefreshUseSystemTime()
        {
            bool useSystemTime = cbUseSystemTime.CheckState == CheckState.Checked;

            pickDate.Enabled = !useSystemTime;
            pickTime.Enabled = !useSystemTime;
        }

        private void cbUseSystemTime_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cbUseSystemTime_CheckStateChanged(object sender, EventArgs e)
        {
            RefreshUseSystemTime();
        }

        private void pickDate_ValueChanged(object sender, EventArgs e)
        {
            if (((Control)sender).Enabled) // disabled while the system time is used: then the change is the program's own
                cbUseSystemTime.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Drops the loaded firmware, disposing it when it implements IDisposable, and resets the
        /// status to PS_Begin with an empty message. That SetStateInfo call also runs
        /// DeviceActiveState again, which disables Program because the file name is now empty.
        /// </summary>
        private void CloseHexFile()
        {
            _HexFileName = "";
            if (CurrentFirmware != null)
            {
                IDisposable disposable = CurrentFirmware as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }

                CurrentFirmware = null;
            }

            lblFirmware.Text = "";
            SetStateInfo(ProgramState_t.PS_Begin, "");
        }

        /// <summary>
        /// Lets the user pick a hex file. On OK, the previous file is closed before the new one is
        /// loaded, each memory region is logged, and CheckFirmware sets _HexFileValid. Returns true
        /// once a file is loaded and false when the dialog is cancelled; in that case the previous
        /// file stays loaded.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool SelectFirmwareFile()
        {
            object[] list;
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.Filter = "Hex files (*.hex)|*.hex|All files (*.*)|*.*";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    hex_rec_t region;
                    IEnumerator e;
                    CloseHexFile();
                    _HexFileName = openFileDialog1.FileName;
                    CurrentFirmware = new Firmware(_HexFileName);
                    if (CurrentFirmware != null)
                    {
                        int num = 0;
                        // Regions are numbered from 1. The enumerator is disposed in the finally
                        // block when it implements IDisposable, as foreach would do.
                        e = CurrentFirmware.recList.GetEnumerator();
                        try
                        {
                            while (e.MoveNext())
                            {
                                region = (hex_rec_t)e.Current;
                                num++;
                                list = new object[] { num, region.MinAddress, region.MaxAddress, region.RegionDataLen, region.AbsMaxAddress };
                                // Argument 3 is printed twice, first in decimal and then in hex: a
                                // region of 4096 bytes logs "size 4096 (0x1000)".
                                DebugMessage(string.Format("Memory Region {0} 0x{1:x08} - 0x{2:x08} size {3} (0x{3:x}) - abs max 0x{4:x08}", list));
                            }
                        }
                        finally
                        {
                            IDisposable disposable = e as IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        CheckFirmware();
                        return true;
                    }
                    CloseHexFile();
                }
            }
            return false;
        }

        /// <summary>
        /// The return value is not used; a non-empty _HexFileName is what shows a file is loaded.
        /// Only the part after the last backslash is displayed, so C:\fw\app.hex shows as app.hex.
        /// The buttons are then refreshed with the stored buttonState so Program reflects the new
        /// validity.
        /// </summary>
        private void btnFirmware_Click(object sender, EventArgs e)
        {
            SelectFirmwareFile();
            if (_HexFileName != "")
            {
                int LastIndexOf = _HexFileName.LastIndexOf(@"\");
                if (LastIndexOf > -1)
                {
                    lblFirmware.Text = _HexFileName.Substring(LastIndexOf + 1);
                }
                else
                {
                    lblFirmware.Text = _HexFileName;
                }
            }
            DeviceActiveState(buttonState);
        }

        /// <summary>
        /// Matches SetFirmwareVersion so the call can be sent again on the UI thread.
        /// </summary>
        private delegate void SetFirmwareVersionDelegate(string fwver);

        /// <summary>
        /// Can be called from any thread. When the label belongs to another thread, the same method
        /// is run again on the UI thread through Invoke, which blocks until the label is set.
        /// </summary>
        private void SetFirmwareVersion(string fwver)
        {
            if (lblFirmwareVersion.InvokeRequired)
            {
                SetFirmwareVersionDelegate set = new SetFirmwareVersionDelegate(SetFirmwareVersion);
                object[] args = new object[1];

                args[0] = fwver;

                // Call the delegate and pass the args 
                Invoke(set, args);
            }
            else
            {
                lblFirmwareVersion.Text = fwver;
            }
        }

        /// <summary>
        /// Matches the (string, int) overload of SetStateInfo, so Invoke runs that overload again
        /// on the UI thread.
        /// </summary>
        private delegate void SetStateInfoDelegate(string info, int num);

        /// <summary>
        /// Status reporter used by the programming thread and by the menu handlers. Called from
        /// another thread, it Invokes itself, so the worker waits until each step is shown and the
        /// steps appear in order.
        /// </summary>
        private void SetStateInfo(string info, int num)
        {
            if (lblProgrammingStatus.InvokeRequired)
            {
                object[] list;
                SetStateInfoDelegate infoDelegate = new SetStateInfoDelegate(SetStateInfo);
                list = new object[2];
                list[0] = info;
                list[1] = num;
                Invoke(infoDelegate, list);
            }
            else
            {
                // The outgoing state is kept in ProgramFailureState before it is replaced. After a
                // failure it therefore names the step that was running, for example PS_Erase when
                // PS_WriteFailure arrives.
                ProgramFailureState = ProgramState;
                ProgramState = (ProgramState_t)num;
                switch (ProgramState)
                {
                    case ProgramState_t.PS_WriteFailure:
                    case ProgramState_t.PS_UpdateFailure:
                    // These are the finishing states. The two failures turn the label red. All
                    // four pass the current device to KillDevice and then run DiscoverDevices
                    // again.
                    case ProgramState_t.PS_UpdateComplete:
                    case ProgramState_t.PS_Abort:
                        if ((ProgramState == ProgramState_t.PS_WriteFailure || ProgramState == ProgramState_t.PS_UpdateFailure)
                            && lblProgrammingStatus.ForeColor != Color.Red)
                        {
                            lblProgrammingStatus.ForeColor = Color.Red;
                        }

                        seDevice currentDevice = _DeviceDiscovery.CurrentDevice;
                        if (currentDevice != null)
                        {
                            _DeviceDiscovery.KillDevice(currentDevice);
                            _DeviceDiscovery.DiscoverDevices();
                        }

                        break;

                    // PS_Error only turns the label red; the device is kept.
                    case ProgramState_t.PS_Error:
                        if (lblProgrammingStatus.ForeColor != Color.Red)
                        {
                            lblProgrammingStatus.ForeColor = Color.Red;
                        }

                        break;

                    // A warning is only logged. ProgramState already holds PS_Warning, but the
                    // label text and the buttons are left as they were.
                    case ProgramState_t.PS_Warning:
                        DebugMessage(info);
                        return;

                    // PS_Begin keeps the current colour. Every other state not listed, such as
                    // PS_Check or PS_Write, restores oldtextcolor, which clears red left by an
                    // earlier failure.
                    case ProgramState_t.PS_Begin:
                        break;

                    default:
                        lblProgrammingStatus.ForeColor = oldtextcolor;
                        break;
                }

                // An empty message is not logged, but it still clears the label.
                if (info != "")
                    DebugMessage(string.Format("Programming Status: {0}", info));

                lblProgrammingStatus.Text = info;
                DeviceActiveState(buttonState);
            }
        }

        /// <summary>
        /// Overload with the state first; it forwards to the int version, which handles the switch
        /// to the UI thread.
        /// </summary>
        private void SetStateInfo(ProgramState_t PS, string info)
        {
            SetStateInfo(info, (int)PS);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool CheckFirmware()
        {
            _HexFileValid = false;
            var currentDevice = _DeviceDiscovery.CurrentDevice;
            if ((currentDevice != null) && _HexFileName != null && CurrentFirmware != null)
            {
                var firmwareError = currentDevice.CheckFirmware(CurrentFirmware);
                switch (firmwareError)
                {
                    case FirmwareError_t.FE_OK:
                        _HexFileValid = true;
                        return true;

                    case FirmwareError_t.FE_NoData:
                        SetStateInfo(ProgramState_t.PS_Error, "Failure: The firmware file used is invalid");
                        return false;

                    case FirmwareError_t.FE_Incompatible:
                        SetStateInfo(ProgramState_t.PS_Error, "Failure: The firmware file used is incompatible with the device");
                        return false;

                    default:
                        // Any other result is reported with the device's LastLoadFirmwareError as
                        // a number.
                        SetStateInfo(ProgramState_t.PS_Error, string.Format("Failure: Code {0}", (int)currentDevice.LastLoadFirmwareError));
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Body of the programming thread: check, compare, erase, write, then compare again,
        /// stopping at the first failure. Every stop reports a finishing state, so SetStateInfo
        /// drops the device and runs discovery again.
        /// </summary>
        private void ProgramThreadStart()
        {
            if (CurrentFirmware == null)
            {
                SetStateInfo(ProgramState_t.PS_WriteFailure, "Failure: The firmware file is not loaded");
                return;
            }

            var currentDevice = _DeviceDiscovery.CurrentDevice;
            if ((currentDevice == null))
            {
                SetStateInfo(ProgramState_t.PS_WriteFailure, "Failure: No device present");
                return;
            }

            SetStateInfo(ProgramState_t.PS_Check, "Checking firmware");
            FirmwareError_t firmwareError;

            // First, check if the firmware compares to the device
            firmwareError = currentDevice.CheckFirmware(CurrentFirmware);
            switch (firmwareError)
            {
                case FirmwareError_t.FE_OK:
                    break;

                case FirmwareError_t.FE_NoData:
                    SetStateInfo(ProgramState_t.PS_WriteFailure, "Failure: The firmware file used is invalid");
                    return;

                case FirmwareError_t.FE_Incompatible:
                    SetStateInfo(ProgramState_t.PS_WriteFailure, "Failure: The firmware file used is incompatible with the device");
                    return;

                default:
                    SetStateInfo(ProgramState_t.PS_WriteFailure, string.Format("Failure: Code {0}", (int)currentDevice.LastLoadFirmwareError));
                    return;
            }

            SetStateInfo(ProgramState_t.PS_Compare, "Comparing firmware with device");
            firmwareError = currentDevice.CompareFirmware(CurrentFirmware);
            // FE_OK here means the device already holds this image, so the user is asked whether
            // to program it again. FE_NotMatching is the normal case and continues.
            switch (firmwareError)
            {
                case FirmwareError_t.FE_OK:
                    if (MessageBox.Show("The firmware file is the same as in the device - do you want to continue anyway ?", appName,
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        SetStateInfo(ProgramState_t.PS_Abort, "Aborted: The firmware file is already in the the device");
                        return;
                    }

                    break;

                case FirmwareError_t.FE_NotMatching:
                    break;

                default:
                    SetStateInfo(ProgramState_t.PS_WriteFailure, string.Format("Failure: Code {0}", (int)currentDevice.LastLoadFirmwareError));
                    return;
            }

            // The erase must succeed before writing starts.
            SetStateInfo(ProgramState_t.PS_Erase, "Erasing device");
            if (!currentDevice.EraseDevice())
            {
                SetStateInfo(ProgramState_t.PS_WriteFailure, "Failure: Could not erase the device");
                return;
            }

            SetStateInfo(ProgramState_t.PS_Write, "Programming device");
            if (!currentDevice.WriteDevice(CurrentFirmware))
            {
                var wr = currentDevice.LastWriteDeviceError;

                // Write errors for an unreachable or lost device get their own messages; any other
                // code is shown as a number.
                switch (wr)
                {
                    case WriteDeviceError_t.WD_NOT_READY:
                        SetStateInfo(ProgramState_t.PS_WriteFailure, "Failure: Can't reach the device");
                        break;

                    case WriteDeviceError_t.WD_DEVICE_LOST:
                        SetStateInfo(ProgramState_t.PS_WriteFailure, "Failure: Device stopped responding");
                        break;

                    default:
                        SetStateInfo(ProgramState_t.PS_WriteFailure, string.Format("Failure: Code {0}", (int)wr));
                        break;
                }
                return;
            }
            // The write is verified by comparing again, and only FE_OK counts as complete.
            SetStateInfo(ProgramState_t.PS_Compare, "Comparing firmware with device");
            firmwareError = currentDevice.CompareFirmware(CurrentFirmware);
            switch (firmwareError)
            {
                case FirmwareError_t.FE_OK:
                    SetStateInfo(ProgramState_t.PS_UpdateComplete, "Update complete");
                    break;

                // On a mismatch the device is erased, and the result of that erase is added to the
                // final failure message.
                case FirmwareError_t.FE_NotMatching:
                    {
                        string str;
                        SetStateInfo(ProgramState_t.PS_UpdateFailure, "Failure: Erasing device to ensure sane device");
                        if (currentDevice.EraseDevice())
                        {
                            str = "Device erased";
                        }
                        else
                        {
                            str = "Erasing was unsuccessful";
                        }

                        SetStateInfo(ProgramState_t.PS_WriteFailure, string.Format("Failure: The device memory is not the same as what was downloaded - {0}", str));
                        break;
                    }
                default:
                    {
                        string str;
                        SetStateInfo(ProgramState_t.PS_UpdateFailure, "Failure: Erasing device to ensure sane device");
                        if (currentDevice.EraseDevice())
                        {
                            str = "Device erased";
                        }
                        else
                        {
                            str = "Erasing was unsuccessful";
                        }

                        SetStateInfo(ProgramState_t.PS_WriteFailure, string.Format("Failure: Internal error {0} when coparing device  - {1}", (int)currentDevice.LastLoadFirmwareError, str));
                        break;
                    }
            }
        }

        /// <summary>
        /// Starts programming on a new Thread, which is a foreground thread by default, and keeps
        /// it in ProgramThread. ProgramState is set to PS_Begin directly, without going through
        /// SetStateInfo.
        /// </summary>
        private void btnProgram_Click(object sender, EventArgs e)
        {
            ProgramState = ProgramState_t.PS_Begin;
            Thread thread = new Thread(ProgramThreadStart);
            ProgramThread = thread;
            thread.Start();
        }

        /// <summary>
        /// Erases on the UI thread, reusing PS_Write to show progress. Both outcomes are finishing
        /// states, so the device is dropped and discovery runs again afterwards.
        /// </summary>
        private void miEraseDevice_Click(object sender, EventArgs e)
        {
            var currentDevice = _DeviceDiscovery.CurrentDevice;
            if ((currentDevice != null))
            {
                SetStateInfo(ProgramState_t.PS_Write, "Erasing device");
                if (!currentDevice.EraseDevice())
                {
                    SetStateInfo(ProgramState_t.PS_WriteFailure, "Failure: Could not erase the device");
                }
                else
                {
                    SetStateInfo(ProgramState_t.PS_UpdateComplete, "Erase complete");
                }
            }
        }

        /// <summary>
        /// Showing the info box calls HideOtherPanels with null and brings the box to the front.
        /// Hiding it selects the panel named by CurrentNodeName again.
        /// </summary>
        private void miToggleInfo_Click(object sender, EventArgs e)
        {
            rtfInfo.Visible = !rtfInfo.Visible;
            if (rtfInfo.Visible)
            {
                HideOtherPanels(null);
                rtfInfo.BringToFront();
            }
            else
            {
                SelectPanel(CurrentNodeName);
            }
        }

        private void miSelfTest_Click(object sender, EventArgs e)
        {
            RunTests();
        }

        /// <summary>
        /// Shows a test result in the status bar, and a failure turns it red. A later success does
        /// not reset the colour; only btnClear does.
        /// </summary>
        public void testResults(bool res, string info)
        {
            statusCurrentDev.Text = info;
            if (!res)
            {
                statusCurrentDev.ForeColor = Color.FromName("Red");
            }
        }

        /// <summary>
        /// Toggles an in-memory emulated device in discovery. On removal the instance is kept in
        /// devEmuHold, so turning it back on reuses it after Initialize. A new seDeviceMemEmu is
        /// created only when neither field holds an instance.
        /// </summary>
        private void miDeviceEmulator_Click(object sender, EventArgs e)
        {
            if (devEmu != null)
            {
                devEmuHold = devEmu;
                devEmu = null;
                _DeviceDiscovery.RemoveDevice(devEmuHold);
            }
            else
            {
                if (devEmuHold != null)
                {
                    devEmu = devEmuHold;
                    devEmuHold = null;
                    devEmu.Initialize();
                }
                else
                {
                    devEmu = new seDeviceMemEmu("Emu");
                }

                if (devEmu != null)
                    _DeviceDiscovery.AddDevice(devEmu);
            }
        }

        /// <summary>
        /// Compares the loaded firmware with the device without writing, and any result other than
        /// FE_OK is a failure. Both outcomes are finishing states, so the device is dropped and
        /// discovery runs again.
        /// </summary>
        private void miVerify_Click(object sender, EventArgs e)
        {
            var device = _DeviceDiscovery.CurrentDevice;
            if (device == null)
            {
                SetStateInfo(ProgramState_t.PS_WriteFailure, "Failure: No device");
            }
            else if (CurrentFirmware == null)
            {
                SetStateInfo(ProgramState_t.PS_WriteFailure, "Failure: The firmware file is not loaded");
            }
            else
            {
                SetStateInfo(ProgramState_t.PS_Write, "Verify device");

                if ((device.CompareFirmware(CurrentFirmware) != FirmwareError_t.FE_OK))
                {
                    SetStateInfo(ProgramState_t.PS_WriteFailure, "Failure: The firmware file NOT matching the Device");
                }
                else
                {
                    SetStateInfo(ProgramState_t.PS_UpdateComplete, "Verify complete");
                }
            }
        }

        /// <summary>
        /// Exports to a chosen JSON file through jsonExport. The dialog is shown only while the
        /// menu item is Available and is disposed when the method ends.
        /// </summary>
        private void miSave_Click(object sender, EventArgs e)
        {
            using SaveFileDialog saveFileDialog = new SaveFileDialog();
            if (miSave.Available)
            {
                saveFileDialog.Filter = "json files (*.json)|*.json|All files (*.*)|*.*";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = saveFileDialog.FileName;
                    jsonExport(fileName);
                }
            }
        }

        /// <summary>
        /// Imports from a chosen JSON file through jsonImport, under the same Available check and
        /// dialog disposal as miSave_Click.
        /// </summary>
        private void miOpen_Click(object sender, EventArgs e)
        {
            using OpenFileDialog openFileDialog = new OpenFileDialog();
            if (miOpen.Available)
            {
                openFileDialog.Filter = "json files (*.json)|*.json|All files (*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = openFileDialog.FileName;
                    jsonImport(fileName);
                }
            }
        }

        /// <summary>
        /// With disposing true, base.Dispose still runs if DisposeComponents throws. With disposing
        /// false, DisposeComponents is skipped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
