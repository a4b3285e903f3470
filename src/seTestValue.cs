/*
 * Holds the values one test field can take, each as a seVal that pairs a device byte with what a
 * check box, combo box or numeric box shows, and walks them as a ring. The add methods fill
 * valList. findFirst picks the first entry the bound control can show and records it as the start.
 * findNext or findPrev then step around the list with wrap-around until they reach that start
 * again and return null. valListFirst and valListLast carry this search state between calls, and
 * Reset clears both along with the list and the control references.
 */
using System;
using evvera;

namespace evvera
{
    /// <summary>
    /// boolean and seBool share the value 0, so isValBox treats both as the check-box case.
    /// </summary>
    public enum seValType_t_
    {
        boolean = 0,
        seBool = 0,
        combobox,
        numbox
    }

    public partial class seTestValue
    {
        public seValType_t_ valType;
        public unsafe string interfaceName;
        public unsafe string fieldName;
        public System.Windows.Forms.NumericUpDown NumberInput;
        public System.Windows.Forms.TextBox tbox;
        public System.Windows.Forms.ComboBox cobox;
        public System.Windows.Forms.CheckBox chbox;
        public System.Windows.Forms.Label ValueLabel;
        public System.Drawing.FontStyle lblStyle;
        public int valStart;
        public int valCount;
        public unsafe byte* valTest;
        public unsafe string valString;
        public int valBool_int;
        public int valMask;                  //which shared bit is being tested.
        public bool valTest_bool;
        public int valTest_int;
        public bool valDefault_bool;
        public bool valDefault_bool_set;
        public int numMin;
        public int numMax;
        public unsafe string lblExpect;
        public bool devLast_bool;
        public uint lastWrite;
        public uint lastSet;

        // for multibit values
        public int valListLast;
        /// <summary>
        /// These are indexes into valList for the ring walk. In valListLast, -1 means no search is
        /// running; in valListFirst, it means the start has not been captured yet.
        /// </summary>
        public int valListFirst;
        public System.Collections.ArrayList valList;

        /// <summary>
        /// valList must exist before Reset runs, because Reset clears it.
        /// </summary>
        public seTestValue()
        {
            numMin = -1;
            numMax = -1;
            lastWrite = 0;
            lastSet = 0;
            valList = new System.Collections.ArrayList();
            Reset();
        }
        // find first bit where valBool == b
        public virtual seVal findBool(bool b)
        {
            int i;
            seVal rval;
            if (valList.Count == 0)
            {
                return null;
            }
            for (i = 0; i < valList.Count; ++i)
            {
                rval = (seVal)valList[i];
                // Only seBool types can match here, so for combo or numeric types this returns
                // null even when the list is not empty.
                if (valType == seValType_t_.seBool
                    && rval.valBool == b)
                {
                    return rval;
                }
            }
            return null;
        }
        public virtual seVal findNext()
        {
            int j;
            int i;
            if (valList.Count <= 1)
            {
                return null;
            }
            // Advances the cursor with wrap-around: with three entries and valListLast at 2, the
            // index becomes 3 and wraps to 0.
            i = valListLast + 1;
            valListLast = i;
            if (i >= valList.Count)
            {
                valListLast = 0;
            }
            j = valListLast;
            // Reaching the captured start means every entry was visited once, so the cursor is set
            // to -1 to end the search.
            if (j == valListFirst)
            {
                valListLast = -1;
                return null;
            }
            return (seVal)valList[j];

        }
        /// <summary>
        /// Finds the given entry by reference and returns the one after it, wrapping from last to
        /// first. It does not touch the search cursors, and returns null when the entry is absent
        /// or there are fewer than two values.
        /// </summary>
        public virtual seVal findNext(seVal @in)
        {
            int i;
            seVal v;
            int k;
            int j;
            if (valList.Count <= 1)
            {
                return null;
            }
            for (i = 0; i < valList.Count; ++i)
            {
                v = (seVal)valList[i];
                if (v == @in)
                {
                    break;
                }
            }

            if (i < 0 || i >= valList.Count)
            {//not found?
                return null;
            }
            k = i + 1;
            if (k < valList.Count)
            {
                j = k;
            }
            else
            {
                j = 0;
            }
            i = j;
            return (seVal)valList[i];
        }
        //return the last next, or invalidate the search
        public virtual seVal findPrev()
        {
            int i;
            int j;
            if (valList.Count <= 1)
            {
                return null;
            }
            i = valListFirst;
            if (i < 0)
            {
                return null;
            }
            // A finished search leaves valListLast at -1, so the walk restarts just behind the
            // recorded start. The start is cleared, to be captured again below.
            if (valListLast < 0)
            {//initialize "to end"
                j = i - 1;
                if (j < 0)
                {
                    valListLast = valList.Count - 1;
                }
                else
                {
                    valListLast = j;
                }
                valListFirst = -1;
            }

            // Steps back one with wrap: with four entries, valListFirst 1 and valListLast 3, the
            // cursor moves to 2 and valList[2] is returned.
            j = valListLast - 1;
            if (j < 0)
            {
                valListLast = valList.Count - 1;
            }
            else
            {
                valListLast = j;
            }
            j = valListLast;
            i = valListFirst;
            if (j == i)
            {
                valListLast = -1;
                return null;
            }
            if (i < 0)
            {
                valListFirst = j;
            }//capture where we started.
            return (seVal)valList[valListLast];
        }
        public virtual seVal findFirst()
        {
            int i;
            seVal rval;
            valListFirst = -1;
            // findNext needs at least two entries, so a single entry is returned here directly and
            // becomes both cursors.
            if (valList.Count == 1)
            {//return the only valid entry, or bust.
                valListLast = 0;
                valListFirst = 0;
                return (seVal)valList[0];
            }
            i = 0;
            int idx = -1;
            while (i < valList.Count)
            {
                seVal tmp;
                tmp = (seVal)valList[i];
                if (isValBox(tmp))
                {//idx is valid
                    idx = i;
                    break;
                }
                ++i;
            }
            if (idx < 0)
            {
                valListLast = -1;
                valListFirst = -1;
                return null;
            }
            //now idx is the first valid index to return.
            valListLast = idx - 1;//findNext steps onto idx

            rval = findNext();
            if (rval == null)
            {
                valListLast = -1;
                valListFirst = -1;
                return null;
            }
            valListFirst = valListLast;//found.
            return rval;//return the first 
        }

