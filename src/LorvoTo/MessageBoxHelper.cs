using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace LorvoTo
{
    public static class MessageBoxHelper
    {
        // Đóng tất cả các MessageBox đang mở bằng cách gửi thông điệp WM_CLOSE
        public static void CloseAllMessageBoxes()
        {
            // EnumWindows visits top-level windows of every process on the desktop; only the
            // dialogs of this program's own process are closed.
            uint ownProcessId = (uint)Process.GetCurrentProcess().Id;
            EnumWindows((hWnd, lParam) =>
            {
                // Lấy tên class của cửa sổ
                StringBuilder sb = new StringBuilder(256);
                // Class names longer than 255 characters are cut to fit the 256-char buffer;
                // "#32770" fits easily.
                GetClassName(hWnd, sb, sb.Capacity);

                // Kiểm tra nếu class của cửa sổ là hộp thoại MessageBox
                GetWindowThreadProcessId(hWnd, out uint processId);
                if (sb.ToString() == "#32770" && processId == ownProcessId) // #32770 là class name của hộp thoại MessageBox
                {
                    // Gửi thông điệp để đóng cửa sổ
                    PostMessage(hWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                }
                // Returning false would stop the enumeration after the first window.
                return true; // Tiếp tục duyệt qua các cửa sổ khác
            }, IntPtr.Zero);
        }

        // Hàm EnumWindows cho phép duyệt qua tất cả các cửa sổ
        [DllImport("user32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

        // Hàm GetClassName để lấy tên class của cửa sổ
        [DllImport("user32.dll")]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        // Process that owns a window
        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        // Hàm PostMessage để gửi thông điệp tới một cửa sổ
        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        // Thông điệp đóng cửa sổ
        private const int WM_CLOSE = 0x0010;

        // Khai báo delegate để dùng với EnumWindows
        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);
    }

}
