using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

///////////////////////
// ctlroot

public class ValCtrl : DecimalCtrl
{
    /// <summary>
    /// The spinner's Value is the widget side of this control: GetParent reads it and SetParent
    /// writes it, clamped to the spinner's range.
    /// </summary>
    protected NumericUpDown Spinner;

    /// <summary>
    /// Takes separate masks: ValCtrl's own Change and ConvertToType use only valuemask, while mask
    /// is stored alongside it. The disableValue marks a device value for which Change writes
    /// nothing.
    /// </summary>
    public ValCtrl(string inName, NumericUpDown obj,
        Label lbl, seValue val, ulong msk, ulong valmsk,
        ulong def, ulong disableValue)
    {
        Spinner = obj;
        label = lbl;
        fieldName = inName;
        DefVal = def;
        Spinner.ValueChanged += new EventHandler(ParentChanged);
        valuemask = valmsk;
        mask = msk;
        value = val;
        value.OnValueChanged += _ValueChanged;
        value.OnDeviceRemoved += _ValueClear;
        value.OnDeviceAdded += _ValueSet;
        DisValSet = true;
        DisVal = disableValue;

        DevVal = DefVal;
        PreVal = DefVal;

        ResetDisplay();
    }
    /// <summary>
    /// Same as the first constructor, but one mask serves as both mask and valuemask.
    /// </summary>
    public ValCtrl(string fn, NumericUpDown obj,
        Label lbl, seValue val, ulong msk,
        ulong def, ulong disableValue)
    {
        Spinner = obj;
        label = lbl;
        fieldName = fn;
        DefVal = def;
        Spinner.ValueChanged += new EventHandler(ParentChanged);
        mask = msk;
        valuemask = msk;
        value = val;
        value.OnValueChanged += _ValueChanged;
        value.OnDeviceRemoved += _ValueClear;
        value.OnDeviceAdded += _ValueSet;
        DisValSet = true;
        DisVal = disableValue;

        DevVal = DefVal;
        PreVal = DefVal;

        ResetDisplay();
    }

    /// <summary>
    /// Sets no disable value, so DisValSet is not set here.
    /// </summary>
    public ValCtrl(string fn, NumericUpDown obj, Label lbl,
        seValue val,
        ulong msk,
        ulong def)
    {
        Spinner = obj;
        label = lbl;
        fieldName = fn;
        DefVal = def;
        Spinner.ValueChanged += new EventHandler(ParentChanged);
        mask = msk;
        valuemask = msk;
        value = val;
        value.OnValueChanged += _ValueChanged;
        value.OnDeviceRemoved += _ValueClear;
        value.OnDeviceAdded += _ValueSet;

        DevVal = DefVal;
        PreVal = DefVal;

        ResetDisplay();
    }

    /// <summary>
    /// No field name; the field is the low eight bits (mask 255) with default 0.
    /// </summary>
    public ValCtrl(NumericUpDown obj, Label lbl, seValue val)
    {
        Spinner = obj;
        label = lbl;
        DefVal = 0;
        Spinner.ValueChanged += new EventHandler(ParentChanged);
        mask = 255;
        valuemask = 255;
        value = val;
        value.OnValueChanged += _ValueChanged;
        value.OnDeviceRemoved += _ValueClear;
        value.OnDeviceAdded += _ValueSet;

        DevVal = DefVal;
        PreVal = DefVal;

        ResetDisplay();
    }

    /// <summary>
    /// Leaves Spinner and value unassigned, and the other members dereference them.
    /// </summary>
    public ValCtrl()
    {

    }

    /// <summary>
    /// Returns false without touching the spinner when writes are suppressed or the text does not
    /// parse; otherwise the parsed number goes through SetParent, so out-of-range input is clamped
    /// rather than rejected.
    /// </summary>
    public override bool setValueAsString(string @in)
    {
        bool ret = false;
        if (_noWrite == false)
        {
            string sin = strictString(@in);
            decimal val = new decimal();

            // This TryParse overload uses the current culture's number format.
            if (!decimal.TryParse(sin, out val))
                return ret;
            SetParent(val);
            ret = true;
        }
        return ret;
    }

    public override decimal GetParent()
    {
        return Spinner.Value;
    }

