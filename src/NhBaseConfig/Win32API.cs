/*
 * Collects the user32 P/Invoke declarations and unmanaged-memory helpers that NhLauncher and
 * NhBaseConfig call. Senders pair IntPtrAlloc, which sizes and fills a global heap block from one
 * value, with IntPtrFree once the call reading it has returned. GetWindowClass wraps GetClassName
 * for the launcher window lookup.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace NhBaseConfig
{
    public class Win32API
    {
        /// <summary>
        /// Field order dwData, cbData, lpData follows the Win32 COPYDATASTRUCT. With default
        /// sequential layout, it marshals to 12 bytes in a 32-bit process and 24 in a 64-bit one (8
        /// + 4 + 4 padding + 8).
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public UIntPtr dwData;
            public int cbData;

            public IntPtr lpData;
        }

        /// <summary>
        /// Callback type for EnumWindows: return true to continue enumerating, false to stop.
        /// </summary>
        public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        #region Constant and Structures
        public const int LBN_SELCHANGE = 0x1;
        public const int WM_COMMAND = 0x111;
        public const int WM_PAINT = 0xF;
        public const int LB_GETCURSEL = 0x188;
        public const int LB_GETTEXTLEN = 0x18a;
        public const int LB_ADDSTRING = 0x180;
        public const int LB_GETTEXT = 0x189;
        public const int LB_DELETESTRING = 0x182;
        public const int LB_GETCOUNT = 0x18B;
        /// <summary>
        /// Message id NhLauncher uses for every command. For this message, the system copies the
        /// lpData block across processes.
        /// </summary>
        public const int WM_COPYDATA = 0x4A;
        public const int SW_MAXIMIZE = 3;
        public const int SW_SHOWNORMAL = 1;
        #endregion
        #region DLL Import
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int cmdShow);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int SendMessage(IntPtr hwnd, int msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wParam, String lParam);

        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int PostMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern int PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        [DllImport("user32.dll")]
        public static extern int GetWindowText(int hWnd, StringBuilder title, int size);

        /// <summary>
        /// LPStr marshals the class name buffer as ANSI text.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetClassName(IntPtr hwnd, [MarshalAs(UnmanagedType.LPStr)]StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll")]
        public static extern int GetWindowModuleFileName(int hWnd, StringBuilder title, int size);

        [DllImport("user32.dll")]
        public static extern int EnumWindows(EnumWindowsProc ewp, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(int hWnd);
        #endregion
        #region Private Win32 Tools

        public static string GetWindowClass(IntPtr hwnd)
        {
            // Names longer than the 255-character buffer come back truncated. A failed call leaves
            // the builder empty, so an empty string is returned.
            StringBuilder sb = new StringBuilder(255);
            GetClassName(hwnd, sb, 255);
            return sb.ToString();
        }

        public static IntPtr IntPtrAlloc<T>(T param)
        {
            // The block is sized by Marshal.SizeOf of the value: a uint or float gives 4 bytes, a
            // COPYDATASTRUCT 12 or 24. The caller owns the block and releases it with IntPtrFree.
            IntPtr retVal = Marshal.AllocHGlobal(Marshal.SizeOf(param));
            // false because a freshly allocated block holds no earlier structure whose contents
            // would need releasing.
            Marshal.StructureToPtr(param, retVal, false);
            return retVal;
        }

        public static void IntPtrFree(IntPtr preAllocated)
        {
            // A zero pointer throws rather than being ignored, so each block is freed exactly
            // once.
            if (IntPtr.Zero == preAllocated)
                throw new Exception("Go Home");

            Marshal.FreeHGlobal(preAllocated);
            // Changes only this method's copy of the pointer; callers clear their own variable
            // after the call.
            preAllocated = IntPtr.Zero;
        }
        #endregion
    }
}
