/*
 * Binds a Windows Forms CheckBox to a bit field of a seValue. The box reads as on only when every
 * bit in valuemask is set in the device value, and checking or unchecking it rewrites just those
 * bits. The constructors that take arguments hook the device handlers inherited from BoolCtrlBase
 * and the box's CheckedChanged event, then call ResetDisplay to show the default.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System;
public class BoolCtrl : BoolCtrlBase
{
 protected CheckBox CheckControl;
 /// <summary>
 /// Working copies from the last Change; LastRawValue is the device value read just before the new
 /// bits are computed.
 /// </summary>
 protected UInt64   LastRawValue;
 protected UInt64   MaskedValue;
 protected UInt64   InvertedMaskBits;
 protected UInt64   CombinedBits;
 protected UInt64   DefaultMaskBits;
 protected UInt64   ReservedBits;
/* Create a checkbox */
 public BoolCtrl(String fn, CheckBox obj, Label lbl, seValue val, UInt64 msk, UInt64 valmsk, UInt64 def, [MarshalAs(UnmanagedType.U1)] Boolean _ParentRO, UInt64 disableValue)
 {
  fieldName = fn;
  CheckControl = obj; label = lbl;
  mask = msk; value = val; valuemask = valmsk;
  ParentRO = _ParentRO;
  value.OnValueChanged += _ValueChanged;
  value.OnDeviceRemoved += _ValueClear;
  value.OnDeviceAdded += _ValueSet;
  // With DisValSet on, the base class disables the control while the device holds disableValue,
  // and Change writes nothing in that case.
  DisVal = disableValue; DisValSet = true;
  // The default is on only when every mask bit is set in def; for example mask 0x01 and def 0x03
  // give true.
  DefVal = (mask & def) == mask;
  CheckControl.CheckedChanged += ParentChanged;
  // Device and pre-device values start at the default until a device reports its own value.
  DevVal = PreVal = DefVal;
  ResetDisplay();
 }
/* Create a checkbox - same as above without field name */
 public BoolCtrl(CheckBox obj, Label lbl, seValue val, UInt64 msk, UInt64 valmsk, UInt64 def, [MarshalAs(UnmanagedType.U1)] Boolean _ParentRO, UInt64 disableValue)
 {
  CheckControl = obj; label = lbl;
  mask = msk; valuemask = valmsk; value = val;
  ParentRO = _ParentRO;
  value.OnValueChanged += _ValueChanged;
  value.OnDeviceRemoved += _ValueClear;
  value.OnDeviceAdded += _ValueSet;
  DisVal = disableValue; DisValSet = true;
  DefVal = (mask & def) == mask;
  CheckControl.CheckedChanged += ParentChanged;
  DevVal = PreVal = DefVal;
  ResetDisplay();
 }
 /// <summary>
 /// Without disableValue, DisValSet stays false from the base constructor, so no device value
 /// disables this box.
 /// </summary>
 public BoolCtrl(String fn, CheckBox obj, Label lbl, seValue val, UInt64 msk, UInt64 valmsk, UInt64 def, [MarshalAs(UnmanagedType.U1)] Boolean _ParentRO)
 {
  CheckControl = obj; fieldName = fn; label = lbl;
  mask = msk; value = val; valuemask = valmsk;
  ParentRO = _ParentRO;
  value.OnValueChanged += _ValueChanged;
  value.OnDeviceRemoved += _ValueClear;
  value.OnDeviceAdded += _ValueSet;
  DefVal = (mask & def) == mask;
  CheckControl.CheckedChanged += ParentChanged;
  DevVal = PreVal = DefVal;
  ResetDisplay();
 }
 public BoolCtrl()
 {
 }

 [return: MarshalAs(UnmanagedType.U1)]
 public override Boolean setValueAsString(String @in)
 {
  // While writing is suppressed, nothing changes and false is returned; otherwise the input is
  // matched after strictString.
  if(_noWrite) return false;
  String inS=strictString(@in);
  // A read-only box ignores SetParent, yet true is still returned for a recognised word.
  if(inS == "on" || inS == "1" || inS == "true") { SetParent(true); return true; }
  if(inS == "off" || inS == "0" || inS == "false") { SetParent(false); return true; }
  return false;
 }

 [return: MarshalAs(UnmanagedType.U1)]
 override public Boolean GetParent() { return CheckControl.Checked; }
 override public void SetParent([MarshalAs(UnmanagedType.U1)] Boolean val)
 {
  if(!ParentRO) CheckControl.Checked = val;
 }
 override public void UpdateDisabled() { /* nothing to disable, ignore */ }
 override public String LabelStr([MarshalAs(UnmanagedType.U1)] Boolean val)
 {
  return val ? "On":"Off";
 }

 [return: MarshalAs(UnmanagedType.U1)]
 override public Boolean ConvertToType(UInt64 aVal)
 {
  // True only when all valuemask bits are set: with valuemask 0x06, 0x07 gives true and 0x02 gives
  // false.
  return (valuemask & aVal) == valuemask;
 }

 override public void Change()
 {
  Changed = true;
  // Until a device value has been read and a device is present, only the Changed flag is recorded.
  if(DevValSet && value.hasDevice())
    {
    UInt64 u;
    LastRawValue = (UInt64) value.GetValue();
    MaskedValue = valuemask & LastRawValue;
    // Checking ORs in the whole field; for example valuemask 0x0C over raw 0x01 gives 0x0D.
    if(GetParent() == true) u = (valuemask | LastRawValue);
    else
      {
      // Unchecking clears the field only when all its bits were set: raw 0x0D becomes 0x01, while
      // a partly set raw 0x05 keeps its 0x04 bit and stays 0x05, so nothing is written.
      if(MaskedValue == valuemask) MaskedValue = 0;
      InvertedMaskBits = ~valuemask & LastRawValue;
      CombinedBits = InvertedMaskBits | MaskedValue;
      u = CombinedBits;
      }
    // Nothing is written while the device holds DisVal, or when the new value equals the raw one.
    if(!DisValSet || !value.isValue(DisVal))
      {
      if(u != LastRawValue)
        {
        // The write happens under VLocked so the device's change event is not fed back through
        // _ValueChanged.
        SetValueLocked(u);
        Changed = true;
        UpdateDisplay();
        }
      }
    }
 }
};
