using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
/// <summary>
/// Base of the controls that hold a DateTime value.
/// </summary>
public class ValueCtrl : _CtrlRoot
{                
    //parent control
    private CheckBox parent;
    /// <summary>
    /// Value holder.
    /// </summary>
    protected seValue value;
    protected List<seValue> values;
    //set to true if waiting on new values
    protected byte valuesChangedPending;
    protected byte valuesClearPending;
    protected byte valuesSetPending;
    /// <summary>
    /// DateTime parameters.
    /// </summary>
    protected DateTime DefVal;
    /// <summary>
    /// This holds the GUI value as it was before the first device update, so ClearDeviceValue can
    /// put it back.
    /// </summary>
    protected bool PreValSet;
    protected DateTime PreVal;
    //no changes since value set
    protected bool DevValChanged;
    //device has masked the loaded parameter
    protected bool DevValMasked;
    //device has set the defaults
    protected bool DevValDefault;
    /// <summary>
    /// DevVal is the latest value from the device. DevOrg is the first value seen after a clear and
    /// serves as the baseline that DevValChanged is measured against.
    /// </summary>
    protected DateTime DevVal;
    protected DateTime DevOrg;
    //calculate only if unset
    protected bool DevOrgDef;
    protected bool DevOrgDefSet;
    /// <summary>
    /// Label object.
    /// </summary>
    protected Label label;

    /// <summary>
    /// DisVal is the raw device value that means "disabled". It is only honoured while DisValSet is
    /// true.
    /// </summary>
    protected bool DisValSet;
    protected ulong DisVal;

    /// <summary>
    /// Mask of valid bits in the field.
    /// </summary>
    protected ulong mask;
    /// <summary>
    /// converted mask of valid bits
    /// </summary>
    protected ulong valuemask;
    /// <summary>
    /// This is the bit index of the lowest set bit in valuemask, computed in ResetDisplay.
    /// </summary>
    protected ulong valuemaskoffset;

    /// <summary>
    /// Object is disabled from displaying
    /// </summary>
    protected bool Disabled;
    protected bool DisabledSet;
    /// <summary>
    /// Parent control is read-only.
    /// </summary>
    protected bool ParentRO;
    /// <summary>
    /// Tells if the object is in lock mode.
    /// Lock mode means setting the GUI doesn't trigger a property change.
    /// Used to eliminate recursive handling of events.
    /// </summary>
    protected bool Locked;
    /// <summary>
    /// VLocked makes _ValueChanged ignore notifications caused by this control's own SetValueLocked
    /// writes.
    /// </summary>
    protected bool VLocked;

    /// <summary>
    /// Creates a ValueCtrl
    /// </summary>
    public ValueCtrl()
    {
        _CtrlRoot x = new _CtrlRoot();
        this.Changed = false;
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
        this.valuesSetPending = 0;
        this.valuesClearPending = 0;
        this.valuesChangedPending = 0;
        // The mask defaults to the low byte.
        this.mask = 0xFF;
        valuemask = 0xFF;
    }

    /// <summary>
    /// Prints the value of this object (for debugging).
    /// </summary>
    /// <returns></returns>
    public override string printValue()
    {
        if ( this._noWrite) {
            return "suppressed";
        }
        if (DevValSet)
        {
            return (LabelStr(DevVal));
        }
        else
        {
            DateTime v = GetParent();
            return (LabelStr(v));
        }
    }

    /// <summary>
    /// This gets what ever drives the display information.
    /// It's "called" whenever the GUI needs this information.
    /// </summary>
    /// <returns></returns>
    public virtual DateTime GetParent()
    {
        return (DefVal);
    }
    /// <summary>
    /// This sets what ever drives the display information.
    /// It's "called" whenever the GUI needs this information.
    /// </summary>
    /// <returns></returns>
    public virtual void SetParent(DateTime val)
    {
    }
    /// <summary>
    /// compare the incoming value with the value of the device.
    /// </summary>
    /// <param name="val">the value to compare</param>
    /// <returns>true if val = parent</returns>
    public virtual bool CompareParent(DateTime val)
    {
        DateTime v = GetParent();
        return val == v;
    }

