/*
 * Sets up the configuration form when it loads and handles switching between its settings panels.
 * Loading builds the window title, sets menu visibility from the modes that RegLoadInternalMode
 * and RegLoadDebugMode return, and disables and removes every panel except "SDR Settings". It then
 * ties each settings control to one or more seValue entries by storing a wrapper object in the
 * control's Tag. Navigation goes through SelectPanel, which resolves a node name with FindPanel,
 * falls back to DefaultNode, and calls HideOtherPanels so that only the chosen enabled panel is
 * visible and ActivePanel points to it. No panel switch happens while the firmware panel is active
 * and ProgrammingRunning reports an unfinished state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace evvera {
    public partial class Form1 : Form {
        /// <summary>
        /// Runs once when the form loads. The order of steps matters: panels are disabled and the
        /// tree pruned first, then every control is bound. The initial panel is selected and device
        /// discovery starts only at the end, after every Tag has been set.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {
            // These local constants are used only further down this method, as seValue defaults
            // and as entries in the allowed-value lists passed to the DESfire and wall reader
            // combo boxes.
            const int DESF_COMM_PLAIN_OPEN = 0x03;
            const int DESF_COMM_PLAIN_PROTECTED = 0x00;
            const int WEIGLAND_DELAY_2_US = 0x02;
            const int WEIGLAND_DELAY_10_US = 0x0A;
            const int WEIGLAND_DELAY_20_US = 0x14;

            // VERSION ends up in square brackets at the end of the window title, after any company
            // prefix, and is then copied into rtfInfo.
            string VERSION = "version 2.3";

            AddPanels();
            _HexFileName = "";
            // This red status is what the user sees until device discovery, started at the very
            // end of this method, changes it.
            statusLabel.Text = "No devices attached";
            statusLabel.ForeColor = System.Drawing.Color.FromName("Red");

            VERSION += "v";

            string companyName = "Zenbebex";
            // Both names get the same string here. Only companyDisplayName is read later in this
            // method, where it adds a prefix to the title.
            companyDisplayName = companyName;
            companyRegName = companyName;
            miHelp.Visible = false;
            // SelectPanel falls back to DefaultNode whenever a name is empty or matches no panel.
            // It must equal the nodeName of the one panel left enabled below, or SelectPanel ends
            // with no panel shown and an empty title.
            this.DefaultNode = "nodeSDRSettings";
            // Disables every panel whose nodeText is not "SDR Settings". FindPanel and
            // FindFirstPanels skip disabled entries, and HideOtherPanels never shows them, so only
            // that page can be reached.
            this.PanelData.FindAll(x => { return x.nodeText != "SDR Settings"; })
                .ForEach(x => { x.disabled = true; });

            this.RegLoadPos();

            // These checks can only switch a mode on. A field that is already true stays true
            // whatever the stored value is.
            if (RegLoadInternalMode() == true) {
                internalMode = true;
            }
            if (RegLoadDebugMode() == true) {
                debugMode = true;
            }
            // With an empty display name the designer title stays unprefixed. Otherwise a title
            // "T" with display name "N" becomes "N - T", and the bracketed version is then
            // appended to it.
            if (companyDisplayName.Length > 0) {
                this.Text = string.Format("{0} - {1}", companyDisplayName, Text);
            }

            Text = Text + " - [" + VERSION + "]";
            rtfInfo.Clear();
            // rtfInfo is cleared first and then shows the finished window title.
            rtfInfo.Text = Text;

            // The Open and Save menu items are shown only in debug mode, and the Tools menu only
            // in internal mode.
            miOpen.Visible = debugMode;
            miSave.Visible = debugMode;

            if (internalMode) {
                miTools.Visible = true;
            } else {
                miTools.Visible = false;
            }
            // Controls start in the inactive state. HideOtherPanels later applies
            // DeviceActiveState again using buttonState.
            DeviceActiveState(false);

            // Removes the tree node of each disabled panel by its nodeText, then prunes what is
            // left in tvIndex.
            this.PanelData.FindAll(x => { return x.disabled == true; })
                .ForEach(x => RemoveTreeNode(x.nodeText, tvIndex.Nodes));
            PruneTree(tvIndex.Nodes);

            // The same sDipValue object is passed to all four controls below, so they read and
            // write one shared instance. The values 0x40, 0x80 and 0x3F given to the last three
            // have no bits in common.
            var sDipValue = new seValue(_DeviceDiscovery, "System", "DIP", 0);
            cbSoftDip.Tag = NewBoolCtrl(cbSoftDip.Text, cbSoftDip, lblSoftDipDev, sDipValue, 0xFF, 0xFF, 0xFF);
            cbEnableEnter.Tag = NewBoolCtrl(cbEnableEnter.Text, cbEnableEnter, lblEnableEnterDev, sDipValue, 0xFF, 0x40, 0x00, 0xFF);
            cbFormatSpecific.Tag = NewBoolCtrl(cbFormatSpecific.Text, cbFormatSpecific, lblFormatSpecificDev, sDipValue, 0xFF, 0x80, 0x00, 0xFF);
            numFormatId.Tag = NewValCtrl(lblFormatId.Text, numFormatId, lblFormatIdDev, sDipValue, 0xFF, 0x3F, 0x00, 0xFF);

            // DIP2 is shared in the same way. The leading-zero, full-length and byte-order
            // checkboxes pass 0x01, 0x02 and 0x04, which are distinct single bits.
            var sDip2Value = new seValue(_DeviceDiscovery, "System", "DIP2", 0);
            NewBoolCtrlRO(cbSoftDip.Text, cbSoftDip, lblSoftDipDev, sDip2Value, 0xFF, 0xFF, 0x00);
            cbLeadingZero.Tag = NewBoolCtrl(cbLeadingZero.Text, cbLeadingZero, lblLeadingZeroDev, sDip2Value, 0xFF, 0x01, 0x00, 0xFF);
            cbFullLength.Tag = NewBoolCtrl(cbFullLength.Text, cbFullLength, lblFullLengthDev, sDip2Value, 0xFF, 0x02, 0x00, 0xFF);
            cbReverseByteOrder.Tag = NewBoolCtrl(cbReverseByteOrder.Text, cbReverseByteOrder, lblReverseByteOrderDev, sDip2Value, 0xFF, 0x04, 0x00, 0xFF);

            //- Card Data ---------------------------------------------------------------------------
            numCDInputLen.Tag = NewValCtrl(lblCDInputLen.Text, numCDInputLen, lblCDInputLenDev, new seValue(_DeviceDiscovery, "CD", "Size", 0x25), 0xFF, 0x25);
            numCDOffset.Tag = NewValCtrl(lblCDOffset.Text, numCDOffset, lblCDOffsetDev, new seValue(_DeviceDiscovery, "CD", "Offset", 0x00), 0xFF, 0x00);
            numCDLength.Tag = NewValCtrl(lblCDLength.Text, numCDLength, lblCDLengthDev, new seValue(_DeviceDiscovery, "CD", "Length", 0x25), 0xFF, 0x25);

            // The disable checkbox and the character field both receive sCD_Pre, so they work on
            // one object whose default is 0xFF. The Post pair below and the wall reader Pre and
            // Post pairs follow the same pattern.
            var sCD_Pre = new seValue(_DeviceDiscovery, "CD", "Pre", 0xFF);
            cbCDDisablePre.Tag = NewBoolCtrl(cbCDDisablePre.Text, cbCDDisablePre, lblCDDisablePreDev, sCD_Pre, 0xFF, 0xFF, 0xFF);
            numCDPreChar.Tag = NewValCtrl(lblCDPreChar.Text, numCDPreChar, lblCDPreCharDev, sCD_Pre, 0xFF, 0x00, 0xFF);

            var sCD_Post = new seValue(_DeviceDiscovery, "CD", "Post", 0xFF);
            cbCDDisablePost.Tag = NewBoolCtrl(cbCDDisablePost.Text, cbCDDisablePost, lblCDDisablePostDev, sCD_Post, 0xFF, 0xFF, 0xFF);
            numCDPostChar.Tag = NewValCtrl(lblCDPostChar.Text, numCDPostChar, lblCDPostCharDev, sCD_Post, 0xFF, 0x00, 0xFF);

            numCDOutLen.Tag = NewValCtrl(lblCDOutLen.Text, numCDOutLen, lblCDOutLenDev, new seValue(_DeviceDiscovery, "CD", "OutLen", 0xFF), 0xFF, 0xFF);
            // NewRadioCtrl takes a caption, then pairs of a radio button and its text, then the
            // device label and the seValue. This card data version has two options, while the wall
            // reader version below has three.
            rbCDOutTypeDec.Tag = NewRadioCtrl("Output type", rbCDOutTypeDec, "Dec", rbCDOutTypeHex, "Hex", lblCDOutTypeDev, new seValue(_DeviceDiscovery, "CD", "OutType", 0x01));

            //- Wall Reader -------------------------------------------------------------------------
            numWStrLen.Tag = NewValCtrl(lblWStrLen.Text, numWStrLen, lblWStrLenDev, new seValue(_DeviceDiscovery, "W", "Size", 0x80), 0xFF, 0x80);
            numWOffset.Tag = NewValCtrl(lblWOffset.Text, numWOffset, lblWOffsetDev, new seValue(_DeviceDiscovery, "W", "Offset", 0x00), 0xFF, 0x00);
            numWLength.Tag = NewValCtrl(lblWLength.Text, numWLength, lblWLengthDev, new seValue(_DeviceDiscovery, "W", "Length", 0x80), 0xFF, 0x80);

            var sW_Pre = new seValue(_DeviceDiscovery, "W", "Pre", 0xFF);
            cbWDisablePre.Tag = NewBoolCtrl(cbWDisablePre.Text, cbWDisablePre, lblWDisablePreDev, sW_Pre, 0xFF, 0xFF, 0xFF);
            numWPreChar.Tag = NewValCtrl(lblWPreChar.Text, numWPreChar, lblWPreCharDev, sW_Pre, 0xFF, 0x00, 0xFF);

            var sW_Post = new seValue(_DeviceDiscovery, "W", "Post", 0xFF);
            cbWDisablePost.Tag = NewBoolCtrl(cbWDisablePost.Text, cbWDisablePost, lblWDisablePostDev, sW_Post, 0xFF, 0xFF, 0xFF);
            numWPostChar.Tag = NewValCtrl(lblWPostChar.Text, numWPostChar, lblWPostCharDev, sW_Post, 0xFF, 0x00, 0xFF);

            numWOutLen.Tag = NewValCtrl(lblWOutLen.Text, numWOutLen, lblWOutLenDev, new seValue(_DeviceDiscovery, "W", "OutLen", 0xFF), 0xFF, 0xFF);
            rbWOutTypeDec.Tag = NewRadioCtrl("Type", rbWOutTypeDec, "Dec", rbWOutTypeHex, "Hex", rbWOutTypeASCII, "ASCII", lblWOutTypeDev, new seValue(_DeviceDiscovery, "W", "OutType", 0x01));

            //- Mifare Settings ---------------------------------------------------------------------
            this.pnlMifareSettings.Location = new Point(204, 53);

            numMBlock.Tag = NewValCtrl(lblMBlock.Text, numMBlock, lblMBlockDev, new seValue(_DeviceDiscovery, "M", "BLK", 0x00), 0xFF, 0x00);
            cbMKeyType.Tag = NewComboCtrl(lblMKeyType.Text, cbMKeyType, lblMKeyTypeDev, new seValue(_DeviceDiscovery, "M", "AUT", 0x00), 0xFF, 0x00);

            // This hex control is fed by two seValues, with MSB created together with the control
            // and LSB inserted after it. The 0xFFFF argument covers two bytes, one for each value.
            var mmadHex = NewHexCtrl(lblMMAD.Text, tbMMAD, lblMMADDev, new seValue(_DeviceDiscovery, "MAD", "MSB", 0x00), 0xFFFF, 0x00);
            mmadHex.InsertValue(new seValue(_DeviceDiscovery, "MAD", "LSB", 0x00));
            this.tbMMAD.Tag = mmadHex;

            //- OSDP Settings -----------------------------------------------------------------------
            this.pnlOSDPSettings.Location = new Point(204, 53);

            numOSDPAddress.Tag = NewValCtrl(lblOSDPAddress.Text, numOSDPAddress, lblOSDPAddressDev, new seValue(_DeviceDiscovery, "OSDP", "Address", 0x00), 0xFF, 0x00);
            cbOSDPSpeed.Tag = NewComboCtrl(lblOSDPSpeed.Text, cbOSDPSpeed, lblOSDPSpeedDev, new seValue(_DeviceDiscovery, "OSDP", "Speed", 0x00), 0xFF, 0x00);

            // The monospaced font is set before the key control is built. The placeholder is 32
            // dashes for the sixteen values Key0 to Key15 that are inserted after it.
            this.tbOSDPKey.Font = new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            var osdpKeyHex = NewHexCtrl(lblOSDPKey.Text, tbOSDPKey, lblOSDPKeyDev, new seValue(_DeviceDiscovery, "OSDP", "Key0", 0xFF), "--------------------------------");
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key1", 0xFF));
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key2", 0xFF));
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key3", 0xFF));
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key4", 0xFF));
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key5", 0xFF));
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key6", 0xFF));
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key7", 0xFF));
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key8", 0xFF));
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key9", 0xFF));
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key10", 0xFF));
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key11", 0xFF));
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key12", 0xFF));
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key13", 0xFF));
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key14", 0xFF));
            osdpKeyHex.InsertValue(new seValue(_DeviceDiscovery, "OSDP", "Key15", 0xFF));
            // noWrite is called only after all sixteen values are inserted, and the wrapper is
            // stored in Tag last.
            osdpKeyHex.noWrite();
            this.tbOSDPKey.Tag = osdpKeyHex;

            //- Time ------------------------------------------------------------------------------
            this.pickDate.Tag = NewDateCtrl(lblDate.Text, pickDate, lblDateDev,
                new seValue(_DeviceDiscovery, "Time", "Year", "Month", "Day", 0), DateCtrlType.DATE);
            // The date and time pickers each bind one seValue built from three keys of the Time
            // section. DateCtrlType tells the two apart.
            this.pickTime.Tag = NewDateCtrl(lblTime.Text, pickTime, lblTimeDev,
                new seValue(_DeviceDiscovery, "Time", "Hour", "Minute", "Second", 0), DateCtrlType.TIME);
            // Correction defaults to 0x7F both in its seValue and in the control's last argument.
            this.numCorrection.Tag = NewValCtrl(lblCorrection.Text, numCorrection, lblCorrectionDev,
                new seValue(_DeviceDiscovery, "Time", "Correction", 0x7F), 0xFF, 0x7F);

            // This runs only after pickDate, pickTime and numCorrection have their Tags set.
            RefreshUseSystemTime();

            this.tbMReadKey.Font = new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            // The Mifare read key follows the OSDP key pattern with six values, Key0 to Key5, and
            // a placeholder of 12 dashes. noWrite is again called after the last insert.
            var readKeyHex = NewHexCtrl(lblMReadKey.Text, tbMReadKey, lblMReadKeyDev, new seValue(_DeviceDiscovery, "M", "Key0", 0xFF), "------------");
            readKeyHex.InsertValue(new seValue(_DeviceDiscovery, "M", "Key1", 0xFF));
            readKeyHex.InsertValue(new seValue(_DeviceDiscovery, "M", "Key2", 0xFF));
            readKeyHex.InsertValue(new seValue(_DeviceDiscovery, "M", "Key3", 0xFF));
            readKeyHex.InsertValue(new seValue(_DeviceDiscovery, "M", "Key4", 0xFF));
            readKeyHex.InsertValue(new seValue(_DeviceDiscovery, "M", "Key5", 0xFF));
            readKeyHex.noWrite();
            this.tbMReadKey.Tag = readKeyHex;

            //- DESfire -----------------------------------------------------------------------
            this.pnlDESfireSettings.Location = new Point(204, 53);

            // The application ID joins three seValues (AID0, AID1, AID2). The 0xFFFFFF argument
            // spans three bytes, one for each value.
            var applicationIdHex = NewHexCtrl(lblDESfireApplicationID.Text, tbDESfireApplicationID, lblDESfireApplicationIdDev, new seValue(_DeviceDiscovery, "DESfire", "AID0", 0xFF), 0xFFFFFF, 0x00);
            applicationIdHex.InsertValue(new seValue(_DeviceDiscovery, "DESfire", "AID1", 0xFF));
            applicationIdHex.InsertValue(new seValue(_DeviceDiscovery, "DESfire", "AID2", 0xFF));
            this.tbDESfireApplicationID.Tag = applicationIdHex;

            // The allowed-value list comes before the 0xFF and default arguments. Authentication
            // type allows only DESF_COMM_PLAIN_OPEN, while file communication below allows both
            // DESF constants.
            cbDESfireAuthType.Tag = NewComboCtrl(lblDESfireAuthType.Text, cbDESfireAuthType, lblDESfireAuthTypeDev,
                new seValue(_DeviceDiscovery, "DESfire", "AuthType", DESF_COMM_PLAIN_OPEN), new List<decimal> { DESF_COMM_PLAIN_OPEN }, 0xFF, DESF_COMM_PLAIN_OPEN);

            numDESfireKeyNumber.Tag = NewValCtrl(lblDESfireKeyNumber.Text, numDESfireKeyNumber, lblDESfireKeyNumberDev,
                new seValue(_DeviceDiscovery, "DESfire", "KeyNum", 0x00), 0xFF, 0x00);

            cbDESfireFileCommunication.Tag = NewComboCtrl(lblDESfireFileCommunication.Text, cbDESfireFileCommunication, lblDESfireFileCommunicationDev,
                new seValue(_DeviceDiscovery, "DESfire", "FileComm", DESF_COMM_PLAIN_OPEN), new List<decimal> { DESF_COMM_PLAIN_PROTECTED, DESF_COMM_PLAIN_OPEN }, 0xFF, DESF_COMM_PLAIN_OPEN);

            numDESfireFileNumber.Tag = NewValCtrl(lblDESfireFileNumber.Text, numDESfireFileNumber, lblDESfireFileNumberDev,
                new seValue(_DeviceDiscovery, "DESfire", "FileNum", 0x00), 0xFF, 0x00);

            numDESfireFileOffset.Tag = NewValCtrl(lblDESfireFileOffset.Text, numDESfireFileOffset, lblDESfireFileOffsetDev,
                new seValue(_DeviceDiscovery, "DESfire", "FileOffset", 0x00), 0xFF, 0x00);

            numDESfireFileLength.Tag = NewValCtrl(lblDESfireFileLength.Text, numDESfireFileLength, lblDESfireFileLengthDev,
                new seValue(_DeviceDiscovery, "DESfire", "FileLength", 0x00), 0xFF, 0x00);

            // The key version gets a single seValue with no range or default arguments after it.
            tbDESfireKeyVersion.Tag = NewHexCtrl(lblDESfireKeyVersion.Text, tbDESfireKeyVersion, lblDESfireKeyVersionDev, new seValue(_DeviceDiscovery, "DESfire", "KeyVer", 0x00));

            this.tbDESfireKey.Font = new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            // The DESfire key values use the section "DESfirekey", not "DESfire" like the other
            // DESfire settings. Sixteen values are inserted under the 32-dash placeholder.
            var desfireKeyHex = NewHexCtrl(lblDESfireKey.Text, tbDESfireKey, lblDESfireKeyDev, new seValue(_DeviceDiscovery, "DESfirekey", "Key0", 0xFF), "--------------------------------");
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key1", 0xFF));
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key2", 0xFF));
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key3", 0xFF));
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key4", 0xFF));
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key5", 0xFF));
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key6", 0xFF));
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key7", 0xFF));
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key8", 0xFF));
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key9", 0xFF));
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key10", 0xFF));
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key11", 0xFF));
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key12", 0xFF));
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key13", 0xFF));
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key14", 0xFF));
            desfireKeyHex.InsertValue(new seValue(_DeviceDiscovery, "DESfirekey", "Key15", 0xFF));
            desfireKeyHex.noWrite();
            this.tbDESfireKey.Tag = desfireKeyHex;

            //- SDR Settings ---------------------------------------------------------------------
            this.pnlSDRSettings.Location = new Point(204, 53);

            // The three checkboxes share Flags1 and pass 0x01, 0x02 and 0x04. The five Flags2
            // checkboxes below pass 0x01 through 0x10, each a different single bit.
            var sSdrFlags1 = new seValue(_DeviceDiscovery, "SDR", "Flags1", 0x00);
            cbSDRSettingsEMProx.Tag = NewBoolCtrl(cbSDRSettingsEMProx.Text, cbSDRSettingsEMProx, lblSDRSettingsEMProxDev, sSdrFlags1, 0xFF, 0x01, 0x00);
            cbSDRSettingsHIDProx.Tag = NewBoolCtrl(cbSDRSettingsHIDProx.Text, cbSDRSettingsHIDProx, lblSDRSettingsHIDProxDev, sSdrFlags1, 0xFF, 0x02, 0x00);
            cbSDRSettingsHitag2Prox.Tag = NewBoolCtrl(cbSDRSettingsHitag2Prox.Text, cbSDRSettingsHitag2Prox, lblSDRSettingsHitag2ProxDev, sSdrFlags1, 0xFF, 0x04, 0x00);

            var sSdrFlags2 = new seValue(_DeviceDiscovery, "SDR", "Flags2", 0x00);
            cbSDRSettingsMifareClassic.Tag = NewBoolCtrl(cbSDRSettingsMifareClassic.Text, cbSDRSettingsMifareClassic, lblSDRSettingsMifareClassicDev, sSdrFlags2, 0xFF, 0x01, 0x00);
            cbSDRSettingsMifareDesfire.Tag = NewBoolCtrl(cbSDRSettingsMifareDesfire.Text, cbSDRSettingsMifareDesfire, lblSDRSettingsMifareDesfireDev, sSdrFlags2, 0xFF, 0x02, 0x00);
            cbSDRSettingsMifareUltralightUID.Tag = NewBoolCtrl(cbSDRSettingsMifareUltralightUID.Text, cbSDRSettingsMifareUltralightUID, lblSDRSettingsMifareUltralightUIDDev, sSdrFlags2, 0xFF, 0x04, 0x00);
            cbSDRSettingsISO14443UID.Tag = NewBoolCtrl(cbSDRSettingsISO14443UID.Text, cbSDRSettingsISO14443UID, lblSDRSettingsISO14443UIDDev, sSdrFlags2, 0xFF, 0x08, 0x00);
            cbSDRSettingsISO15693UID.Tag = NewBoolCtrl(cbSDRSettingsISO15693UID.Text, cbSDRSettingsISO15693UID, lblSDRSettingsISO15693UIDDev, sSdrFlags2, 0xFF, 0x10, 0x00);

            //- WallReader Settings ---------------------------------------------------------------------
            cbWallReaderSettingsPinOutput.Tag = NewComboCtrl(lblWallReaderSettingsPinOutput.Text, cbWallReaderSettingsPinOutput, lblWallReaderSettingsPinOutputDev, new seValue(_DeviceDiscovery, "WallReader", "PinOutput", 0x00), 0xFF, 0x00);
            
            numWallReaderSettingsCardDataOutput.Tag = NewValCtrl(lblWallReaderSettingsCardDataOutput.Text, numWallReaderSettingsCardDataOutput, lblWallReaderSettingsCardDataOutputDev, new seValue(_DeviceDiscovery, "WallReader", "CardDataOutput", 0x00), 0xFF, 0x00);

            cbWallReaderSettingsLedBuzInput.Tag = NewComboCtrl(lblWallReaderSettingsLedBuzInput.Text, cbWallReaderSettingsLedBuzInput, lblWallReaderSettingsLedBuzInputDev, new seValue(_DeviceDiscovery, "WallReader", "LedBuzInput", 0x00), 0xFF, 0x00);

            // Only the three delay constants are offered, and 2 is both the seValue default and
            // the control default.
            cbWallReaderSettingsWiegandDelay.Tag = NewComboCtrl(lblWallReaderSettingsWiegandDelay.Text, cbWallReaderSettingsWiegandDelay, lblWallReaderSettingsWiegandDelayDev,
                new seValue(_DeviceDiscovery, "WallReader", "WeiglandDelay", WEIGLAND_DELAY_2_US), new List<decimal> { WEIGLAND_DELAY_2_US, WEIGLAND_DELAY_10_US, WEIGLAND_DELAY_20_US }, 0xFF, WEIGLAND_DELAY_2_US);
            
            cbWallReaderSettingsReaderTechnology.Tag = NewComboCtrl(lblWallReaderSettingsReaderTechnology.Text, cbWallReaderSettingsReaderTechnology, lblWallReaderSettingsReaderTechnologyDev, new seValue(_DeviceDiscovery, "WallReader", "ReaderTech", 0x00), 0xFF, 0x00);
            
            cbWallReaderSettingsInterfaceType.Tag = NewComboCtrl(lblWallReaderSettingsInterfaceType.Text, cbWallReaderSettingsInterfaceType, lblWallReaderSettingsInterfaceTypeDev, new seValue(_DeviceDiscovery, "WallReader", "InterfaceType", 0x00), 0xFF, 0x00);

            // The backlight and status LED combos share the PinPad value and pass 0x03 and 0x0C,
            // which have no bits in common.
            var sWallPinPad = new seValue(_DeviceDiscovery, "WallReader", "PinPad", 0x00);
            cbWallReaderSettingsPINPadBacklight.Tag = NewComboCtrl(lblWallReaderSettingsPINPadBacklight.Text, cbWallReaderSettingsPINPadBacklight, lblWallReaderSettingsPINPadBacklightDev, sWallPinPad, 0xFF, 0x03, 0x00);
            cbWallReaderSettingsStatusLED.Tag = NewComboCtrl(lblWallReaderSettingsStatusLED.Text, cbWallReaderSettingsStatusLED, lblWallReaderSettingsStatusLEDDev, sWallPinPad, 0xFF, 0x0C, 0x00);

            cbWallReaderSettingsInputSupervisonType.Tag = NewComboCtrl(lblWallReaderSettingsInputSupervisonType.Text, cbWallReaderSettingsInputSupervisonType, lblWallReaderSettingsInputSupervisonTypeDev, new seValue(_DeviceDiscovery, "WallReader", "InputSupervisonType", 0x00), 0xFF, 0x00);

            //- OfflineData Settings ---------------------------------------------------------------------
            this.pnlOfflineData.Location = new Point(204, 53);

            // Each offline data value is built from two keys (for example AreaId0 and AreaId1)
            // with default 0x00 and 0xFFFF. The control's range argument is also 0xFFFF.
            numOfflineDataAreaId.Tag = NewValCtrl(lblOfflineDataAreaId.Text, numOfflineDataAreaId, lblOfflineDataAreaIdDev, new seValue(_DeviceDiscovery, "OfflineData", "AreaId0", "AreaId1", 0x00, 0xFFFF), 0xFFFF, 0x00);
            numOfflineDataGroupId.Tag = NewValCtrl(lblOfflineDataGroupId.Text, numOfflineDataGroupId, lblOfflineDataGroupIdDev, new seValue(_DeviceDiscovery, "OfflineData", "GroupId0", "GroupId1", 0x00, 0xFFFF), 0xFFFF, 0x00);
            numOfflineDataDoorId.Tag = NewValCtrl(lblOfflineDataDoorId.Text, numOfflineDataDoorId, lblOfflineDataDoorIdDev, new seValue(_DeviceDiscovery, "OfflineData", "DoorId0", "DoorId1", 0x00, 0xFFFF), 0xFFFF, 0x00);
            numOfflineDataValidity.Tag = NewValCtrl(lblOfflineDataValidity.Text, numOfflineDataValidity, lblOfflineDataValidityDev, new seValue(_DeviceDiscovery, "OfflineData", "Validity0", "Validity1", 0x00, 0xFFFF), 0xFFFF, 0x00);

            // The Program button starts disabled.
            btnProgram.Enabled = false;
            tvIndex.ExpandAll();
            // RegLoadPanel supplies the starting node name. An empty name or one that matches no
            // panel ends up on DefaultNode through SelectPanel.
            this.SelectPanel(RegLoadPanel());
            // Discovery starts last, after every control has been bound to its seValue.
            _DeviceDiscovery.DiscoverDevices();
        }
        /// <summary>
        /// Does nothing unless debugMode is set. In debug mode it builds a seTestBase around this
        /// form and calls RunStepwise.
        /// </summary>
        private void RunTests() {
            if (debugMode) {
                var seT = new seTestBase(this);
                seT.RunStepwise();
            }
        }
        /// <summary>
        /// Shows the entry in PanelData whose control is the given panel and hides all the others.
        /// Passing null, or a panel that only a disabled entry holds, hides every panel and leaves
        /// ActivePanel null.
        /// </summary>
        private void HideOtherPanels(Panel panel) {
            // ActivePanel is reset first so it stays null when no enabled entry matches.
            ActivePanel = null;
            // The return inside the lambda ends only the current iteration, like continue.
            // Disabled entries always reach the hide step, even when their control equals panel.
            PanelData.ForEach(pd => {
                if (!pd.disabled) {
                    var tmpPanel = pd.PanelControl;
                    if (tmpPanel == panel) {
                        ActivePanel = tmpPanel;
                        // Show and Hide are called only when the visibility actually needs to
                        // change.
                        if (!pd.PanelControl.Visible) {
                            pd.PanelControl.Show();
                        }
                        return;
                    }
                }

                if (pd.PanelControl.Visible) {
                    pd.PanelControl.Hide();
                }
            });

            // After switching panels, the device-dependent controls get the current buttonState
            // again.
            DeviceActiveState(buttonState);
        }
        /// <summary>
        /// Lists the idle, success and failure states that count as finished. Every other
        /// ProgramState value, including any not named here, counts as running.
        /// </summary>
        private bool ProgrammingRunning() {
            switch (ProgramState) {
                case ProgramState_t.PROGRAM_STATE_NONE:
                case ProgramState_t.PROGRAM_STATE_DONE_SUCCESS:
                case ProgramState_t.PROGRAM_STATE_FAIL_OPEN_HEX_FILE:
                case ProgramState_t.PROGRAM_STATE_FAIL_VERIFY:
                case ProgramState_t.PROGRAM_STATE_FAIL_PROGRAM:
                    return false;
                default:
                    return true;
            }
        }
        /// <summary>
        /// Looks for the single enabled entry whose nodeName equals strIn. It returns null if
        /// PanelData is empty, if nothing matches, or if more than one enabled entry matches.
        /// </summary>
        private sePanelData FindPanel(string strIn) {
            int found = -1;

            if (PanelData.Count > 0) {
                for (int x = 0; x < PanelData.Count; x++) {
                    if (PanelData[x].disabled == false) {
                        if (PanelData[x].nodeName == strIn) {
                            // A second match gives null rather than either entry. For example, two
                            // enabled entries both named "nodeA" make FindPanel("nodeA") return
                            // null.
                            if (found >= 0) {
                                // Multiple Panels found with same name
                                return null;
                            } else {
                                found = x;
                            }
                        }
                    }
                }
                if (found < 0) {
                    return null;
                }
            } else {
                return null;
            }

            return PanelData[found];
        }
        /// <summary>
        /// Returns the first entry that is not disabled, in list order. It returns null when the
        /// list is empty or every entry is disabled.
        /// </summary>
        private sePanelData FindFirstPanels() {
            foreach (var panel in PanelData) {
                if (panel.disabled) {
                    continue;
                } else {
                    return panel;
                }
            }
            return null;
        }
        /// <summary>
        /// Selects the panel for NodeNameIn. The loop runs at most twice: once for the requested
        /// name and once more for DefaultNode.
        /// </summary>
        private void SelectPanel(string NodeNameIn) {
            while (true) {
                // This guard is checked on every pass. While the firmware panel is active and
                // programming is running, the selection, title and visible panel stay as they are.
                if (ActivePanel == pnlFirmware && ProgrammingRunning()) {
                    return;
                }

                // An empty name is treated as a request for DefaultNode.
                if (NodeNameIn == "") {
                    NodeNameIn = DefaultNode;
                }

                var found = FindPanel(NodeNameIn);
                if (found != null) {
                    // The tree node array is looked up once, searching all child levels, and then
                    // cached on the entry. The selection below takes its first element.
                    if (found.node == null) {
                        found.node = tvIndex.Nodes.Find(found.nodeName, true);
                    }

                    // CurrentNodeName, the tree selection and the page title are all set before
                    // the panel is made visible.
                    CurrentNodeName = found.nodeName;
                    tvIndex.SelectedNode = found.node[0];
                    lblConfigPageTitle.Text = found.nodeText;
                    HideOtherPanels(found.PanelControl);
                    return;
                } else {
                    // A name that matches no panel is retried once as DefaultNode. For example,
                    // "nodeX" fails and then DefaultNode is tried. If DefaultNode fails as well,
                    // the loop ends.
                    if (NodeNameIn != DefaultNode) {
                        NodeNameIn = DefaultNode;
                        continue;
                    }
                }
                break;
            }
            // When neither name matches, the title is cleared and every panel is hidden, so
            // ActivePanel ends up null.
            lblConfigPageTitle.Text = "";
            HideOtherPanels(null);
        }
    }
}
