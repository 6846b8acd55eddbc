/*
 * Declares user32 calls through P/Invoke. SendMessage with WM_VSCROLL and SB_BOTTOM scrolls a
 * window to its end, and the other two read and change the foreground window.
 */
using System;
using System.Runtime.InteropServices;

namespace ComManager {
	internal static class Win32 {
		public const int WM_VSCROLL = 0x115;
		public const int SB_BOTTOM = 7;

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool SetForegroundWindow(IntPtr hWnd);
	}
}
