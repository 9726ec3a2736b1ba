/*
 * Declares the Win32 GetLastInputInfo call and its struct, which report when the last keyboard or
 * mouse input occurred.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LorvoTo
{
    public partial class MainForm : Form
    {
        #region User Activity
        [StructLayout(LayoutKind.Sequential)]
        private struct LASTINPUTINFO
        {
            /// <summary>
            /// Must hold the struct's size before the call.
            /// </summary>
            public uint cbSize;
            public uint dwTime;
        }

        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);
        #endregion
    }
}
