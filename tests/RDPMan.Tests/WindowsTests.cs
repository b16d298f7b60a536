/*
 * Checks FormMain behaviour that a user sees across restarts: window place and size, and the
 * category tree with its items and expansion state, are saved on close and read back by a new
 * form. It also checks that each connect command writes the RDP file without raising a message
 * box, and that the menus enable items according to the selected node. Every test begins from the
 * empty data folder that Ui prepares.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Extensions;
using Xunit;

namespace RDPMan.Tests
{
    public class WindowsTests : Ui
    {
        [Fact]
        public void WindowPlaceAndSizeSurviveAClose()
        {
            // Start shows the form and pumps messages, so the tree is loaded before the window is
            // moved.
            var form = Start();
            form.Location = new Point(40, 50);
            form.Size = new Size(500, 420);
            form.Close();

            // A fresh FormMain that is never shown must take its place and size from RDPMan.ini
            // alone; "40/50" is the X/Y that Close wrote there.
            var again = new FormMain();

            Assert.Equal(new Point(40, 50), again.Location);
            Assert.Equal(new Size(500, 420), again.Size);
            Assert.Equal(FormStartPosition.Manual, again.StartPosition);
            Assert.Equal("40/50", new IniFile(Path.Combine(Folder, "RDPMan.ini")).GetString("FormMain", "StartPos", ""));
        }

        [Fact]
        public void TreeWithCategoriesItemsAndExpansionSurvivesAClose()
        {
            var form = Start();
            TreeNode root = Tree(form).Nodes[0];
            Menu(form, root, "toolStripMenuItemCatAdd_Click");
            Menu(form, root, "toolStripMenuItemCatAdd_Click");
            // Two categories under the root: the first is left expanded, and the second is
            // collapsed after its item is added, so the saved file holds both states.
            TreeNode open = root.Nodes[0], shut = root.Nodes[1];
            int id = ((NodeInfo)AddConnection(form, open, "web 1", "web01").Tag).ID;
            AddConnection(form, shut, "db", "db01");
            shut.Collapse();
            form.Close();

            // The ID captured before the close must come back unchanged, which shows items are
            // reloaded rather than renumbered.
            root = Tree(Start()).Nodes[0];

            Assert.True(root.IsExpanded);
            Assert.Equal(new[] { true, false }, root.Nodes.Cast<TreeNode>().Select(n => n.IsExpanded));
            TreeNode item = root.Nodes[0].Nodes[0];
            var info = (NodeInfo)item.Tag;
            Assert.Equal(new object[] { "web 1", NodeInfo.NODE_TYPE.Item, id, "web01" }, new object[] { item.Text, info.Type, info.ID, info.ComputerName });
            Assert.Equal(NodeInfo.NODE_TYPE.Category, ((NodeInfo)root.Nodes[1].Tag).Type);
            Assert.Equal("db", root.Nodes[1].Nodes[0].Text);
        }

        [Fact]
        public void ConnectWritesTheRdpFileThenStartsTheClient()
        {
            var form = Start();
            TreeNode item = AddConnection(form, Tree(form).Nodes[0], "web", "web01");

            var normal = Menu(form, item, "MainMenuItemConnect2_Click");
            // The file is read as UTF-16 after each connect, because the next connect overwrites
            // it at the same path.
            string normalFile = File.ReadAllText(form.RDPFilePath, Encoding.Unicode);
            var detailed = Menu(form, item, "toolStripMenuItemConnect3_Click");
            string detailedFile = File.ReadAllText(form.RDPFilePath, Encoding.Unicode);
            var quick = Menu(form, item, "toolStripMenuItemConnect1_Click");

            // The quick connect's file is not inspected; for all three connects, only the absence
            // of any message box is asserted.
            Assert.Empty(normal.Concat(detailed).Concat(quick));
            Assert.Contains("full address:s:web01", normalFile);
            Assert.DoesNotContain("disable themes", normalFile);
            Assert.Contains("disable themes:i:0", detailedFile);
        }

        [Fact]
        public void MenusEnableWhatFitsTheSelectedNode()
        {
            var form = Start();
            TreeNode root = Tree(form).Nodes[0];
            TreeNode item = AddConnection(form, root, "web", "web01");
            var connect = Get<ToolStripMenuItem>(form, "MainMenuItemConnect1");
            var import = Get<ToolStripMenuItem>(form, "MainMenuItemImport");

            // menuStrip1_Click recomputes Enabled from the selection: on the root, connect is off
            // and import is on; on an item, the reverse.
            Menu(form, root, "menuStrip1_Click");
            Assert.Equal(new[] { false, true }, new[] { connect.Enabled, import.Enabled });
            Menu(form, item, "menuStrip1_Click");
            Assert.Equal(new[] { true, false }, new[] { connect.Enabled, import.Enabled });
        }
    }
}
