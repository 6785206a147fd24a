/*
 * Subclasses native windows by swapping their window procedure for a managed one that turns mouse
 * activity into WM_MOUSEMOVE messages sent to the window's parent. StartSubclass installs
 * MyWndProc on a window. MyWndProc swallows mouse moves and button presses and forwards every
 * other message to the saved previous procedure. StopSubclass puts that saved procedure back, so
 * it relies on StartSubclass having run first.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Text;

namespace ScreenSaverCreator
{
	/// <summary>
	/// 用于对window消息进行截取
	/// </summary>
	public class SubClassHWnd
	{
		#region WinAPI Interop
		private const int GWL_WNDPROC = -4;
		private const int WM_KEYDOWN = 0x100;
		private const int WM_MOUSEMOVE = 0x200; 
		private const int WM_LBUTTONDOWN = 0x201; 
		private const int WM_RBUTTONDOWN = 0x204; 
		private const int WM_RBUTTONDBLCLK = 0x206;
		
		[DllImport ( "user32", EntryPoint = "GetClassName" )]
		public static extern int GetClassName ( int hwnd, StringBuilder lpClassName, int nMaxCount );

		private delegate int EnumChildProc ( IntPtr hWnd, IntPtr lParam );
		[DllImport ( "user32", EntryPoint = "EnumChildWindows" )]
		public static extern int EnumChildWindows ( int hwndParent, Delegate lpEnumFunc, int lParam );

		private delegate int Win32WndProc ( IntPtr hWnd, int Msg, int wParam, int lParam );
		[DllImport ( "user32", EntryPoint="SetWindowLong" )]private extern static IntPtr SetWindowLong ( IntPtr hWnd, int nIndex, Win32WndProc newProc );

		[DllImport("user32", EntryPoint = "CallWindowProc",CharSet= CharSet.Ansi)]private extern static int CallWindowProc ( IntPtr lpPrevWndFunc, IntPtr hWnd, int Msg, int wParam, int lParam );

		[DllImport("user32", EntryPoint="SetWindowLong")]private extern static IntPtr SetWindowLong ( IntPtr hWnd, int nIndex, IntPtr newProc );
		
		[DllImport("user32", EntryPoint="GetCursorPos")]public extern static int GetCursorPos ( ref Point lpPoint );
		[DllImport("user32", EntryPoint="ScreenToClient")]public extern static int ScreenToClient ( int hwnd, ref Point lpPoint );
		[DllImport("user32.dll", EntryPoint="SendMessage")]public extern static int SendMessage ( 
			IntPtr hWnd, uint Msg, int wParam, int lParam );

		[DllImport("user32.dll", EntryPoint="GetParent",CharSet= CharSet.Ansi)]
		public extern static IntPtr GetParent (IntPtr hWnd);

		#endregion
		
		public IntPtr oldWndProc=IntPtr.Zero;

		/// <summary>
		/// Held in a field because native code keeps only a pointer to this delegate. If it were
		/// collected while the window is subclassed, the next message would call freed code. It is
		/// made once and serves every window that this instance subclasses.
		/// </summary>
		Win32WndProc newWndProc=null;
		
		public void StartSubclass ( IntPtr hWnd )
		{
			if ( newWndProc == null )
				newWndProc = new Win32WndProc(MyWndProc);
			// Only the first call records the previous procedure. Later windows have theirs
			// discarded, so every window under one instance forwards to, and is restored with, the
			// first window's original procedure.
			if ( oldWndProc.ToInt32() != 0 )
				SetWindowLong (hWnd, GWL_WNDPROC, newWndProc );
			else
				oldWndProc = SetWindowLong (hWnd, GWL_WNDPROC, newWndProc);
		}
		
		public void StopSubclass ( IntPtr hWnd )
		{
			SetWindowLong (hWnd, GWL_WNDPROC, oldWndProc );			
		}

		private int MyWndProc(IntPtr hWnd, int Msg, int wParam, int lParam)
		{	
			switch (Msg)
			{
				// A press reaches the parent as a mouse move with wParam and lParam zero, meaning
				// no keys held at point (0,0); returning 0 keeps the child from handling the click
				// itself.
				case WM_RBUTTONDOWN:
					SendMessage(GetParent(hWnd),WM_MOUSEMOVE,0,0);
					return 0;
				case WM_LBUTTONDOWN:
					SendMessage(GetParent(hWnd),WM_MOUSEMOVE,0,0);
					return 0;
				// lParam packs x in its low word and y in its high word, relative to the child's
				// client area, and is passed to the parent unchanged.
				case WM_MOUSEMOVE:
					SendMessage(GetParent(hWnd),WM_MOUSEMOVE,wParam,lParam);
					return 0;
				default:
					return CallWindowProc(oldWndProc, hWnd, Msg, wParam, lParam);
			} 
		}	
	}
}
