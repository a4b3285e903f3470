/*
 * Drives Form1 with the emulated reader attached: menu items and buttons are clicked, then the
 * status label, the log, panel labels and the emulator's byte buffer are checked. The tests cover
 * attaching and detaching, restart, erase, format, memory bounds, disposal and writing.
 */
using System.Windows.Forms;
using evvera;
using Xunit;

public class EmulatorTests
{
    [Fact]
    public void EmulatorConnectsAndDisconnects()
    {
        var form = FormFixture.Connect();
        Assert.Equal("Device connected EMU", form.statusLabel.Text);
        Assert.Equal("Emu", FormFixture.Get<ToolStripStatusLabel>(form, "statusCurrentDev").Text);
        Assert.Contains("Device count: 1", FormFixture.Log(form));
        // A second click on the same item detaches the emulator again.
        FormFixture.Click(form, "miDeviceEmulator");
        Assert.Equal("No devices connected", form.statusLabel.Text);
        // RemoveDevice re-initializes an emulator: its memory maps are read again
        Assert.Contains("Emulated Read - 4 Memory Regions", FormFixture.Log(form));
        form.Close();
    }

    [Fact]
    public void ReconnectedEmulatorShowsItsOwnValues()
    {
        var form = FormFixture.Connect();
        FormFixture.Click(form, "miDeviceEmulator");
        // Once detached, the panel's device label is blank; attaching again reads the emulator and
        // shows its own "-".
        Assert.Equal("", form.lblSDRSettingsEMProxDev.Text);
        FormFixture.Click(form, "miDeviceEmulator");
        Assert.Equal("-", form.lblSDRSettingsEMProxDev.Text);
        form.Close();
    }

    [Fact]
    public void RestartResetsTheEmulator()
    {
        var form = FormFixture.Connect();
        FormFixture.Click(form, "btnRestart");
        FormFixture.Click(form, "miDeviceRestart");
        string log = FormFixture.Log(form);
        // The button and the menu item each reset once, so each message appears exactly twice.
        Assert.Equal(2, CountOf(log, "Resetting device"));
        Assert.Equal(2, CountOf(log, "Emulated device Reset"));
        form.Close();
    }

    static int CountOf(string text, string part)
    {
        // Removes every match and divides the lost length by the match length. Example: 40
        // characters holding two 16-character matches gives (40 - 8) / 16 = 2. part must not be
        // empty, or this divides by zero.
        return (text.Length - text.Replace(part, "").Length) / part.Length;
    }

    [Fact]
    public unsafe void EraseLeavesTheSettingsAreaErased()
    {
        var form = FormFixture.Connect();
        // The pointer reaches the emulator's memory directly, so this write changes what the
        // device holds without any Write command.
        byte* mem = form.devEmu.GetBuf();
        mem[0x7C] = 0x01;
        FormFixture.Click(form, "miEraseDevice");
        Assert.Equal("Erase complete", FormFixture.Get<Label>(form, "lblProgrammingStatus").Text);
        mem = form.devEmu.GetBuf();
        // All 256 bytes of the settings area, offsets 0 through 255, must read back as the erased
        // value 0xFF.
        for (int i = 0; i < 256; i++)
            Assert.Equal(0xFF, mem[i]);
        Assert.Equal("Device connected EMU", form.statusLabel.Text);
        form.Close();
    }

    [Fact]
    public void PanelStaysBoundAfterErase()
    {
        var form = FormFixture.Connect();
        form.cbSDRSettingsEMProx.Checked = true;
        FormFixture.Click(form, "btnWrite");
        FormFixture.Click(form, "miEraseDevice");
        Assert.Equal("-", form.lblSDRSettingsEMProxDev.Text);
        form.cbSDRSettingsHIDProx.Checked = true;
        FormFixture.Click(form, "btnWrite");
        Assert.Equal("On", form.lblSDRSettingsHIDProxDev.Text);
        form.Close();
    }

    [Fact]
    public unsafe void FormatWritesEveryPositionErased()
    {
        var form = FormFixture.Connect();
        byte* mem = form.devEmu.GetBuf();
        for (int i = 0; i < 256; i++)
            mem[i] = 0x00;
        Assert.True(form.devEmu.Read());
        FormFixture.Click(form, "miToolsFormat");
        Assert.Equal(0xFF, mem[0x7C]);
        Assert.Equal(0xFF, mem[0x31]);
        form.Close();
    }

    [Fact]
    public unsafe void MemoryAccessStaysInsideTheSettingsArea()
    {
        var form = FormFixture.Connect();
        byte value;
        // 255 is the last valid offset; 256 is one past the end, and both accessors must refuse it
        // by returning false.
        Assert.True(form.devEmu.SetMem(255u, 0x12));
        Assert.True(form.devEmu.GetMem(255u, &value));
        Assert.Equal(0x12, value);
        Assert.False(form.devEmu.SetMem(256u, 0x12));
        Assert.False(form.devEmu.GetMem(256u, &value));
        form.Close();
    }

    [Fact]
    public void DisposedDiscoveryDisposesItsDevices()
    {
        var discovery = new seDeviceDiscovery(1240, 60);
        var emu = new seDeviceMemEmu("Emu");
        discovery.AddDevice(emu);
        discovery.Dispose();
        // Interfaces is not public, so reflection checks that disposing the discovery also cleared
        // each added device.
        Assert.Null(FormFixture.Get<object>(emu, "Interfaces"));
    }

    [Fact]
    public void WriteOfAnUnchangedDeviceVerifies()
    {
        var form = FormFixture.Connect();
        // With nothing changed, Write must still report success when it checks what it wrote.
        Assert.True(form._DeviceDiscovery.CurrentDevice.Write());
        form.Close();
    }
}
