using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace iControl.ActivityHooks
{
	/// <summary>
	/// System-wide keyboard hook. Each event's KeyEventArgs carries the key code together with the
	/// Control, Shift and Alt modifiers held at that moment, from either side's keys.
	/// </summary>
	public class UserActivityHook
	{
		private const int WH_KEYBOARD_LL = 13;
		private const int WM_KEYDOWN = 0x0100;
		private const int WM_SYSKEYDOWN = 0x0104;

		private delegate IntPtr LowLevelKeyboardProc(int nCode, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern IntPtr SetWindowsHookEx(int idHook, LowLevelKeyboardProc lpfn, IntPtr hMod, uint dwThreadId);

		[DllImport("user32.dll")]
		private static extern bool UnhookWindowsHookEx(IntPtr hhk);

		[DllImport("user32.dll")]
		private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

		//------------------------------------------------
		// MEMBERS
		//------------------------------------------------
		IntPtr m_HookHandle = IntPtr.Zero;
		// Held here so that the garbage collector keeps the callback alive while Windows holds it.
		LowLevelKeyboardProc m_HookProc;
		Keys m_Modifiers = Keys.None;

		public event KeyEventHandler KeyDown;
		public event KeyEventHandler KeyUp;

		//------------------------------------------------
		// METHODS
		//------------------------------------------------
		/// <summary>
		/// Installs the hook. Windows calls it on this thread, which must run a message loop.
		/// </summary>
		public void Start()
		{
			if (m_HookHandle != IntPtr.Zero)
				return;

			m_HookProc = HookCallback;
			m_HookHandle = SetWindowsHookEx(WH_KEYBOARD_LL, m_HookProc, Marshal.GetHINSTANCE(typeof(UserActivityHook).Module), 0);
			if (m_HookHandle == IntPtr.Zero)
				throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
		}

		public void Stop()
		{
			if (m_HookHandle == IntPtr.Zero)
				return;

			UnhookWindowsHookEx(m_HookHandle);
			m_HookHandle = IntPtr.Zero;
		}

		private IntPtr HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
		{
			// The virtual key code is the first field of the KBDLLHOOKSTRUCT that lParam points to.
			if (nCode >= 0)
				ProcessKeyMessage((int)wParam, (Keys)Marshal.ReadInt32(lParam));

			return CallNextHookEx(m_HookHandle, nCode, wParam, lParam);
		}

		/// <summary>
		/// Keeps the modifier state from a key message and raises KeyDown or KeyUp with it.
		/// </summary>
		internal void ProcessKeyMessage(int message, Keys keyCode)
		{
			bool isDown = message == WM_KEYDOWN || message == WM_SYSKEYDOWN;
			Keys modifier = GetModifier(keyCode);

			if (isDown)
				m_Modifiers |= modifier;
			else
				m_Modifiers &= ~modifier;

			KeyEventHandler handler = isDown ? KeyDown : KeyUp;
			if (handler != null)
				handler(this, new KeyEventArgs(keyCode | m_Modifiers));
		}

		private static Keys GetModifier(Keys keyCode)
		{
			switch (keyCode)
			{
				case Keys.LControlKey:
				case Keys.RControlKey:
				case Keys.ControlKey:
					return Keys.Control;
				case Keys.LShiftKey:
				case Keys.RShiftKey:
				case Keys.ShiftKey:
					return Keys.Shift;
				case Keys.LMenu:
				case Keys.RMenu:
				case Keys.Menu:
					return Keys.Alt;
				default:
					return Keys.None;
			}
		}
	}
}
