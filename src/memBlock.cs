/*
 * Describes device memory as named blocks. Each block has a base Address and a fixed list of
 * memPos entries, and each entry gives a name, an offset within the block, a default byte and
 * option flags. Each subclass only fills these fields in its constructor; memPos.Init later acts
 * on the defaults and options. The memPos constructor stores its second argument in Offset, not in
 * Address.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using evvera;

/// <summary>
/// Base holding the three fields that every map sets; it has no behaviour of its own.
/// </summary>
public class memBlock
{
	public string Name;

	public uint Address;

	public memPos[] Positions;

	public memBlock()
	{
	}
}

public class System_Map : memBlock
{
	public System_Map()
	{
		Name = "System";
		Address = 0x31;
		Positions = new memPos[] { new memPos("DIP", 0, 0, 0), new memPos("DIP2", 0, 0, 0) };
	}
}

public class M_Map : memBlock
{
	public M_Map()
	{
		Name = "M";
		Address = 0x00;
		// Key entries use default 0xFF with MEM_OPT_MASK, so memPos.Init shows 0xFF instead of the
		// stored byte and marks the entry as masked.
		Positions = new memPos[] { new memPos("BLK", 0, 0, 0), new memPos("AUT", 0, 0, 0),
			new memPos("Key0", 0, 0xFF, (byte)memPos.rMemOptions.MEM_OPT_MASK), new memPos("Key1", 0, 0xFF, (byte)memPos.rMemOptions.MEM_OPT_MASK),
			new memPos("Key2", 0, 0xFF, (byte)memPos.rMemOptions.MEM_OPT_MASK), new memPos("Key3", 0, 0xFF, (byte)memPos.rMemOptions.MEM_OPT_MASK),
			new memPos("Key4", 0, 0xFF, (byte)memPos.rMemOptions.MEM_OPT_MASK), new memPos("Key5", 0, 0xFF, (byte)memPos.rMemOptions.MEM_OPT_MASK),
			new memPos("BCC", 0, 0, 0) };
	}
}

public class OSDP_Map : memBlock
{
	public OSDP_Map()
	{
		Name = "OSDP";
		Address = 0x80;
		// Eighteen slots: sixteen masked keys at indexes 0 to 15, then Address and Speed.
		Positions = new memPos[18];
		for (int i = 0; i < 16; i++)
		{
			Positions[i] = new memPos("Key" + i, 0, 0xFF, (byte)memPos.rMemOptions.MEM_OPT_MASK);
		}
		Positions[16] = new memPos("Address", 0, 0, 0);
		Positions[17] = new memPos("Speed", 0, 0, 0);
	}
}

public class MAD_Map : memBlock
{
	public MAD_Map()
	{
		Name = "MAD";
		Address = 0x10;
		Positions = new memPos[] { new memPos("MSB", 0, 0, 0), new memPos("LSB", 0, 0, 0) };
	}
}

public class W_Map : memBlock
{
	public W_Map()
	{
		Name = "W";
		Address = 0x18;
		Positions = new memPos[] { new memPos("Size", 0, 0, 0), new memPos("Offset", 0, 0, 0), new memPos("Length", 0, 0, 0),
			new memPos("Pre", 0, 0, 0), new memPos("Post", 0, 0, 0), new memPos("OutLen", 0, 0, 0), new memPos("OutType", 0, 0, 0) };
	}
}

public class CD_Map : memBlock
{
	public CD_Map()
	{
		Name = "CD";
		Address = 0x20;
		Positions = new memPos[] { new memPos("Size", 0, 0, 0), new memPos("Offset", 0, 0, 0), new memPos("Length", 0, 0, 0),
			new memPos("Pre", 0, 0, 0), new memPos("Post", 0, 0, 0), new memPos("OutLen", 0, 0, 0), new memPos("OutType", 0, 0, 0) };
	}
}

public class Time_Map : memBlock
{
	public Time_Map()
	{
		Name = "Time";
		Address = 0x28;
		Positions = new memPos[] { new memPos("Year", 0, 0, 0), new memPos("Month", 0, 0, 0), new memPos("Day", 0, 0, 0),
			new memPos("Hour", 0, 0, 0), new memPos("Minute", 0, 0, 0), new memPos("Second", 0, 0, 0), new memPos("Correction", 0, 0, 0) };
	}
}

public class DF_Map : memBlock
{
	public DF_Map()
	{
		Name = "DESfire";
		Address = 0x40;
		// KeyNum uses option 4: when the device reads 0xFF, memPos.Init replaces it with the
		// default 0 and writes that back.
		Positions = new memPos[] { new memPos("AID0", 0, 0, 0), new memPos("AID1", 0, 0, 0), new memPos("AID2", 0, 0, 0),
			new memPos("AuthType", 0, 0, 0), new memPos("KeyNum", 0, 0, 4), new memPos("KeyVer", 0, 0, 0),
			new memPos("FileNum", 0, 0, 0), new memPos("FileOffset", 0, 0, 0), new memPos("FileLength", 0, 0, 0),
			new memPos("FileComm", 0, 0, 0) };
	}
}

public class DFKey_Map : memBlock
{
	public DFKey_Map()
	{
		Name = "DESfirekey";
		Address = 0x50;
		// Sixteen masked keys, the same layout as the first sixteen slots of OSDP.
		Positions = new memPos[16];
		for (int i = 0; i < 16; i++)
		{
			Positions[i] = new memPos("Key" + i, 0, 0xFF, (byte)memPos.rMemOptions.MEM_OPT_MASK);
		}
	}
}

public class SDR_Map : memBlock
{
	public SDR_Map()
	{
		Name = "SDR";
		Address = 0x7C;
		// Both flags use option 4, so a stored 0xFF reads back as 0 and is written to the device.
		Positions = new memPos[] { new memPos("Flags1", 0, 0, 4), new memPos("Flags2", 0, 0, 4) };
	}
}

public class WallReader_Map : memBlock
{
	public WallReader_Map()
	{
		Name = "WallReader";
		Address = 0x70;
		// PinPad and InputSupervisonType are the only entries in these maps with nonzero offsets,
		// 1 and 3.
		Positions = new memPos[] { new memPos("PinOutput", 0, 0, 0), new memPos("CardDataOutput", 0, 0, 0),
			new memPos("LedBuzInput", 0, 0, 0), new memPos("WeiglandDelay", 0, 0, 0), new memPos("ReaderTech", 0, 0, 0),
			new memPos("InterfaceType", 0, 0, 0), new memPos("PinPad", 1, 0, 0), new memPos("InputSupervisonType", 3, 0, 0) };
	}
}

public class OfflineData_Map : memBlock
{
	public OfflineData_Map()
	{
		Name = "OfflineData";
		Address = 0xA0;
		Positions = new memPos[] { new memPos("AreaId0", 0, 0, 0), new memPos("AreaId1", 0, 0, 0),
			new memPos("GroupId0", 0, 0, 0), new memPos("GroupId1", 0, 0, 0), new memPos("DoorId0", 0, 0, 0),
			new memPos("DoorId1", 0, 0, 0), new memPos("Validity0", 0, 0, 0), new memPos("Validity1", 0, 0, 0) };
	}
}
