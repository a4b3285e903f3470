/*
 * Loads Intel HEX text into address regions and compares two loaded images. LoadFile decodes lines
 * with GetNextLine and GetBytes, groups data records into hex_rec_t regions through LocateRec and
 * RecExpected, then passes each region's bytes to SetRegionData. SetRegionData copies them into an
 * unmanaged buffer padded with 0xFF and has TrimRec align the bounds to 4 bytes and compute the
 * CRCs. Compare matches each region against the other image through FindRec and records the first
 * difference in compareRec, compareErr and lastErr.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;

public class hex_rec_t
{
	public uint MinAddress;

	public uint MaxAddress;

	public uint AbsMaxAddress;

	public uint RegionDataLen;

	public uint ProgramAddress;

	public byte checkType;

	/// <summary>
	/// Unmanaged buffer that starts at the aligned MinAddress, with 16 bytes of 0xFF after the data
	/// so RegionDataChecksum16 can read 16 bytes even for a short region.
	/// </summary>
	public unsafe byte* RegionData;

	public uint RegionDataChecksum;

	public uint RegionDataChecksum16;
}

public partial class Firmware
{
	private string FileName;

	private byte[] data;

	private bool ImgLoaded;

	/// <summary>
	/// Set to 1 for a malformed line or a missing end record and to 2 for an I/O error; after a
	/// byte mismatch, Compare stores the offset of that byte here.
	/// </summary>
	private int lastErr;

	private byte compareRec;

	private byte compareErr;

	public ArrayList BinData;

	public uint ProgramLength;

	public uint StartAddress;

	public ArrayList recList;

	/// <summary>
	/// Packs hex digits two per byte. Upper-case letters sit six places past their lower-case forms
	/// in the lookup string, hence the subtraction at 16 and above. With an odd count the first
	/// digit fills the low nibble of the first byte alone: "ABC" gives 0x0A, 0xBC.
	/// </summary>
	private byte[] GetBytes(string str)
	{
		int length = str.Length;
		int count = length / 2;
		bool highNibble = true;
		if (length % 2 != 0)
		{
			highNibble = false;
			count++;
		}
		byte[] array = new byte[count];
		int index = 0;
		for (int i = 0; i < length; i++)
		{
			byte digit = (byte)"0123456789abcdefABCDEF".IndexOf(str[i]);
			if (digit > 15)
			{
				digit = (byte)(digit - 6);
			}
			if (highNibble)
			{
				array[index] = (byte)(array[index] | (digit << 4));
				highNibble = false;
			}
			else
			{
				array[index] = (byte)(array[index] | digit);
				index++;
				highNibble = true;
			}
		}
		return array;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	private bool GetHexStr(string str, byte[] @out)
	{
		if (str.IndexOf(':') < 0)
		{
			return false;
		}
		if (str.Length >= 1)
		{
			return true;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	private bool newGetNextLine(StreamReader f, ref byte[] buf)
	{
		string text = f.ReadLine();
		if (text == null)
		{
			return false;
		}
		if (text.Length < 1)
		{
			return false;
		}
		int colon = text.IndexOf(':');
		if (colon < 0)
		{
			return false;
		}
		buf = GetBytes(text.Substring(colon + 1));
		return true;
	}

	/// <summary>
	/// Returns false at end of file, on an empty line or on a line with no colon; otherwise it
	/// decodes whatever follows the first colon. LoadFile stops at the first false, so a blank line
	/// before the end record fails the load.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	private bool GetNextLine(StreamReader f, ref byte[] buf, [MarshalAs(UnmanagedType.U1)] bool fail)
	{
		string text = f.ReadLine();
		if (text == null)
		{
			return false;
		}
		if (text.Length < 1)
		{
			return false;
		}
		int colon = text.IndexOf(':');
		if (colon < 0)
		{
			return false;
		}
		buf = GetBytes(text.Substring(colon + 1));
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	private unsafe bool Line2Buf(byte[] line, byte* buf, int bufsize)
	{
		int length = line.Length;
		if (length > bufsize)
		{
			return false;
		}
		for (int num = 0; num < length; num++)
		{
			buf[num] = line[num];
		}
		return true;
	}

	/// <summary>
	/// An address joins a region when it is at or above the start, within AbsMaxAddress if that is
	/// set, and less than 4097 bytes past the current end. Example: a region ending at 0x00FF
	/// accepts 0x10FF but not 0x1100.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	private bool RecExpected(hex_rec_t rec, uint RecAddress)
	{
		if (rec == null)
		{
			return false;
		}
		if (RecAddress < rec.MinAddress)
		{
			return false;
		}
		uint absMaxAddress = rec.AbsMaxAddress;
		if (absMaxAddress != 0 && RecAddress > absMaxAddress)
		{
			return false;
		}
		if (RecAddress < rec.MaxAddress + 4097u)
		{
			return true;
		}
		return false;
	}

	private hex_rec_t LocateRec(hex_rec_t skipRec, uint RecAddress)
	{
		foreach (hex_rec_t rec in recList)
		{
			if (rec == skipRec)
			{
				continue;
			}
			if (RecExpected(rec, RecAddress))
			{
				return rec;
			}
		}
		return null;
	}

	/// <summary>
	/// Widens the region to whole 4-byte words, then derives the length, the program address and
	/// the CRCs. Example: 0x1002..0x1006 becomes 0x1000..0x1007, with length 8 and ProgramAddress
	/// 0x80001000; the widened bytes read the 0xFF padding that SetRegionData laid out.
	/// </summary>
	private unsafe void TrimRec(hex_rec_t rec)
	{
		if (rec == null)
		{
			return;
		}
		uint minAddress = rec.MinAddress;
		uint alignedMin = minAddress - (minAddress & 3);
		rec.MinAddress = alignedMin;
		uint lengthBase = 1u - alignedMin;
		uint maxAddress = rec.MaxAddress;
		// Negating the inclusive length and masking it with 3 gives the number of bytes up to the
		// next multiple of 4: a length of 7 adds 1.
		uint newMax = maxAddress + (0u - (lengthBase + maxAddress) & 3);
		rec.MaxAddress = newMax;
		uint length = lengthBase + newMax;
		rec.RegionDataLen = length;
		rec.ProgramAddress = (alignedMin | 0x80000000u);
		rec.RegionDataChecksum = CalculateCrc((sbyte*)rec.RegionData, length);
		rec.RegionDataChecksum16 = CalculateCrc((sbyte*)rec.RegionData, 16u);
	}

	/// <summary>
	/// Each decoded line must hold the byte count, two address bytes, the record type, the data and
	/// a checksum, and all its bytes must sum to zero modulo 256. Any failure clears recList. bufs
	/// keeps each region's bytes at that region's index in recList.
	/// </summary>
	public unsafe void LoadFile(string fn)
	{
		FileName = fn;
		recList.Clear();
		ArrayList bufs = new ArrayList();
		uint baseAddress = 0u;
		byte[] buf = null;
		try
		{
			using (StreamReader f = new StreamReader(fn))
			{
				while (GetNextLine(f, ref buf, true))
				{
					byte sum = 0;
					foreach (byte b in buf)
					{
						sum = (byte)(sum + b);
					}
					if (buf.Length < 5 || buf.Length != buf[0] + 5 || sum != 0)
					{
						lastErr = 1;
						recList.Clear();
						return;
					}
					// Types 2 and 4 set a base address for later data records; types other than 0,
					// 1, 2 and 4 are ignored.
					switch (buf[3])
					{
					case 0:
					{
						uint address = baseAddress + (uint)((buf[1] << 8) | buf[2]);
						hex_rec_t rec = LocateRec(null, address);
						if (rec == null)
						{
							rec = new hex_rec_t();
							rec.MinAddress = address;
							rec.MaxAddress = address;
							rec.AbsMaxAddress = baseAddress | 0xFFFFu;
							recList.Add(rec);
							bufs.Add(new byte[0]);
						}
						byte[] data = (byte[])bufs[recList.IndexOf(rec)];
						uint end = address - rec.MinAddress + buf[0];
						// Growing fills the gap with 0xFF. Example: a region at 0x100 holding 16
						// bytes that receives 16 bytes at 0x120 grows to 0x30 bytes, with
						// MaxAddress 0x12F.
						if (end > data.Length)
						{
							int old = data.Length;
							Array.Resize(ref data, (int)end);
							for (int i = old; i < data.Length; i++)
							{
								data[i] = 0xFF;
							}
							bufs[recList.IndexOf(rec)] = data;
							rec.MaxAddress = rec.MinAddress + end - 1u;
						}
						Array.Copy(buf, 4, data, address - rec.MinAddress, buf[0]);
						break;
					}
					case 1:
						goto done;
					case 2:
						baseAddress = (uint)((buf[4] << 8) | buf[5]) << 4;
						break;
					case 4:
						baseAddress = (uint)((buf[4] << 8) | buf[5]) << 16;
						break;
					}
				}
				lastErr = 1; // the lines stopped before the end of file record
				recList.Clear();
				return;
			}
		}
		catch (IOException)
		{
			lastErr = 2;
			recList.Clear();
			return;
		}
		done:
		for (int i = 0; i < recList.Count; i++)
		{
			byte[] data = (byte[])bufs[i];
			hex_rec_t rec = (hex_rec_t)recList[i];
			fixed (byte* ptr = data)
			{
				SetRegionData(rec, (uint)data.Length, ptr);
			}
		}
		ImgLoaded = recList.Count > 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool SetData(uint address, uint length, byte* data, byte checkType)
	{
		if (data == null || length == 0)
		{
			return false;
		}
		hex_rec_t rec = new hex_rec_t();
		rec.MinAddress = address;
		rec.MaxAddress = address + length - 1u;
		rec.checkType = checkType;
		SetRegionData(rec, length, data);
		recList.Add(rec);
		return true;
	}

	private unsafe void SetRegionData(hex_rec_t rec, uint length, byte* data)
	{
		uint lead = rec.MinAddress & 3u; // TrimRec starts the region at the aligned address below
		rec.RegionData = (byte*)Module1.malloc(lead + length + 16u);
		for (uint i = 0u; i < lead + length + 16u; i++)
		{
			rec.RegionData[i] = (i >= lead && i < lead + length) ? data[i - lead] : (byte)0xFF;
		}
		TrimRec(rec);
	}

	/// <summary>
	/// Bitwise CRC-16 with polynomial 0x1021 and start value 0xFFFF, most significant bit first,
	/// with no final XOR.
	/// </summary>
	public unsafe uint CalculateCrc(sbyte* data, uint length)
	{
		uint crc = 0xFFFFu;
		for (uint i = 0u; i < length; i++)
		{
			crc ^= (uint)(byte)data[i] << 8;
			for (int bit = 0; bit < 8; bit++)
			{
				crc = ((crc & 0x8000u) != 0) ? (((crc << 1) ^ 0x1021u) & 0xFFFFu) : ((crc << 1) & 0xFFFFu);
			}
		}
		return crc;
	}

	/// <summary>
	/// Runs the parameterless constructor first because LoadFile clears recList, which must already
	/// exist.
	/// </summary>
	public Firmware(string fn)
		: this()
	{
		LoadFile(fn);
	}

	public Firmware()
	{
		FileName = "";
		data = null;
		recList = new ArrayList();
		ImgLoaded = false;
	}

	public hex_rec_t FindRec(uint RecAddress, uint RecLength)
	{
		foreach (hex_rec_t rec in recList)
		{
			if (rec.MinAddress >= RecAddress && rec.MaxAddress <= RecAddress + RecLength)
			{
				return rec;
			}
		}
		return null;
	}

	/// <summary>
	/// Error codes in compareErr are: 1 other is null, 2 a region with checkType 48 has no
	/// counterpart, 3 the start addresses differ, 4 this region ends earlier, 5 this data is
	/// shorter, 6 a byte differs, and 8 this image has no regions. Only as many bytes as the other
	/// region holds are compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public virtual unsafe bool Compare(Firmware other)
	{
		compareRec = 0;
		compareErr = 0;
		if (other == null)
		{
			compareErr = 1;
			return false;
		}
		foreach (hex_rec_t rec in recList)
		{
			compareRec = (byte)(compareRec + 1);
			byte checkType = rec.checkType;
			uint minAddress = rec.MinAddress;
			hex_rec_t otherRec = other.FindRec(minAddress, 1u - minAddress + rec.MaxAddress);
			if (otherRec == null)
			{
				if (checkType == 48)
				{
					compareErr = 2;
					return false;
				}
				continue;
			}
			byte otherCheckType = otherRec.checkType;
			if (otherCheckType > checkType)
			{
				checkType = otherCheckType;
			}
			if (checkType == 16)
			{
				continue;
			}
			if (rec.MinAddress != otherRec.MinAddress)
			{
				compareErr = 3;
				return false;
			}
			if (rec.MaxAddress < otherRec.MaxAddress)
			{
				compareErr = 4;
				return false;
			}
			uint regionDataLen = rec.RegionDataLen;
			if (regionDataLen < otherRec.RegionDataLen)
			{
				compareErr = 5;
				return false;
			}
			for (int num = 0; (uint)num < otherRec.RegionDataLen; num++)
			{
				if (((byte*)rec.RegionData)[num] != ((byte*)otherRec.RegionData)[num])
				{
					lastErr = num;
					compareErr = 6;
					return false;
				}
			}
		}
		if (compareRec == 0)
		{
			compareErr = 8;
			return false;
		}
		compareRec = 0;
		compareErr = 0;
		return true;
	}
}