    /// <summary>
    /// Compares two variables for equality.
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    public virtual Boolean ValuesEqual(DateTime a,DateTime b) {
        return (a == b);
    }


    public virtual void UpdateDisabled()
    {
    }

    /// <summary>
    /// Locked stays set while SetParent runs, so the GUI event it fires is ignored by ParentChanged
    /// and not taken as a user edit.
    /// </summary>
    public void SetParentLocked(DateTime val)
    {
        Locked = true;
        SetParent(val);
        Locked = false;
    }

    /// <summary>
    /// Virtual method to print the Device value label on a control.
    /// </summary>
    /// <param name="val"></param>
    /// <returns></returns>
    public virtual string LabelStr(DateTime val)
    {
        return "";
    }
    public virtual void Disable()
    {
        // UpdateDisabled runs only when the state actually flips, or on the first call. Repeated
        // calls are no-ops.
        if (!DisabledSet || !Disabled)
        {
            Disabled = true;
            DisabledSet = true;
            UpdateDisabled();
        }
    }
    public virtual void Enable()
    {
        if (!DisabledSet || Disabled)
        {
            Disabled = false;
            DisabledSet = true;
            UpdateDisabled();
        }
    }
    /// <summary>
    /// unlocked version of ParentChanged.
    /// Use when you have to set label on change without subsequent locked values.
    /// </summary>
    public void UpdateParent(DateTime val)
    {
        // The pre-device GUI value is captured once, and only while the user has made no edit. A
        // later call must not overwrite it.
        if (!PreValSet && !Changed)
        {
            PreValSet = true;
            DateTime v = GetParent();
            PreVal = v;
        }
        Locked = true;
        this.SetParent(val);
        Locked = false;
    }

    /// <summary>
    /// Turns a uint value into a legitimate class type using the "mask," the 
    /// field, as the mask (filter) for setting valid bits.
    /// </summary>
    /// <param name="aVal">the input value</param>
    /// <returns>a valid value for the class</returns>
    public virtual DateTime ConvertToType(ulong aVal)
    {
        return (DefVal);
    }
    /// <summary>
    /// Resets the GUI element back to what it was when first created. Safe to use.
    /// </summary>
    public void ResetDisplay()
    {
        // Scan for the lowest set bit: valuemask 0xF0 gives an offset of 4. If valuemask is 0, all
        // 64 bits are tried and valuemaskoffset keeps its previous value.
        int off = 0;
        //find where the mask is offset
        long x = 1;
        do
        {
            if ((x & (long)valuemask) != 0)
            {
                this.valuemaskoffset = (ulong)off;
                break;
            }
            x *= 2;
            off++;
        } while (off < 8 * sizeof(ulong));
        // Restore the device baseline if one exists, otherwise the default. This is done locked so
        // it does not count as a change.
        if (DevValSet)
        {
            this.Locked = true;
            this.SetParent(this.DevOrg);
            Locked = false;
        }
        else
        {
            this.Locked = true;
            this.SetParent(this.DefVal);
            Locked = false;
        }
        // Changed is cleared after SetParent, so the reset leaves no pending edit.
        this.Changed = false;
        this.UpdateDisplay();
    }

    /// <summary>
    /// Clears the associated controller.
    /// 
    /// Note this event does /NOT/ mess with the Disabled bit, as that is independent.
    /// </summary>
    public void Clear()
    {
        if (value != null)
        {
            value.Clear();
        }
        if (values != null)
        {
            foreach (seValue v in values)
            {
                // value may also appear in values; skipping it avoids clearing it twice.
                if (v != value)
                {
                    v.Clear();
                }
            }
        }

        this.ResetDisplay();
    }

    /// <summary>
    /// Called when a change is made to the controller.
    /// Adopt the Changed status, log it as such.
    /// 
    /// Note that Changed is also assigned in UpdateParent and BroadcastClear
    /// </summary>

    public virtual void Change()
    {
        Changed = true;
        this.UpdateDisplay();
    }