    /// <summary>
    /// Clamps before assigning because NumericUpDown.Value throws for values outside
    /// Minimum..Maximum; with range 0..100, an input of 150 shows 100 and -3 shows 0.
    /// </summary>
    public override void SetParent(decimal val)
    {
        if (val < Spinner.Minimum)
        {
            Spinner.Value = Spinner.Minimum;
        }
        else if( val > Spinner.Maximum )
        {
            Spinner.Value = Spinner.Maximum;
        }
        else
        {
            Spinner.Value = val;
        }
    }

    /// <summary>
    /// Empty, so Disable and Enable leave the spinner as it is.
    /// </summary>
    public override void UpdateDisabled()
    {
    }

    public override string LabelStr(decimal val)
    {
        string ret = string.Format("{0}",val);
        return ret;
    }

    /// <summary>
    /// Masks without shifting, so the spinner shows the field in place: with valuemask 0xF0, device
    /// value 0x35 shows as 48 (0x30).
    /// </summary>
    public override decimal ConvertToType(ulong aVal)
    {
        return (decimal)((valuemask & aVal));
    }

    /// <summary>
    /// Example with valuemask 0x0F, device value 0xA3 and spinner 5: (0xF0 &amp; 0xA3) | (0x0F
    /// &amp; 5) gives 0xA5. Spinner bits outside the mask are dropped, so 300 with mask 0xFF stores
    /// 44.
    /// </summary>
    public override void Change()
    {
        // Update the parameter field itself
        ulong val = (ulong)GetParent();
        ulong mval = (ulong)value.GetValue();

        // While a disable value is set and the device holds exactly it, the edit is not written
        // and Changed stays as it was.
        if ((DisValSet == false) || (mval != DisVal))
        {
            SetValueLocked((~valuemask & mval) | (valuemask & val));
            Changed = true;
            UpdateDisplay();
        }
    }
}



public class RadioCtrl : DecimalCtrl
{
    /// <summary>
    /// Button order defines the stored value: the first button is 1, the second 2, and 0 means none
    /// is checked.
    /// </summary>
    protected List<RadioButton> RadioButtons;
    /// <summary>
    /// Display names parallel to RadioButtons; LabelStr and setValueAsString look them up by the
    /// same index.
    /// </summary>
    protected List<string> Name;
    /// <summary>
    /// Three-button form. No masks are assigned here, so Change merges with whatever mask the base
    /// constructor left.
    /// </summary>
    public RadioCtrl(string fn,
        RadioButton obj1,
        string inName1,
        RadioButton  obj2,
        string inName2,
        RadioButton obj3,
        string inName3,

        Label lbl,
        seValue val)
    {
        fieldName = fn;
        value = val;
        DefVal = val.Default;

        DevVal = DefVal;
        PreVal = DefVal;

        label = lbl;
        RadioButtons = new List<RadioButton>();
        Name = new List<string>();

        // A radio switch raises CheckedChanged on both the button being cleared and the one being
        // set, so ParentChanged runs twice per user choice.
        obj1.CheckedChanged += new EventHandler(ParentChanged);
        RadioButtons.Add(obj1);
        Name.Add(inName1);
        
        obj2.CheckedChanged += new EventHandler(ParentChanged);
        RadioButtons.Add(obj2);
        Name.Add(inName2);
        
        obj3.CheckedChanged += new EventHandler(ParentChanged);
        RadioButtons.Add(obj3);
        Name.Add(inName3);
        
        value.OnValueChanged += _ValueChanged;
        value.OnDeviceRemoved += _ValueClear;
        value.OnDeviceAdded += _ValueSet;

        ResetDisplay();
    }

    public RadioCtrl(string fn,
        RadioButton obj1,
        string inName1,
        RadioButton obj2,
        string inName2,

        Label lbl,
        seValue val)
    {
        fieldName = fn;
        value = val;
        DefVal = val.Default;

        DevVal = DefVal;
        PreVal = DefVal;

        label = lbl;
        RadioButtons = new List<RadioButton>();
        Name = new List<string>();

        obj1.CheckedChanged += new EventHandler(ParentChanged);
        RadioButtons.Add(obj1);
        Name.Add(inName1);

        obj2.CheckedChanged += new EventHandler(ParentChanged);
        RadioButtons.Add(obj2);
        Name.Add(inName2);
        
        value.OnValueChanged += _ValueChanged;
        value.OnDeviceRemoved += _ValueClear;
        value.OnDeviceAdded += _ValueSet;

        ResetDisplay();
    }


