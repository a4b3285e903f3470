/*
 * Keeps an on/off UI control in step with a device value held in a seValue, while tracking the
 * default, the first device value seen (DevOrg), the latest one (DevVal) and whether the user has
 * edited the control (Changed). Device events arrive through _ValueChanged, _ValueClear and
 * _ValueSet. When a values list is present, these handlers wait until every value in it has raised
 * the same event before acting. Locked stops control updates made by code from counting as user
 * edits, and VLocked stops this object's own device writes from coming back as change events.
 * UpdateDisplay shows the device state on the label and sets the label to bold when the device
 * value has moved from its first reading.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

public class BoolCtrlBase : _CtrlRoot
{
 private CheckBox     parent;
 protected seValue value;
 protected List<seValue> values;
 protected byte valuesChangedPending;
 protected byte valuesClearPending;
 protected byte valuesSetPending;
 protected Boolean DefVal;
 protected Boolean PreValSet;
 /// <summary>
 /// PreVal holds the control's value from before the first device-driven update, so that
 /// ClearDeviceValue can put it back.
 /// </summary>
 protected Boolean PreVal;
 protected Boolean DevValChanged;
 protected Boolean DevValMasked;
 protected Boolean DevValDefault;
 protected Boolean DevVal;
 /// <summary>
 /// DevOrg is the first device value read since the last clear; DevValChanged marks when DevVal has
 /// moved away from it.
 /// </summary>
 protected Boolean DevOrg;
 /// <summary>
 /// DevOrgDef records that the device held its default, or DisVal, on first read; the label then
 /// shows "-".
 /// </summary>
 protected Boolean DevOrgDef;
 protected Boolean DevOrgDefSet;
 protected Label label;
 protected Boolean DisValSet;
 protected UInt64 DisVal;
 protected UInt64 mask;
 protected UInt64 valuemask;
 protected UInt64 valuemaskoffset;
 protected Boolean Disabled;
 protected Boolean DisabledSet;
 protected Boolean ParentRO;
 /// <summary>
 /// Locked is raised while code sets the control, and VLocked while this object writes the device
 /// value.
 /// </summary>
 protected Boolean Locked;
 protected Boolean VLocked;
  public BoolCtrlBase()
  {
   Changed = false;
   DevValSet = false;
   DevValChanged = false;
   PreValSet = false;
   Locked = false;
   VLocked = false;
   Disabled = false;
   DisabledSet = false;
   DisValSet = false;
   DevOrgDef = false;
   DevOrgDefSet = false;
   ParentRO = false;
   values = null;
   valuesSetPending = 0;
   valuesClearPending = 0;
   valuesChangedPending = 0;
   // Both masks default to the low eight bits until a subclass sets them.
   mask = 0xff;
   valuemask = 0xff;
  }
 public override String printValue()
 {
  // Prefers the device value once one is known, and falls back to the control's current state
  // before that.
  if(_noWrite)return "suppressed";
  if(DevValSet)return(LabelStr(DevVal));
    return(LabelStr(GetParent()));
 }

 /* virtual things:
   GetParent - gets the value of the parent.
   SetParent - sets the value of the parent.
   CompareParent - check if parent has the same value
   UpdateDisabled - when .Disabled or .DisabledSet changed */
 [return: MarshalAs(UnmanagedType.U1)]
 virtual public Boolean GetParent() { return DefVal; }
 virtual public void SetParent([MarshalAs(UnmanagedType.U1)] Boolean val) { }
 [return: MarshalAs(UnmanagedType.U1)]
 virtual public Boolean CompareParent([MarshalAs(UnmanagedType.U1)] Boolean val) {
   return val == GetParent();
 }
 [return: MarshalAs(UnmanagedType.U1)]
 virtual public Boolean ValuesEqual([MarshalAs(UnmanagedType.U1)] Boolean a, [MarshalAs(UnmanagedType.U1)] Boolean b) { return a == b; }
 virtual public void UpdateDisabled() {}

 /* Setting parent value without triggering a change */
 public void SetParentLocked([MarshalAs(UnmanagedType.U1)] Boolean val)
 {
  // Because Locked is set, the CheckedChanged handler ParentChanged ignores this update and does
  // not mark the control as user-changed.
  Locked = true;
  SetParent(val);
  Locked = false;
 }

 /* Convert value to string */
 virtual public String LabelStr([MarshalAs(UnmanagedType.U1)] Boolean val) { return ""; }

 /* Disable functions:
    (can be disabled by other things.
    Disabled - set, if changed UpdateDisabled is called
    DisabledSet - used to ignore duplicate calls not needed to call UpdateDisabled */
 virtual public void Disable()
 {
  // The first call always runs UpdateDisabled, since DisabledSet starts false; after that it runs
  // only when the state actually flips.
  if(!DisabledSet || !Disabled)
  {
   Disabled = true; DisabledSet = true;
   UpdateDisabled();
  }
 }
 virtual public void Enable() 
 {
  if(!DisabledSet || Disabled)
  {
   Disabled = false; DisabledSet = true;
   UpdateDisabled();
  }
 }

 /* Updates the parent (checkbox). Ignores if user already touched the parent. */
 public void UpdateParent([MarshalAs(UnmanagedType.U1)] Boolean val)
 {
  // The control's value is saved only before the first device update and only if the user has not
  // touched it.
  if(!PreValSet && !Changed)
    {
    PreValSet = true;
    PreVal = GetParent();
    }
    SetParentLocked(val);
 }

 /* Convert value to type */
 [return: MarshalAs(UnmanagedType.U1)]
 virtual public Boolean ConvertToType(UInt64 aVal) { return DefVal; }

 /* Whenever needed with a DevVal is available. By way or user behaviour or
    something comes from the device. */
 public void ResetDisplay()
 {
  int i; long bitmask;

  /* Find offset of the mask in case it isn't bit 0-x */
  bitmask = 1;
  // Finds the lowest set bit of valuemask; for example 0x30 gives 4.
  for ( i = 0; i < 64; i++)
    {
    if( (bitmask & (long) valuemask) != 0)
      {
      valuemaskoffset = (UInt64) i;
      break;
      }
    bitmask *= 2;
    }

  if(DevValSet) SetParentLocked(DevOrg); else SetParentLocked(DefVal);
  // Clears Changed, so later device updates may move the control again.
  Changed = false; UpdateDisplay();
 }

 /* Clear all Device settings, keep default (env) */
 public void Clear()
 {
  if(value != null) value.Clear();
  // The main value is skipped here so it is not cleared twice.
  if(values != null) foreach(seValue v in values) if(v != value) v.Clear();
  ResetDisplay();
 }

 virtual public void Change() { Changed = true; UpdateDisplay(); }

 /* Write a string to the display based on the state of the object */
 public void UpdateDisplay()
 {
  if(label == null) return;
  // With a device value the label shows "-" for a default, LabelStr of the first reading, or "set"
  // when masked.
  if(!DevValSet) label.Text = "";
  else
    {
    if(DevOrgDef) label.Text = "-";
    else if(!DevValMasked) label.Text = LabelStr(DevOrg);
    else label.Text = "set";

    if(DevValChanged && !DevOrgDef)
      { if(label.Font.Style != FontStyle.Bold) label.Font = new Font(label.Font, FontStyle.Bold); }
    else if(label.Font.Style != FontStyle.Regular)
      label.Font = new Font(label.Font, FontStyle.Regular);
    CompareParent(DevOrg);
    }
 }

 /* values handling - if an object is responsible for multiple data values */
 public byte ValuesChangedReady()
 {
  byte ret = 1;
  if(values == null) return 1;
  // Returns 0 while any value has not yet flagged. Once all have, it resets every flag and returns
  // 1 only if every value is ready.
  if((from v in values where !v.ctlChanged select v).Any()) return 0;
  foreach(seValue v in values)
    {
    v.ctlChanged = false;
    if(!(v.isReady())) ret = 0;
    }
  return ret;
 }
 public void _ValueChanged(seValue val)
 {
  if(VLocked) return;
  if(values != null)
    {
    val.ctlChanged = true;
    if(ValuesChangedReady() == 0) return;
    }
  ValueChanged(val);
 }

 public byte ValuesClearReady()
 {
  if(values == null) return 1;
  if((from v in values where !v.ctlClear select v).Any()) return 0;
  foreach(seValue v in values) v.ctlClear = false;
  return 1;
 }
 public void _ValueClear(seValue val)
 {
  if(values != null)
    {
    val.ctlClear = true;
    if(ValuesClearReady() == 0) return;
    }
  ValueClear(val);
  // After clearing, a pending set is replayed.
  if(valuesSetPending != 0) ValueSet(val);
 }

 public byte ValuesSetReady()
 {
  byte ret = 1;
  if(values == null) return 1;
  if((from v in values where !v.ctlSet select v).Any()) return 0;
  foreach(seValue v in values)
    {
    v.ctlSet = false;
    if(!(v.isReady())) ret = 0;
    }
  return ret;
 }
 public void _ValueSet(seValue val)
 {
  if(values != null)
    {
    val.ctlSet = true;
    if(ValuesSetReady() == 0) return;
    }
  // Changed is captured first, so that an edit made before the device arrived is applied again
  // through Change once the device values are loaded.
  Boolean changed = Changed;
  ValueSet(val);
  if(changed) Change();
 }

 public void ValueChanged(seValue val)
 {
  UpdateDeviceValue();
  // The control follows the device only when the user has not edited it.
  if(!Changed) UpdateParent(DevVal);
  UpdateDisplay();
 }

 public void ClearDeviceValue()
 {
  DevOrgDefSet = false;
  DevOrgDef = false;
  DevValSet = false;
  DevValChanged = false;
  DevValMasked = false;
  DevValDefault = false;
  DevVal = DevOrg = DefVal;
  valuesClearPending = 0;
  // Restores the control's pre-device value unless the user has edited it.
  if(PreValSet && !Changed) SetParentLocked(PreVal);
  PreValSet = false;
  UpdateDisplay();
 }

 virtual public void UpdateDeviceValue()
 {
  Boolean _DevOrg;
  seValue tvalue = value;

  // The default flag is taken once per device session and is reset only by ClearDeviceValue.
  if(!DevOrgDefSet)
    {
    DevOrgDef = tvalue.isDefault();
    DevOrgDefSet = true;
    }
  /* enable/disable button */
  if(DisValSet)
    {
    // A device holding DisVal disables the control. Leaving DisVal re-enables it and calls Change,
    // then returns without updating DevVal.
    if(value.isValue(DisVal)) Disable();
    else if(Disabled)
      {
      Enable();
      Change();
      return;
      }
    }

  _DevOrg = ConvertToType((UInt64) tvalue.GetValue());
   if(Disabled) _DevOrg = DefVal;
   // The first reading becomes DevOrg; later readings are compared with it to set DevValChanged.
   // While disabled, the default is used instead.
   if(!DevValSet) DevOrg = _DevOrg;
     DevValChanged = ValuesEqual(_DevOrg, DevOrg) ? false : true;
  DevValMasked = tvalue.isMasked();
  DevValDefault = tvalue.isDefault();
  DevVal = _DevOrg;
  DevValSet = true;
 }

 public void ParentChanged(Object sender, EventArgs e)
 {
  if(!Locked)
    {
    Change();
    // A user edit recomputes the device-side state, because Change may have written new bits to
    // the device.
    if(DevValSet) UpdateDeviceValue();
    UpdateDisplay();
    }
 }


/* Write a value without changing anything */
 public void SetValueLocked(seValue val, UInt64 v)
 {
  VLocked = true;
  val.SetValue(v);
  VLocked = false;
 }
 public void SetValueLocked(UInt64 v)
 {
  VLocked = true;
  value.SetValue(v);
  VLocked = false;
 }

 virtual public void ValueClear(seValue val)
 {
  ClearDeviceValue();
 }

 virtual public void ValueSet(seValue val)
 {
  valuesSetPending = 0;
  if(ParentRO)
    {
    Boolean _DevOrg = ConvertToType((UInt64) val.GetValue());
    // For a read-only control, a device value that disagrees with the control is overwritten with
    // 0 without raising a change event.
    if(!(CompareParent(_DevOrg))) SetValueLocked(0);
    }
  // A device holding DisVal is treated as default, so the label shows "-".
  if(DisValSet && val.GetValue() == (long) DisVal)
    {
    DevOrgDef = true;
    DevOrgDefSet = true;
    }
  if(Changed) Change();
  ValueChanged(val);
 }
};
