/*
 * Checks the administrator password settings in FormAccount and the login they require.
 * SetPassword stores a name and password through the account form. Later tests read them back
 * through Login or FormAccount, refuse bad entries, and check that FormLogin and Start let only
 * the stored pair through.
 */
using System.Windows.Forms;
using Xunit;

namespace RDPMan.Tests
{
    public class LoginTests : Ui
    {
        /// <summary>
        /// Checks "need the password" and enters the same value in both password boxes, so only the
        /// name and password can be refused.
        /// </summary>
        static void SetPassword(string name, string password)
        {
            var account = new FormAccount();
            Get<CheckBox>(account, "checkBoxNeedThePassword").Checked = true;
            Get<TextBox>(account, "textBoxAdminUserName").Text = name;
            Get<TextBox>(account, "textBoxAdminPassword").Text = password;
            Get<TextBox>(account, "textBoxAdminPassword2").Text = password;
            Click(account, "buttonXPOK_Click");
        }

        [Fact]
        public void PasswordSettingIsStoredAndShownAgain()
        {
            SetPassword("admin_1", "secret");

            var again = new FormAccount();
            Assert.True(Get<CheckBox>(again, "checkBoxNeedThePassword").Checked);
            Assert.Equal("admin_1", Get<TextBox>(again, "textBoxAdminUserName").Text);
            // The confirmation box is filled with the stored password too, not left empty.
            Assert.Equal("secret", Get<TextBox>(again, "textBoxAdminPassword2").Text);
            var login = new Login();
            login.ReadFromDB();
            Assert.Equal(new object[] { true, "admin_1", "secret" }, new object[] { login.NeedThePassword, login.AdminUserName, login.AdminPassword });
        }

        /// <summary>
        /// Each row has one bad field and the one message it must give: an empty name, 21
        /// characters over the limit of 20, a space in the name, a symbol in the password, or a
        /// confirmation that differs.
        /// </summary>
        [Theory]
        [InlineData("", "pw", "pw", "ユーザ名はかならず入力してください。")]
        [InlineData("abcdefghijklmnopqrstu", "pw", "pw", "ユーザ名は20文字以内で入力してください。")]
        [InlineData("ad min", "pw", "pw", "ユーザ名は英数字と「_」で入力してください。")]
        [InlineData("admin", "", "", "パスワードはかならず入力してください。")]
        [InlineData("admin", "abcdefghijklmnopqrstu", "abcdefghijklmnopqrstu", "パスワードは20文字以内で入力してください。")]
        [InlineData("admin", "pw!", "pw!", "パスワードは英数字と「_」で入力してください。")]
        [InlineData("admin", "pw", "pv", "パスワード欄と確認用パスワード欄に入力されたものが一致しません。")]
        public void PasswordSettingRefusesABadEntry(string name, string password, string confirmation, string message)
        {
            var account = new FormAccount();
            Get<CheckBox>(account, "checkBoxNeedThePassword").Checked = true;
            Get<TextBox>(account, "textBoxAdminUserName").Text = name;
            Get<TextBox>(account, "textBoxAdminPassword").Text = password;
            Get<TextBox>(account, "textBoxAdminPassword2").Text = confirmation;

            var messages = Modal(() => Click(account, "buttonXPOK_Click"));

            Assert.Equal(new[] { message }, messages);
            var login = new Login();
            login.ReadFromDB();
            // After a refusal nothing is stored, so the password stays not required.
            Assert.False(login.NeedThePassword);
        }

        [Fact]
        public void LoginLetsTheStoredPairInAndRefusesAnother()
        {
            SetPassword("admin", "secret");
            var main = new FormMain();
            // The main window is the owner because a successful login sets its LoginEnable; it is
            // cleared first so the change can be seen.
            var login = new FormLogin { Owner = main };
            main.LoginEnable = false;
            Get<TextBox>(login, "textBoxAdminUserName").Text = "admin";
            Get<TextBox>(login, "textBoxAdminPassword").Text = "wrong";

            var refused = Modal(() => Click(login, "buttonXPOK_Click"));
            Assert.Equal(new[] { "ユーザ名またはパスワードが違います。" }, refused);
            Assert.False(main.LoginEnable);

            Get<TextBox>(login, "textBoxAdminPassword").Text = "secret";
            Click(login, "buttonXPOK_Click");
            Assert.True(main.LoginEnable);
        }

        [Fact]
        public void StartAsksForThePasswordFirst()
        {
            SetPassword("admin", "secret");

            FormMain form = null;
            // With a password set, Start shows the login form modally, and the tree is filled only
            // after OK with the stored pair.
            Modal(() => form = Start(), f =>
            {
                Get<TextBox>(f, "textBoxAdminUserName").Text = "admin";
                Get<TextBox>(f, "textBoxAdminPassword").Text = "secret";
                Click(f, "buttonXPOK_Click");
            });
            Assert.Equal("リモートデスクトップ接続", Tree(form).Nodes[0].Text);

            // Cancelling leaves LoginEnable false and the tree without even the root.
            Modal(() => form = Start(), f => Click(f, "buttonXPCancel_Click"));
            Assert.False(form.LoginEnable);
            Assert.Empty(Tree(form).Nodes);
        }
    }
}
