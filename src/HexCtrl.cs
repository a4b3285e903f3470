using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Controls a TextBox that stores a numeral value.
/// </summary>
public class HexCtrl : ValueControlBase
{
    /// <summary>
    /// The TextBox.
    /// </summary>
    protected TextBox DisplayBox;

    /// <summary>
    /// The value text that's displayed for this control.
    /// </summary>
    protected string lastValue;

    /// <summary>
    /// This is the numeric default the control was built from. It stays 0 when the string-default
    /// constructor is used.
    /// </summary>
    protected ulong baseDefault;
    /// <summary>
    /// Set to 1 if the field is a series of 8bit parameters.
    /// </summary>
    protected byte useValueMask;
    /// <summary>
    /// Default value.
    /// </summary>
    public string defaultStr;

    /// <summary>
    /// Construct a control that displays and allows the modification of a binary 
    /// ulong field.
    /// </summary>
    /// <param name="obj">TextBox object, linked to!</param>
    /// <param name="lbl">The device value label object.</param>
    /// <param name="val">The value object being controlled.</param>
    /// <param name="msk">The bit mask of valid bits in the field.</param>
    /// <param name="def">The default value. Only used to ascertain string length.</param>
    public HexCtrl(TextBox obj, Label lbl, seValue val, ulong msk, ulong def, ulong disableValue)
    {
        DisplayBox = obj;
        label = lbl;
        useValueMask = 0;
        values = new List<seValue>();
        mask = msk;
        DisplayBox.TextChanged += new EventHandler(hexParentChanged);
        value = val;//temporarily
        value.OnValueChanged += _ValueChanged;
        value.OnDeviceRemoved += _ValueClear;
        value.OnDeviceAdded += _ValueSet;
        values.Add(val);

        // values already holds val here, so ConvertToType pads to two hex digits and does not
        // apply the mask. For example, def 0x5 gives "05", and def 0 gives "0".
        baseDefault = def;
        String t = ConvertToType(def);
        this.DefVal = t;
        // Only this constructor records a disable value.
        DisValSet = true;
        DisVal = disableValue;
        this.DevVal = t;
        PreVal = t;
        this.ResetDisplay();
    }
    /// <summary>
    /// Construct a control that displays and allows the modification of a binary 
    /// ulong field.
    /// </summary>
    /// <param name="fn">The name of the enclosed field (for debugging purposes)</param>
    /// <param name="obj">TextBox object, linked to!</param>
    /// <param name="lbl">The device value label object.</param>
    /// <param name="val">The value object being controlled.</param>
    /// <param name="msk">The bit mask of valid bits in the field.</param>
    /// <param name="def">The default value.</param>
    public HexCtrl(string fn, TextBox obj, Label lbl, seValue val, ulong msk, ulong def)
    {
        DisplayBox = obj;
        label = lbl;
        fieldName = fn;
        useValueMask = 0;
        values = new List<seValue>();
        mask = msk;
        DisplayBox.TextChanged += new EventHandler(hexParentChanged);
        value = val;//temporarily
        value.OnValueChanged += _ValueChanged;
        value.OnDeviceRemoved += _ValueClear;
        value.OnDeviceAdded += _ValueSet;
        values.Add(val);

        // As in the first constructor, the default is formatted as two digits for the single
        // value.
        baseDefault = def;
        String t = ConvertToType(def);
        this.DefVal = t;
        this.DevVal = t;
        PreVal = t;
        this.ResetDisplay();
    }
    /// <summary>
    /// Construct a control that displays and allows the modification of a binary 
    /// ulong field. The field is a series of 8bit parameters.
    /// </summary>
    /// <param name="fn">The name of the enclosed field (for debugging purposes)</param>
    /// <param name="obj">TextBox object, linked to!</param>
    /// <param name="lbl">The device value label object.</param>
    /// <param name="val">The value object being controlled.</param>
    /// <param name="def">The default value.</param>
    public HexCtrl(string fn, TextBox obj, Label lbl, seValue val, String def)
    {
        DisplayBox = obj;
        label = lbl;
        fieldName = fn;
        useValueMask = 1;
        values = new List<seValue>();
        DisplayBox.TextChanged += new EventHandler(hexParentChanged);
        mask = 0xFF;
        val.OnValueChanged += _ValueChanged;
        val.OnDeviceRemoved += _ValueClear;
        val.OnDeviceAdded += _ValueSet;
        values.Add(val);
        // The string default is used as given, with no conversion or length check.
        this.DefVal = def;
        this.DevVal = def;
        PreVal = def;
        this.ResetDisplay();
    }
    /// <summary>
    /// Construct a control that displays and allows the modification of a binary 
    /// ulong field. The field is a series of 8bit parameters.
    /// </summary>
    /// <param name="fn">The name of the enclosed field (for debugging purposes)</param>
    /// <param name="obj">TextBox object, linked to!</param>
    /// <param name="lbl">The device value label object.</param>
    /// <param name="val">The value object being controlled.</param>
    public HexCtrl(string fn, TextBox obj, Label lbl, seValue val)
    {
        DisplayBox = obj;
        label = lbl;
        fieldName = fn;
        useValueMask = 1;
        DisplayBox.TextChanged += new EventHandler(hexParentChanged);
        mask = 0xFF;
        baseDefault = val.Default;
        String t = ConvertToType(baseDefault);
        DefVal = t;
        DevVal = t;
        PreVal = t;
        val.OnValueChanged += _ValueChanged;
        val.OnDeviceRemoved += _ValueClear;
        val.OnDeviceAdded += _ValueSet;

        List<seValue> l = new List<seValue>();
        values = l;
        l.Add(val);
        this.ResetDisplay();
    }

