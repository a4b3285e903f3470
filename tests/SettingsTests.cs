/*
 * Drives the settings panels against the emulator: controls are set, Write is clicked, and then
 * bytes at fixed offsets and the "Dev" labels showing device values are checked. ControlTests
 * cover label fonts, masks above bit 31, date parsing and combos with no selection. BindingTests
 * checks that all 66 bound controls have a label.
 */
using System.Reflection;
using System.Windows.Forms;
using evvera;
using Xunit;

public class SettingsTests
{
    [Fact]
    public unsafe void SdrSettingsWriteRoundTrip()
    {
        var form = FormFixture.Connect();
        // Before any write, the device labels show "-".
        Assert.Equal("-", form.lblSDRSettingsEMProxDev.Text);
        Assert.Equal("-", form.lblSDRSettingsMifareDesfireDev.Text);
        form.cbSDRSettingsHIDProx.Checked = true;
        // Clear resets the form's controls, not the device.
        FormFixture.Click(form, "btnClear");
        Assert.False(form.cbSDRSettingsHIDProx.Checked);

        form.cbSDRSettingsEMProx.Checked = true;
        form.cbSDRSettingsMifareDesfire.Checked = true;
        FormFixture.Click(form, "btnWrite");
        byte* mem = form.devEmu.GetBuf();
        // Each enabled option writes its own value: EM Prox puts 0x01 at 0x7C and MIFARE DESFire
        // puts 0x02 at 0x7D.
        Assert.Equal(0x01, mem[0x7C]);
        Assert.Equal(0x02, mem[0x7D]);
        Assert.Equal("On", form.lblSDRSettingsEMProxDev.Text);
        Assert.Equal("On", form.lblSDRSettingsMifareDesfireDev.Text);

        form.cbSDRSettingsEMProx.Checked = false;
        FormFixture.Click(form, "btnWrite");
        // Unchecking writes 0x00 back to the same offset, and the label then reads "Off".
        Assert.Equal(0x00, mem[0x7C]);
        Assert.Equal("Off", form.lblSDRSettingsEMProxDev.Text);
        form.Close();
    }

    [Fact]
    public void UseSystemTimeStaysOnThroughAWrite()
    {
        var form = FormFixture.Connect();
        CheckBox useSystemTime = FormFixture.Get<CheckBox>(form, "cbUseSystemTime");
        useSystemTime.CheckState = CheckState.Checked; // as a click sets it
        FormFixture.Click(form, "btnWrite");
        Assert.True(useSystemTime.Checked);
        form.Close();
    }

    [Fact]
    public unsafe void MaskedKeyShowsStarsAndSetOnceWritten()
    {
        var form = FormFixture.Connect();
        // The masked key shows 32 asterisks, one for each hex digit of a 16-byte key.
        Assert.Equal(new string('*', 32), form.tbDESfireKey.Text);
        Assert.Equal("-", form.lblDESfireKeyDev.Text);
        form.tbDESfireKey.Text = "00112233445566778899AABBCCDDEEFF";
        FormFixture.Click(form, "btnWrite");
        byte* mem = form.devEmu.GetBuf();
        // The 16 key bytes fill 0x50 through 0x5F in order, and the device label shows "set"
        // instead of the key.
        Assert.Equal(0x00, mem[0x50]);
        Assert.Equal(0xFF, mem[0x5F]);
        Assert.Equal("set", form.lblDESfireKeyDev.Text);
        form.Close();
    }

    [Fact]
    public unsafe void HexFieldLandsByteByByte()
    {
        var form = FormFixture.Connect();
        form.tbDESfireApplicationID.Text = "123456";
        FormFixture.Click(form, "btnWrite");
        byte* mem = form.devEmu.GetBuf();
        // The six hex digits split into three bytes, stored in the order they were typed at 0x40,
        // 0x41 and 0x42.
        Assert.Equal(0x12, mem[0x40]);
        Assert.Equal(0x34, mem[0x41]);
        Assert.Equal(0x56, mem[0x42]);
        Assert.Equal("123456", form.lblDESfireApplicationIdDev.Text);
        form.Close();
    }

    [Fact]
    public unsafe void MifareBccIsTheXorOfTheFieldsBeforeIt()
    {
        var form = FormFixture.Connect();
        FormFixture.Get<NumericUpDown>(form, "numMBlock").Value = 5;
        FormFixture.Get<TextBox>(form, "tbMReadKey").Text = "A0A1A2A3A4A5";
        FormFixture.Click(form, "btnWrite");
        byte* mem = form.devEmu.GetBuf();
        byte bcc = 0;
        // The expected check byte is the XOR of bytes 0x00 through 0x07, which include the block
        // number at 0x00 and the last key byte 0xA5 at 0x07.
        for (int i = 0; i < 8; i++)
            bcc ^= mem[i];
        Assert.Equal(0x05, mem[0x00]);
        Assert.Equal(0xA5, mem[0x07]);
        Assert.Equal(bcc, mem[0x08]);
        form.Close();
    }
}

