/*
 * Builds Intel HEX files in temp files and loads them into a connected Form1, calling its private
 * CheckFirmware and ProgramThreadStart through reflection. Results are read from the status label,
 * _HexFileValid and the emulator's program memory. The tests cover program, verify and erase, data
 * outside the device, a write that loses the device, empty and cut-short files, and loading a file
 * twice.
 */
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using evvera;
using Xunit;

public class FirmwareTests
{
    // An Intel HEX file: 16-byte data records from each first to its last (exclusive), then end of file.
    static string HexFile(params uint[] firstLast)
    {
        // The extended linear address record sets the upper address bits to zero. Its checksum is
        // FA because 02 + 04 = 06 and -06 as a byte is FA.
        var text = new StringBuilder(":020000040000FA\n");
        for (int r = 0; r < firstLast.Length; r += 2)
        for (uint a = firstLast[r]; a < firstLast[r + 1]; a += 16)
        {
            var line = new StringBuilder();
            // The checksum starts from the byte count 0x10 and the two address bytes; record type
            // 00 adds nothing, and only the low 16 bits of the address are used.
            int sum = 16 + (int)(a >> 8 & 0xFF) + (int)(a & 0xFF);
            line.AppendFormat(":10{0:X4}00", a & 0xFFFF);
            for (int i = 0; i < 16; i++)
            {
                // The byte at offset i is (a + 7i) cut to 8 bits. For the record at 0x10F3, offset
                // 15 gives 0xF3 + 105 = 0x15C, so 0x5C, the value checked at address 0x1102.
                byte b = (byte)(a + i * 7);
                sum += b;
                line.AppendFormat("{0:X2}", b);
            }
            // Negating the sum as a byte makes all bytes of the record add up to 0 modulo 256.
            text.AppendFormat("{0}{1:X2}\n", line, (byte)-sum);
        }
        text.Append(":00000001FF\n");
        string file = Path.GetTempFileName();
        File.WriteAllText(file, text.ToString());
        return file;
    }

    static Form1 Load(string file)
    {
        var form = FormFixture.Connect();
        form._HexFileName = file;
        form.CurrentFirmware = new Firmware(file);
        typeof(Form1).GetMethod("CheckFirmware", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
        return form;
    }

    static string Status(Form1 form)
    {
        return FormFixture.Get<Label>(form, "lblProgrammingStatus").Text;
    }

    static void Program(Form1 form)
    {
        // The method is called on the test thread rather than a new one, so programming has
        // finished when this returns.
        typeof(Form1).GetMethod("ProgramThreadStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
    }

    [Fact]
    public unsafe void ProgramVerifyAndEraseTheEmulator()
    {
        // part of the program memory, from an address that is not a multiple of 4
        var form = Load(HexFile(0x1003, 0x1103));
        Assert.True(form._HexFileValid);
        // The first programming opens no modal dialog, so WithDialog returns false.
        Assert.False(FormFixture.WithDialog(() => Program(form), dialog => dialog.Close()));
        Assert.Equal("Update complete", Status(form));
        // Data is indexed by device address. 0x1002 lies just before the file's first byte and
        // keeps the erased 0xFF, while 0x1003 holds the first data byte 0x03.
        byte* program = form.devEmu.FindNewMemoryBuf(0x1000).Data;
        Assert.Equal(0xFF, program[0x1002]);
        Assert.Equal(0x03, program[0x1003]);
        Assert.Equal(0x5C, program[0x1102]);

        FormFixture.Click(form, "miVerify");
        Assert.Equal("Verify complete", Status(form));
        // the device holds the file now: programming it again asks first
        Assert.True(FormFixture.WithDialog(() => Program(form), dialog => dialog.Close()));
        Assert.Equal("Aborted: The firmware file is already in the the device", Status(form));
        FormFixture.Click(form, "miEraseDevice");
        FormFixture.Click(form, "miVerify");
        Assert.Equal("Failure: The firmware file NOT matching the Device", Status(form));
        form.Close();
    }

    [Fact]
    public void DataOutsideTheDeviceIsIncompatible()
    {
        var form = Load(HexFile(0x8000, 0x8100));
        Assert.False(form._HexFileValid);
        Assert.Equal("Failure: The firmware file used is incompatible with the device", Status(form));
        form.Close();
        // one record in the program memory is not enough: every record must fit
        form = Load(HexFile(0x1000, 0x1010, 0x8000, 0x8010));
        Assert.False(form._HexFileValid);
        Assert.Equal("Failure: The firmware file used is incompatible with the device", Status(form));
        form.Close();
    }

    // a reader that stops answering while it is programmed
    class LostEmu : seDeviceMemEmu
    {
        public LostEmu() : base("Emu") { }

        /// <summary>
        /// Every write fails with WD_DEVICE_LOST, which the form reports as the device no longer
        /// responding.
        /// </summary>
        public override bool WriteDevice(Firmware fw)
        {
            LastWriteDeviceError = WriteDeviceError_t.WD_DEVICE_LOST;
            return false;
        }
    }

    [Fact]
    public void AFailedWriteEndsTheUpdate()
    {
        var form = Load(HexFile(0x1000, 0x1010));
        FormFixture.Click(form, "miDeviceEmulator");
        // Swapped in while no emulator is attached, so the next click attaches LostEmu.
        form.devEmuHold = new LostEmu();
        FormFixture.Click(form, "miDeviceEmulator");
        Program(form);
        Assert.Equal("Failure: Device stopped responding", Status(form));
        form.Close();
    }

    [Fact]
    public void AFileWithoutDataIsInvalid()
    {
        // With first equal to last, the loop never runs and the file holds only the address and
        // end records.
        var form = Load(HexFile(0, 0));
        Assert.Equal("Failure: The firmware file used is invalid", Status(form));
        form.Close();
    }

    [Fact]
    public void AFileThatStopsBeforeItsEndRecordIsInvalid()
    {
        string file = HexFile(0x1000, 0x1020);
        // A blank line is placed before the second data record, the one at 0x1010, which must make
        // the file invalid.
        File.WriteAllText(file, File.ReadAllText(file).Replace("\n:101010", "\n\n:101010"));
        var form = Load(file);
        Assert.Equal("Failure: The firmware file used is invalid", Status(form));
        form.Close();
    }

    [Fact]
    public void AFileLoadedAgainHoldsItsRecordsOnce()
    {
        string file = HexFile(0x1000, 0x1020);
        var firmware = new Firmware(file);
        firmware.LoadFile(file);
        // Loading the same file again on one Firmware must still leave one entry in recList, not
        // one per load.
        Assert.Single(firmware.recList);
    }
}