    /// <summary>
    /// DisplayBox, label and value are left unset here, and values starts empty.
    /// </summary>
    public HexCtrl()
    {
        useValueMask = 1;
        values = new List<seValue>();
    }

    /// <summary>
    /// Writing the TextBox raises TextChanged, so the new text reaches the values through
    /// hexParentChanged, just as typed input would. When _noWrite is set, the method returns false
    /// and leaves the text untouched.
    /// </summary>
    public override bool setValueAsString(string inData)
    {
        if ( this._noWrite) {
            return false;
        }
        this.DisplayBox.Text = inData;
        return true;
    }
    /// <summary>
    /// Called whenever a value is changed or set.
    /// 
    /// Sets (Dev)Val based on stat
    /// </summary>
    public override void UpdateDeviceValue()
    {
        // The flags are reset before the readiness check. An early return therefore leaves masked
        // false, default true and changed false, while DevVal keeps its old text.
        DevValMasked = false;
        DevValDefault = true;
        DevValChanged = false;
        // With no values, nothing beyond the flag reset happens.
        if (values.Count > 0)
        {
            String s = "";
            foreach (seValue v in values)
            {
                if (!v.isReady())
                {
                    return; //wait until all values are set
                }
                bool b = v.isMasked();
                // The field counts as masked or changed if any one value is, and as default only
                // if all values are.
                this.DevValMasked |= b;
                b = v.isDefault();
                this.DevValDefault &= b;
                b = v.isChanged();
                this.DevValChanged |= b;
            }
            foreach (seValue v in values)
            {
                // One masked value masks the whole field, so three values show "******".
                if (DevValMasked)
                {
                    s += "**";
                }
                else
                {
                    int i = (int)(v.GetValue());
                    // Each value becomes at least two uppercase hex digits, with the first value
                    // leftmost. For example, 0x1 and 0xAB give "01AB". A value above 0xFF produces
                    // more digits and shifts the rest.
                    s += i.ToString("X02");
                }
            }
            if (s != lastValue)
            {
                lastValue = s;
            }
            // Disabled blanks DevVal, and DevOrg on the first pass, but lastValue keeps the real
            // text.
            if (Disabled)
            {
                s = "";
            }
            // The original default state is captured only once, from the first complete update.
            if (!DevOrgDefSet)
            {
                DevOrgDef = DevValDefault;
                DevOrgDefSet = true;
            }
            //only set original if it's the first time
            if (!DevValSet)
            {
                this.DevOrg = s;
            }
            DevVal = s;
            DevValSet = true;
        }
    }
    /// <summary>
    /// Returns the value the controller is programmed to.
    /// </summary>
    /// <returns></returns>
    public override string GetParent()
    {
        return DisplayBox.Text;
    }
    /// <summary>
    /// Sets the parent control's value to val.
    /// </summary>
    /// <param name="val">Value to set it to.</param>
    public override void SetParent(string val)
    {
        // This writes the text like setValueAsString does, but without checking _noWrite.
        DisplayBox.Text = val;
    }
    public override void UpdateDisabled()
    {
    }

