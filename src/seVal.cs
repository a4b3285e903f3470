/*
 * Holds one setting as a bool, an int, a box string and a device byte that starts at 0xFF;
 * checkBool compares the bool with a given value.
 */
using System.Runtime.InteropServices;

namespace evvera
{
    public class seVal
    {
        public bool valBool;

        public int valInt;

        public string boxString;
        public byte devValue;
        public seVal()
        {
            devValue = 0xFF;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool checkBool([MarshalAs(UnmanagedType.U1)] bool b)
        {
            return valBool == b;
        }
    }
}
