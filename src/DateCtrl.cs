/*
 * Binds a DateTimePicker to one seValue whose low three bytes pack either a date (year minus 2000,
 * month, day, from high to low byte) or a time (hour, minute, second). Device values come in
 * through the ValueCtrl event handlers and ConvertToType. Picker edits go out through
 * ParentChanged, Change and SetValueLocked. A year of 1999 marks an all-ones field: ConvertToType
 * produces it, LabelStr shows it as "-", and SetParent replaces it with the current time. The same
 * file also holds interop helpers for native strings and a plain record of a panel and its tree
 * node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using msclr;
using msclr.interop;

/// <summary>
/// The uppercase members share the values 0 and 1, so a switch on dct matches either spelling.
/// </summary>
public enum DateCtrlType
{
    Date = 0,
    DATE = 0,
    Time = 1,
    TIME = 1
}
/// <summary>
/// Controls a DateTimePicker that stores a numeral value.
/// </summary>
public class DateCtrl : ValueCtrl
{
    //parent control
    protected DateTimePicker PickerControl;
    /// <summary>
    /// A standard .NET format specifier: "d" gives the short date and "t" gives the short time.
    /// </summary>
    protected string format;
    protected DateCtrlType dct;

    /// <summary>
    /// Construct a control that displays and allows the modification of a binary
    /// ulong field.
    /// </summary>
    /// <param name="fn">The name of the enclosed field (for debugging purposes)</param>
    /// <param name="obj">DateTimePicker object, linked to!</param>
    /// <param name="lbl">The device value label object.</param>
    /// <param name="val">The value object being controlled.</param>
    public DateCtrl(string fn, DateTimePicker obj, Label lbl, seValue val, DateCtrlType _dct)
    {
        PickerControl = obj;
        label = lbl;
        fieldName = fn;
        this.dct = _dct;
        // A cast value outside 0 and 1 falls back to the date format here, but Change returns for
        // it without writing.
        switch (_dct)
        {
            case DateCtrlType.Date: format = "d"; break;
            case DateCtrlType.Time: format = "t"; break;
            default: format = "d"; break;
        }
        // The events are wired before ResetDisplay. ResetDisplay sets the picker while Locked is
        // true, so the resulting ValueChanged is ignored by ParentChanged.
        PickerControl.ValueChanged += new EventHandler(ParentChanged);
        mask = 0xFF;
        value = val;
        value.OnValueChanged += _ValueChanged;
        value.OnDeviceRemoved += _ValueClear;
        value.OnDeviceAdded += _ValueSet;
        // The default, device and previous values all start at the construction time, so a fresh
        // control shows that time until the device reports.
        this.DefVal = DateTime.Now;
        DevVal = DefVal;
        PreVal = DefVal;
        this.ResetDisplay();
    }

    /// <summary>
    /// Leaves PickerControl, format and value unset, so the picker and value members need the other
    /// constructor first.
    /// </summary>
    public DateCtrl()
    {

    }
    public override bool setValueAsString(string inData)
    {
        if ( this._noWrite) {
            return false;
        }
        try
        {
            // Parsing or assigning a value the picker rejects throws, and this returns false. A
            // successful assignment raises ValueChanged, which reaches Change unless the control
            // is Locked.
            DateTime t = Convert.ToDateTime(inData);
            PickerControl.Value = t;
        }
        catch (Exception)
        {
            return false;
        }
        return true;

    }
    /// <summary>
    /// This gets what ever drives the display information.
    /// In this case, the displayTime of the DateTimePicker control.
    /// </summary>
    /// <returns></returns>
    public override DateTime GetParent()
    {
        return PickerControl.Value;
    }
    /// <summary>
    /// This sets what ever drives the display information.
    /// In this case, the displayTime of the DateTimePicker control.
    /// </summary>
    /// <returns></returns>
    public override void SetParent(DateTime val)
    {
        // The 1999 marker from ConvertToType is never shown in the picker; the current time is
        // shown instead.
        if (val.Year == 1999)
        {
            PickerControl.Value = DateTime.Now;
        }
        else {
            PickerControl.Value = val;
        }
    }
    /// <summary>
    /// Compares the formatted strings, not the instants. Under "t", two times that differ only in
    /// seconds count as equal, and under "d" the time of day is ignored.
    /// </summary>
    public override Boolean CompareParent(DateTime inval) {       
        DateTime v = this.GetParent();
        
        String val = LabelStr ( v );
        
        return string.Compare(LabelStr(inval) , val) == 0;
        
    }
    /// <summary>
    /// Returns the formatted display string of the date object.
    /// </summary>
    /// <param name="val"></param>
    /// <returns></returns>
    public override string LabelStr(DateTime val)
    {
        if (val.Year == 1999)
        {
            return "-";
        }
        return val.ToString(format);

    }
    /// <summary>
    /// Converts a ulong value to a DateTime value.
    /// </summary>
    /// <param name="aVal">the incoming number</param>
    /// <returns></returns>
    public override DateTime ConvertToType(ulong aVal)
    {
        // Splits the low 24 bits into bytes. For example, 0x180C1F gives hi=24, mid=12, lo=31:
        // 2024-12-31 as a date, but an invalid time because hour 24 is above 23.
        ulong lo;
        ulong mid;
        ulong hi;
        lo = aVal & 0xff;
        mid = (aVal >> 8) & 0xff;
        hi = (aVal >> 16) & 0xff;
        DateTime o;
        switch (dct) {
            case DateCtrlType.Date:
            // Short-circuiting keeps months 0 and 13 away from DaysInMonth. The check hi<=99
            // limits years to 2000–2099.
            if (mid >= 1 && mid <= 12 && hi <= 99 && lo >= 1 && lo <= (ulong)DateTime.DaysInMonth((int)(hi + 2000), (int)mid))
            {
                o = new DateTime((int)(hi + 2000), (int)(mid), (int)(lo));
                return o;
            }
            break;

            case DateCtrlType.Time:
            if (hi <= 23 && mid <= 59 && lo <= 59)
            {
                // The date part is fixed at 2000-01-01, so only the time of day carries
                // information.
                o = new DateTime(2000, 1, 1, (int)(hi), (int)(mid), (int)(lo));
                return o;
            }
            break;
        }
        // Reached only after validation fails. Exactly 0xFFFFFF becomes the 1999 marker, and any
        // other invalid input falls back to DefVal. Set bits above bit 23 make this equality fail.
        if (aVal == 16777215)
        {
            o = new DateTime(1999, 1, 1);
            return o;
        }
        return DefVal;
    }
    /// <summary>
    /// Called when a change is made to the controller.
    /// Ticks off the Changed Boolean internal to the class.
    /// </summary>
    public override void Change()
    {

        DateTime gp = this.GetParent();
        // Only years 2000–2099 fit in one byte, so dates outside that range, including the 1999
        // marker, are never written. In Time mode this checks the picker's date part too.
        if (gp.Year >= 2000 && gp.Year <= 2099)
        {
            ulong v;
            ulong mi;
            ulong ho;
            ulong yr;
            ulong mo;
            switch (dct) {
                case DateCtrlType.Date:
                // This is the inverse of ConvertToType. For 2024-12-31: yr=0x1800,
                // mo=(12+0x1800)<<8=0x180C00, v=0x180C1F.
                yr = ((ulong)(gp.Year -2000)) << 8;
                mo = ((ulong)gp.Month + yr) << 8;
                v = (ulong)gp.Day + mo;
                break;

                case DateCtrlType.Time:
                ho = ((ulong)gp.Hour) << 8;
                mi = ((ulong)gp.Minute + ho) << 8;
                v = (ulong)gp.Second + mi;
                break;

                default:
                return;
            }
            
            // The new value is written unless a disable value is configured and the device
            // currently holds exactly that value.
            ulong curVal = (ulong)value.GetValue();
            if ((!DisValSet)
                || (curVal != DisVal))
            {
                // VLocked is set during the write, so the value's own OnValueChanged echo is
                // ignored by _ValueChanged.
                SetValueLocked(v);
                Changed = true;
                UpdateDisplay();
            }
        }
    }
}

namespace msclr
{
    namespace interop
    {
        internal class context_node_base
        {
            public static bool _Needs_Context = true;
        }

        internal class marshal_context : IDisposable
        {
            /// <summary>
            /// Returns null for a null pointer. Otherwise it scans to the terminating zero byte,
            /// which is excluded from the length; if the first byte is zero, end never moves and
            /// the result is empty.
            /// </summary>
            public unsafe string ToManagedString(sbyte* _from)
            {
                if (_from == null)
                {
                    return null;
                }

                sbyte* end = _from;
                if (*_from != 0)
                {
                    while (*++end != 0)
                    {
                    }
                }

                int length = (int)(end - _from);
                return new string(_from, 0, length);
            }

            internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

            private void CleanUp()
            {
                // Items that are not IDisposable are skipped. The list is not emptied, so a second
                // Dispose disposes the same items again.
                foreach (object item in _clean_up_list)
                {
                    IDisposable disposable = item as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }

            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    CleanUp();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            public class ReleaseSentinel
            {
            }

            public class ReleaseMarker
            {
            }
        }

        internal class NativeStringBuffer : context_node_base, IDisposable
        {
            private unsafe sbyte* _ptr;

            private unsafe void ReleaseBuffer()
            {
                Module1.delete(_ptr);
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual unsafe void Dispose(bool disposing)
            {
                if (disposing)
                {
                    Module1.delete(_ptr);
                }
                else
                {
                    ReleaseBuffer();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        internal class UnmanagedUnicodeString : context_node_base, IDisposable
        {
            private IntPtr _ip;

            /// <summary>
            /// Copies the string into HGlobal memory as UTF-16 and stores that address through
            /// _to_object. The caller's pointer is valid only until Dispose frees the memory.
            /// </summary>
            public unsafe UnmanagedUnicodeString(char** _to_object, string _from_object)
            {
                IntPtr tp = Marshal.StringToHGlobalUni(_from_object);
                _ip = tp;
                *_to_object = (char*)(_ip).ToPointer();
            }

            private void Unmarshal()
            {
                // A zero handle means nothing was allocated, so freeing is skipped.
                if (_ip != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(_ip);
                }
            }

            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    Unmarshal();
                }
                else
                {
                    Unmarshal();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}

/// <summary>
/// Pairs a panel with its tree node name and display text. The node array stays null and hidden
/// stays false until assigned.
/// </summary>
public class sePanelData 
{
    public  System.Windows.Forms.Panel PanelControl;
    public  System.String nodeName;
    public  System.String nodeText;
    public  System.Windows.Forms.TreeNode[] node;
    public  System.Boolean disabled;
    public  System.Boolean hidden;
    public  sePanelData(System.String node,System.String name,System.Windows.Forms.Panel panel) {
        nodeName = node; nodeText = name; PanelControl = panel; disabled = false; }
    public  sePanelData() {}
};
