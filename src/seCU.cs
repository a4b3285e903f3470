/*
 * Keeps multi-byte settings held in a device's memory positions up to date, and lays out the
 * memory blocks those positions belong to. seValue listens to a device discovery object. When a
 * device arrives it looks up one position per field name in its interface on the current device
 * and packs their bytes, first field highest, into one number. It forwards the positions' load and
 * change notifications as its own added, removed and changed events. seInterfaceMap wraps a
 * memBlock: its constructor gives every position the device and an address, then initializes it,
 * and it offers byte reads and writes by name or address. The subclasses choose which block to lay
 * out, and the Mifare one also keeps a BCC byte equal to the XOR of the positions before it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

    /// <summary>
    /// Receives the seValue that raised the event, so one handler can serve many values.
    /// </summary>
    public delegate void seValueEventHandler(seValue val);

    /// <summary>
    /// Every public accessor goes through hasPos first, so with no current device or no bound
    /// positions reads return Default or false and writes do nothing.
    /// </summary>
    public class seValue
    {
        protected evvera.seDeviceDiscovery Discovery;
	    /// <summary>
	    /// Bound positions, in the order of FieldNames. Index 0 holds the most significant byte of
	    /// the combined value. A field with no position on the current device is skipped, so the
	    /// list can be shorter than FieldNames, and the remaining bytes then shift up in
	    /// significance.
	    /// </summary>
	    protected List<memPos> PosList;
	    protected seDevice Device;
	    public string InterfaceName;
        /// <summary>
        /// Field names are looked up in this order. The order fixes byte significance when the
        /// bytes are packed and unpacked.
        /// </summary>
        public List<string> FieldNames;
        /// <summary>
        /// Returned instead of the packed bytes whenever the value cannot be read: no device, every
        /// position masked, an invalid byte, or the UseDefault sentinel.
        /// </summary>
        public UInt64 Default;
        /// <summary>
        /// A sentinel raw value that counts as "use the default". It only has effect when
        /// ctlUseDefault is true.
        /// </summary>
        public UInt64 UseDefault;
        public Byte updated;
        /// <summary>
        /// Set to true only by the two-field constructor that takes NewUseDefault; every other
        /// constructor leaves it false, so the sentinel is ignored.
        /// </summary>
        public Boolean ctlUseDefault;
        public Boolean ctlChanged;
        public Boolean ctlClear;
        public Boolean ctlSet;

        public seValue()
        {
            updated = 0;
        }

        /// <summary>
        /// Each constructor subscribes to arrival and removal on the discovery object. Positions
        /// are only bound later, in DeviceArrived, so a new instance reports no device until a
        /// device-arrived event is raised.
        /// </summary>
        public seValue(evvera.seDeviceDiscovery NewDiscovery, string NewInterfaceName, string Field1, string Field2, string Field3, string Field4, string Field5, string Field6, string Field7, string Field8, UInt64 NewDefault)
        {
            updated = 0;
            PosList = new List<memPos>();
            Discovery = NewDiscovery;
            Discovery.OnDeviceArrived += new evvera.DeviceEventHandler(DeviceArrived);
            Discovery.OnDeviceRemoved += new evvera.DeviceEventHandler(DeviceRemoved);
            InterfaceName = NewInterfaceName;
            FieldNames = new List<string>();
            FieldNames.Add(Field1);
            FieldNames.Add(Field2);
            FieldNames.Add(Field3);
            FieldNames.Add(Field4);
            FieldNames.Add(Field5);
            FieldNames.Add(Field6);
            FieldNames.Add(Field7);
            FieldNames.Add(Field8);
            Default = NewDefault;
        }

        public seValue(evvera.seDeviceDiscovery NewDiscovery, string NewInterfaceName, string Field1, string Field2, string Field3, string Field4, string Field5, string Field6, UInt64 NewDefault)
        {
            PosList = new List<memPos>();
            Discovery = NewDiscovery;
            Discovery.OnDeviceArrived += new evvera.DeviceEventHandler(DeviceArrived);
            Discovery.OnDeviceRemoved += new evvera.DeviceEventHandler(DeviceRemoved);
            InterfaceName = NewInterfaceName;
            FieldNames = new List<string>();
            FieldNames.Add(Field1);
            FieldNames.Add(Field2);
            FieldNames.Add(Field3);
            FieldNames.Add(Field4);
            FieldNames.Add(Field5);
            FieldNames.Add(Field6);
            Default = NewDefault;
        }

        public seValue(evvera.seDeviceDiscovery NewDiscovery, string NewInterfaceName, string Field1, string Field2, string Field3, UInt64 NewDefault)
        {
            updated = 0;
            PosList = new List<memPos>();
            Discovery = NewDiscovery;
            Discovery.OnDeviceArrived += new evvera.DeviceEventHandler(DeviceArrived);
            Discovery.OnDeviceRemoved += new evvera.DeviceEventHandler(DeviceRemoved);
            InterfaceName = NewInterfaceName;
            FieldNames = new List<string>();
            FieldNames.Add(Field1);
            FieldNames.Add(Field2);
            FieldNames.Add(Field3);
            Default = NewDefault;
        }

        /// <summary>
        /// Example: fields "A","B" with UseDefault 0xFFFF. While both bytes read 0xFF, GetValue
        /// returns Default, and binding to a device rewrites the current bytes with Default.
        /// </summary>
        public seValue(evvera.seDeviceDiscovery NewDiscovery, string NewInterfaceName, string Field1, string Field2, UInt64 NewDefault, UInt64 NewUseDefault)
        {
            updated = 0;
            PosList = new List<memPos>();
            Discovery = NewDiscovery;
            Discovery.OnDeviceArrived += new evvera.DeviceEventHandler(DeviceArrived);
            Discovery.OnDeviceRemoved += new evvera.DeviceEventHandler(DeviceRemoved);
            InterfaceName = NewInterfaceName;
            FieldNames = new List<string>();
            FieldNames.Add(Field1);
            FieldNames.Add(Field2);
            Default = NewDefault;
            UseDefault = NewUseDefault;
            ctlUseDefault = true;
        }

        public seValue(evvera.seDeviceDiscovery NewDiscovery, string NewInterfaceName, string NewFieldName, UInt64 NewDefault)
        {
            updated = 0;
            PosList = new List<memPos>();
            Discovery = NewDiscovery;
            Discovery.OnDeviceArrived += new evvera.DeviceEventHandler(DeviceArrived);
            Discovery.OnDeviceRemoved += new evvera.DeviceEventHandler(DeviceRemoved);
            InterfaceName = NewInterfaceName;
            FieldNames = new List<string>();
            FieldNames.Add(NewFieldName);
            Default = NewDefault;
        }

        /// <summary>
        /// Narrows the result of GetPosValue to int, so Default and the sentinel handling apply
        /// here as well.
        /// </summary>
        public virtual int GetValue()
        {
            return (int)GetPosValue();
        }

        /// <summary>
        /// Returns false when nothing is bound. Otherwise it is true when every position reports
        /// IsDefault, or when the sentinel rule below matches.
        /// </summary>
        public virtual Boolean isDefault()
        {
            Boolean isUseDefault;
            isUseDefault = true;

            if(!hasPos())
                return false;

            foreach (memPos pos in PosList)
            {
                if (!pos.IsDefault)
                {
                    isUseDefault = false;
                    break;
                }
            }

            // The sentinel wins over the per-position check. Example: UseDefault 0xFFFF, where
            // position 0 is not at its own default but both New bytes are 0xFF, still counts as
            // default.
            if (ctlUseDefault && UseDefault == GetPosValueRaw())
                isUseDefault = true;

            return isUseDefault;
        }

        public virtual void SetValue(UInt64 val)
        {
            SetPosValue(val);
        }

        public virtual UInt64 GetCurrent()
        {
            return GetPosCurrent();
        }

        public virtual Boolean isActive()
        {
            return hasPos();
        }

        public virtual void setActive(Boolean val)
        {
        }

        public virtual Boolean isReady()
        {
            return hasPos() && PosList.Count > 0;
        }

        public virtual Boolean isChanged()
        {
            if(!hasPos())
                return false;

            foreach (memPos pos in PosList)
            {
                if(pos.Changed)
                    return true;
            }
            return false;
        }

        public virtual Boolean isMasked()
        {
            if(!hasPos())
                return false;
            foreach (memPos pos in PosList)
            {
                // Every position must have all MEM_OPT_MASK bits set; a single unmasked position
                // makes the whole value unmasked.
                if((pos.Options & (byte)memPos.rMemOptions.MEM_OPT_MASK) != (byte)memPos.rMemOptions.MEM_OPT_MASK)
                    return false;
            }
            return true;
        }

        public virtual Boolean isValue(UInt64 val)
        {
            return hasPos() && GetPosValue() == val;
        }

        public virtual void SetDefault()
        {
            if(hasPos())
            {
                foreach (memPos pos in PosList)
                {
                    pos.SetDefault();
                }
            }
        }

        public virtual Boolean hasDevice()
        {
            return hasPos();
        }

        public virtual void Clear()
        {
            if (hasPos())
            {
                foreach (memPos pos in PosList)
                {
                    pos.Clear();
                }
            }
        }


        /// <summary>
        /// Raised by Update when no positions are bound, for example after the device goes away,
        /// and also as the first half of the reload pair in PosLoaded.
        /// </summary>
        public event seValueEventHandler OnDeviceRemoved;
        protected void raise_OnDeviceRemoved(seValue value0) 
        { 
          if (OnDeviceRemoved != null) 
          { 
            OnDeviceRemoved(value0); 
          } 
        }

        public event seValueEventHandler OnDeviceAdded;
        protected void raise_OnDeviceAdded(seValue value0)
        {
            if (OnDeviceAdded != null)
            {
                OnDeviceAdded(value0);
            }
        }

        public event seValueEventHandler OnValueChanged; 
        protected void raise_OnValueChanged(seValue value0) 
        { 
            if (OnValueChanged != null) 
            { 
                OnValueChanged(value0); 
            } 
        }

        /// <summary>
        /// True only when a discovery object exists and it currently reports a device.
        /// </summary>
        protected virtual Boolean DiscoveryDevice()
        {
            if (Discovery == null)
                return false;

            return (Discovery.CurrentDevice != null);
        }

        /// <summary>
        /// Chooses the event from the bound list, not from the cause. A rebind that finds none of
        /// the fields therefore reports removal.
        /// </summary>
        protected virtual void Update() 
        {
            if (PosList != null && PosList.Count > 0)
            {
                if (OnDeviceAdded != null)
                {
                    OnDeviceAdded(this);
                }
            }
            else
            {
                if (OnDeviceRemoved != null)
                {
                    OnDeviceRemoved(this);
                }
            }
        }

        /// <summary>
        /// Looks up the position by interface and field name on the discovery's current device.
        /// Returns null when there is no device.
        /// </summary>
        protected virtual memPos GetPos(string FieldName)
        {
            if (!DiscoveryDevice())
                return null;
            else
                return Discovery.CurrentDevice.GetPos(InterfaceName, FieldName);
        }

        /// <summary>
        /// Binds only positions not already in PosList, and subscribes to their events once each.
        /// Post-binding work runs only if at least one position was newly added.
        /// </summary>
        protected virtual void UpdatePos()
        {
            String pos_name;
            memPos pos;
            Boolean result = false;
            foreach (string FieldName in FieldNames)
            {
                pos_name = FieldName;
                pos = GetPos(pos_name);
                if (pos != null && PosList.IndexOf(pos) < 0)
                {
                    pos.OnLoaded += new memPos.memPosEventHandler(PosLoaded);
                    pos.OnValueChanged += new memPos.memPosEventHandler(PosValueChanged);
                    PosList.Add(pos);
                    result = true;
                }
            }
            if (result)
            {
                // On first binding, a device that holds the sentinel raw value has its current
                // bytes rewritten with Default, and change notifications follow. Update then
                // announces the value as added.
                if(ctlUseDefault && UseDefault == GetPosValueRaw())
                    SetPosCurrent(Default);
                Update();
            }
        }

        /// <summary>
        /// Handlers are detached before clearing. Otherwise the positions of a departed device
        /// would keep raising events into this value.
        /// </summary>
        protected virtual void PosListClear() 
        {
          if (PosList != null)
          {
              foreach (memPos pos in PosList)
              {
                  // Removing a newly built delegate works because delegates with the same target
                  // and method compare equal.
                  pos.OnLoaded -= new memPos.memPosEventHandler(PosLoaded);
                  pos.OnValueChanged -= new memPos.memPosEventHandler(PosValueChanged);
              }
              PosList.Clear();
          }
        }

        /// <summary>
        /// Requires both a current device and a non-empty PosList. Every public read and write is
        /// gated on this.
        /// </summary>
        protected virtual Boolean hasPos()
        {
            if (!DiscoveryDevice())
                return false;

            if (PosList == null || PosList.Count == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Accepts every byte here. GetPosValue, GetPosCurrent, SetPosValue and SetPosCurrent all
        /// consult it, so an override that rejects values makes them fall back to Default or skip
        /// the write.
        /// </summary>
        protected virtual Boolean isPosValueValid(UInt64 val)
        {
            return true;
        }

        protected virtual UInt64 GetPosValueRaw()
        {
            UInt64 val;
            val = 0;
            foreach (memPos pos in PosList)
            {
                // Shifts in each pending (New) byte, first position highest. Example: bytes 0x12,
                // 0x34 give 0x1234. More than eight positions would push the earliest bytes out of
                // the 64 bits.
                val = (val << 8) | (Byte)pos.New;
            }
            return val;
        }

        /// <summary>
        /// Checks run in order: no binding, all masked, any invalid byte, then the sentinel. Any of
        /// them yields Default instead of the packed bytes.
        /// </summary>
        protected virtual UInt64 GetPosValue()
        {
            UInt64 val;
            
            if (!hasPos())
              return Default;

            if (isMasked())
                return Default;

            foreach (memPos pos in PosList)
            {
                if (!isPosValueValid(pos.New))
                {
                    return Default;
                }
            }

            val = GetPosValueRaw();
            if (ctlUseDefault && val == UseDefault)
                return Default;

            return val;
        }

        /// <summary>
        /// Splits val from the low end. The last position gets the lowest byte. Example: 0x1234
        /// over two positions writes 0x34 to index 1, then 0x12 to index 0. Bytes above the
        /// position count are dropped.
        /// </summary>
        protected virtual void SetPosValue(UInt64 val)
        {
            Byte v;

            if(hasPos() && isPosValueValid(val))
            {
                for (int i = PosList.Count - 1; i >= 0; i--)
                {
                    v = (Byte)val;
                    val >>= 8;
                    PosList[i].SetNew(v);
                }
            }

        }

        /// <summary>
        /// Same byte split as SetPosValue, but it writes the current bytes instead of the pending
        /// ones.
        /// </summary>
        protected virtual void SetPosCurrent(UInt64 val)
        {
            Byte v;

            if (hasPos() && isPosValueValid(val))
            {
                for (int i = PosList.Count - 1; i >= 0; i--)
                {
                    v = (Byte)val;
                    val >>= 8;
                    PosList[i].SetCurrent(v);
                }
                // Notifications are sent in a second pass, after every byte has been written, so a
                // listener reading the combined value sees all the new bytes.
                for (int i = PosList.Count - 1; i >= 0; i--)
                {
                    PosList[i].NotifyValueChanged();
                }
            }
        }
        /// <summary>
        /// Packs the current bytes, where GetPosValue packs the pending ones. Unlike GetPosValue it
        /// applies neither the mask rule nor the UseDefault sentinel; only an invalid byte falls
        /// back to Default.
        /// </summary>
        protected virtual UInt64 GetPosCurrent()
        {
            UInt64 v;
            v = 0;
            if (!hasPos())
                return Default;
            foreach (memPos pos in PosList)
            {
                if (!isPosValueValid(pos.Current))
                    return Default;
                v = (v << 8) | pos.Current;
            }

            return v;
        }

        /// <summary>
        /// Always unbinds from the previous device before looking up positions on the newly current
        /// one. This keeps PosList from mixing positions of two devices.
        /// </summary>
        protected virtual void DeviceArrived(evvera.seDeviceDiscovery DeviceDiscovery)
        {
            if (PosList != null)
            {
                PosListClear();
            }
            UpdatePos();
        }

        /// <summary>
        /// When no device is left, unbinding empties PosList, so Update raises OnDeviceRemoved.
        /// </summary>
        protected virtual void DeviceRemoved(evvera.seDeviceDiscovery DeviceDiscovery)
        {
            if (DiscoveryDevice())
                return; // a device is current again: DeviceArrived has bound this value to it
            PosListClear();
            Update();
        }

        /// <summary>
        /// A reload is reported as removal followed by addition, so listeners rebuild from the
        /// freshly loaded bytes.
        /// </summary>
        protected virtual void PosLoaded(memPos Pos)
        {
            if (OnDeviceRemoved != null)
            {
                OnDeviceRemoved(this);
            }
            if (OnDeviceAdded != null)
            {
                OnDeviceAdded(this);
            }
        }

        protected virtual void PosValueChanged(memPos Pos) 
        { 
            if (OnValueChanged != null) 
            { 
                OnValueChanged(this); 
            }
        }
    }
    /// <summary>
    /// Wraps a single position of an interface map. seInterfaceMap.GetValue caches one instance per
    /// position.
    /// </summary>
    public class seOldValue {
        protected seInterfaceMap Interface;
	    protected memPos Memory;

        public seOldValue()
        {
        }

        public seOldValue(seInterfaceMap Intf, memPos pos)
        {
            Interface = Intf;
            Memory = pos;
        }

        /// <summary>
        /// Copies the position's current byte through the pointer. Returns false when there is no
        /// position or the pointer is null.
        /// </summary>
        public virtual unsafe Boolean getAsInt(Byte* Value) 
        {
	      if (Memory!=null && Value!=null) { 
		    *Value = Memory.Current; 
		    return true; 
	      } 
	      return false; 
        }

        /// <summary>
        /// Writes go through the owning map by the position's name, so the map's read-only and
        /// repeat-write checks apply. The SetByName result is not passed on: true is returned
        /// whenever a position exists.
        /// </summary>
        public virtual Boolean setAsInt(Byte Value) 
        { 
	      if (Memory==null) 
		    return false; 
	      Interface.SetByName(Memory.Name, Value); 
	      return true; 
	    }

    };

    /// <summary>
    /// Owns the address layout of one memBlock and is the write path for its positions.
    /// </summary>
    public class seInterfaceMap : IDisposable
    {

        protected seDeviceMem Device;
        public memBlock MemoryMap;
        /// <summary>
        /// Reads the name of the wrapped block; the setter discards its value.
        /// </summary>
        public string Name { get { if (MemoryMap != null) return MemoryMap.Name; return null; } set { } }
        public seInterfaceMap(seDeviceMem device, memBlock map)
        {
            uint Address;
            uint Offset;

	      MemoryMap  = map; 
	      Device = device; 
	      memPos pos; 
	      ///* Give each position it's address */  
	      Address = map.Address; 
          foreach (memPos mempos in MemoryMap.Positions) 
          {
              pos = mempos;
              if (pos != null)
              {
                  pos.Device = Device;
                  Offset = pos.Offset;
                  if (Offset != 0)
                  {
                      pos.Address = Address + Offset;
                      Address = pos.Address + 1;
                  }
                  else
                  {
                      pos.Address = Address;
                      Address++;
                  }

                  pos.Initialize();
              }
          }
        }

        public seInterfaceMap()
        {
        }

        protected virtual void Dispose(Boolean AutoDispose)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Re-initializes every position and keeps going after a failure. It reports true only if
        /// none failed.
        /// </summary>
        public Boolean posInit()
        {
            Boolean retval = true;
            foreach (memPos pos in MemoryMap.Positions)
            {
                if (pos != null)
                {
                    if (!pos.Initialize())
                        retval = false;
                }
            }
            return retval;
        }

	    /// <summary>
	    /// Returns false for a null position, for a value already pending, and for read-only
	    /// positions. Otherwise it returns the result of SetNew.
	    /// </summary>
	    public virtual Boolean setPos(memPos pos, Byte Value)
        {
            if(pos == null)
                return false;

            // A pending change that already carries this value is not written again; this also
            // stops seMifareMap's BCC update from writing an unchanged checksum.
            if (pos.New == Value && pos.Changed)
            {
                return false;
            }

              if ((pos.Options & (byte)memPos.rMemOptions.MEM_OPT_RO) == (byte)memPos.rMemOptions.MEM_OPT_RO)
		        return false;

            return pos.SetNew(Value);
        }
        /// <summary>
        /// Only the first position with a matching name is written.
        /// </summary>
        public Boolean SetByName(string Name, Byte Value)
        {
	      if (MemoryMap == null) 
		    return false; 
          foreach (memPos pos in MemoryMap.Positions) 
          {
              if (pos != null && pos.Name == Name)
              {
                  return setPos(pos, Value);
              }
          }
	      return false; 
        }
        
        /// <summary>
        /// A masked position reads as 0xFF whatever it holds.
        /// </summary>
        public unsafe Boolean GetByName(string Name, Byte* Value) 
        {
	        if (MemoryMap != null && Value != null) { 
            memPos pos;
            foreach (memPos mempos in MemoryMap.Positions) 
            {
                pos = mempos;
                if (pos != null && pos.Name == Name)
                {
                    if ((pos.Options & (byte)memPos.rMemOptions.MEM_OPT_MASK) == (byte)memPos.rMemOptions.MEM_OPT_MASK)
                    {
                        *Value = 0xFF;
                        return true;
                    }

                    *Value = pos.New;
                    Byte opt;
                    opt = pos.Options;
                    // INVERTED always decodes the pending byte with Module1.DecodeBcdByte.
                    // INV_WO_FF decodes it unless it is 0xFF, so the 0xFF that Format writes reads
                    // back unchanged.
                    if ((opt & (byte)memPos.rMemOptions.MEM_OPT_INVERTED) == (byte)memPos.rMemOptions.MEM_OPT_INVERTED ||
                        ((opt & (byte)memPos.rMemOptions.MEM_OPT_INV_WO_FF) == (byte)memPos.rMemOptions.MEM_OPT_INV_WO_FF && pos.New != 0xFF))
                        *Value = Module1.DecodeBcdByte(pos.New);

                    return true;
                }
            }
		    return false; 
	      } 

            return false; 
        }

	    /// <summary>
	    /// Creates the wrapper on first request and stores it on the position, so later calls
	    /// return the same seOldValue.
	    /// </summary>
	    public seOldValue GetValue(string Name)
        {
	      if (MemoryMap==null) 
		    return null; 
            foreach (memPos mempos in MemoryMap.Positions) 
            {
                if (mempos != null && mempos.Name == Name)
                {
                    if (mempos.Value == null)
                        mempos.Value = new seOldValue(this, mempos);

                    return mempos.Value;
                }
            }
            return null; 
	   }

    /// <summary>
    /// Matches against the addresses assigned in the constructor, and returns the first hit.
    /// </summary>
    public virtual memPos GetPos(UInt32 Address)
    {
        if (MemoryMap == null)
            return null;
        foreach (memPos mempos in MemoryMap.Positions)
        {
            if (mempos != null && mempos.Address == Address)
            {
                return mempos;
            }
        }
        return null; 
    }

    public virtual memPos GetPos(string Name)
    {
        if (MemoryMap == null)
            return null;
        foreach (memPos mempos in MemoryMap.Positions)
        {
            if (mempos != null && mempos.Name == Name)
            {
                return mempos;
            }
        }
        return null; 
    }

    /// <summary>
    /// Requests 0xFF on every position through setPos, which skips read-only positions. It returns
    /// true whenever a block exists, even when some writes were refused.
    /// </summary>
    public virtual Boolean Format()
    {
        if (MemoryMap == null)
            return false; 
        foreach (memPos mempos in MemoryMap.Positions)
        {
            if (mempos != null)
            {
                setPos(mempos, 255);
            }
        }

        return true;
    }
    };

    /// <summary>
    /// Lays out the System_Map block and adds a helper that clears the two DIP positions.
    /// </summary>
    class seSystemMap : seInterfaceMap
    {
        public seSystemMap(seDeviceMem device)
            : base(device, new System_Map())
        {
        }
        public Boolean dipEnable()
        {
            Boolean result = SetByName("DIP", 0);

            // DIP2 is only written when the DIP write reported success, so the result is true only
            // when both writes were accepted.
            if(result)
                result = SetByName("DIP2", 0);

            return result;
        }
    };

    /// <summary>
    /// Lays out the M_Map block and keeps its BCC position equal to the XOR of the positions listed
    /// before it.
    /// </summary>
    class seMifareMap : seInterfaceMap 
    { 
      public seMifareMap(seDeviceMem device) :
        base(device, new M_Map()) 
        {
            memPos pos;
            if (MemoryMap != null)
            {
                foreach (memPos mempos in MemoryMap.Positions)
                {
                    pos = mempos;
                    if (pos != null)
                    {
                        // Only positions listed before BCC are watched. BCC itself is not
                        // subscribed, so writing it does not re-trigger the checksum.
                        if (pos.Name == "BCC")
                            break;
                        pos.OnValueChanged += new memPos.memPosEventHandler(PosValueChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Called when any watched position changes, and recomputes the checksum over all of them.
        /// </summary>
        public void PosValueChanged(memPos Pos)
        {
            memPos pos;
            Byte bcc;
            Byte val;
            
            bcc = 0;
            if (MemoryMap != null)
            {
                foreach (memPos mempos in MemoryMap.Positions)
                {
                    pos = mempos;
                    if (pos != null)
                    {
                        if (pos.Name == "BCC")
                            break;

                        val = pos.New;
                        // A masked position with no pending change contributes its current byte,
                        // not its pending one.
                        if ((pos.Options & (Byte)memPos.rMemOptions.MEM_OPT_MASK) == (Byte)memPos.rMemOptions.MEM_OPT_MASK && pos.Changed == false)
                            val = pos.Current;

                        // Example: bytes 0x01, 0x02, 0x04 XOR to 0x07.
                        bcc ^= val;
                    }
                }
                // Written through SetByName, so the write is skipped when BCC is read-only or
                // already holds this pending value. When there is no BCC position, nothing is
                // written.
                SetByName("BCC", bcc);
            }
        }
    };

    /// <summary>
    /// Like the other thin subclasses that follow, this one only chooses which block the base
    /// constructor lays out. All reading and writing comes from seInterfaceMap.
    /// </summary>
    class seOSDPMap : seInterfaceMap { 
      public seOSDPMap(seDeviceMem device) : 
        base(device, new OSDP_Map()) 
        {
        }
    };

    class seMadMap : seInterfaceMap 
    { 
      public seMadMap(seDeviceMem device) : 
        base(device, new MAD_Map()) 
        {
        }
    };

    class seWiegandMap : seInterfaceMap 
    { 
      public seWiegandMap(seDeviceMem device) : 
          base(device, new W_Map())
      {
      }
    };


    class seCDMap : seInterfaceMap 
    { 
      public seCDMap(seDeviceMem device) : 
        base(device, new CD_Map()) 
        {
        }
    };
    
    class seTimeMap : seInterfaceMap 
    { 
      public seTimeMap(seDeviceMem device) : 
          base(device, new Time_Map())
      {
      }
    };
    class seDFMap : seInterfaceMap 
    { 
      public seDFMap(seDeviceMem device) : 
        base(device, new DF_Map()) 
        {
        }
    };

    class seDFKeyMap : seInterfaceMap 
    { 
      public seDFKeyMap(seDeviceMem device) : 
        base(device, new DFKey_Map()) 
        {
        }
    };

    class seSDRMap : seInterfaceMap 
    { 
      public seSDRMap(seDeviceMem device) : 
        base(device, new SDR_Map()) 
        {
        }
    };

    class seWallReaderMap : seInterfaceMap 
    { 
      public seWallReaderMap(seDeviceMem device) : 
        base(device, new WallReader_Map()) 
        {
        }
    };

    /// <summary>
    /// Its positions get addresses, the device and initialization from the base constructor. No
    /// change handlers are attached, unlike seMifareMap.
    /// </summary>
    class seOfflineDataMap : seInterfaceMap 
    { 
      public seOfflineDataMap(seDeviceMem device) : 
        base(device, new OfflineData_Map()) 
        {
        }
    };
