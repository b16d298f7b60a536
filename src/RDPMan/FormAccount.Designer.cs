namespace RDPMan {
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    public partial class FormAccount {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAccount));
            this.textBoxAdminPassword = new System.Windows.Forms.TextBox();
            this.labelAdminPassword = new System.Windows.Forms.Label();
            this.textBoxAdminUserName = new System.Windows.Forms.TextBox();
            this.labelAdminUserName = new System.Windows.Forms.Label();
            this.textBoxAdminPassword2 = new System.Windows.Forms.TextBox();
            this.labelAdminPassword2 = new System.Windows.Forms.Label();
            this.checkBoxNeedThePassword = new System.Windows.Forms.CheckBox();
            this.buttonXPCancel = new PinkieControls.ButtonXP();
            this.buttonXPOK = new PinkieControls.ButtonXP();
            this.SuspendLayout();
            // 
            // textBoxAdminPassword
            // 
            this.textBoxAdminPassword.Location = new System.Drawing.Point(88, 63);
            this.textBoxAdminPassword.Name = "textBoxAdminPassword";
            this.textBoxAdminPassword.PasswordChar = '*';
            this.textBoxAdminPassword.Size = new System.Drawing.Size(131, 19);
            this.textBoxAdminPassword.TabIndex = 4;
            // 
            // labelAdminPassword
            // 
            this.labelAdminPassword.AutoSize = true;
            this.labelAdminPassword.Location = new System.Drawing.Point(12, 63);
            this.labelAdminPassword.Name = "labelAdminPassword";
            this.labelAdminPassword.Size = new System.Drawing.Size(52, 12);
            this.labelAdminPassword.TabIndex = 3;
            this.labelAdminPassword.Text = "パスワード";
            // 
            // textBoxAdminUserName
            // 
            this.textBoxAdminUserName.Location = new System.Drawing.Point(88, 38);
            this.textBoxAdminUserName.Name = "textBoxAdminUserName";
            this.textBoxAdminUserName.Size = new System.Drawing.Size(131, 19);
            this.textBoxAdminUserName.TabIndex = 2;
            // 
            // labelAdminUserName
            // 
            this.labelAdminUserName.AutoSize = true;
            this.labelAdminUserName.Location = new System.Drawing.Point(12, 38);
            this.labelAdminUserName.Name = "labelAdminUserName";
            this.labelAdminUserName.Size = new System.Drawing.Size(47, 12);
            this.labelAdminUserName.TabIndex = 1;
            this.labelAdminUserName.Text = "ユーザ名";
            // 
            // textBoxAdminPassword2
            // 
            this.textBoxAdminPassword2.Location = new System.Drawing.Point(88, 88);
            this.textBoxAdminPassword2.Name = "textBoxAdminPassword2";
            this.textBoxAdminPassword2.PasswordChar = '*';
            this.textBoxAdminPassword2.Size = new System.Drawing.Size(131, 19);
            this.textBoxAdminPassword2.TabIndex = 6;
            // 
            // labelAdminPassword2
            // 
            this.labelAdminPassword2.AutoSize = true;
            this.labelAdminPassword2.Location = new System.Drawing.Point(12, 88);
            this.labelAdminPassword2.Name = "labelAdminPassword2";
            this.labelAdminPassword2.Size = new System.Drawing.Size(41, 12);
            this.labelAdminPassword2.TabIndex = 5;
            this.labelAdminPassword2.Text = "確認用";
            // 
            // checkBoxNeedThePassword
            // 
            this.checkBoxNeedThePassword.AutoSize = true;
            this.checkBoxNeedThePassword.Location = new System.Drawing.Point(15, 12);
            this.checkBoxNeedThePassword.Name = "checkBoxNeedThePassword";
            this.checkBoxNeedThePassword.Size = new System.Drawing.Size(168, 16);
            this.checkBoxNeedThePassword.TabIndex = 0;
            this.checkBoxNeedThePassword.Text = "起動時にパスワードを要求する";
            this.checkBoxNeedThePassword.UseVisualStyleBackColor = true;
            // 
            // buttonXPCancel
            // 
            this.buttonXPCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPCancel.DefaultScheme = true;
            this.buttonXPCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXPCancel.Hint = "キャンセルします。";
            this.buttonXPCancel.Location = new System.Drawing.Point(139, 117);
            this.buttonXPCancel.Name = "buttonXPCancel";
            this.buttonXPCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXPCancel.Size = new System.Drawing.Size(80, 20);
            this.buttonXPCancel.TabIndex = 8;
            this.buttonXPCancel.Text = "キャンセル";
            this.buttonXPCancel.Click += new System.EventHandler(this.buttonXPCancel_Click);
            // 
            // buttonXPOK
            // 
            this.buttonXPOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPOK.DefaultScheme = true;
            this.buttonXPOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXPOK.Hint = "設定します。";
            this.buttonXPOK.Location = new System.Drawing.Point(14, 117);
            this.buttonXPOK.Name = "buttonXPOK";
            this.buttonXPOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXPOK.Size = new System.Drawing.Size(80, 20);
            this.buttonXPOK.TabIndex = 7;
            this.buttonXPOK.Text = "OK";
            this.buttonXPOK.Click += new System.EventHandler(this.buttonXPOK_Click);
            // 
            // FormAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 151);
            this.Controls.Add(this.checkBoxNeedThePassword);
            this.Controls.Add(this.textBoxAdminPassword2);
            this.Controls.Add(this.labelAdminPassword2);
            this.Controls.Add(this.buttonXPCancel);
            this.Controls.Add(this.buttonXPOK);
            this.Controls.Add(this.textBoxAdminPassword);
            this.Controls.Add(this.labelAdminPassword);
            this.Controls.Add(this.textBoxAdminUserName);
            this.Controls.Add(this.labelAdminUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "パスワードの設定";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAccount_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
