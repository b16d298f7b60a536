using System;
using System.Windows.Forms;

namespace Extensions
{
	/// <summary>
	/// Centres the box over its owner: a CBT hook on the calling thread moves the box when it is
	/// first activated, then removes itself.
	/// </summary>
	public class MsgBox
	{
		public static DialogResult Show(IWin32Window owner, string messageBoxText)
		{
			MsgBox msgbox = new MsgBox(owner);
			// This overload uses the text as the caption too. Every overload that takes no icon
			// shows Warning.
			return msgbox.Show(messageBoxText, messageBoxText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static DialogResult Show(IWin32Window owner, string messageBoxText, string caption)
		{
			MsgBox msgbox = new MsgBox(owner);
			return msgbox.Show(messageBoxText, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static DialogResult Show(IWin32Window owner, string messageBoxText, string caption, MessageBoxButtons button)
		{
			MsgBox msgbox = new MsgBox(owner);
			return msgbox.Show(messageBoxText, caption, button, MessageBoxIcon.Warning);
		}

		public static DialogResult Show(IWin32Window owner, string messageBoxText, string caption, MessageBoxButtons button, MessageBoxIcon icon)
		{
			MsgBox msgbox = new MsgBox(owner);
			return msgbox.Show(messageBoxText, caption, button, icon);
		}

		private IWin32Window m_ownerWindow = null;
		private IntPtr m_hHook = IntPtr.Zero;

		/// <summary>
		/// オーナーウィンドウを指定したコンストラクタ
		/// </summary>
		/// <param name="window">オーナーウィンドウ</param>
		private MsgBox(IWin32Window window)
		{
			m_ownerWindow = window;
		}

		private DialogResult Show(string messageBoxText, string caption, MessageBoxButtons button, MessageBoxIcon icon)
		{
			IntPtr hInstance = WinAPI.GetWindowLong(m_ownerWindow.Handle, WinAPI.GWL_HINSTANCE);
			IntPtr threadId = WinAPI.GetCurrentThreadId();

			// The hook must be set before MessageBox.Show, because the box window is created and
			// activated inside that modal call. The delegate is kept alive until the box closes,
			// so the collector cannot free the callback that native code holds.
			WinAPI.HOOKPROC hookProc = new WinAPI.HOOKPROC(HookProc);
			m_hHook = WinAPI.SetWindowsHookEx(WinAPI.WH_CBT, hookProc, hInstance, threadId);

			DialogResult result = MessageBox.Show(m_ownerWindow, messageBoxText, caption, button, icon);
			GC.KeepAlive(hookProc);
			return result;
		}

		/// <summary>
		/// フックプロシージャ
		/// CBTフックは、中断や破棄など各種の<BR/>
		/// ウィンドウアクティベーション、作成、移動操作に<BR/>
		/// 関連した通知を受け取ります。<BR/>
		/// </summary>
		/// <param name="nCode">通知のタイプを指定するHCBT_*定数</param>
		/// <param name="wParam">
		/// nCodeに依存する追加情報を含む、
		/// ウィンドウハンドルなど
		/// </param>
		/// <param name="lParam">
		/// nCodeに依存する追加情報を含む、
		/// 32ビット値
		/// </param>
		/// <returns>あるコードはシステムですべての先行する処理の終了をもたらす値を返します。</returns>
		private IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam)
		{
			if (nCode == WinAPI.HCBT_ACTIVATE)
			{
				// メッセージボックスのウィンドウ矩形を求める
				WinAPI.RECT rect = new WinAPI.RECT(0, 0, 0, 0);
				WinAPI.RECT messageBoxRect = new WinAPI.RECT(0, 0, 0, 0);
				WinAPI.GetWindowRect(m_ownerWindow.Handle, out rect);
				WinAPI.GetWindowRect(wParam, out messageBoxRect);
				
				// 親ウィンドウの中央にメッセージボックスが表示されるように修正する
				// ※親ウィンドウが大き過ぎMessageBoxが画面におさまらない場合は、
				// 親ウィンドウをオーナーにしない方が良い。
				int x = (rect.Left + (rect.Right - rect.Left) / 2) - ((messageBoxRect.Right - messageBoxRect.Left) / 2);
				// Centre minus half the box size. For example, an owner spanning 100 to 900 and a
				// box 300 wide give x = 500 - 150 = 350.
				int y = (rect.Top + (rect.Bottom - rect.Top) / 2) - ((messageBoxRect.Bottom - messageBoxRect.Top) / 2);

				WinAPI.SetWindowPos(wParam, 0, x, y, 0, 0,
					(uint)(WinAPI.SWP_NOSIZE | WinAPI.SWP_NOZORDER | WinAPI.SWP_NOACTIVATE));

				// Pass the event on while the hook is still valid, then unhook so later
				// activations are not moved again.
				IntPtr result = WinAPI.CallNextHookEx(m_hHook, nCode, wParam, lParam);
				WinAPI.UnhookWindowsHookEx(m_hHook);

				m_hHook = IntPtr.Zero;

				return result;
			}
			return WinAPI.CallNextHookEx(m_hHook, nCode, wParam, lParam);
		}
	}
}
