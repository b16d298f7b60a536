/*
 * Drives the connection-profile screens end to end and checks what each action leaves in the tree,
 * the stored row and the .rdp file. Each test starts the main window or a FormSet, fills fields
 * and fires handlers by name, then reads the row back with RDP.ReadFromDB through the ID in the
 * node's NodeInfo tag. Written .rdp files are parsed back with Settings, and their keys are
 * compared in the order they were written. The client version set through WinRegistry is set
 * before the FormSet or the file is made, and it decides which keys are written and which controls
 * are enabled.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Extensions;
using RemoteDeskTop;
using Xunit;

namespace RDPMan.Tests
{
    public class ConnectionTests : Ui
    {
        /// <summary>
        /// Turns a UTF-16 .rdp file into key to typed value, split at each line's first colon, so
        /// "full address:s:web01" gives key "full address" and value "s:web01". A line with no
        /// colon makes Substring throw, and a repeated key makes ToDictionary throw. That is why
        /// the dropped file below is rewritten before it is parsed again.
        /// </summary>
        static Dictionary<string, string> Settings(string rdpFile)
        {
            return File.ReadAllLines(rdpFile, Encoding.Unicode).ToDictionary(l => l.Substring(0, l.IndexOf(':')), l => l.Substring(l.IndexOf(':') + 1));
        }

        [Fact]
        public void AddedProfileIsStoredAndShownAgainForEditing()
        {
            var form = Start();
            TreeNode root = Tree(form).Nodes[0];
            // The returned node's NodeInfo tag holds the computer name and the row ID that the
            // rest of the test reads back.
            TreeNode item = AddConnection(form, root, "web", "web01", "pw_1");
            var info = (NodeInfo)item.Tag;
            Assert.Equal(new[] { "web", "web01" }, new[] { item.Text, info.ComputerName });

            // Set inside the edit form's callback before any field is changed, so it records what
            // the form loaded: address and decrypted password.
            string shown = null;
            Menu(form, item, "toolStripMenuItemEdit_Click", f =>
            {
                shown = Get<TextBox>(f, "textBoxFull_address").Text + " " + Get<TextBox>(f, "textBoxPassword").Text;
                // Index 1 of the audio box has value 2 (ControlsTests lists values 0, 2, 1), which
                // is the audiomode checked below.
                Get<MultiColumnComboBox>(f, "multiColumnComboBoxAudioMode").SelectedIndex = 1;
                Get<TextBox>(f, "textBoxRDPName").Text = "web2";
                Click(f, "buttonXPSet_Click");
            });

            Assert.Equal("web01 pw_1", shown);
            Assert.Equal("web2", item.Text);
            RDP stored = new RDP().ReadFromDB(info.ID);
            // screen_mode_id is never set in this test, so the 2 expected is what adding and
            // editing store by default.
            Assert.Equal(new object[] { "web2", 2, 2, "pw_1" }, new object[] { stored.RDPName, stored.audiomode, stored.screen_mode_id, stored.password });
        }

        [Fact]
        public void DoubleClickEditGivesQuickConnectTheNewComputer()
        {
            var form = Start();
            TreeNode item = AddConnection(form, Tree(form).Nodes[0], "gw1", "host1");

            Tree(form).SelectedNode = item;
            // Call passes no sender or event args, so the handler can only work from the tree's
            // selected node set just before.
            Modal(() => Call(form, "treeViewRDP_NodeMouseDoubleClick", null, null), f =>
            {
                Get<TextBox>(f, "textBoxFull_address").Text = "host2";
                Click(f, "buttonXPSet_Click");
            });

            // The node's own NodeInfo, not just the stored row, must carry the edited computer
            // name.
            Assert.Equal("host2", ((NodeInfo)item.Tag).ComputerName);
        }

        [Fact]
        public void ProgramGatewayAndPerformanceOptionsAreSavedAndShownAgain()
        {
            new DB();
            // No main window is used here. ID 0 makes SetValue add a row, and set.ID then holds
            // that row's ID for ReadFromDB and for the second form.
            var set = new FormSet { ID = 0 };
            Get<TextBox>(set, "textBoxRDPName").Text = "app";
            Get<CheckBox>(set, "checkBoxAlternateShell").Checked = true;
            Get<TextBox>(set, "textBoxAlternateShell").Text = @"C:\app.exe";
            Get<TextBox>(set, "textBoxShellWorkingDirectory").Text = @"C:\work";
            Get<CheckBox>(set, "checkBoxDisable_Wallpaper").Checked = false;
            Get<RadioButton>(set, "radioButton次の設定を使用する").Checked = true;
            Get<TextBox>(set, "textBoxGatewayhostname").Text = "gw01";
            Get<CheckBox>(set, "checkBoxGatewayusagemethod").Checked = true;
            Get<MultiColumnComboBox>(set, "multiColumnComboBoxGatewaycredentialssource").SelectedIndex = 2;
            set.SetValue();

            RDP stored = new RDP().ReadFromDB(set.ID);
            // An unchecked checkBoxDisable_Wallpaper is stored as disable_wallpaper 1 and shown
            // unchecked again below. The "use these settings" radio button is stored as
            // gatewayprofileusagemethod 1, and credentials index 2 as 2.
            Assert.Equal(new object[] { @"C:\app.exe", @"C:\work", 1, "gw01", 2, 1, 1 },
                new object[] { stored.alternate_shell, stored.shell_working_directory, stored.disable_wallpaper, stored.gatewayhostname, stored.gatewayusagemethod, stored.gatewayprofileusagemethod, stored.gatewaycredentialssource });

            var again = new FormSet { ID = set.ID };
            // The form is shown and the second tab selected before the Visible checks: in WinForms
            // a control whose parent is hidden reports Visible false.
            again.Show();
            again.LoadValue();
            Get<TabControl>(again, "tabControl1").SelectedIndex = 1;
            Assert.True(Get<CheckBox>(again, "checkBoxAlternateShell").Checked);
            Assert.Equal(@"C:\work", Get<TextBox>(again, "textBoxShellWorkingDirectory").Text);
            Assert.True(Get<Control>(again, "buttonXPSearch1").Visible && Get<Control>(again, "buttonXPSearch2").Visible);
            Assert.False(Get<CheckBox>(again, "checkBoxDisable_Wallpaper").Checked);
            Assert.True(Get<RadioButton>(again, "radioButton次の設定を使用する").Checked);
            Assert.True(Get<CheckBox>(again, "checkBoxGatewayusagemethod").Checked);
            // The gateway controls must come back enabled from the loaded values, not only
            // checked.
            Assert.True(Get<CheckBox>(again, "checkBoxGatewayusagemethod").Enabled);
            Assert.Equal("gw01", Get<TextBox>(again, "textBoxGatewayhostname").Text);
            Assert.Equal(2, Get<MultiColumnComboBox>(again, "multiColumnComboBoxGatewaycredentialssource").SelectedIndex);
        }

        [Fact]
        public void SymbolNameOrCloseAddNothing()
        {
            var form = Start();
            TreeNode root = Tree(form).Nodes[0];
            var refused = Menu(form, root, "toolStripMenuItemAdd_Click", f =>
            {
                // "a*b" holds a symbol, so Set shows one refusal and keeps the form open for
                // Close. Neither step may add a node or a row.
                Get<TextBox>(f, "textBoxRDPName").Text = "a*b";
                Click(f, "buttonXPSet_Click");
                Click(f, "buttonXPClose_Click");
            });

            Assert.Equal(new[] { "設定名で使用できない文字が使われています。" }, refused);
            Assert.Empty(root.Nodes);
            Assert.Empty(new DB().SelectSQL("SELECT * FROM [T_RDP]").Rows);
        }

        [Fact]
        public void DeleteRemovesRowAndItemAndAnItemWithoutRowIsRemovedOnDoubleClick()
        {
            var form = Start();
            TreeNode root = Tree(form).Nodes[0];
            TreeNode web = AddConnection(form, root, "web", "web01");
            TreeNode db = AddConnection(form, root, "db", "db01");

            // Deleting through the menu must remove both the tree node and the row; ReadFromDB
            // gives null for an ID with no row.
            Menu(form, web, "toolStripMenuItemDelete_Click");
            Assert.Equal(new[] { db }, root.Nodes.Cast<TreeNode>());
            Assert.Null(new RDP().ReadFromDB(((NodeInfo)web.Tag).ID));

            // The row is deleted behind the form's back. The double click then reports that no
            // matching data is in the database and removes the orphaned node.
            new RDP().DeleteFromDB(((NodeInfo)db.Tag).ID);
            Tree(form).SelectedNode = db;
            var messages = Modal(() => Call(form, "treeViewRDP_NodeMouseDoubleClick", null, null));
            Assert.Equal(new[] { "該当するデータがデータベースに見当たりません。" }, messages);
            Assert.Empty(root.Nodes);
        }

        [Fact]
        public void NormalFileHasTheFirstTabAndDetailedAddsTheSecond()
        {
            var form = Start();
            int id = ((NodeInfo)AddConnection(form, Tree(form).Nodes[0], "web", "web01", "pw").Tag).ID;
            string normal = Path.Combine(Folder, "normal.rdp"), detailed = Path.Combine(Folder, "detailed.rdp");
            var rdp = new RDP();
            // The version is read before writing, since, as the version 5 test shows, it decides
            // which keys the file gets.
            rdp.GetVersion();

            Assert.True(rdp.WriteRDPToText(id, normal, false));
            Assert.True(rdp.WriteRDPToText(id, detailed, true));

            var first = Settings(normal);
            var both = Settings(detailed);
            Assert.Equal("s:web01", first["full address"]);
            // The password is written only as the binary "password 51" entry, never as a plain
            // "password" key.
            Assert.StartsWith("b:", first["password 51"]);
            Assert.False(first.ContainsKey("password"));
            Assert.False(first.ContainsKey("disable themes"));
            Assert.Equal("i:0", both["disable themes"]);
            // The detailed file is the normal file's keys followed by these extra keys in exactly
            // this order.
            Assert.Equal(first.Keys.Concat(new[] { "autoreconnection enabled", "disable wallpaper", "disable full window drag", "disable menu anims", "disable themes", "disable cursor setting", "bitmapcachepersistenable", "allow desktop composition", "allow font smoothing", "gatewayhostname", "gatewayusagemethod", "gatewaycredentialssource", "gatewayprofileusagemethod", "promptcredentialonce", "prompt for credentials", "alternate shell", "shell working directory" }), both.Keys);
            // The values a newly added profile writes for these keys, each with its type prefix.
            Assert.Equal(new[] { "i:1", "i:0", "i:0", "s:*", "i:0", "i:1", "i:0", "i:1" },
                new[] { "compression", "disable cursor setting", "redirectposdevices", "drivestoredirect", "authentication level", "negotiate security layer", "remoteapplicationmode", "promptcredentialonce" }.Select(k => both[k]));
        }

        [Fact]
        public void DroppedFileBecomesAProfileWithTheSameSettingsAndPassword()
        {
            var form = Start();
            TreeNode root = Tree(form).Nodes[0];
            var written = new RDP().ReadFromDB(((NodeInfo)AddConnection(form, root, "web", "web01:3390", "pw_1").Tag).ID);
            string file = Path.Combine(Folder, "copy.rdp");
            written.WriteRDPToText(written.ID, file, true);
            // The appended lines add an unknown key, a line with no colon and a non-numeric
            // session bpp. They also repeat drivestoredirect and authentication level with new
            // values. The import must skip the first three, keep the earlier session bpp, and take
            // the later values of the repeated keys.
            File.AppendAllText(file, "unknown setting:i:1\r\nno colon\r\nsession bpp:i:x\r\ndrivestoredirect:s:C:\r\nauthentication level:i:2\r\n", Encoding.Unicode);

            // With no node selected the drop shows no message and adds nothing, so the only row is
            // the one AddConnection made.
            Tree(form).SelectedNode = null;
            var refused = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move);
            Assert.Empty(Modal(() => Call(form, "treeViewRDP_DragDrop", Tree(form), refused)));
            Assert.Single(new DB().SelectSQL("SELECT * FROM [T_RDP]").Rows);

            Tree(form).SelectedNode = root;
            var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move);
            var messages = Modal(() => Call(form, "treeViewRDP_DragDrop", Tree(form), drop));

            Assert.Empty(messages);
            // With the root selected the file becomes its second child, named after the file
            // without ".rdp".
            TreeNode item = root.Nodes[1];
            Assert.Equal("copy", item.Text);
            RDP read = new RDP().ReadFromDB(((NodeInfo)item.Tag).ID);
            Assert.Equal(new object[] { "web01:3390", written.session_bpp, written.keyboardhook, written.disable_themes, written.winposstr },
                new object[] { read.full_address, read.session_bpp, read.keyboardhook, read.disable_themes, read.winposstr });
            // The imported profile has no plain password; its "password 51" decrypts back to pw_1,
            // and the edit form shows that.
            Assert.Equal("", read.password);
            Assert.Equal("pw_1", read.DecryptRDPPassword(read.password_51));
            // Rewriting the imported profile shows it kept the later appended values, "s:C:" and
            // "i:2".
            read.WriteRDPToText(read.ID, file, true);
            Assert.Equal(new[] { "s:C:", "i:2" }, new[] { Settings(file)["drivestoredirect"], Settings(file)["authentication level"] });
            string shown = null;
            Menu(form, item, "toolStripMenuItemEdit_Click", f => { shown = Get<TextBox>(f, "textBoxPassword").Text; f.Close(); });
            Assert.Equal("pw_1", shown);
        }

        [Fact]
        public void MissingIdGivesNoProfileAndNoFile()
        {
            new DB();
            // With no row for ID 42, ReadFromDB gives null, and WriteRDPToText returns false
            // without creating the file.
            Assert.Null(new RDP().ReadFromDB(42));
            Assert.False(new RDP().WriteRDPToText(42, Path.Combine(Folder, "none.rdp"), true));
            Assert.False(File.Exists(Path.Combine(Folder, "none.rdp")));
        }

        [Fact]
        public void VersionFiveDisablesAndLeavesOutTheVersionSixSettings()
        {
            var form = Start();
            int id = ((NodeInfo)AddConnection(form, Tree(form).Nodes[0], "web", "web01").Tag).ID;
            // Version "5" is stored before GetVersion and before FormSet is constructed, so both
            // the file and the form see version 5.
            new WinRegistry().SetRegistry("mstsc", "5");
            var rdp = new RDP();
            Assert.Equal(5, rdp.GetVersion());
            string file = Path.Combine(Folder, "v5.rdp");

            rdp.WriteRDPToText(id, file, true);
            var set = new FormSet();

            var keys = Settings(file).Keys;
            Assert.Contains("disable themes", keys);
            Assert.DoesNotContain("redirectsmartcards", keys);
            Assert.DoesNotContain("redirectclipboard", keys);
            Assert.DoesNotContain("gatewayhostname", keys);
            Assert.DoesNotContain("allow font smoothing", keys);
            // Under version 5 the form disables these controls and shows the version number.
            Assert.False(Get<CheckBox>(set, "checkBoxRedirectSmartCards").Enabled);
            Assert.False(Get<GroupBox>(set, "groupBoxTS").Enabled);
            Assert.Equal("5", Get<Label>(set, "labelVersionNo").Text);
        }

        [Fact]
        public void RefetchStoresTheClientVersion()
        {
            new WinRegistry().SetRegistry("mstsc", "5");
            var set = new FormSet();

            var messages = Modal(() => Click(set, "buttonXPVersion_Click"));

            Assert.Equal(new[] { "終了しました。" }, messages);
            // The refetch stores 0 in place of the 5 set above, in the stored value and in the
            // label, and reports that it has finished.
            Assert.Equal("0", new WinRegistry().GetRegistry("mstsc"));
            Assert.Equal("0", Get<Label>(set, "labelVersionNo").Text);
        }
    }
}
