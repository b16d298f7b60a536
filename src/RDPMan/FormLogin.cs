using System;
using System.ComponentModel;
using System.Windows.Forms;
using Extensions;

namespace RDPMan
{
	/// <summary>
	/// 起動時のログイン。正しいユーザ名とパスワードでオーナーの FormMain の LoginEnable を true にする
	/// </summary>
	public partial class FormLogin : Form
	{
		private PinkieControls.ButtonXP buttonXPCancel;
		private PinkieControls.ButtonXP buttonXPOK;
		private TextBox textBoxAdminPassword;
		private Label labelAdminPassword;
		private TextBox textBoxAdminUserName;
		private Label labelAdminUserName;
		private IContainer components = null;

		public FormLogin()
		{
			InitializeComponent();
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
				Login objLogin = new Login();
				objLogin.ReadFromDB();
				if(textBoxAdminUserName.Text != objLogin.AdminUserName || textBoxAdminPassword.Text != objLogin.AdminPassword)
				{
					MsgBox.Show(this, "ユーザ名またはパスワードが違います。");
					return;
				}
				((FormMain)this.Owner).LoginEnable = true;
				Close();
			}
			catch(Exception exc)
			{
				MsgBox.Show(this, exc.Message);
			}
		}

		//Enterキーでフォーカス移動
		private void FormLogin_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				this.ProcessTabKey(!e.Shift);
				e.Handled = true;
			}
		}
	}
}
