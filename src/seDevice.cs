/*
 * Drives a USB-style device through two opened handles by exchanging fixed 65-byte packets, and
 * offers an in-memory emulator that answers the same packets. seDevice holds the path, handles,
 * interface maps and error state, with mostly empty virtual operations. seDeviceMem queries the
 * region table, then caches a 256-byte settings image in unmanaged memory; the interface maps read
 * and edit this image through GetMem/SetMem, and Write pushes it back and verifies it. The same
 * chunked read and write routines also serve firmware checks, writes, comparisons and full-device
 * reads. seDeviceMemEmu overrides only the packet send/receive and region-table steps, so every
 * higher-level method runs unchanged against 1 MiB buffers. _CtrlRoot supplies name cleaning and
 * matching for field controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
/// Several names share a value: None and FE_OK are 0, Empty and FE_NoData are 1, OutOfRange and
/// FE_Incompatible are 3. A result checked against either name of a pair matches both.
/// </summary>
public enum FirmwareError_t
{
	None = 0,
	FE_OK = 0,
	Empty = 1,
	FE_NoData = 1,
	InvalidDevice = 2,
	OutOfRange = 3,
	FE_Incompatible = 3,
	FE_NotMatching = 4
}

/// <summary>
/// No member is 0, so a LastWriteDeviceError that has never been set holds an unnamed value.
/// </summary>
public enum WriteDeviceError_t
{
	WD_NOT_READY = 1,
	WD_DEVICE_LOST = 2
}

public partial class seDevice : IDisposable
{
	private int state = 0;

	/// <summary>
	/// Stored lowercased so that the isDevice overloads can match paths regardless of case.
	/// </summary>
	public string DevicePath;
	public bool isValid;
	public seRegionData HexFileRegion;
	public Firmware CurrentFirmware;
	public FirmwareError_t LastLoadFirmwareError;
	public WriteDeviceError_t LastWriteDeviceError;
	public byte BootloaderVersion;
	public byte BootloaderRevision;
	public byte version;
	public byte revision;
	public byte BootloaderVersionFlag;
	public byte SignSupported;
	public uint ReadErrorStatus;
	public uint WriteErrorStatus;
	public uint infocode;
	/// <summary>
	/// Unmanaged copy of the path made in the path constructor and freed in ReleaseDeviceResources.
	/// </summary>
	protected unsafe char* wcPath;
	/// <summary>
	/// All five handles start at -1, and ReleaseDeviceResources closes only those that differ from
	/// -1.
	/// </summary>
	protected unsafe void* WriteHandle;
	protected unsafe void* WriteOHandle;
	protected unsafe void* ReadHandle;
	protected unsafe void* ReadOHandle;
	protected unsafe void* ReadAsyncHandle;
	/// <summary>
	/// Filled by seDeviceMem.Initialize. GetValue, GetPos, Format and posInit all walk this list in
	/// insertion order.
	/// </summary>
	protected List<seInterfaceMap> Interfaces;
	protected string FirmwareName;
	protected Stream FirmwareStream;
	public string Identifier;
	/// <summary>
	/// Zero selects the settings image at address 15728640 and bootloader command 8 for reset.
	/// Non-zero selects address 0 and a CRC-framed reset message.
	/// </summary>
	public byte newProtocol = 0;
	public int DeviceFamily;

	public delegate void EventHandler(object sender);

	public delegate void StringEventHandler(object sender, StringEventArgs str);

	public event StringEventHandler OnDebugMessage;
	protected void raise_OnDebugMessage(object value0, StringEventArgs value1)
	{
		if (OnDebugMessage != null)
		{
			OnDebugMessage(value0, value1);
		}
	}

	public event EventHandler OnClose;
	protected void raise_OnClose(object value0)
	{
		if (OnClose != null)
		{
			OnClose(value0);
		}
	}

	/// <summary>
	/// The handler is attached after this(path) has finished, so messages raised by that
	/// constructor are not delivered. If attaching throws, the finally block disposes the
	/// half-built object.
	/// </summary>
	public seDevice(string path, StringEventHandler strEvt)
		: this(path)
	{
		bool flag = false;
		try
		{
			OnDebugMessage += strEvt;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				((IDisposable)this).Dispose();
			}
		}
	}

	public unsafe seDevice()
	{
		isValid = false;
		// -1 is the "not open" value that the validity test and the release code both compare
		// against.
		ReadHandle = (ReadOHandle = (WriteHandle = (WriteOHandle = (ReadAsyncHandle = (void*)new IntPtr(-1)))));
		wcPath = null;
		HexFileRegion = null;
		Interfaces = new List<seInterfaceMap>();
		FirmwareName = "";
		FirmwareStream = null;
		version = (revision = (SignSupported = 0));
	}

	/// <summary>
	/// Opens the path twice, once for writing and once for reading. isValid is true only if both
	/// opens returned something other than -1.
	/// </summary>
	public unsafe seDevice(string path)
		: this()
	{
		DevicePath = path.ToLower();
		wcPath = (char*)(void*)Marshal.StringToHGlobalUni(path);
		WriteHandle = Module1.CreateFileW(wcPath, 0x40000000u, 3u, IntPtr.Zero, 3u, 0u, IntPtr.Zero);
		ReadHandle = Module1.CreateFileW(wcPath, 0x80000000u, 3u, IntPtr.Zero, 3u, 0u, IntPtr.Zero);
		isValid = WriteHandle != (void*)new IntPtr(-1) && ReadHandle != (void*)new IntPtr(-1);
		Identifier = path;
	}

	/// <summary>
	/// Takes the path text that begins 4 bytes into the interface-detail record, after its leading
	/// size field.
	/// </summary>
	public unsafe seDevice(_SP_DEVICE_INTERFACE_DETAIL_DATA_W* DeviceInterfaceData)
		: this(new string((char*)((byte*)DeviceInterfaceData + 4)))
	{
	}

	/// <summary>
	/// Each handle still at -1 is skipped. Interfaces is set to null afterwards, so calling
	/// Interfaces-based methods after dispose throws.
	/// </summary>
	private unsafe void ReleaseDeviceResources()
	{
		Module1.free(wcPath);
		if (HexFileRegion != null)
		{
			HexFileRegion.Dispose();
		}
		if (ReadHandle != (void*)new IntPtr(-1))
		{
			Module1.CloseHandle(ReadHandle);
		}
		if (ReadOHandle != (void*)new IntPtr(-1))
		{
			Module1.CloseHandle(ReadOHandle);
		}
		if (ReadAsyncHandle != (void*)new IntPtr(-1))
		{
			Module1.CloseHandle(ReadAsyncHandle);
		}
		if (WriteHandle != (void*)new IntPtr(-1))
		{
			Module1.CloseHandle(WriteHandle);
		}
		if (WriteOHandle != (void*)new IntPtr(-1))
		{
			Module1.CloseHandle(WriteOHandle);
		}
		IDisposable disposable = Interfaces as IDisposable;
		if (disposable != null)
		{
			disposable.Dispose();
		}
		Interfaces = null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool isDevice(string Path)
	{
		// DevicePath is already lowercase, so lowercasing only the argument makes the comparison
		// case-insensitive.
		return Path.ToLower() == DevicePath;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool isDevice(char* Path)
	{
		return new string(Path).ToLower() == DevicePath;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool isDevice(_SP_DEVICE_INTERFACE_DETAIL_DATA_W* DeviceInterfaceData)
	{
		// Reads the path at the same 4-byte offset that the pointer constructor uses.
		return new string((char*)((byte*)DeviceInterfaceData + 4)).ToLower() == DevicePath;
	}

	public virtual void Initialize()
	{
	}

	public virtual string GetHwId(byte @in)
	{
		return "";
	}

	/// <summary>
	/// Returns the first map whose Name matches exactly. If no map matches, the result is null
	/// rather than an exception.
	/// </summary>
	public virtual seOldValue GetValue(string InterfaceName, string FieldName)
	{
		foreach (seInterfaceMap current in Interfaces)
		{
			if (current.Name == InterfaceName)
			{
				return current.GetValue(FieldName);
			}
		}
		return null;
	}

	public virtual memPos GetPos(string InterfaceName, string FieldName)
	{
		foreach (seInterfaceMap current in Interfaces)
		{
			if (current.Name == InterfaceName)
			{
				return current.GetPos(FieldName);
			}
		}
		return null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool Read()
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool Write()
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool Format()
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool Reset()
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool EraseDevice()
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool SignFlash()
	{
		return false;
	}

	/// <summary>
	/// The text is formatted even when no handler is attached, so a bad format string throws either
	/// way.
	/// </summary>
	public virtual void DebugMessage(string str, params object[] args)
	{
		StringEventArgs e = new StringEventArgs(string.Format(str, args));
		if (OnDebugMessage != null)
		{
			this.OnDebugMessage(this, e);
		}
	}

	/// <summary>
	/// Base check: rejects only a null firmware. Derived classes also check the device and the
	/// address ranges.
	/// </summary>
	public virtual FirmwareError_t CheckFirmware(Firmware FirmwareObj)
	{
		LastLoadFirmwareError = FirmwareError_t.None;
		if (FirmwareObj == null)
		{
			LastLoadFirmwareError = FirmwareError_t.Empty;
		}
		return LastLoadFirmwareError;
	}

	public virtual void SetFirmware(string Filename, Stream FileStream)
	{
		this.FirmwareName = Filename;
		this.FirmwareStream = FileStream;
	}

	public virtual seRegionData LoadFirmware(string Filename, Stream FStream)
	{
		return null;
	}

	public virtual void SaveFirmware(string fn)
	{
	}

	public virtual FirmwareError_t CompareFirmware(Firmware fw)
	{
		return FirmwareError_t.None;
	}

	public virtual Firmware ReadDevice()
	{
		return null;
	}

	public virtual seRegionData GetHexFileData()
	{
		return HexFileRegion;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool WriteDevice(Firmware fw)
	{
		return false;
	}

	/// <summary>
	/// Only the disposing path frees anything. No finalizer is declared here, so disposing false
	/// releases nothing.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseDeviceResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
public partial class seDeviceMem : seDevice
{
	/// <summary>
	/// 54 bytes, holding at most six 9-byte records. Each record has a type byte at +0, a start
	/// address int at +1 and a size int at +5.
	/// </summary>
	protected unsafe _MEMORY_REGION* MemoryRegions;

	protected byte MemoryRegionsDetected;

	protected byte BytesPerPacket;

	/// <summary>
	/// Stays 0 until a region query succeeds. DeviceMemoryValid treats 0 as "no usable device".
	/// </summary>
	protected byte BytesPerAddress;

	/// <summary>
	/// Unmanaged 256-byte cache of the settings image. It is null until ReadMemory succeeds and
	/// reset to null when a read fails.
	/// </summary>
	protected unsafe sbyte* DeviceMemory;

	protected seRegionData MemoryData;

	public unsafe seDeviceMem(_SP_DEVICE_INTERFACE_DETAIL_DATA_W* DeviceInterfaceData)
		: base(DeviceInterfaceData)
	{
		bool flag = false;
		try
		{
			DeviceFamily = -1;
			MemoryRegionsDetected = 0;
			// 54 = 6 × 9, matching the six-record limit in ReadMemoryMaps.
			MemoryRegions = (_MEMORY_REGION*)Module1.@new(54u);
			HexFileRegion = null;
			BytesPerPacket = 0;
			MemoryData = null;
			SignSupported = 0;
			// Called last so that the region buffer and the fields above are ready before
			// Initialize queries the device.
			this.Initialize();
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	public unsafe seDeviceMem(string path, StringEventHandler strEvt)
		: base(path, strEvt)
	{
		bool flag = false;
		try
		{
			DeviceFamily = -1;
			MemoryRegionsDetected = 0;
			MemoryRegions = (_MEMORY_REGION*)Module1.@new(54u);
			HexFileRegion = null;
			BytesPerPacket = 0;
			MemoryData = null;
			SignSupported = 0;
			infocode = 0u;
			this.Initialize();
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	public unsafe seDeviceMem(string path)
		: base(path)
	{
		bool flag = false;
		try
		{
			DeviceFamily = -1;
			MemoryRegionsDetected = 0;
			MemoryRegions = (_MEMORY_REGION*)Module1.@new(54u);
			HexFileRegion = null;
			BytesPerPacket = 0;
			MemoryData = null;
			SignSupported = 0;
			infocode = 0u;
			this.Initialize();
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	public unsafe seDeviceMem()
	{
		bool flag = false;
		try
		{
			DeviceFamily = -1;
			MemoryRegionsDetected = 0;
			MemoryRegions = (_MEMORY_REGION*)Module1.@new(54u);
			HexFileRegion = null;
			MemoryData = null;
			BytesPerPacket = 0;
			SignSupported = 0;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	/// <summary>
	/// Both MemoryRegions and MemoryData are nulled after release so a repeated call skips them.
	/// </summary>
	private unsafe void ReleaseMemoryResources()
	{
		if (MemoryRegions != null)
		{
			Module1.delete(MemoryRegions);
			MemoryRegions = null;
		}
		if (MemoryData != null)
		{
			MemoryData.Dispose();
			MemoryData = null;
		}
		Module1.free(DeviceMemory);
		DeviceMemory = null;
	}

	/// <summary>
	/// Stops silently if no 256-byte settings region was found or the image could not be read. On a
	/// repeat call with maps already present, it only refreshes their positions. The first call
	/// registers twelve maps.
	/// </summary>
	public override unsafe void Initialize()
	{
		this.ReadMemoryMaps();
		if (!this.DeviceMemoryValid() || !this.ReadMemory())
		{
			return;
		}
		if (this.Interfaces.Count != 0)
		{
			this.posInit();
			return;
		}
		this.Interfaces.Add(new seSystemMap(this));
		this.Interfaces.Add(new seMifareMap(this));
		this.Interfaces.Add(new seOSDPMap(this));
		this.Interfaces.Add(new seMadMap(this));
		this.Interfaces.Add(new seWiegandMap(this));
		this.Interfaces.Add(new seCDMap(this));
		this.Interfaces.Add(new seTimeMap(this));
		this.Interfaces.Add(new seDFMap(this));
		this.Interfaces.Add(new seDFKeyMap(this));
		this.Interfaces.Add(new seSDRMap(this));
		this.Interfaces.Add(new seWallReaderMap(this));
		this.Interfaces.Add(new seOfflineDataMap(this));
	}

	/// <summary>
	/// Sends command 2 and parses the echoed reply. Byte 2 holds bytes per packet, byte 3 the
	/// device family, and records start at byte 4, every 9 bytes.
	/// </summary>
	public virtual unsafe void ReadMemoryMaps()
	{
		this.DebugMessage("Reading Memory Maps", new object[0]);
		this.MemoryRegionsDetected = 0;
		byte[] packet = new byte[65];
		fixed (byte* ptr = packet)
		{
			// A reply is accepted only if byte 1 echoes command 2. On failure
			// MemoryRegionsDetected stays 0.
			if (!this.SendCmdEx(2, 1) || !this.ReadBuffEx(ptr, 65, 0) || ptr[1] != 2)
			{
				this.DebugMessage("Query device failed", new object[0]);
				return;
			}
			this.BytesPerPacket = ptr[2];
			this.DeviceFamily = ptr[3];
			this.BytesPerAddress = 1;
			// Ends at a record whose type byte is 0xFF or after six records. The sixth record ends
			// at byte 4 + 6 × 9 = 58, inside the 65-byte reply.
			while (this.MemoryRegionsDetected < 6 && ptr[4 + this.MemoryRegionsDetected * 9] != 0xFF)
			{
				*(this.MemoryRegions + this.MemoryRegionsDetected) = *(_MEMORY_REGION*)(ptr + 4 + this.MemoryRegionsDetected * 9);
				this.MemoryRegionsDetected++;
			}
		}
		this.DebugMessage("Read - {0} Memory Regions", new object[]
		{
			this.MemoryRegionsDetected
		});
	}

	/// <summary>
	/// Reads in chunks of at most 58 bytes, sending command 7 and expecting it echoed. Returns
	/// Length on success or -1 on the first failed chunk; bytes already copied stay in Data.
	/// </summary>
	public unsafe int ReadMemoryArea(uint Address, int Length, sbyte* Data)
	{
		byte[] packet = new byte[65];
		fixed (byte* ptr = packet)
		{
			for (int done = 0; done < Length; done += 58)
			{
				// Example: Length 130 gives chunks of 58, 58 and 14 bytes at offsets 0, 58 and
				// 116.
				int size = Math.Min(Length - done, 58);
				SetPacketHeader(packet, 7, Address + (uint)done, size);
				if (!this.WriteBufEx(ptr, 65, 0) || !this.ReadBuffEx(ptr, 65, 0) || ptr[1] != 7)
				{
					return -1;
				}
				// Payload is right-aligned: a chunk of size n sits in packet bytes 65 − n through
				// 64. A full 58-byte chunk starts at byte 7, just after the header.
				Marshal.Copy(packet, 65 - size, (IntPtr)(Data + done), size);
			}
		}
		return Length;
	}

	/// <summary>
	/// Layout: byte 0 is left zero, byte 1 holds the command, bytes 2–5 the address in machine byte
	/// order, and byte 6 the chunk size.
	/// </summary>
	private static void SetPacketHeader(byte[] packet, byte Cmd, uint Address, int Size)
	{
		Array.Clear(packet, 0, 65);
		packet[1] = Cmd;
		BitConverter.GetBytes(Address).CopyTo(packet, 2);
		packet[6] = (byte)Size;
	}

	/// <summary>
	/// Same chunking as ReadMemoryArea, with command 5 and the payload right-aligned. No reply is
	/// read, so only the send itself is checked.
	/// </summary>
	protected unsafe bool WriteMemoryArea(uint Address, int Length, byte* Data)
	{
		byte[] packet = new byte[65];
		fixed (byte* ptr = packet)
		{
			for (int done = 0; done < Length; done += 58)
			{
				int size = Math.Min(Length - done, 58);
				SetPacketHeader(packet, 5, Address + (uint)done, size);
				Marshal.Copy((IntPtr)(Data + done), packet, 65 - size, size);
				if (!this.WriteBufEx(ptr, 65, 0))
				{
					return false;
				}
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool ReadMemory()
	{
		if (this.DeviceMemory == null)
		{
			this.DeviceMemory = (sbyte*)Module1.malloc(256u);
		}
		// The whole 256-byte image must come back. Any failure frees the cache so later calls
		// re-read it.
		if (this.ReadMemoryArea((this.newProtocol == 0) ? 15728640u : 0u, 256, this.DeviceMemory) == 256)
		{
			return true;
		}
		Module1.free(this.DeviceMemory);
		this.DeviceMemory = null;
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Read()
	{
		// Runs posInit only when the re-read succeeds.
		return this.ReadMemory() && this.posInit();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override unsafe bool Write()
	{
		// Command 6 is sent only after every chunk of the image has been written.
		if (this.DeviceMemory == null || !this.WriteMemoryArea((this.newProtocol == 0) ? 15728640u : 0u, 256, (byte*)this.DeviceMemory) || !this.SendCmdEx(6, 1))
		{
			this.DebugMessage("Write failed", new object[0]);
			return false;
		}
		// Verified before Read, because Read replaces the cache with a fresh device read.
		// Comparing afterwards would always match.
		bool verified = this.VerifyMemory() == 0;
		// Read runs even when verification failed, so the cache and map positions always reflect
		// the device.
		return this.Read() && verified;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override unsafe bool WriteDevice(Firmware fw)
	{
		if (!this.DeviceMemoryValid())
		{
			this.LastWriteDeviceError = WriteDeviceError_t.WD_NOT_READY;
			return false;
		}
		// Each record is written at its own start address. The first failed write stops the loop,
		// leaving earlier records written.
		foreach (hex_rec_t rec in fw.recList)
		{
			if (!this.WriteMemoryArea(rec.MinAddress, (int)rec.RegionDataLen, rec.RegionData))
			{
				this.LastWriteDeviceError = WriteDeviceError_t.WD_DEVICE_LOST;
				return false;
			}
		}
		// Command 6 follows the record writes, as in Write.
		if (!this.SendCmdEx(6, 1))
		{
			this.LastWriteDeviceError = WriteDeviceError_t.WD_DEVICE_LOST;
			return false;
		}
		return true;
	}

	public override unsafe FirmwareError_t CompareFirmware(Firmware fw)
	{
		// the device's bytes over each record's own range: each record of the file meets a partner of the same range
		Firmware device = new Firmware();
		// Once any read fails, device is null and the remaining records are skipped, though each
		// one's buffer is still allocated and freed.
		foreach (hex_rec_t rec in fw.recList)
		{
			sbyte* data = (sbyte*)Module1.malloc(rec.RegionDataLen);
			if (device == null || this.ReadMemoryArea(rec.MinAddress, (int)rec.RegionDataLen, data) < 0)
			{
				device = null;
			}
			else
			{
				device.SetData(rec.MinAddress, rec.RegionDataLen, (byte*)data, rec.checkType);
			}
			Module1.free(data);
		}
		if (device == null)
		{
			this.LastLoadFirmwareError = FirmwareError_t.InvalidDevice;
		}
		else
		{
			// Compares the file records with the device bytes read over the same ranges.
			this.LastLoadFirmwareError = fw.Compare(device) ? FirmwareError_t.FE_OK : FirmwareError_t.FE_NotMatching;
		}
		return this.LastLoadFirmwareError;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool EraseDevice()
	{
		return this.SendCmdEx(4, 1);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool SendCmdEx(byte Cmd, int Retries)
	{
		byte[] packet = new byte[65];
		packet[1] = Cmd;
		fixed (byte* ptr = packet)
		{
			for (int i = 0; i < Retries; i++)
			{
				if (this.WriteBufEx(ptr, 65, 0))
				{
					return true;
				}
			}
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual unsafe bool WriteBufEx(void* Buffer, int BytesToWrite, int Timeout)
	{
		uint written = 0u;
		// Success requires the call to succeed and all bytes to have been written. Timeout is
		// ignored here.
		return Module1.WriteFile(this.WriteHandle, Buffer, (uint)BytesToWrite, &written, IntPtr.Zero) != 0 && written == (uint)BytesToWrite;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual unsafe bool ReadBuffEx(void* Buffer, int BytesToRead, int Timeout)
	{
		uint read = 0u;
		return Module1.ReadFile(this.ReadHandle, Buffer, (uint)BytesToRead, &read, IntPtr.Zero) != 0 && read == (uint)BytesToRead;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool newSendMessage(byte[] msg, int Timeout)
	{
		byte[] packet = new byte[65];
		packet[1] = (byte)msg.Length;
		Array.Copy(msg, 0, packet, 2, msg.Length);
		packet[64] = this.ComputeCrc(packet);
		fixed (byte* ptr = packet)
		{
			return this.WriteBufEx(ptr, 65, Timeout);
		}
	}

	public override string GetHwId(byte @in)
	{
		return this.GetHwIdZenbebex(@in);
	}

	/// <summary>
	/// Two family codes map to fixed names. Any other code is formatted as "Device: n".
	/// </summary>
	public string GetHwIdZenbebex(byte @in)
	{
		byte b = @in;
		if (b != 7)
		{
			if (b != 18)
			{
				return string.Format("Device: {0}", @in);
			}
			return "ER10-X";
		}
		return "ER10-MF";
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool WriteBuf(void* Buffer, int BytesToWrite)
	{
		return this.WriteBufEx(Buffer, BytesToWrite, 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool ReadBuff(void* Buffer, int BytesToWrite)
	{
		return this.ReadBuffEx(Buffer, BytesToWrite, 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool SendCmd(byte Cmd)
	{
		return this.SendCmdEx(Cmd, 1);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool newParseMessage(byte[] data)
	{
		return true;
	}

	/// <summary>
	/// Returns the two's-complement negation of the low byte of the sum of msg[1..Length−2], so
	/// those bytes plus the result add to 0 mod 256.
	/// </summary>
	public byte ComputeCrc(byte[] msg)
	{
		uint num = 0u;
		byte b = 0;
		// Byte 0 and the last byte are excluded; in a 65-byte frame the last byte is the checksum
		// slot.
		for (int i = 1; i <= msg.Length - 2; i++)
		{
			num = (uint)msg[i] + num;
		}
		byte b2 = (byte)num;
		bool flag = false;
		int num2 = 1;
		// Bits are copied up to and including the lowest set bit, and every higher bit is
		// inverted. Example: sum 0x06 gives 0xFA; a sum of 0 gives 0.
		do
		{
			if (!flag)
			{
				if ((b2 & num2) != 0)
				{
					b |= (byte)num2;
					flag = true;
				}
			}
			else if ((b2 & num2) == 0)
			{
				b |= (byte)num2;
			}
			num2 <<= 1;
		}
		while (num2 <= 128);
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Reset()
	{
		this.DebugMessage("Resetting device", new object[0]);
		// The old protocol resets with command 8. The new one sends a one-byte message framed by
		// newSendMessage.
		if (newProtocol == 0)
		{
			return this.SendCmdEx(8, 1);
		}
		byte[] msg = new byte[]
		{
			(byte)5
		};
		if (!this.newSendMessage(msg, 0))
		{
			this.DebugMessage("send message error - code {0}", new object[]
			{
				2080
			});
			return false;
		}
		return true;
	}

	public override unsafe FirmwareError_t CheckFirmware(Firmware FirmwareObj)
	{
		if (!this.DeviceMemoryValid())
		{
			this.LastLoadFirmwareError = FirmwareError_t.InvalidDevice;
			return FirmwareError_t.InvalidDevice;
		}
		// A firmware with no records counts as empty, not as fitting.
		if (FirmwareObj == null || FirmwareObj.recList.Count == 0)
		{
			this.LastLoadFirmwareError = FirmwareError_t.Empty;
			return FirmwareError_t.Empty;
		}
		int i = 0;
		int fitting = 0; // records inside a program memory region
		while (i < (int)MemoryRegionsDetected)
		{
			int num = i * 9;
			// Only type-1 regions are accepted as targets for firmware records.
			if (*((byte*)MemoryRegions + num) == 1)
			{
				foreach (hex_rec_t hex_rec_t in FirmwareObj.recList)
				{
					byte* ptr = (byte*)MemoryRegions + num;
					uint num2 = (uint)(*(int*)(ptr + 1));
					// The whole record must lie inside the region. For a region at 4096 of size
					// 12288, that means MinAddress ≥ 4096 and MaxAddress ≤ 16383.
					if (hex_rec_t.MinAddress >= num2 && hex_rec_t.MaxAddress <= num2 + (uint)(*(int*)(ptr + 5)) - 1u)
					{
						fitting++;
					}
				}
			}
			i++;
		}
		// The firmware fits only when the number of fitting records equals the record count.
		if (fitting == FirmwareObj.recList.Count)
		{
			this.LastLoadFirmwareError = FirmwareError_t.None;
			return FirmwareError_t.None;
		}
		this.LastLoadFirmwareError = FirmwareError_t.OutOfRange;
		return FirmwareError_t.OutOfRange;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual unsafe bool DeviceMemoryValid()
	{
		if (this.BytesPerAddress <= 0)
		{
			return false;
		}
		int memoryRegionsDetected = (int)this.MemoryRegionsDetected;
		byte* ptr = (byte*)this.MemoryRegions;
		for (int i = 0; i < memoryRegionsDetected; i++)
		{
			if (*ptr == 2)
			{
				uint num = (uint)(*(int*)(ptr + 5));
				if ((num == 256u && *(int*)(ptr + 1) == 15728640) || (num == 256u && *(int*)(ptr + 1) == 0 && this.newProtocol != 0))
				{
					return true;
				}
			}
			ptr += 9;
		}
		return false;
	}

	/// <summary>
	/// Returns 0 when the device matches the cache and -1 on any error. On a mismatch it returns
	/// the one-based index of the first differing byte, so a difference at byte 0 gives 1.
	/// </summary>
	public unsafe int VerifyMemory()
	{
		if (this.DeviceMemory == null)
		{
			this.DebugMessage("Internal error - no device memory loaded\n", new object[0]);
			return -1;
		}
		sbyte* ptr = (sbyte*)Module1.malloc(256u);
		if (ptr == null)
		{
			this.DebugMessage("Internal error allocating memory\n", new object[0]);
			return -1;
		}
		int num;
		if (this.newProtocol == 0)
		{
			num = this.ReadMemoryArea(15728640u, 256, ptr);
		}
		else
		{
			num = this.ReadMemoryArea(0u, 256, ptr);
		}
		if (num < 0)
		{
			this.DebugMessage("Internal error reading memory\n", new object[0]);
			Module1.free(ptr);
			return -1;
		}
		if (num == 0)
		{
			this.DebugMessage("Device respond with zero data\n", new object[0]);
			Module1.free(ptr);
			return -1;
		}
		int i = 0;
		do
		{
			if (this.DeviceMemory[i] != ptr[i])
			{
				this.DebugMessage("Memory verify failed\n", new object[0]);
				Module1.free(ptr);
				return i + 1;
			}
			i++;
		}
		while (i < 256);
		Module1.free(ptr);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Format()
	{
		foreach (seInterfaceMap current in this.Interfaces)
		{
			current.Format();
		}
		return this.Write();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool posInit()
	{
		bool flag = true;
		foreach (seInterfaceMap current in this.Interfaces)
		{
			if (!current.posInit())
			{
				flag = false;
			}
		}
		return flag;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool GetMem(uint Address, byte* value)
	{
		if (this.DeviceMemory == null)
		{
			this.ReadMemory();
		}
		if (this.DeviceMemory == null)
		{
			return false;
		}
		// The cache holds only addresses 0–255.
		if (Address > 255u)
		{
			return false;
		}
		*value = (byte)this.DeviceMemory[(int)Address];
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool SetMem(uint Address, byte value)
	{
		if (this.DeviceMemory == null)
		{
			this.ReadMemory();
		}
		if (this.DeviceMemory == null)
		{
			return false;
		}
		if (Address > 255u)
		{
			return false;
		}
		// Changes only the cache. Write must be called to store the change on the device.
		if (this.DeviceMemory[(int)Address] != (sbyte)value)
		{
			this.DeviceMemory[(int)Address] = (sbyte)value;
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool SignFlash()
	{
		// Returns true when SignSupported is 0.
		return this.SignSupported == 0;
	}

	public unsafe byte* getMemoryRegion(int i)
	{
		return this.HexFileRegion.GetRegion((byte)i);
	}

	public override void SaveFirmware(string fn)
	{
	}

	/// <summary>
	/// Returns null when newProtocol is set. Otherwise it reads every region except type 3 into a
	/// new Firmware, tagging type 1 with 48, type 2 with 32 and other types with 0.
	/// </summary>
	public override unsafe Firmware ReadDevice()
	{
		if (this.newProtocol != 0)
		{
			return null;
		}
		Firmware firmware = new Firmware();
		byte b = 0;
		while (b < this.MemoryRegionsDetected)
		{
			int num = (int)b * 9;
			byte* ptr = (byte*)this.MemoryRegions + num;
			byte b2 = *ptr;
			if (b2 != 3)
			{
				byte b3 = 0;
				switch (b2)
				{
				case 1:
					b3 = 48;
					break;
				case 2:
					b3 = 32;
					break;
				}
				byte* ptr2 = null;
				if (this.newProtocol == 0)
				{
					uint num2 = (uint)(*(int*)(ptr + 5));
					ptr2 = (byte*)Module1.malloc(num2);
					if (ptr2 == null)
					{
						return null;
					}
					if (this.ReadMemoryArea((uint)(*(int*)(ptr + 1)), (int)num2, (sbyte*)ptr2) < 0)
					{
						IDisposable disposable = firmware as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
						Module1.free(ptr2);
						return null;
					}
				}
				ptr = (byte*)this.MemoryRegions + num;
				if (!firmware.SetData((uint)(*(int*)(ptr + 1)), (uint)(*(int*)(ptr + 5)), ptr2, b3))
				{
					Module1.free(ptr2);
					return null;
				}
				Module1.free(ptr2);
			}
			b += 1;
		}
		return firmware;
	}

	public virtual unsafe byte* GetHexFileRegion(uint region)
	{
		return this.HexFileRegion.GetRegion((byte)region);
	}

	/// <summary>
	/// Frees the memory buffers first. The finally block still releases the base handles even if
	/// that step throws.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				this.ReleaseMemoryResources();
				return;
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		base.Dispose(false);
	}
}
/// <summary>
/// A block of emulated memory: Data holds Length bytes starting at the base Address.
/// </summary>
public class buf_t
{
	public uint Address;

	public unsafe byte* Data;

	public uint Length;
}
public partial class seDeviceMemEmu : seDeviceMem
{
	public string emuName;

	public bool initialized;

	/// <summary>
	/// Count of packets received by the emulated send, incremented on each call.
	/// </summary>
	public int writeIndex;

	public int writeBytes;

	public int writeAddress;

	public uint configBuffer;

	public int readIndex;

	public int readBytes;

	/// <summary>
	/// Holds a copy of the last packet sent. The emulated read answers from this copy.
	/// </summary>
	public unsafe _BOOTLOADER_COMMAND* lastWrite;

	public bool lastWriteOk;

	/// <summary>
	/// Holds buf_t blocks of 1 MiB, each keyed by its address rounded down to a 1 MiB boundary.
	/// </summary>
	public ArrayList memoryList;

	public unsafe seDeviceMemEmu(string name)
	{
		bool flag = false;
		try
		{
			this.configBuffer = 15728640u;
			this.emuName = name;
			this.Identifier = name;
			this.writeIndex = 0;
			this.readIndex = 0;
			this.memoryList = new ArrayList();
			this.FindMemoryBuf(this.configBuffer);
			// lastWrite and memoryList must exist before Initialize. Initialize reads the image
			// through the emulated send/receive, which use both.
			this.lastWrite = (_BOOTLOADER_COMMAND*)Module1.malloc(66u);
			this.ReadHandle = (this.ReadOHandle = (this.WriteHandle = (this.WriteOHandle = (void*)new IntPtr(-2))));
			this.DeviceFamily = 99;
			this.Initialize();
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	public seDeviceMemEmu()
	{
	}

	private unsafe void ReleaseEmulatorResources()
	{
		Module1.free(this.lastWrite);
		this.Clear();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool DeviceMemoryValid()
	{
		return true;
	}

	/// <summary>
	/// Frees every block, then recreates the block at 15728640 filled with 0xFF, so the settings
	/// image stays readable after an erase.
	/// </summary>
	public virtual unsafe void Clear()
	{
		this.DebugMessage("Emulated device Erase", new object[0]);
		foreach (buf_t buf_t in this.memoryList)
		{
			Module1.free(buf_t.Data);
			buf_t.Data = null;
			buf_t.Length = 0u;
		}
		this.memoryList.Clear();
		this.FindNewMemoryBuf(15728640u);
	}

	public virtual unsafe byte* GetBuf()
	{
		return this.FindNewMemoryBuf(this.configBuffer).Data;
	}

	public virtual buf_t FindMemoryBuf(uint Address)
	{
		// Rounds down to a 1 MiB boundary. For example, 15728940 becomes 15728640, because
		// 15728640 is exactly 15 × 1048576.
		Address = Address >> 20 << 20;
		foreach (buf_t buf_t in this.memoryList)
		{
			if (buf_t.Address == Address)
			{
				return buf_t;
			}
		}
		return null;
	}

	public virtual unsafe buf_t FindNewMemoryBuf(uint Address)
	{
		buf_t buf_t = this.FindMemoryBuf(Address);
		if (buf_t == null)
		{
			buf_t = new buf_t();
			buf_t.Address = Address >> 20 << 20;
			buf_t.Length = 1048576u;
			// New blocks are filled with 0xFF, so unwritten memory reads back as 0xFF.
			buf_t.Data = (byte*)Module1.malloc(buf_t.Length);
			for (uint i = 0u; i < buf_t.Length; i++)
			{
				buf_t.Data[i] = 0xFF;
			}
			this.memoryList.Add(buf_t);
		}
		return buf_t;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override unsafe bool WriteBufEx(void* Buffer, int BytesToWrite, int Timeout)
	{
		byte* packet = (byte*)Buffer;
		byte* last = (byte*)this.lastWrite;
		for (int i = 0; i < 65; i++)
		{
			last[i] = packet[i];
		}
		this.writeIndex++;
		this.lastWriteOk = true;
		uint address = *(uint*)(packet + 2);
		int size = packet[6];
		switch (packet[1])
		{
		case 4:
			this.Clear();
			break;
		case 5:
		{
			// The offset is the address modulo 1 MiB. Example: address 15728940 writes at offset
			// 300 of the block based at 15728640.
			byte* memory = this.FindNewMemoryBuf(address).Data + (address & 0xFFFFF);
			for (int j = 0; j < size; j++)
			{
				memory[j] = packet[65 - size + j];
			}
			break;
		}
		case 8:
			this.DebugMessage("Emulated device Reset", new object[0]);
			break;
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override unsafe bool ReadBuffEx(void* Buffer, int BytesToRead, int Timeout)
	{
		// Answers once per send. A second read without a new write returns false.
		if (!this.lastWriteOk)
		{
			return false;
		}
		this.lastWriteOk = false;
		this.readIndex++;
		byte* packet = (byte*)Buffer;
		byte* last = (byte*)this.lastWrite;
		for (int i = 0; i < 65; i++)
		{
			packet[i] = last[i];
		}
		// The reply echoes the sent packet, so byte 1 matches the command as the callers require.
		// For command 7 the requested bytes are placed right-aligned.
		if (packet[1] == 7)
		{
			uint address = *(uint*)(packet + 2);
			int size = packet[6];
			byte* memory = this.FindNewMemoryBuf(address).Data + (address & 0xFFFFF);
			for (int j = 0; j < size; j++)
			{
				packet[65 - size + j] = memory[j];
			}
		}
		return true;
	}

	public override unsafe void ReadMemoryMaps()
	{
		this.DebugMessage("Reading Memory Maps", new object[0]);
		this.DeviceFamily = 99;
		// Builds four 9-byte records: type 1 at 4096 (size 12288), type 3 at 3145728 (size 14),
		// type 1 at 2097152 (size 8) and type 2 at 15728640 (size 256).
		this.MemoryRegionsDetected = 4;
		this.BytesPerAddress = 1;
		this.BytesPerPacket = 1;
		*(int*)((byte*)this.MemoryRegions + 1) = 4096;
		*(byte*)this.MemoryRegions = 1;
		*(int*)((byte*)this.MemoryRegions + 5) = 12288;
		*(int*)((byte*)this.MemoryRegions + 10) = 3145728;
		*(int*)((byte*)this.MemoryRegions + 14) = 14;
		*((byte*)this.MemoryRegions + 9) = 3;
		*(int*)((byte*)this.MemoryRegions + 19) = 2097152;
		*(int*)((byte*)this.MemoryRegions + 23) = 8;
		*((byte*)this.MemoryRegions + 18) = 1;
		*(int*)((byte*)this.MemoryRegions + 28) = 15728640;
		*((byte*)this.MemoryRegions + 27) = 2;
		*(int*)((byte*)this.MemoryRegions + 32) = 256;
		this.DebugMessage("Emulated Read - {0} Memory Regions", new object[]
		{
			this.MemoryRegionsDetected
		});
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				this.ReleaseEmulatorResources();
				return;
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		base.Dispose(false);
	}
}
internal class seDeviceMemEmuNew : seDeviceMemEmu
{
	/// <summary>
	/// Builds two records: a 256-byte type-2 region at 0 and a type-1 region at 486572032 of size
	/// 98304.
	/// </summary>
	public override unsafe void ReadMemoryMaps()
	{
		this.DebugMessage("Reading Memory Maps", new object[0]);
		this.DeviceFamily = 98;
		this.MemoryRegionsDetected = 2;
		*(byte*)this.MemoryRegions = 2;
		*(int*)((byte*)this.MemoryRegions + 1) = 0;
		*(int*)((byte*)this.MemoryRegions + 5) = 256;
		*((byte*)this.MemoryRegions + 9) = 1;
		*(int*)((byte*)this.MemoryRegions + 10) = 486572032;
		*(int*)((byte*)this.MemoryRegions + 14) = 98304;
		// Set during the map read, so every later image access in this object uses address 0.
		this.newProtocol = 1;
		this.BytesPerAddress = 1;
		this.BytesPerPacket = 1;
		this.DebugMessage("Emulated Read - {0} Memory Regions", new object[]
		{
			this.MemoryRegionsDetected
		});
	}
}
/// <summary>
/// Tracks whether a field's value may be printed and matches field names loosely.
/// </summary>
public class _CtrlRoot
{
	protected bool Changed;

	protected bool DevValSet;

	protected bool _noWrite;

	protected string fieldName;

	protected string fieldNameClean;

	[return: MarshalAs(UnmanagedType.U1)]
	public bool isPrintable()
	{
		// Printable unless suppressed, and only once a device value was set or the value changed.
		return !this._noWrite && (this.DevValSet || this.Changed);
	}

	public void noWrite()
	{
		this._noWrite = true;
	}

	public virtual string printValue()
	{
		if (this._noWrite)
		{
			return "suppressed";
		}
		return "EMPTY";
	}

	/// <summary>
	/// Keeps letters, digits and the characters / - _ \; keeps only the first whitespace of each
	/// run and drops everything else. Example: "Door  Open!(1)" becomes "Door Open1".
	/// </summary>
	public virtual string cleanString(string @in)
	{
		int i = 0;
		string text = "";
		bool flag = false;
		while (i < @in.Length)
		{
			if (char.IsLetterOrDigit(@in[i]))
			{
				text += @in[i];
				flag = false;
			}
			else if (char.IsWhiteSpace(@in[i]) && !flag)
			{
				flag = true;
				text += @in[i];
			}
			else if (Convert.ToChar(@in[i]) == '/' || Convert.ToChar(@in[i]) == '-' || Convert.ToChar(@in[i]) == '_' || Convert.ToChar(@in[i]) == '\\')
			{
				flag = false;
				text += @in[i];
			}
			i++;
		}
		return text;
	}

	/// <summary>
	/// Keeps only letters and digits, then lowercases. Example: "Door-Open 1" becomes "dooropen1".
	/// </summary>
	public virtual string strictString(string @in)
	{
		int i = 0;
		string text = "";
		while (i < @in.Length)
		{
			if (char.IsLetterOrDigit(@in[i]))
			{
				text += @in[i];
			}
			i++;
		}
		return text.ToLower();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool compareName(string @in)
	{
		// Both sides go through strictString, so case, spaces and punctuation are ignored when
		// matching.
		return this.strictString(@in) == this.strictString(this.printName());
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool setValueAsString(string @in)
	{
		return false;
	}

	/// <summary>
	/// The cleaned name is computed once and cached. A null fieldName always yields "NONE".
	/// </summary>
	public virtual string printName()
	{
		if (this.fieldName == null)
		{
			return "NONE";
		}
		if (this.fieldNameClean == null)
		{
			this.fieldNameClean = this.cleanString(this.fieldName);
		}
		return this.fieldNameClean;
	}

	public _CtrlRoot()
	{
		this.fieldName = (this.fieldNameClean = null);
	}
}