    /// <summary>
    /// Creates its own seValue instead of taking one, and sets no field name.
    /// </summary>
    public RadioCtrl(RadioButton obj1,
        string inName1,
        RadioButton obj2,
        string inName2,
        Label lbl,
        decimal Def)
    {
        label = lbl;
        value = new seValue();
        DefVal = Def;

        DevVal = DefVal;
        PreVal = DefVal;

        RadioButtons = new List<RadioButton>();
        Name = new List<string>();

        obj1.CheckedChanged += new EventHandler(ParentChanged);
        RadioButtons.Add(obj1);
        Name.Add(inName1);

        obj2.CheckedChanged += new EventHandler(ParentChanged);
        RadioButtons.Add(obj2);
        Name.Add(inName2);
        
        value.OnValueChanged += _ValueChanged;
        value.OnDeviceRemoved += _ValueClear;
        value.OnDeviceAdded += _ValueSet;

        ResetDisplay();
    }

    public RadioCtrl()
    {

    }

    /// <summary>
    /// Both sides go through strictString before comparing; the first matching name wins. With
    /// names "Off" and "On", input "On" matches the second entry and checks button 2; no match
    /// returns false with nothing changed.
    /// </summary>
    public override bool setValueAsString(string @in)
    {
        // Search through list for match
        int index = 0;
        if (_noWrite == false)
        {
            string sin = strictString(@in);
            for (index = 0; index < Name.Count; index++)
            {
                if (sin == strictString(Name[index]))
                    break;
            }
            if (index < Name.Count)
            {
                decimal val = new decimal();

                val = (decimal)(index + 1);
                SetParent(val);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the 1-based position of the first checked button, or 0 when none is checked.
    /// </summary>
    public override decimal GetParent()
    {
        for (int index = 0; index < RadioButtons.Count; ++index)
        {
            if (RadioButtons[index].Checked)
            {
                return (decimal)(index + 1);
            }
        }
        return 0; // Not initialized
    }

    /// <summary>
    /// Shifts back to a 0-based index; 0 or anything past the last button is ignored, so the
    /// current selection stays. With the default AutoCheck, checking one button clears the others
    /// in the same container.
    /// </summary>
    public override void SetParent(decimal val)
    {
        val--;
        if (val < 0 || val >= RadioButtons.Count)
        {
            return;
        }
        int index = System.Convert.ToInt32(val);
        RadioButtons[index].Checked = true;
    }

    public override decimal ConvertToType(ulong aVal)
    {
        return (decimal)((valuemask & aVal));
    }

    /// <summary>
    /// Returns "?" for 0 or any value with no matching button.
    /// </summary>
    public override string LabelStr(decimal val)
    {
        int index = System.Convert.ToInt32(val)-1;
        if (index < 0 || index >= Name.Count)
            return "?";
        return Name[index];
    }

    /// <summary>
    /// Convert.ToByte throws OverflowException above 255. Merges with mask, not valuemask: with
    /// mask 0x03, device 0x7C and the second button checked, (~3 &amp; 0x7C) | (3 &amp; 2) gives
    /// 0x7E. With no button checked, 0 is written into the field.
    /// </summary>
    public override void Change()
    {
        // Update the parameter field itself
        ulong val = (ulong)System.Convert.ToByte (GetParent());
        ulong mval = (ulong)value.GetValue();

        if ((DisValSet == false) || (mval != DisVal) )
        {
            ulong tmpmask = mask;
            SetValueLocked((~tmpmask & mval) | (tmpmask & val));
            Changed = true;
            UpdateDisplay();
        }
    }
}



public class ComboCtrl : DecimalCtrl
{
    protected ComboBox ComboSelector;
    /// <summary>
    /// Optional map from list position to stored value; when null, the selected index itself is the
    /// value.
    /// </summary>
    protected List<decimal> index2val;

    /// <summary>
    /// Only this constructor supplies a position-to-value map.
    /// </summary>
    public ComboCtrl(string fn, ComboBox obj,
        Label lbl, seValue val, List<decimal> map, ulong msk,
        ulong def)
    {
        ComboSelector = obj;
        label = lbl;
        fieldName = fn;
        index2val = map;
        ComboSelector.SelectedIndexChanged += new EventHandler(ParentChanged);
        mask = msk;
        valuemask = msk;
        value = val;
        value.OnValueChanged += _ValueChanged;
        value.OnDeviceRemoved += _ValueClear;
        value.OnDeviceAdded += _ValueSet;
        DefVal = def;

        DevVal = DefVal;
        PreVal = DefVal;

        ResetDisplay();
    }

    /// <summary>
    /// Separate masks: mask is stored, while ConvertToType and Change use valuemask.
    /// </summary>
    public ComboCtrl(string fn, ComboBox obj,
        Label lbl, seValue val, ulong msk, ulong valmsk, ulong def)
    {
        ComboSelector = obj;
        label = lbl;
        fieldName = fn;
        ComboSelector.SelectedIndexChanged += new EventHandler(ParentChanged);
        mask = msk;
        valuemask = valmsk;
        value = val;
        value.OnValueChanged += _ValueChanged;
        value.OnDeviceRemoved += _ValueClear;
        value.OnDeviceAdded += _ValueSet;
        DefVal = def;

        DevVal = DefVal;
        PreVal = DefVal;

        ResetDisplay();
    }

    public ComboCtrl(string fn, ComboBox obj, Label lbl, seValue val,
        ulong msk, ulong def)
    {
        ComboSelector = obj;
        label = lbl;
        fieldName = fn;
        ComboSelector.SelectedIndexChanged += new EventHandler(ParentChanged);
        mask = msk;
        valuemask = msk;
        value = val;
        value.OnValueChanged += _ValueChanged;
        value.OnDeviceRemoved += _ValueClear;
        value.OnDeviceAdded += _ValueSet;
        DefVal = def;

        DevVal = DefVal;
        PreVal = DefVal;

        ResetDisplay();
    }

    /// <summary>
    /// Sets mask to 255 but leaves valuemask as the base constructor set it; the default comes from
    /// the seValue.
    /// </summary>
    public ComboCtrl(ComboBox obj, Label lbl, seValue val)
    {
        ComboSelector = obj;
        label = lbl;
        ComboSelector.SelectedIndexChanged += new EventHandler(ParentChanged);
        mask = 255;
        value = val;
        value.OnValueChanged += _ValueChanged;
        value.OnDeviceRemoved += _ValueClear;
        value.OnDeviceAdded += _ValueSet;
        DefVal = value.Default;

        DevVal = DefVal;
        PreVal = DefVal;

        ResetDisplay();
    }

    public ComboCtrl()
    {

    }

    /// <summary>
    /// Compares against each item's displayed text after strictString; the first match becomes the
    /// selection, which raises SelectedIndexChanged. No match returns false and keeps the current
    /// selection.
    /// </summary>
    public override bool setValueAsString(string @in)
    {
        if (_noWrite == true)
            return false;
        // Search through list for match
        int index = 0;
        string sin = strictString(@in);
        for (index = 0; index < ComboSelector.Items.Count; index++)
        {
            string comp = ComboSelector.GetItemText(ComboSelector.Items[index]);
            if (strictString(comp) == sin)
                break;
        }
        if (index < ComboSelector.Items.Count)
        {
            ComboSelector.SelectedIndex = index;
            return true;
        }
        return false;
    }

    /// <summary>
    /// With map [10, 20, 40], selection 2 returns 40. A selection outside the map, or a map entry
    /// below zero, falls back to the raw index. With nothing selected the result is -1, which
    /// Change treats as no selection.
    /// </summary>
    public override decimal GetParent()
    {
        int invalid = -1;
        decimal ret = invalid;
        // If we have a mapping from the index to a value, use it to create
        // the return value
        if ((index2val!=null)&&(ComboSelector.SelectedIndex >= 0)&&(ComboSelector.SelectedIndex < index2val.Count))
        {
            ret = index2val[ComboSelector.SelectedIndex];
        }
        // If our mapping resulted in an invalid return value, we'll just
        // use the index directly
        if (ret < 0 )
        {
            ret = (decimal)ComboSelector.SelectedIndex;
        }
        return ret;
    }

    /// <summary>
    /// Reverse of GetParent. With map [10, 20, 40] and DefVal 20: 40 gives index 2, and 30 is not
    /// found, so the default's index 1 is used. If DefVal is also missing, -1 is returned. Without
    /// a map the value is the index, capped at the last item: 7 with four items gives 3.
    /// </summary>
    public virtual decimal ConvertValueToIndex(decimal val)
    {
        // Convert the val into an index using the mapping we have.
        // If none of the indices match the val, return the index
        // for a default value
        decimal ret = val;
        decimal defidx = DefVal;
        if (index2val != null)
        {
            // IndexOf compares decimals by value, so 20 and 20.0 match.
            ret = index2val.IndexOf(val);
            defidx = index2val.IndexOf(DefVal);
        }
        if (ret < 0)
        {
            return defidx;
        }
        if (ret > (ComboSelector.Items.Count - 1))
        {
            return (ComboSelector.Items.Count - 1);
        }
        return ret;
    }

    public override void SetParent(decimal val)
    {
        // A -1 from ConvertValueToIndex selects nothing.
        decimal idx = ConvertValueToIndex(val);
        ComboSelector.SelectedIndex = System.Convert.ToInt32(idx);
    }

    public override void UpdateDisabled()
    {
    }

    /// <summary>
    /// Shows the text of the item that SetParent would select for the same value.
    /// </summary>
    public override string LabelStr(decimal val)
    {
        decimal idx = ConvertValueToIndex(val);
        return ComboSelector.GetItemText(ComboSelector.Items[System.Convert.ToInt32(idx)]);
    }

    /// <summary>
    /// Shifts the masked field down to a small number, the counterpart of the shift in Change:
    /// valuemask 0x30, valuemaskoffset 4 and device value 0x25 give 0x20 &gt;&gt; 4 = 2.
    /// </summary>
    public override decimal ConvertToType(ulong aVal)
    {
        return (decimal)((valuemask & aVal) >> (int)valuemaskoffset);
    }

    public override void Change()
    {
        // Update the parameter field itself
        decimal parent = GetParent();
        if (parent < 0)
            return; // nothing selected
        ulong val = (ulong)parent;
        // We need to shift this over by the number of bits 
        // specified by the start of the mask.
        ulong bitcount = 1;
        // Finds the lowest set bit of valuemask. For a zero mask the loop ends at 64, and a ulong
        // shift by 64 is a shift by 0, since C# uses only the low six bits of the shift count.
        int bitdx;
        ulong tmpmask = valuemask;

        for (bitdx = 0; bitdx < 64; bitdx++, bitcount *= 2)
        {
            if ((bitcount & tmpmask) != 0)
                break;
        }
        val = val << bitdx;

        ulong mval = (ulong)value.GetValue();
        bool mdef = value.isDefault();

        if ((DisValSet == false) || (mval != DisVal) )
        {
            tmpmask = valuemask;
            // Example with valuemask 0x30, selection value 2 and device 0xC5: 2 << 4 is 0x20, and
            // (~0x30 & 0xC5) | 0x20 gives 0xE5.
            SetValueLocked((~tmpmask & mval) | (tmpmask & val));
            Changed = true;
            UpdateDisplay();
        }
    }


}

/// <summary>
/// String-valued base that holds the device-tracking state machine; subclasses supply GetParent,
/// SetParent, LabelStr and ConvertToType.
/// </summary>
public class ValueControlBase : _CtrlRoot
{
    private CheckBox parent;
    protected seValue value;
    /// <summary>
    /// Non-null only in multi-value mode, after InsertValue moves the single value into it.
    /// </summary>
    protected List<seValue> values;
    protected byte valuesChangedPending;
    protected byte valuesClearPending;
    protected byte valuesSetPending;
    /// <summary>
    /// The widget value used when there is no device value, and the value DevVal and DevOrg fall
    /// back to on clear.
    /// </summary>
    protected string DefVal;
    protected bool PreValSet;
    /// <summary>
    /// Widget value saved just before the device first overwrites it; ClearDeviceValue restores it
    /// if the user has not edited meanwhile.
    /// </summary>
    protected string PreVal;
    protected bool DevValChanged;
    protected bool DevValMasked;
    protected bool DevValDefault;
    /// <summary>
    /// Current device value converted to the widget's type. DevOrg is the first such value since
    /// the last clear and is the baseline for DevValChanged.
    /// </summary>
    protected string DevVal;
    protected string DevOrg;
    /// <summary>
    /// True when the device value was at its default, or equal to DisVal, when first seen; the
    /// label then shows "-".
    /// </summary>
    protected bool DevOrgDef;
    protected bool DevOrgDefSet;
    protected Label label;
    /// <summary>
    /// When DisValSet is true, a device value equal to DisVal disables the control and blocks
    /// writes.
    /// </summary>
    protected bool DisValSet;
    protected ulong DisVal;
    protected ulong mask;
    protected ulong valuemask;
    /// <summary>
    /// Bit position of valuemask's lowest set bit, computed by ResetDisplay.
    /// </summary>
    protected ulong valuemaskoffset;
    protected bool Disabled;
    protected bool DisabledSet;
    protected bool ParentRO;
    /// <summary>
    /// True only while SetParentLocked runs SetParent.
    /// </summary>
    protected bool Locked;
    /// <summary>
    /// True only while SetValueLocked writes; _ValueChanged ignores notifications while it is set.
    /// </summary>
    protected bool VLocked;

    //////////////////
    public ValueControlBase()
    {
        // Only start off with something changed on parameters that
        // I really want updated first thing.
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
        // Both masks start as the low eight bits.
        mask = 0xFF;
        valuemask = 0xFF;
    }

    /// <summary>
    /// The first call switches to multi-value mode and moves any single value into the list,
    /// leaving value null. The new value's events then feed the same group handlers, which wait for
    /// every member.
    /// </summary>
    public void InsertValue( seValue val)
    {
        if (values == null)
        {
            values = new List<seValue > ();
            if (value != null)
            {
                values.Add(value);
                value = null;
            }
        }
        val.OnValueChanged += _ValueChanged;
        val.OnDeviceRemoved += _ValueClear;
        val.OnDeviceAdded += _ValueSet;
        values.Add(val);

        ResetDisplay();
    }
    
    ///////////////
    // Print out an appropriate and printable form
    // of the current value for the control.
    public override string printValue()
    {
        if (_noWrite == true)
        {
            return "suppressed";
        }
        if (DevValSet == true)
        {
            return LabelStr(DevVal);
        }
        return LabelStr(GetParent());
    }

    public virtual string GetParent()
    {
        return DefVal;
    }

    public virtual void SetParent(string val)
    {
    }

    public virtual bool CompareParent(string val)
    {
        return (val == GetParent());
    }

    public virtual bool ValuesEqual(string a, string b)
    {
        return (a == b);
    }

    public virtual void UpdateDisabled()
    {
    }

    /// <summary>
    /// Locked is cleared only after SetParent returns normally.
    /// </summary>
    public void SetParentLocked(string val)
    {
        Locked = true;
        SetParent(val);
        Locked = false;
    }

    public virtual string LabelStr(string val)
    {
        return "";
    }

    /// <summary>
    /// Runs UpdateDisabled only on the first call or a real change of state; Enable below mirrors
    /// this.
    /// </summary>
    public virtual void Disable()
    {
        if ((!DisabledSet || !Disabled))
        {
            Disabled = true;
            DisabledSet = true; 
            UpdateDisabled();
        }
    }

    public virtual void Enable()
    {
        if ((!DisabledSet || Disabled) )
        {
            Disabled = false;
            DisabledSet = true;
            UpdateDisabled();
        }
    }

    /// <summary>
    /// Saves the widget value only on the first device-driven update and only when the user has no
    /// pending edit, so ClearDeviceValue can put it back later.
    /// </summary>
    public void UpdateParent(string val)
    {
        if (PreValSet == false && Changed == false)
        {

            PreValSet = true;
            PreVal = GetParent();
        }
        SetParentLocked(val);
    }

    /// <summary>
    /// The base ignores aVal and returns the default.
    /// </summary>
    public virtual string ConvertToType(ulong aVal)
    {
        return ( DefVal);
    }

    /// <summary>
    /// With valuemask 0x30 the loop stops at bit 4. A zero mask leaves valuemaskoffset unchanged.
    /// The widget is then reset to the first device value if one is known, otherwise to the
    /// default, and pending edits are dropped.
    /// </summary>
    public void ResetDisplay()
    {
        // Get the simple shift value:
        int index;
        long val = 1;
        for (index = 0; index < 64; index++, val *= 2)
        {
            if ((val & ((long)valuemask)) != 0)
            {
                valuemaskoffset = (ulong)index;
                break;
            }
        }
        if (DevValSet == true)
        {
            SetParentLocked(DevOrg);
        }
        else
        {
            SetParentLocked(DefVal);
        }
        Changed = false;
        UpdateDisplay();
    }

    public void Clear()
    {
        if (value != null)
        {
            value.Clear();
        }
        if (values != null)
        {
            // Skips the entry equal to value, since it was already cleared above.
            foreach (seValue aValue in values)
            {
                if (aValue != value)
                {
                    aValue.Clear();
                }
            }
        }
        ResetDisplay();
    }

    public virtual void Change()
    {
        // Signal that we have changed something
        Changed = true;
        UpdateDisplay();
    }

    /// <summary>
    /// The label shows the original device value, not the widget: blank with no device, "-" if it
    /// started at default, "set" if masked. It turns bold when the device value has moved from
    /// DevOrg. The font is replaced only when the style differs.
    /// </summary>
    public void UpdateDisplay()
    {
        if (label != null)
        {
            if (!DevValSet)
                label.Text = "";
            else
            {
                if (DevOrgDef == true)
                {
                    label.Text = "-";
                }
                else if (DevValMasked == true)
                {
                    label.Text = "set";
                }
                else
                {
                    label.Text = LabelStr(DevOrg);
                }
                if ((DevValChanged == true) && (DevOrgDef != true))
                {
                    if (label.Font.Style != FontStyle.Bold)
                        label.Font = new Font(label.Font, FontStyle.Bold);
                }
                else if (label.Font.Style != FontStyle.Regular)
                {
                    label.Font = new Font(label.Font, FontStyle.Regular);
                }

                // The following won't work for multi-values
                // controls. We should leave implementation
                // to the subclass that needs it.
                CompareParent(DevOrg);
            }
        }
    }

    /// <summary>
    /// In list mode, returns 0 until every value has reported a change. Example with values A and
    /// B: A changes, only A's flag is set, so it returns 0; when B changes both flags are set, and
    /// both are cleared. It returns 1 only if every value is also ready.
    /// </summary>
    public byte ValuesChangedReady()
    {
        byte ready = 1;
        if (values == null)
            return (ready);
        foreach (seValue aValue in values)
        {
            if (!aValue.ctlChanged)
            {
                return 0;
            }
        }

        foreach (seValue aValue in values)
        {
            aValue.ctlChanged = false;
            if (aValue.isReady() != true)
                ready = 0;
        }
        // We cleared all of the ctlChanged flags on the way out
        // That is better than storing the ready result and clearing
        // them in the next pass through the loop.
        return ready;
    }

    // (Val) is the object that caused the change.
    public void _ValueChanged(seValue val)
    {
        // Skips the echo of this control's own SetValueLocked write.
        if (VLocked != true)
        {
            if (values != null)
            {
                val.ctlChanged = true;
                if (ValuesChangedReady() == 0)
                    return;
            }
            ValueChanged(val);
        }
    }

    /// <summary>
    /// Same gathering as ValuesChangedReady, without the readiness check.
    /// </summary>
    public byte ValuesClearReady()
    {
        byte ready = 1;
        if (values == null)
            return (ready);
        foreach (seValue aValue in values)
        {
            if (!aValue.ctlClear)
            {
                return 0;
            }
        }
        foreach (seValue aValue in values)
        {
            aValue.ctlClear = false;
        }
        return (ready);
    }

    //////////////
    // This notifier is called when a value is detached
    public void _ValueClear(seValue val)
    {
        if (values != null)
        {
            val.ctlClear = true;
            if (ValuesClearReady() == 0)
                return;
        }
        ValueClear(val);
        // After a clear, a pending set is replayed at once.
        if (valuesSetPending != 0)
            ValueSet(val);
    }

    /// <summary>
    /// Same gathering as ValuesChangedReady, applied to device-added notifications.
    /// </summary>
    public byte ValuesSetReady()
    {
        byte ready = 1;
        if (values == null)
            return (ready);
        foreach (seValue aValue in values)
        {
            if (!aValue.ctlSet)
            {
                return 0;
            }
        }
        foreach (seValue aValue in values)
        {
            aValue.ctlSet = false;

            if (aValue.isReady() != true)
                ready = 0;
        }
        return (ready);
    }

    //////////////
    // This notifier is called when a value is attached to our control.
    public void _ValueSet(seValue val)
    {
        if (values != null)
        {
            val.ctlSet = true;
            if (ValuesSetReady() == 0)
                return;
        }
        // Changed is captured before ValueSet runs, so a user edit made before the device appeared
        // is pushed to it again afterwards.
        bool changed = Changed;
        ValueSet(val);
        if (changed)
            Change();
    }

    /// <summary>
    /// The widget follows the device only when the user has no pending edit; otherwise the edit
    /// stays and only the label changes.
    /// </summary>
    public void ValueChanged(seValue val)
    {
        UpdateDeviceValue();
        if (Changed != true)
        {
            UpdateParent(DevVal);
        }
        UpdateDisplay();
    }

    /// <summary>
    /// Returns the device side to the no-device state, then restores PreVal only if the user did
    /// not edit, and forgets it either way.
    /// </summary>
    public void ClearDeviceValue()
    {
        DevOrgDefSet = false;
        DevOrgDef = false;
        DevValSet = false;
        DevValChanged = false;
        DevValMasked = false;
        DevValDefault = false;
        DevVal = DefVal;
        DevOrg = DefVal;
        valuesClearPending = 0;
        if ((PreValSet == true) && (Changed != true))
        {
            SetParentLocked(PreVal);
        }
        PreValSet = false;
        UpdateDisplay();
     }

    public virtual void UpdateDeviceValue()
    {
        string tmpDevVal;
        seValue tmpValue;
        bool tmpDevValChanged;
        
        tmpValue = value;
        
        // Records just once per device attach whether the value started at default.
        if (DevOrgDefSet == false)
        {
            DevOrgDef = tmpValue.isDefault();
            DevOrgDefSet = true;
        }
        if ((DisValSet == true))
        {
            if (value.isValue(DisVal)==true)
            {
                Disable();
            }
            else if (Disabled == true)
            {
                // Leaving the disable value re-enables the control and writes the widget's value
                // back through Change, returning before DevVal is refreshed for this notification.
                Enable();
                Change();
                return;
            }
        }
        tmpDevVal = ConvertToType((ulong)tmpValue.GetValue());
        if (Disabled == true)
        {
            // A disabled control reports the default instead of the raw device value.
            tmpDevVal = DefVal;
        }
        // The first reading becomes DevOrg, so it compares equal to itself and DevValChanged
        // starts false.
        if (DevValSet == false)
            DevOrg = tmpDevVal;
        tmpDevValChanged = !ValuesEqual(tmpDevVal, DevOrg);
        DevValChanged = tmpDevValChanged;
        DevValMasked = tmpValue.isMasked();
        DevValDefault = tmpValue.isDefault();

        DevVal = tmpDevVal;
        DevValSet = true;

    }

    /// <summary>
    /// Holds VLocked around the write so the resulting OnValueChanged is ignored by _ValueChanged.
    /// </summary>
    public void SetValueLocked(seValue val, ulong v)
    {
        VLocked = true;
        val.SetValue(v);
        VLocked = false;
    }

    public void SetValueLocked(ulong v)
    {
        VLocked = true;
        value.SetValue(v);
        VLocked = false;
    }
    
    public virtual void ValueClear(seValue val)
    {
        ClearDeviceValue();
    }

    public virtual void ValueSet(seValue val)
    {
        // We need to do immediately because we will change the
        // value right after this.
        valuesSetPending = 0;
        // For a read-only widget, a device value that differs from what the widget shows is
        // overwritten with 0.
        if (ParentRO == true)
        {
            string tmpDevVal = ConvertToType((ulong)val.GetValue());
            if (CompareParent(tmpDevVal) == false)
            {
                SetValueLocked(0);
            }
        }
        // A device that arrives holding the disable value is marked as originally default, so the
        // label shows "-".
        if ( DisValSet && val.GetValue () == (long) DisVal)
        {
            DevOrgDef = true;
            DevOrgDefSet = true;
        }
        // A pending user edit is written to the new device before ValueChanged reads the device
        // back, so the edit is kept.
        if (Changed == true)
            Change();
        ValueChanged(val);
    }
}
