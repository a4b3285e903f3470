/*
 * Holds one configurable byte of device memory: the value read from the device, a pending new
 * value and the first value seen, with events for loads and changes. Initialize reads the byte
 * through Device.GetMem and passes it to Init, which picks the shown value according to Options.
 * SetNew, SetCurrent, SetDefault and Clear write through Device.SetMem at Address.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using evvera;

public partial class memPos
{
	public delegate void memPosEventHandler(memPos Pos);

	/// <summary>
	/// Bit 0x04 has no name here, but Init treats it as "replace a read of 0xFF with the default".
	/// </summary>
	public enum rMemOptions : byte
	{
		MEM_OPT_RO = 0x01,
		MEM_OPT_MASK = 0x02,
		MEM_OPT_INVERTED = 0x08,
		MEM_OPT_INV_WO_FF = 0x10
	}

	public string Name;

	public uint Address;

	public uint Offset;

	public byte Default;

	public byte Options;

	public seOldValue Value;

	public seDeviceMem Device;

	public byte Current;

	public byte New;

	/// <summary>
	/// Value from the first successful Initialize; Clear writes it back.
	/// </summary>
	public byte First;

	public bool IsFirstSet;

	public bool IsDefault;

	public bool IsMasked;

	public bool Changed;

	private memPosEventHandler deletingHandler;

	private memPosEventHandler valueChangedHandler;

	private memPosEventHandler loadedHandler;

	public event memPosEventHandler OnDeleting
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			deletingHandler = (memPosEventHandler)Delegate.Combine(deletingHandler, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			deletingHandler = (memPosEventHandler)Delegate.Remove(deletingHandler, value);
		}
	}

	protected void raise_OnDeleting(memPos value0)
	{
		memPosEventHandler memPosEventHandler;
		memPosEventHandler = deletingHandler;
		if (memPosEventHandler != null)
		{
			memPosEventHandler(value0);
		}
	}

	public event memPosEventHandler OnValueChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			valueChangedHandler = (memPosEventHandler)Delegate.Combine(valueChangedHandler, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			valueChangedHandler = (memPosEventHandler)Delegate.Remove(valueChangedHandler, value);
		}
	}

	protected void raise_OnValueChanged(memPos value0)
	{
		memPosEventHandler memPosEventHandler;
		memPosEventHandler = valueChangedHandler;
		if (memPosEventHandler != null)
		{
			memPosEventHandler(value0);
		}
	}

	public event memPosEventHandler OnLoaded
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			loadedHandler = (memPosEventHandler)Delegate.Combine(loadedHandler, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			loadedHandler = (memPosEventHandler)Delegate.Remove(loadedHandler, value);
		}
	}

	protected void raise_OnLoaded(memPos value0)
	{
		memPosEventHandler memPosEventHandler;
		memPosEventHandler = loadedHandler;
		if (memPosEventHandler != null)
		{
			memPosEventHandler(value0);
		}
	}

	public memPos(string _Name, uint _Address, byte _Default, byte _Options)
	{
		Name = _Name;
		Offset = _Address;
		Default = _Default;
		Options = _Options;
	}

	public memPos()
	{
		Changed = false;
	}

	/// <summary>
	/// Writes the value and raises OnValueChanged only when it differs; the device write is skipped
	/// when Device is null. The result is false in every case.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public bool SetNew(byte NewValue)
	{
		if (New != NewValue)
		{
			Changed = true;
			New = NewValue;
			if (Device != null)
			{
				Device.SetMem(Address, NewValue);
			}
			raise_OnValueChanged(this);
		}
		return false;
	}

	/// <summary>
	/// Needs Device to be set, unlike SetNew.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public bool SetCurrent(byte NewValue)
	{
		Current = NewValue;
		New = NewValue;
		IsDefault = true;
		Changed = true;
		Device.SetMem(Address, NewValue);
		return true;
	}

	public void NotifyValueChanged()
	{
		raise_OnValueChanged(this);
	}

	/// <summary>
	/// Option 4 is checked before masking. With Default 0, option 4 and a read of 0xFF give New 0,
	/// which is written back; a masked entry always shows its default; a plain entry shows the byte
	/// it read, with IsDefault meaning that byte equals 0xFF.
	/// </summary>
	public void Init(byte NewValue)
	{
		New = 0;
		IsDefault = false;
		Changed = false;
		IsMasked = false;
		Current = NewValue;
		if ((Options & 4) != 0 && NewValue == 255)
		{
			New = Default;
			IsDefault = true;
			Changed = true;
			Device.SetMem(Address, Default);
		}
		else if ((Options & (byte)rMemOptions.MEM_OPT_MASK) != 0)
		{
			New = Default;
			IsDefault = NewValue == byte.MaxValue;
			IsMasked = true;
			Changed = false;
		}
		else
		{
			IsDefault = NewValue == byte.MaxValue;
			New = NewValue;
		}
		raise_OnValueChanged(this);
	}

	/// <summary>
	/// Init may write the default first, but the SetMem that follows writes Current over it: with
	/// option 4 and Current 0xFF, the device ends up holding 0xFF.
	/// </summary>
	public void SetDefault()
	{
		Init(Current);
		Device.SetMem(Address, Current);
	}

	/// <summary>
	/// Returns false and changes nothing when there is no Device or the read fails.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool Initialize()
	{
		byte value;
		if (Device == null || !Device.GetMem(Address, &value))
		{
			return false;
		}
		if (!IsFirstSet)
		{
			First = value;
			IsFirstSet = true;
		}
		Init(value);
		raise_OnLoaded(this);
		return true;
	}

	/// <summary>
	/// Does nothing until a first value has been loaded; otherwise it restores that value and reads
	/// it back.
	/// </summary>
	public void Clear()
	{
		if (IsFirstSet)
		{
			Device.SetMem(Address, First);
			Initialize();
		}
	}
}
