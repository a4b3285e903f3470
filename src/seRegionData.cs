/*
 * Owns RegionCnt unmanaged region buffers, indexed through RegionData, plus an Attr array, all
 * released by Dispose. GetRegion hands out a buffer, or null when the index is out of range.
 */
using System;
using System.Runtime.InteropServices;

public class seRegionData : IDisposable
{
	public byte RegionCnt;

	public unsafe byte** RegionData;

	public byte version;

	public byte revision;

	public int error_pos;

	public unsafe _MEMORY_REGION* Attr;

	public unsafe seRegionData()
	{
		RegionData = null;
		Attr = null;
		RegionCnt = 0;
		version = 0;
		revision = 0;
	}

	/// <summary>
	/// Frees each region buffer before the pointer array that holds them.
	/// </summary>
	private unsafe void FreeRegions()
	{
		int num = 0;
		if (RegionCnt > 0)
		{
			do
			{
				Module1.free(RegionData[num]);
				RegionData[num] = null;
				num++;
			}
			while (num < RegionCnt);
		}
		Module1.delete(Attr);
		Module1.free(RegionData);
	}

	public virtual unsafe byte* GetRegion(byte region)
	{
		if (RegionData != null && region < RegionCnt)
		{
			return RegionData[region];
		}
		return null;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			FreeRegions();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
