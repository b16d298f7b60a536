/*
 * Checks the custom controls on their own: the MultiColumnComboBox items, defaults and drawing on
 * FormSet, and the ButtonXP look and click on FormAccount. Column reads each item's displayed text
 * for one column through the box's ColumnData.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Extensions;
using Xunit;

namespace RDPMan.Tests
{
    public class ControlsTests : Ui
    {
        static string[] Column(MultiColumnComboBox box, int column)
        {
            return box.Items.Cast<object>().Select(i => box.ColumnData.DisplayValue(i, column)).ToArray();
        }

        [Fact]
        public void FormSetBoxesHoldTheirChoicesWithTheDefaultsSelected()
        {
            var set = new FormSet();

            var bpp = Get<MultiColumnComboBox>(set, "multiColumnComboBoxSession_bpp");
            var audio = Get<MultiColumnComboBox>(set, "multiColumnComboBoxAudioMode");
            var keyboard = Get<MultiColumnComboBox>(set, "multiColumnComboBoxKeyboardhook");
            var gateway = Get<MultiColumnComboBox>(set, "multiColumnComboBoxGatewaycredentialssource");
            Assert.Equal(new[] { "8", "15", "16", "24", "32" }, Column(bpp, 1));
            // The default colour depth follows the primary screen's bits per pixel.
            Assert.Equal(Screen.PrimaryScreen.BitsPerPixel.ToString(), ((ColumnValue)bpp.SelectedItem).Value);
            Assert.Equal(new[] { "このコンピュータで聞く", "再生しない", "リモートコンピュータで再生する" }, Column(audio, 0));
            // Values are not in label order: the second label stores 2 and the third stores 1.
            Assert.Equal(new[] { "0", "2", "1" }, Column(audio, 1));
            Assert.Equal("ローカルコンピュータ", keyboard.Text);
            Assert.Equal(3, gateway.Items.Count);
            Assert.False(gateway.Enabled);
            Assert.Equal(200, audio.DropDownWidth);
        }

        [Fact]
        public void DropDownDrawsEveryColumn()
        {
            var set = new FormSet();
            var audio = Get<MultiColumnComboBox>(set, "multiColumnComboBoxAudioMode");
            using (var bitmap = new Bitmap(200, 20))
            using (var g = Graphics.FromImage(bitmap))
            {
                // Index 1 is drawn once as a drop-down row and once as the edit part; the test
                // passes if neither call throws.
                Call(audio, "OnDrawItem", new DrawItemEventArgs(g, audio.Font, new Rectangle(0, 0, 200, 20), 1, DrawItemState.None));
                Call(audio, "OnDrawItem", new DrawItemEventArgs(g, audio.Font, new Rectangle(0, 0, 200, 20), 1, DrawItemState.ComboBoxEdit));
            }
        }

        [Fact]
        public void ButtonClickRunsTheFormsHandler()
        {
            var account = new FormAccount();
            account.Show();
            var cancel = Get<PinkieControls.ButtonXP>(account, "buttonXPCancel");
            Assert.Equal(Color.Transparent.A, cancel.BackColor.A);
            Assert.Equal("キャンセルします。", cancel.Hint);

            // PerformClick must reach the form's own cancel handler, which leaves the form
            // disposed.
            cancel.PerformClick();

            Assert.True(account.IsDisposed);
        }
    }
}