    /// <summary>
    /// Basically does nothing.
    /// </summary>
    /// <param name="val"></param>
    /// <returns></returns>
    public override string LabelStr(string val)
    {
        return (val);
    }

    /// <summary>
    /// Converts a ulong value to a String value.
    /// </summary>
    /// <param name="aVal">the incoming number</param>
    /// <returns></returns>
    public override String ConvertToType(ulong aVal)
    {
        // Zero always comes back as a single "0", whatever the field width.
        if (aVal == 0)
        {
            return ("0");
        }
        int len = 0;
        foreach (seValue v in values)
        {
            // The width is two digits per value. Only when there are no values is the width taken
            // from the mask, at one digit per nibble, and the value masked. For example, mask
            // 0xFFF gives width 3, so 0x1234 becomes "234".
            len += 2;
        }
        if (len == 0)
        {
            ulong tmp = this.mask;
            while (tmp > 0)
            {
                tmp >>= 4;
                len++;
            }
            aVal &= this.mask;
        }
        // len 4 gives "X04", and len 12 gives "X012", which still means width 12.
        string f = String.Format("X0{0}", len);
        return (aVal.ToString(f));
    }

    /// <summary>
    /// This parses a hex string into outLen entries, one byte per entry, with the first entry most
    /// significant. The output is cleared first.
    /// </summary>
    public unsafe bool HexToByte(string str, ulong* output, ulong outLen)
    {
        string chars = "0123456789ABCDEF";
        // Uppercasing lets lowercase hex digits through.
        String msg = str.ToUpper();
        uint i;
        for (i = 0; i < outLen; i++)
            output[i] = 0;
        // An odd length gets a leading "0" so the digits pair up, so "ABC" becomes "0ABC".
        if (msg.Length % 2 != 0)
        {
            msg = msg.Insert(0, "0");
        }
        ulong len = outLen * 2;

        // The string is left-padded to 2*outLen digits. With outLen 2, "ABC" gives output[0]=0x0A
        // and output[1]=0xBC. An empty string gives all zeros and returns true.
        if ((ulong)msg.Length < len)
        {
            while ((ulong)msg.Length < len)
            {
                msg = msg.Insert(0, "0");
            }
        }
        byte b = 0;
        int j = 0;
        int k = 0;
        for (; j < msg.Length; j++)
        {
            int a;
            if ((ulong)k >= outLen)
            {
                return false;
            }
            if ((a = chars.IndexOf(msg[j])) < 0)
                return false;
            // After the first digit of a pair, output[k] holds only the high nibble. It is
            // complete once the second digit is added.
            b = (byte)((b * 0x10) + (uint)a);
            output[k] = b;
            if (j % 2 != 0) {
                b = 0;
                k++;
            }
        }
        return true;

    }
    /// <summary>
    /// Called when the TextBox is changed: sets each value to its byte of the hex string.
    /// </summary>
    public override unsafe void Change()
    {
        // This reserves one stack slot per value. With no values, only empty text parses.
        ulong* bytes = stackalloc ulong[values.Count];
        // The values are written only if the whole text parses. Otherwise none change and Changed
        // stays as it was, but the display is still refreshed.
        if (HexToByte(DisplayBox.Text, bytes, (ulong)values.Count))
        {
            for (int i = 0; i < values.Count; i++)
            {
                SetValueLocked(values[i], bytes[i]);
            }
            // Changed is set even when the parsed bytes equal the current values.
            Changed = true;
        }
        UpdateDisplay();
    }
    /// <summary>
    /// Event handler that sets (or clears) the value when the TextBox has been modified.
    /// </summary>
    public void hexParentChanged(Object sender, System.EventArgs e)
    {
        // While Locked is set, text changes are ignored entirely.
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
}