    /// <summary>
    /// Updates the device labels and formatting.
    /// </summary>
    public void UpdateDisplay()
    {
        if (label != null)
        {
            // Label text: empty with no device value, "-" when the device reported its default,
            // "set" when masked, and otherwise the baseline's text.
            if (!DevValSet)
            {
                label.Text = "";
            }
            else
            {
                if (DevOrgDef)
                {
                    label.Text = "-";
                }
                else if (!DevValMasked)
                {
                    label.Text = LabelStr(DevOrg);
                }
                else {
                    this.label.Text = "set";
                }
                // Bold marks a device value that differs from the baseline. The Font is replaced
                // only when the style must change, so no new Font is built on every update.
                if (DevValChanged && !DevOrgDef)
                {
                    if (label.Font.Style != FontStyle.Bold)
                        label.Font = new Font(label.Font, FontStyle.Bold);
                }
                else if (label.Font.Style != FontStyle.Regular)
                {
                    label.Font = new Font(label.Font, FontStyle.Regular);
                }
                CompareParent(DevOrg);
            }
        }
    }

    /// <summary>
    /// Cross-value-descendent version of ValuesReady to be called in child ValuesReady functions.
    /// </summary>
    /// <returns></returns>
    public byte ValuesChangedReady() {
        // Returns 0 until every entry has raised ctlChanged. Once all have, every flag is reset
        // and 1 is returned only if each entry isReady. With no values list it returns 1.
        byte rval = 1;
        if (values == null)
        {
            return rval;
        }
        foreach (seValue vl in values)
        {
            if (!vl.ctlChanged)
            {
                return 0;
            }
        }
        foreach (seValue vl in values)
        {
            vl.ctlChanged = false;
            if (!vl.isReady())
            {
                rval = 0;
            }
        }
        return (rval);
    }
    public void _ValueChanged(seValue val)
    {
        // Changes are collected across all values, and ValueChanged runs once the last one has
        // reported.
        if (!VLocked) {//not locked
            if (values != null)
            {//all values at once
                val.ctlChanged = true;
                if (ValuesChangedReady() == 0)
                {//not ready
                    return;
                }
                //put on your ready
            }
            ValueChanged(val);
        }
    }

    /// <summary>
    /// Cross-value-descendent version of ValuesReady to be called in child ValuesReady functions.
    /// </summary>
    /// <returns></returns>
    public byte ValuesClearReady()
    {
        if (values == null)
        {
            return 1;
        }
        foreach (seValue vl in values)
        {
            if (!vl.ctlClear)
            {
                return 0;
            }
        }
        // All flags are reset together, so the next clear must again be reported by every value.
        foreach (seValue vl in values)
        {
            vl.ctlClear = false;
        }
        return (1);
    }
    public void _ValueClear(seValue val)
    {
        if (values != null)
        {//all values at once
            val.ctlClear = true;
            if (ValuesClearReady() == 0)
            {//not ready
                return;
            }
            //put on your ready
        }
        ValueClear(val);
        // A set that arrived while a clear was pending is replayed after the clear.
        if (valuesSetPending != 0)
        {
            ValueSet(val);
        }
    }
    /// <summary>
    /// Cross-value-descendent version of ValuesReady to be called in child ValuesReady functions.
    /// </summary>
    /// <returns></returns>
    public Byte ValuesSetReady()
    {
        Byte rval = 1;
        if (values == null)
        {
            return 1;
        }

        foreach (seValue vl in values)
        {
            if (!vl.ctlSet)
            {
                return 0;
            }
        }
        // The flags are reset even if a value is not ready, so the whole group must report again
        // before the next attempt.
        foreach (seValue vl in values)
        {
            vl.ctlSet = false;
            if (!vl.isReady())
            {
                rval = 0;
            }
        }
        return (rval);
    }
    public void _ValueSet(seValue val)
    {
        if (values != null)
        {//all values at once
            val.ctlSet = true;
            if (ValuesSetReady() == 0)
            {//not ready
                return;
            }
            //put on your ready
        }
        // Changed is sampled before ValueSet, so an edit that was pending is re-marked afterwards.
        Boolean x = this.Changed;
        ValueSet(val);
        if (x)
        {
            Change();
        }
    }

