using System.Windows.Forms;
using evvera;
using Xunit;

public class SettingsTests
{
    [Fact]
    public unsafe void SdrSettingsWriteRoundTrip()
    {
        var form = FormFixture.Connect();
        Assert.Equal("-", form.lblSDRSettingsEMProxDev.Text);
        Assert.Equal("-", form.lblSDRSettingsMifareDesfireDev.Text);
        form.cbSDRSettingsHIDProx.Checked = true;
        FormFixture.Click(form, "btnClear");
        Assert.False(form.cbSDRSettingsHIDProx.Checked);

        form.cbSDRSettingsEMProx.Checked = true;
        form.cbSDRSettingsMifareDesfire.Checked = true;
        FormFixture.Click(form, "btnWrite");
        byte* mem = form.devEmu.GetBuf();
        Assert.Equal(0x01, mem[0x7C]);
        Assert.Equal(0x02, mem[0x7D]);
        Assert.Equal("On", form.lblSDRSettingsEMProxDev.Text);
        Assert.Equal("On", form.lblSDRSettingsMifareDesfireDev.Text);

        form.cbSDRSettingsEMProx.Checked = false;
        FormFixture.Click(form, "btnWrite");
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
        Assert.Equal(new string('*', 32), form.tbDESfireKey.Text);
        Assert.Equal("-", form.lblDESfireKeyDev.Text);
        form.tbDESfireKey.Text = "00112233445566778899AABBCCDDEEFF";
        FormFixture.Click(form, "btnWrite");
        byte* mem = form.devEmu.GetBuf();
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
        for (int i = 0; i < 8; i++)
            bcc ^= mem[i];
        Assert.Equal(0x05, mem[0x00]);
        Assert.Equal(0xA5, mem[0x07]);
        Assert.Equal(bcc, mem[0x08]);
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
        Assert.Equal(66, controls.Count);
        foreach (object ctrl in controls)
            Assert.NotEqual("", FormFixture.Get<System.Windows.Forms.Label>(ctrl, "label").Text);
        form.Close();
    }
}
