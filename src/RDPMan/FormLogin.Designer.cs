namespace RDPMan {
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    public partial class FormLogin {
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region  Windowsフォーム デザイナで生成されたコード 

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.textBoxAdminPassword = new System.Windows.Forms.TextBox();
            this.labelAdminPassword = new System.Windows.Forms.Label();
            this.textBoxAdminUserName = new System.Windows.Forms.TextBox();
            this.labelAdminUserName = new System.Windows.Forms.Label();
            this.buttonXPCancel = new PinkieControls.ButtonXP();
            this.buttonXPOK = new PinkieControls.ButtonXP();
            this.SuspendLayout();
            // 
            // textBoxAdminPassword
            // 
            this.textBoxAdminPassword.Location = new System.Drawing.Point(88, 38);
            this.textBoxAdminPassword.Name = "textBoxAdminPassword";
            this.textBoxAdminPassword.PasswordChar = '*';
            this.textBoxAdminPassword.Size = new System.Drawing.Size(131, 19);
            this.textBoxAdminPassword.TabIndex = 3;
            // 
            // labelAdminPassword
            // 
            this.labelAdminPassword.AutoSize = true;
            this.labelAdminPassword.Location = new System.Drawing.Point(12, 38);
            this.labelAdminPassword.Name = "labelAdminPassword";
            this.labelAdminPassword.Size = new System.Drawing.Size(52, 12);
            this.labelAdminPassword.TabIndex = 2;
            this.labelAdminPassword.Text = "パスワード";
            // 
            // textBoxAdminUserName
            // 
            this.textBoxAdminUserName.Location = new System.Drawing.Point(88, 13);
            this.textBoxAdminUserName.Name = "textBoxAdminUserName";
            this.textBoxAdminUserName.Size = new System.Drawing.Size(131, 19);
            this.textBoxAdminUserName.TabIndex = 1;
            // 
            // labelAdminUserName
            // 
            this.labelAdminUserName.AutoSize = true;
            this.labelAdminUserName.Location = new System.Drawing.Point(12, 13);
            this.labelAdminUserName.Name = "labelAdminUserName";
            this.labelAdminUserName.Size = new System.Drawing.Size(47, 12);
            this.labelAdminUserName.TabIndex = 0;
            this.labelAdminUserName.Text = "ユーザ名";
            // 
            // buttonXPCancel
            // 
            this.buttonXPCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPCancel.DefaultScheme = true;
            this.buttonXPCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXPCancel.Hint = "起動をやめます。";
            this.buttonXPCancel.Location = new System.Drawing.Point(139, 70);
            this.buttonXPCancel.Name = "buttonXPCancel";
            this.buttonXPCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXPCancel.Size = new System.Drawing.Size(80, 20);
            this.buttonXPCancel.TabIndex = 5;
            this.buttonXPCancel.Text = "キャンセル";
            this.buttonXPCancel.Click += new System.EventHandler(this.buttonXPCancel_Click);
            // 
            // buttonXPOK
            // 
            this.buttonXPOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPOK.DefaultScheme = true;
            this.buttonXPOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXPOK.Hint = "ログインします。";
            this.buttonXPOK.Location = new System.Drawing.Point(14, 70);
            this.buttonXPOK.Name = "buttonXPOK";
            this.buttonXPOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXPOK.Size = new System.Drawing.Size(80, 20);
            this.buttonXPOK.TabIndex = 4;
            this.buttonXPOK.Text = "OK";
            this.buttonXPOK.Click += new System.EventHandler(this.buttonXPOK_Click);
            // 
            // FormLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 104);
            this.Controls.Add(this.buttonXPCancel);
            this.Controls.Add(this.buttonXPOK);
            this.Controls.Add(this.textBoxAdminPassword);
            this.Controls.Add(this.labelAdminPassword);
            this.Controls.Add(this.textBoxAdminUserName);
            this.Controls.Add(this.labelAdminUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ログイン";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormLogin_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
