/*
 * Lets the user turn the start-up password requirement on or off and set the admin user name and
 * password. The constructor loads values from a shared static Login object into the controls. OK
 * checks the inputs only when the checkbox is ticked, copies them back, calls SetToDB and closes.
 * Cancel closes without saving, and Enter moves focus like Tab.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Extensions;

namespace RDPMan
{
	public partial class FormAccount : Form
	{
		private PinkieControls.ButtonXP buttonXPCancel;
		private PinkieControls.ButtonXP buttonXPOK;
		private TextBox textBoxAdminPassword;
		private Label labelAdminPassword;
		private TextBox textBoxAdminUserName;
		private Label labelAdminUserName;
		/// <summary>
		/// Static, so every instance of this form reads and writes the same Login object, and
		/// values set on it remain after the dialog closes.
		/// </summary>
		private static Login _Login = new Login();
		private TextBox textBoxAdminPassword2;
		private Label labelAdminPassword2;
		private CheckBox checkBoxNeedThePassword;
		private IContainer components = null;

		public FormAccount()
		{	
			try
			{
				// Must run before the controls are touched below, because they are null until it
				// creates them.
				InitializeComponent();

				//データベースから接続情報を読み込む
				_Login.ReadFromDB();
				if(_Login.NeedThePassword)
				{
					checkBoxNeedThePassword.Checked = true;
				}
				else
				{
					checkBoxNeedThePassword.Checked = false;
				}
				textBoxAdminUserName.Text = _Login.AdminUserName;
				textBoxAdminPassword.Text = _Login.AdminPassword;
				textBoxAdminPassword2.Text = _Login.AdminPassword;
			}
			catch(Exception exc)
			{
                MsgBox.Show(this, exc.Message);
			}
		}

		//Cancel
		private void buttonXPCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		//OK
		private void buttonXPOK_Click(object sender, EventArgs e)
		{
			try
			{
				if(checkBoxNeedThePassword.Checked)
				{
					// Set before the checks, so a failed check returns with the shared object
					// already flagged but SetToDB not called.
					_Login.NeedThePassword = true;

					//入力チェック
					if(textBoxAdminUserName.Text == "")
					{
                        MsgBox.Show(this, "ユーザ名はかならず入力してください。");
						return;
					}
					// Counts UTF-16 chars: 20 passes, 21 is rejected.
					if(textBoxAdminUserName.Text.Length > 20)
					{
                        MsgBox.Show(this, "ユーザ名は20文字以内で入力してください。");
						return;
					}
					if(!InputCheck(textBoxAdminUserName.Text))
					{
                        MsgBox.Show(this, "ユーザ名は英数字と「_」で入力してください。");
						return;
					}
					if(textBoxAdminPassword.Text == "")
					{
                        MsgBox.Show(this, "パスワードはかならず入力してください。");
						return;
					}
					if(textBoxAdminPassword.Text.Length > 20)
					{
                        MsgBox.Show(this, "パスワードは20文字以内で入力してください。");
						return;
					}
					if(!InputCheck(textBoxAdminPassword.Text))
					{
                        MsgBox.Show(this, "パスワードは英数字と「_」で入力してください。");
						return;
					}
					if(textBoxAdminPassword.Text != textBoxAdminPassword2.Text)
					{
                        MsgBox.Show(this, "パスワード欄と確認用パスワード欄に入力されたものが一致しません。");
						return;
					}
				}
				else
				{
					// When unchecked no check runs, so empty or any other text in both boxes is
					// saved as it stands.
					_Login.NeedThePassword = false;
				}

				//データベースに書き込む
				_Login.AdminUserName = textBoxAdminUserName.Text;
				_Login.AdminPassword = textBoxAdminPassword.Text;
				_Login.SetToDB();

				Close();
			}
			catch(Exception exc)
			{
                MsgBox.Show(this, exc.Message);
			}
		}

		//入力チェック(英数字のみ)
		public bool InputCheck(string s)
		{
			try
			{
				// The anchors and + require at least one char and a match over the whole string:
				// "admin_1" passes, "" and "a-b" fail.
				Regex regex = new Regex(@"^[A-Za-z0-9_]+$");
				if( !regex.IsMatch( s ) )
				{
					return false;
				}
				return true;
			}
			catch(Exception exc)
			{
				throw exc;
			}
		}

		//Enterキーでフォーカス移動
		private void FormAccount_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				// KeyPreview lets the form see Enter before the focused control. Shift+Enter moves
				// focus backward, and Handled keeps the key from the control.
				this.ProcessTabKey(!e.Shift);
				e.Handled = true;
			}
		}
	}
}
