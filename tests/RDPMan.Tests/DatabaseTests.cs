/*
 * Checks what the database holds after first and later construction, under a transaction, and
 * after the compact menu item. Values come back with Jet's types, so IDs and MAX results compare
 * as int and flags as bool.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Extensions;
using Xunit;

namespace RDPMan.Tests
{
    public class DatabaseTests : Ui
    {
        [Fact]
        public void FirstDbMakesBothTablesAndTheAdminRowAndTheNextKeepsThem()
        {
            var db = new DB();
            DataTable admin = db.SelectSQL("SELECT * FROM [T_Admin]");
            Assert.Equal("Admin", admin.Rows.Cast<DataRow>().Single()["Account"]);
            Assert.Equal(false, admin.Rows[0]["NeedThePassword"]);
            // MAX over a table with no rows is expected as 0, not null.
            Assert.Equal(0, db.SelectMAXSQL("SELECT MAX([ID]) FROM [T_RDP]"));
            db.ExecuteSQL("INSERT INTO [T_RDP] ([RDPName]) VALUES ('web')");

            var again = new DB();
            Assert.Single(again.SelectSQL("SELECT * FROM [T_Admin]").Rows);
            DataRow row = again.SelectSQL("SELECT * FROM [T_RDP]").Rows.Cast<DataRow>().Single();
            // The counter starts at 1, and the unset "session bpp" column comes back as 16.
            Assert.Equal(1, row["ID"]);
            Assert.Equal(16, row["session bpp"]);
            Assert.Equal(1, again.SelectMAXSQL("SELECT MAX([ID]) FROM [T_RDP]"));
        }

        [Fact]
        public void TransactionRollsBackOrCommitsItsStatements()
        {
            var db = new DB();
            db.BeginTransaction();
            // The ? is filled by position from the array.
            db.ExecuteSQL("INSERT INTO [T_RDP] ([RDPName]) VALUES (?)", new object[] { "web" });
            // The row is visible on the same object before rollback; a new object after rollback
            // sees none.
            Assert.Single(db.SelectSQL("SELECT * FROM [T_RDP]").Rows);
            db.RollbackTransaction();
            Assert.Empty(new DB().SelectSQL("SELECT * FROM [T_RDP]").Rows);

            db.BeginTransaction();
            db.ExecuteSQL("INSERT INTO [T_RDP] ([RDPName]) VALUES ('db')");
            db.CommitTransaction();
            Assert.Equal("db", new DB().SelectSQL("SELECT * FROM [T_RDP]").Rows.Cast<DataRow>().Single()["RDPName"]);
        }

        [Fact]
        public void DatabaseCheckDeletesTheRowsNoItemNames()
        {
            var form = Start();
            TreeNode root = Tree(form).Nodes[0];
            TreeNode kept = AddConnection(form, root, "web", "web01");
            Menu(form, root, "toolStripMenuItemCatAdd_Click");
            TreeNode category = root.Nodes[1];
            AddConnection(form, category, "db", "db01");
            Menu(form, category, "toolStripMenuItemCatDelete_Click");
            // Deleting the category removes its node, but both rows remain until the check below.
            Assert.Equal(2, new DB().SelectSQL("SELECT * FROM [T_RDP]").Rows.Count);

            // Only the row that a tree item still names is left, and its checked flag comes back
            // false.
            var messages = Menu(form, root, "toolStripMenuItemCompact_Click");

            Assert.Equal(new[] { "終了しました。" }, messages);
            DataRow row = new DB().SelectSQL("SELECT * FROM [T_RDP]").Rows.Cast<DataRow>().Single();
            Assert.Equal(((NodeInfo)kept.Tag).ID, row["ID"]);
            Assert.Equal(false, row["checked"]);
        }
    }
}
