/*
 * Checks the main window's tree: the first run and its data folder, categories added, renamed,
 * moved and deleted, nodes dragged onto categories, and the reset. Rename goes through the
 * category edit menu and then hands AfterLabelEdit the typed label, since no real edit box is
 * typed into. Order checks read NodeInfo.Name, because a node's text and its stored name can
 * differ.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Extensions;
using Xunit;

namespace RDPMan.Tests
{
    public class MainWindowTests : Ui
    {
        [Fact]
        public void FirstRunMakesTheDataFolderAndShowsTheRoot()
        {
            var form = Start();

            TreeNode root = Tree(form).Nodes.Cast<TreeNode>().Single();
            Assert.Equal("リモートデスクトップ接続", root.Text);
            Assert.Equal(NodeInfo.NODE_TYPE.Root, ((NodeInfo)root.Tag).Type);
            // The database file is created in the data folder on the first start.
            Assert.True(File.Exists(Path.Combine(Folder, "RDPMan.mdb")));
        }

        /// <summary>カテゴリを編集, then the label typed in.</summary>
        static System.Collections.Generic.List<string> Rename(FormMain form, TreeNode node, string label)
        {
            Menu(form, node, "toolStripMenuItemCatEdit_Click");
            // The label is handed straight to AfterLabelEdit, and the messages it shows are
            // returned.
            return Modal(() => Call(form, "treeViewRDP_AfterLabelEdit", null, new NodeLabelEditEventArgs(node, label)));
        }

        [Fact]
        public void CategoryIsAddedRenamedOnlyToAValidNameAndDeleted()
        {
            var form = Start();
            TreeNode root = Tree(form).Nodes[0];

            Menu(form, root, "toolStripMenuItemCatAdd_Click");
            TreeNode category = root.Nodes[0];
            Assert.Equal("新規カテゴリ", category.Text);
            Assert.Equal(NodeInfo.NODE_TYPE.Category, ((NodeInfo)category.Tag).Type);

            // "web+db" has a character a category name cannot use and an empty label asks for a
            // name; only "サーバ" reaches NodeInfo.Name.
            var refused = Rename(form, category, "web+db");
            var empty = Rename(form, category, "");
            Rename(form, category, "サーバ");
            Assert.Equal(new[] { "カテゴリ名で使用できない文字があります。" }, refused);
            Assert.Equal(new[] { "カテゴリ名を入力してください。" }, empty);
            Assert.Equal("サーバ", ((NodeInfo)category.Tag).Name);

            Menu(form, category, "toolStripMenuItemCatDelete_Click");
            Assert.Empty(root.Nodes);
        }

        [Fact]
        public void UpAndDownSwapNeighbours()
        {
            var form = Start();
            TreeNode root = Tree(form).Nodes[0];
            Menu(form, root, "toolStripMenuItemCatAdd_Click");
            Menu(form, root, "toolStripMenuItemCatAdd_Click");
            Rename(form, root.Nodes[0], "A");
            Rename(form, root.Nodes[1], "B");

            // Moving B up swaps it with A, and moving that first node down swaps them back.
            Menu(form, root.Nodes[1], "toolStripMenuItemUp_Click");
            Assert.Equal(new[] { "B", "A" }, root.Nodes.Cast<TreeNode>().Select(n => ((NodeInfo)n.Tag).Name));

            Menu(form, root.Nodes[0], "toolStripMenuItemItemDown_Click");
            Assert.Equal(new[] { "A", "B" }, root.Nodes.Cast<TreeNode>().Select(n => ((NodeInfo)n.Tag).Name));

            // The root has no neighbour, so moving it up is refused with a message.
            var top = Menu(form, root, "toolStripMenuItemUp_Click");
            Assert.Equal(new[] { "最上位の要素の入れ替えはできません" }, top);
        }

        [Fact]
        public void DraggedNodeLandsOnTheCategoryAndNotOnAnItem()
        {
            var form = Start();
            TreeNode root = Tree(form).Nodes[0];
            TreeNode item = AddConnection(form, root, "web", "web01");
            Menu(form, root, "toolStripMenuItemCatAdd_Click");
            TreeNode category = root.Nodes[1];

            // The drop point is given in screen coordinates, 2 pixels inside the category's
            // bounds, so that it falls on that node.
            System.Drawing.Point at = Tree(form).PointToScreen(category.Bounds.Location);
            var drop = new DragEventArgs(new DataObject(item), 0, at.X + 2, at.Y + 2, DragDropEffects.All, DragDropEffects.Move);
            Call(form, "treeViewRDP_DragDrop", Tree(form), drop);

            TreeNode moved = category.Nodes.Cast<TreeNode>().Single();
            Assert.Equal("web", moved.Text);
            // The same ID under the category means the node was moved, not copied.
            Assert.Equal(((NodeInfo)item.Tag).ID, ((NodeInfo)moved.Tag).ID);

            TreeNode db = AddConnection(form, root, "db", "db01");
            at = Tree(form).PointToScreen(db.Bounds.Location);
            drop = new DragEventArgs(new DataObject(moved), 0, at.X + 2, at.Y + 2, DragDropEffects.All, DragDropEffects.Move);
            Call(form, "treeViewRDP_DragDrop", Tree(form), drop);
            Assert.Empty(db.Nodes);
            // Dropping on an item adds no child and sets the effect to None.
            Assert.Equal(DragDropEffects.None, drop.Effect);
        }

        [Fact]
        public void ResetDeletesTheThreeFilesAndTheNextStartIsAFirstRun()
        {
            // Start and Close leave all three files in the data folder.
            Start().Close();
            string[] files = { "RDPMan.xml", "RDPMan.mdb", "RDPMan.ini" };
            Assert.All(files, f => Assert.True(File.Exists(Path.Combine(Folder, f))));

            var form = Start();
            var messages = Modal(() => Click(form, "toolStripMenuItemInitial_Click"));

            // The reset shows one message and deletes all three files, so the next start is a
            // first run.
            Assert.Single(messages);
            Assert.All(files, f => Assert.False(File.Exists(Path.Combine(Folder, f))));
        }
    }
}