    /// <summary>
    /// Called by the ValueChanged event handler. 
    /// 
    /// Updates the device's current representative value and display.
    /// </summary>
    public void ValueChanged(seValue val)
    {
        UpdateDeviceValue();
        // The device value is pushed to the GUI only while the user has no pending edit of their
        // own.
        if (!Changed)
        {
            UpdateParent(DevVal);
        }
        UpdateDisplay();
    }

    /// <summary>
    /// Called by the ValueClear event handler. 
    /// 
    /// Updates the device's current representative value and display.
    /// </summary>
    public void ClearDeviceValue()
    {
        // All device-derived state is reset; DevVal and DevOrg fall back to DefVal.
        DevOrgDefSet = false;
        DevOrgDef = false;
        DevValSet = false;
        DevValChanged = false;
        DevValMasked = false;
        DevValDefault = false;
        this.DevVal = this.DefVal;
        this.DevOrg = this.DefVal;
        valuesClearPending = 0;
        // Only an unedited control gets its pre-device value back.
        if (PreValSet && !Changed)
        {//cleared out to default, label should be "-"
            DateTime v = PreVal;
            this.Locked = true;
            this.SetParent(v);
            Locked = false;
        }
        PreValSet = false;
        UpdateDisplay();
    }
    /// <summary>
    /// Updates the device's current representative value from the value object.
    /// </summary>
    public virtual void UpdateDeviceValue()
    {
        DateTime v;
        v = default(DateTime);
        // value must be non-null here, because v0 is dereferenced below.
        seValue v0 = value;

        // DevOrgDef is decided once per load and re-evaluated only after ClearDeviceValue resets
        // DevOrgDefSet.
        if (!DevOrgDefSet)
        {
            DevOrgDef = v0.isDefault();
            DevOrgDefSet = true;
        }
        if (DisValSet)//part of interface
        {
            // Hitting DisVal disables the control. Leaving it re-enables the control and marks it
            // changed, then returns without updating DevVal on this call.
            if (value.isValue(DisVal))
            {
                Disable();
            }
            else if (Disabled)
            {
                Enable();
                Change();
                return;
            }
        }
        ulong next = ((ulong)(v0.GetValue()));
        v = ConvertToType(next);
        // A disabled control always reports DefVal, whatever the device holds.
        if (this.Disabled)
        {
            v = this.DefVal;
        }

        // The first value after a clear becomes the baseline DevOrg, so DevValChanged starts out
        // false.
        if (!DevValSet)
        {
            this.DevOrg = v;
        }
        Boolean eval = ValuesEqual(v, DevOrg);
        this.DevValChanged = !eval;
        DevValMasked = v0.isMasked();
        DevValDefault = v0.isDefault();
        DevVal = v;
        DevValSet = true;
    }

    /// <summary>
    /// Event handler for when the linked control is changed.
    /// Tells the device controller a change has been made.
    /// </summary>
    public void ParentChanged(Object sender, System.EventArgs e)
    {
        // Events fired by locked programmatic SetParent calls are ignored.
        if (!Locked)
        {
            this.Change();
            if (DevValSet)
            {//only way to tell.
                UpdateDeviceValue();
            }
            UpdateDisplay();

        }
    }

    /// <summary>
    /// Wrapper function for value.SetValue that locks updates from creeping in.
    /// </summary>
    public void SetValueLocked(seValue val,ulong v)
    {
        VLocked = true;
        val.SetValue(v);
        VLocked = false;
    }
    /// <summary>
    /// Wrapper function for value.SetValue that locks updates from creeping in.
    /// </summary>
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
        DateTime nv;
        valuesSetPending = 0;
        // With a read-only parent, a device value that differs from the display is overwritten
        // with 0. This goes through VLocked, so no change event loops back.
        if (ParentRO)
        {
            nv = ConvertToType((UInt64)val.GetValue());
            if (!CompareParent(nv))
            {
                this.SetValueLocked(0);
            }
            //make sure the "value" has a value
        }
        // A raw value equal to DisVal counts as the device default, so the label shows "-".
        if (DisValSet && val.GetValue() == (long)DisVal)
        {
            this.DevOrgDef = true;
            this.DevOrgDefSet = true;
        }
        if (Changed)
        {
            Change();
        }
        ValueChanged(val);

    }
}
