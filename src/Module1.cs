/*
 * Declares the native layer for talking to a USB reader. It holds byte-packed structs for memory
 * regions and bootloader packets, plus the SetupAPI structs used to enumerate HID interfaces. It
 * also has helpers that allocate blocks on the unmanaged heap and a BCD decoder. The extern
 * declarations cover finding HID device interfaces, opening a device path as a file handle,
 * reading and writing that handle, and registering for device-change notifications.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Pack = 1 removes all padding, so the three fields lie back to back in 1 + 4 + 4 = 9 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct _MEMORY_REGION
{
	public byte Type;
	public uint Address;
	public uint Size;
}

// One bootloader packet: report ID, command, then the command's data.
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct _BOOTLOADER_COMMAND
{
	public byte WindowsReserved;
	public byte Command;
	/// <summary>
	/// The fixed buffer is stored inline, so the whole struct is 1 + 1 + 64 = 66 contiguous bytes
	/// and can be handed to native code as one pointer.
	/// </summary>
	public fixed byte Data[64];
}

public struct _SP_DEVICE_INTERFACE_DATA
{
	/// <summary>
	/// Win32 requires cbSize to be set to the struct's size before the struct is passed to
	/// SetupDiEnumDeviceInterfaces.
	/// </summary>
	public uint cbSize;
	public Guid InterfaceClassGuid;
	public uint Flags;
	public IntPtr Reserved;
}

public struct _SP_DEVICE_INTERFACE_DETAIL_DATA_W
{
	public uint cbSize;
	/// <summary>
	/// Only the first character of the null-terminated path sits here; the rest runs past the end
	/// of the struct. The buffer must therefore be allocated at the size that
	/// SetupDiGetDeviceInterfaceDetailW reports through RequiredSize.
	/// </summary>
	public char DevicePath;
}

public static unsafe class Module1
{
	/// <summary>
	/// Blocks from here live outside the garbage collector and stay allocated until free or delete
	/// releases them.
	/// </summary>
	public static void* malloc(uint size)
	{
		return (void*)Marshal.AllocHGlobal((int)size);
	}

	public static void free(void* ptr)
	{
		// The null check lets callers release a pointer without testing it first.
		if (ptr != null)
		{
			Marshal.FreeHGlobal((IntPtr)ptr);
		}
	}

	public static void delete(void* ptr)
	{
		free(ptr);
	}

	public static void* @new(uint size)
	{
		return malloc(size);
	}

	public static int iscntrl(char c)
	{
		return char.IsControl(c) ? 1 : 0;
	}

	/// <summary>
	/// Reads each nibble as one decimal digit: 0x59 gives 5 * 10 + 9 = 59.
	/// </summary>
	public static byte DecodeBcdByte(byte value)
	{
		return (byte)((value >> 4) * 10 + (value & 0x0F));
	}

	[DllImport("kernel32.dll")]
	public static extern int CloseHandle(void* hObject);

	/// <summary>
	/// On failure CreateFileW returns INVALID_HANDLE_VALUE (all bits set), not null, so callers
	/// must compare against that value.
	/// </summary>
	[DllImport("kernel32.dll")]
	public static extern void* CreateFileW(char* lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

	[DllImport("kernel32.dll")]
	public static extern int WriteFile(void* hFile, void* lpBuffer, uint nNumberOfBytesToWrite, uint* lpNumberOfBytesWritten, IntPtr lpOverlapped);

	[DllImport("kernel32.dll")]
	public static extern int ReadFile(void* hFile, void* lpBuffer, uint nNumberOfBytesToRead, uint* lpNumberOfBytesRead, IntPtr lpOverlapped);

	[DllImport("hid.dll")]
	public static extern void HidD_GetHidGuid(Guid* HidGuid);

	[DllImport("setupapi.dll")]
	public static extern IntPtr SetupDiGetClassDevsW(Guid* ClassGuid, IntPtr Enumerator, IntPtr hwndParent, uint Flags);

	[DllImport("setupapi.dll")]
	public static extern int SetupDiEnumDeviceInterfaces(IntPtr DeviceInfoSet, IntPtr DeviceInfoData, Guid* InterfaceClassGuid, uint MemberIndex, _SP_DEVICE_INTERFACE_DATA* DeviceInterfaceData);

	[DllImport("setupapi.dll")]
	public static extern int SetupDiGetDeviceInterfaceDetailW(IntPtr DeviceInfoSet, _SP_DEVICE_INTERFACE_DATA* DeviceInterfaceData, _SP_DEVICE_INTERFACE_DETAIL_DATA_W* DeviceInterfaceDetailData, uint DeviceInterfaceDetailDataSize, uint* RequiredSize, IntPtr DeviceInfoData);

	[DllImport("setupapi.dll")]
	public static extern int SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

	[DllImport("user32.dll")]
	public static extern IntPtr RegisterDeviceNotificationW(IntPtr hRecipient, void* NotificationFilter, uint Flags);

	[DllImport("user32.dll")]
	public static extern int UnregisterDeviceNotification(IntPtr Handle);
}
