/*
 * Translates the key of a WinForms key event into the character it types under the current
 * keyboard state, so Shift and Caps Lock change the result.
 */
using System.Runtime.InteropServices;

namespace Mirivex.Controls.Utility.Win32API
{
    public class Keyboard
    {
        [DllImport("user32.dll")]
        private static extern int ToUnicodeEx(uint wVirtKey, uint wScanCode, byte[] lpKeyState, [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 64)] short[] pwszBuff, int cchBuff, uint wFlags, uint dwhkl);

        [DllImport("user32.dll")]
        private static extern bool GetKeyboardState(byte[] lpKeyState);

        public static char KeyCodeToChar(System.Windows.Forms.KeyEventArgs e)
        {
            byte[] keyState = new byte[256];
            GetKeyboardState(keyState);

            short[] wBuff = new short[100];
            // A positive count means characters were written. Zero, or a negative dead-key result,
            // falls through to the null character.
            if (ToUnicodeEx((uint)e.KeyValue, 0, keyState, wBuff, 100, 0, 0) > 0)
            {
                return (char)wBuff[0];
            }
            return (char)0;
        }
    }
}