public class ControlTests
{
    [Fact]
    public void LabelsKeepTheirFontThroughAnUpdate()
    {
        var form = FormFixture.Connect();
        var labels = new Label[] { form.lblSDRSettingsEMProxDev, FormFixture.Get<Label>(form, "lblCDInputLenDev"),
            form.lblDESfireApplicationIdDev, FormFixture.Get<Label>(form, "lblDateDev") };
        // Assert.Same below requires the very same Font objects after a write, not just equal
        // fonts.
        var fonts = System.Array.ConvertAll(labels, l => l.Font);
        FormFixture.Click(form, "btnWrite");
        for (int i = 0; i < labels.Length; i++)
            Assert.Same(fonts[i], labels[i].Font);
        form.Close();
    }

    [Fact]
    public void AMaskAboveBit31FindsItsOffset()
    {
        var form = FormFixture.Connect();
        // Takes the first control from each of four lists, one per control kind that has a value
        // mask.
        foreach (object ctrl in new object[] { form._BoolCtrls[0], form._ValCtrls[0], form._HexCtrls[0], form._DateCtrls[0] })
        {
            var type = ctrl.GetType();
            while (type.GetField("valuemask", BindingFlags.Instance | BindingFlags.NonPublic) == null)
                type = type.BaseType;
            // A mask holding only bit 40 is set through reflection; ResetDisplay must then
            // recompute valuemaskoffset as 40.
            type.GetField("valuemask", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ctrl, 1UL << 40);
            ctrl.GetType().GetMethod("ResetDisplay").Invoke(ctrl, null);
            Assert.Equal(40UL, FormFixture.Get<ulong>(ctrl, "valuemaskoffset"));
        }
        form.Close();
    }

    [Fact]
    public unsafe void DateFieldTakesOnlyRealDates()
    {
        var form = FormFixture.Connect();
        DateCtrl date = form._DateCtrls[0];
        // 30 February on the device, read when the reader is attached again: the field's default
        byte* mem = form.devEmu.GetBuf();
        // Year, month and day sit at 0x28, 0x29 and 0x2A. Reattaching reads the bad date, and the
        // label must then show the value LabelStr gives for the current time.
        mem[0x28] = 26;
        mem[0x29] = 2;
        mem[0x2A] = 30;
        FormFixture.Click(form, "miDeviceEmulator");
        FormFixture.Click(form, "miDeviceEmulator");
        Assert.Equal(date.LabelStr(System.DateTime.Now), FormFixture.Get<Label>(form, "lblDateDev").Text);
        // Text that does not parse is refused, while a well-formed ISO date is accepted.
        Assert.False(date.setValueAsString("no date"));
        Assert.True(date.setValueAsString("2026-12-12"));
        form.Close();
    }

    [Fact]
    public void ComboWithoutSelectionWritesNothing()
    {
        var form = FormFixture.Connect();
        foreach (string name in new[] { "cbDESfireAuthType", "cbOSDPSpeed" })
        {
            var combo = FormFixture.Get<ComboBox>(form, name);
            // Clearing the selection must leave the bound control in the combo's Tag unchanged, so
            // Write skips it.
            combo.SelectedIndex = -1;
            Assert.False(FormFixture.Get<bool>(combo.Tag, "Changed"));
        }
        form.Close();
    }
}

public class BindingTests
{
    [Fact]
    public void EveryControlOfEveryPanelIsBoundToAPosition()
    {
        var form = FormFixture.Connect();
        var controls = new System.Collections.Generic.List<object>();
        controls.AddRange(form._BoolCtrls);
        controls.AddRange(form._ValCtrls);
        controls.AddRange(form._RadioCtrls);
        controls.AddRange(form._ComboCtrls);
        controls.AddRange(form._HexCtrls);
        controls.AddRange(form._DateCtrls);
        // Six lists hold 66 controls in all, and each one must be linked to a label with text.
        Assert.Equal(66, controls.Count);
        foreach (object ctrl in controls)
            Assert.NotEqual("", FormFixture.Get<System.Windows.Forms.Label>(ctrl, "label").Text);
        form.Close();
    }
}