        public virtual seVal findDeviceVal(byte inVal)
        {
            seVal s;
            int i;
            for (i = 0; i < valList.Count; ++i)
            {
                s = (seVal)valList[i];
                // Masking first means that with valMask 0x04, an input of 0x0C becomes 0x04 and
                // matches the entry whose devValue is 4.
                if ((valMask & inVal) == s.devValue)
                {
                    return s;
                }
            }
            return null;
        }

        /// <summary>
        /// valType, valMask, lastWrite and lastSet keep their values.
        /// </summary>
        public unsafe void Reset()
        {
            NumberInput = null;
            tbox = null;
            cobox = null;
            chbox = null;
            ValueLabel = null;
            valCount = 0;
            valStart = 0;
            lblStyle = System.Drawing.FontStyle.Regular;
            valString = "";
            lblExpect = "";
            fieldName = "";
            interfaceName = "";
            valDefault_bool_set = false;

            numMin = -1;
            numMax = -1;

            valList.Clear();
            valListLast = -1;
            valListFirst = -1;
            return;
        }
        /// <summary>
        /// Adds device value 0 as false, then the mask as true, so findDeviceVal can tell the bit's
        /// two states apart.
        /// </summary>
        public unsafe bool addBool(byte mask)
        {
            seVal v;
            seVal v_0;
            v_0 = new seVal();
            v_0.devValue = 0;
            v_0.valBool = false;
            valList.Add(v_0);
            v = new seVal();
            v.devValue = mask;
            v.valBool = true;
            valList.Add(v);
            return true;
        }
        public unsafe bool addNum(int @in)
        {
            seVal v;
            v = new seVal();
            // The device byte keeps only the low eight bits while valInt keeps the full number, so
            // 300 gets devValue 44.
            v.devValue = (byte)@in;
            v.valInt = @in;
            valList.Add(v);
            return true;
        }
        // can the box show this value
        public bool isValBox(seVal v)
        {
            // The combo and numeric cases read cobox and NumberInput directly, so the matching
            // control must be attached before findFirst runs.
            switch (valType)
            {
                case seValType_t_.combobox:
                    return cobox.Items.IndexOf(v.boxString) >= 0;
                case seValType_t_.numbox:
                    return v.valInt >= NumberInput.Minimum && v.valInt <= NumberInput.Maximum;
                default:
                    return chbox != null;
            }
        }
        /// <summary>
        /// The range includes last: first 0, last 10, step 5 adds 0, 5 and 10. The loop expects a
        /// positive step.
        /// </summary>
        public bool addNums(int first, int last, int step)
        {
            for (int i = first; i <= last; i += step)
            {
                addNum(i);
            }
            return true;
        }
        public unsafe bool addCombo(int idx, string name)
        {
            // The index, truncated to a byte, doubles as the device value.
            return addCombo(idx, name, (byte)idx);
        }
        public unsafe bool addCombo(int idx, string name, byte dev)
        {
            seVal v;
            v = new seVal();
            v.valInt = idx;
            v.devValue = dev;
            v.boxString = name;
            valList.Add(v);
            return true;
        }
    };
};
