/*
 * A Windows Forms dialog that edits one remote desktop connection profile, held as a
 * RemoteDeskTop.RDP object, across two tabs of controls. The constructor runs LoadForm, which
 * fills the combo boxes, builds a resolution list from the display modes that EnumDisplaySettings
 * reports, and sets the defaults for a new profile. A caller can then set ID and call LoadValue to
 * copy a stored profile from the database into the controls. SetValue works the other way, turning
 * control states back into RDP fields and saving with SetToDB; the set button calls it once
 * HasNoSymbol accepts the profile name. The track bar and the static _List share one index scheme:
 * the bar's value plus half the list count gives the list entry, and the bar's maximum is the
 * full-screen entry. ID, RDPName, ComputerName and the resolution list are static, so every
 * instance of the form reads and changes the same values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Extensions;
using RemoteDeskTop;

namespace RDPMan
{
    /// <summary>
    /// Between LoadValue and SetValue the profile's values live only in the controls; _RDP is the
    /// object that SetValue writes back into and saves.
    /// </summary>
    public class FormSet : System.Windows.Forms.Form
    {


        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox通常接続;
        private System.Windows.Forms.GroupBox groupBox1;
        private PinkieControls.ButtonXP buttonXPVersion;
        private System.Windows.Forms.Label labelVersionNo;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.TextBox textBoxFull_address;
        private System.Windows.Forms.GroupBox groupBoxローカルリソース;
        private Extensions.MultiColumnComboBox multiColumnComboBoxKeyboardhook;
        private Extensions.MultiColumnComboBox multiColumnComboBoxAudioMode;
        private System.Windows.Forms.GroupBox groupBoxローカルリソースとデバイス;
        private System.Windows.Forms.CheckBox checkBoxRedirectSmartCards;
        private System.Windows.Forms.CheckBox checkBoxRedirectComPorts;
        private System.Windows.Forms.CheckBox checkBoxRedirectDrives;
        private System.Windows.Forms.CheckBox checkBoxRedirectClipBoard;
        private System.Windows.Forms.CheckBox checkBoxRedirectPrinters;
        private System.Windows.Forms.Label labelキーボード;
        private System.Windows.Forms.Label labelサウンド;
        private PinkieControls.ButtonXP buttonXPSet;
        private PinkieControls.ButtonXP buttonXPClose;
        private System.Windows.Forms.GroupBox groupBox画面;
        private System.Windows.Forms.CheckBox checkBoxDisplayconnectionbar;
        private System.Windows.Forms.GroupBox groupBox画面の色;
        private Extensions.MultiColumnComboBox multiColumnComboBoxSession_bpp;
        private System.Windows.Forms.GroupBox groupBoxウィンドウサイズ;
        private System.Windows.Forms.Label labelDisplay;
        /// <summary>
        /// Its value is an offset around zero, not a list index; adding _List.Count / 2 turns it
        /// into an index into _List.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.TextBox textBoxRDPName;
        private System.Windows.Forms.Label labelユーザー名;
        private System.Windows.Forms.Label labelコンピュータ名;
        private System.Windows.Forms.TextBox textBoxUsername;
        private System.Windows.Forms.Label label設定名;
        private System.Windows.Forms.Label labelパスワード;
        private System.Windows.Forms.TextBox textBoxDomain;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelドメイン;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox詳細接続;
        private System.Windows.Forms.GroupBox groupBoxエクスペリエンス;
        private System.Windows.Forms.CheckBox checkBoxAutoreconnection_Enabled;
        private System.Windows.Forms.GroupBox groupBoxパフォーマンス;
        private System.Windows.Forms.CheckBox checkBoxAllow_DesktopComposition;
        private System.Windows.Forms.CheckBox checkBoxAllow_Font_Smoothing;
        private System.Windows.Forms.CheckBox checkBoxBitmapcachepersistenable;
        /// <summary>
        /// Like the other Disable_ boxes, checked means the item stays shown and is stored as 0 in
        /// the matching RDP field, while unchecked is stored as 1.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxDisable_Themes;
        private System.Windows.Forms.CheckBox checkBoxDisable_Menu_Anims;
        private System.Windows.Forms.CheckBox checkBoxDisable_Full_Window_Drag;
        private System.Windows.Forms.CheckBox checkBoxDisable_Wallpaper;
        private System.Windows.Forms.GroupBox groupBoxTS;
        private System.Windows.Forms.CheckBox checkBoxPromptCredentialOnce;
        private Extensions.MultiColumnComboBox multiColumnComboBoxGatewaycredentialssource;
        private System.Windows.Forms.TextBox textBoxGatewayhostname;
        /// <summary>
        /// Checked is stored as gatewayusagemethod 2 and unchecked as 1, but only when the "use
        /// these settings" radio button is chosen.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxGatewayusagemethod;
        private System.Windows.Forms.Label labelログオン方法;
        private System.Windows.Forms.Label labelサーバー名;
        private System.Windows.Forms.RadioButton radioButton次の設定を使用する;
        private System.Windows.Forms.RadioButton radioButton設定を自動的に検出;
        private System.Windows.Forms.RadioButton radioButtonTSゲートウェイサーバを使用しない;
        private System.Windows.Forms.GroupBox groupBoxプログラムの起動;
        private System.Windows.Forms.TextBox textBoxShellWorkingDirectory;
        private System.Windows.Forms.TextBox textBoxAlternateShell;
        private PinkieControls.ButtonXP buttonXPSearch2;
        private System.Windows.Forms.Label label次のフォルダで開始する;
        private PinkieControls.ButtonXP buttonXPSearch1;
        private System.Windows.Forms.Label labelプログラムのパスとファイル名;
        private System.Windows.Forms.CheckBox checkBoxAlternateShell;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region ディスプレイの解像度とビット数を変更時に使用する変数
        /// <summary>
        /// Managed copy of the Win32 DEVMODE structure that EnumDisplaySettings fills. Struct
        /// fields are laid out in declaration order, so adding, removing or retyping one shifts
        /// every field after it against the native layout. The code here reads only dmBitsPerPel,
        /// dmPelsWidth and dmPelsHeight.
        /// </summary>
        public struct DEVMODE
        {
            /// <summary>
            /// Character counts of the two fixed inline name buffers, applied through SizeConst.
            /// </summary>
            private const int CCHDEVICENAME = 32;
            private const int CCHFORMNAME = 32;

            //32 bytes
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHDEVICENAME)]
            public string dmDeviceName;

            public Int16 dmSpecVersion;
            public Int16 dmDriverVersion;
            /// <summary>
            /// Must hold the managed structure size before each EnumDisplaySettings call, so the
            /// API knows how much of the structure it may write; LoadForm fills it from
            /// Marshal.SizeOf.
            /// </summary>
            public Int16 dmSize;
            public Int16 dmDriverExtra;
            public Int32 dmFields;
            public Int32 dmPositionX;
            public Int32 dmPositionY;
            public ScreenOrientation dmDisplayOrientation;
            public Int32 dmDisplayFixedOutput;
            public Int16 dmColor;
            public Int16 dmDuplex;
            public Int16 dmYResolution;
            public Int16 dmTTOption;
            public Int16 dmCollate;

            //32 bytes
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHFORMNAME)]
            public string dmFormName;

            public Int16 dmLogPixels;
            /// <summary>
            /// Colour depth of an enumerated mode; LoadForm keeps a mode only when this equals the
            /// primary screen's current depth.
            /// </summary>
            public Int32 dmBitsPerPel;
            /// <summary>
            /// Width and height in pixels of an enumerated mode, used to build the _List entry
            /// text.
            /// </summary>
            public Int32 dmPelsWidth;
            public Int32 dmPelsHeight;
            public Int32 dmDisplayFlags;
            public Int32 dmDisplayFrequency;
            public Int32 dmICMMethod;
            public Int32 dmICMIntent;
            public Int32 dmMediaType;
            public Int32 dmDitherType;
            public Int32 dmReserved1;
            public Int32 dmReserved2;
            public Int32 dmPanningWidth;
            public Int32 dmPanningHeight;
        }

        /// <summary>
        /// Returns true and fills lpDevMode for mode number iModeNum, and false once the number is
        /// past the last mode; a null device name means the current display device. LoadForm counts
        /// up from zero until it returns false.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool EnumDisplaySettings(
            string lpszDeviceName, // display device
            int iModeNum, // graphics mode
            ref DEVMODE lpDevMode // graphics mode settings
            );
        [DllImport("User32.dll")]
        static extern bool EnumDisplaySettingsEx(
            string lpszDeviceName,     // display device
            int iModeNum,              // graphics mode
            ref DEVMODE lpDevMode,     // graphics mode settings
            uint dwFlags               // optional flag
            );
        [DllImport("coredll.dll")]
        static extern int ChangeDisplaySettingsEx(
            string lpszDeviceName, // display driver name
            ref DEVMODE lpDevMode, // display settings
            IntPtr hwnd, // reserved, must be NULL
            int dwflags, // flags
            IntPtr lParam  // optional parameters
            );

        /// <summary>
        /// Special mode numbers for the enumeration calls: -1 asks for the mode in use now and -2
        /// for the mode saved in the registry.
        /// </summary>
        private const int ENUM_CURRENT_SETTINGS = -1;
        private const int ENUM_REGISTRY_SETTINGS = -2;
        #endregion

        /// <summary>
        /// The profile being edited. LoadValue replaces it with the object from ReadFromDB, and
        /// SetValue writes every field into it before calling SetToDB.
        /// </summary>
        private RemoteDeskTop.RDP _RDP = new RemoteDeskTop.RDP();
        /// <summary>
        /// Lets a caller hand in or take out the profile object; setting it does not refresh the
        /// controls.
        /// </summary>
        public RemoteDeskTop.RDP RDP
        {
            set
            {
                _RDP = value;
            }
            get
            {
                return _RDP;
            }
        }
        /// <summary>
        /// Static, so all FormSet instances share one ID even though it is reached through an
        /// instance property. Zero means a new profile: LoadValue then keeps the LoadForm defaults,
        /// and SetValue copies zero into _RDP.ID before saving.
        /// </summary>
        private static int _ID = 0;
        public int ID
        {
            set
            {
                _ID = value;
            }
            get
            {
                return _ID;
            }
        }

        /// <summary>
        /// Static copy of the profile name, set by LoadValue and SetValue and readable through
        /// RDPName after the form closes.
        /// </summary>
        private static string _RDPName = "";
        public string RDPName
        {
            set
            {
                _RDPName = value;
            }
            get
            {
                return _RDPName;
            }
        }

        /// <summary>
        /// Static copy of the full address, set at the same points as RDPName.
        /// </summary>
        private static string _ComputerName = "";
        public string ComputerName
        {
            set
            {
                _ComputerName = value;
            }
            get
            {
                return _ComputerName;
            }
        }

        /// <summary>
        /// Shared resolution entries, one string each: width and height as four zero-padded digits,
        /// then '|', then the label text, for example '10240768|1024 x 768 ピクセル'. The fixed-width
        /// prefix makes plain string order match width-then-height order. Entries are only added,
        /// and Contains checks keep them unique when later instances run LoadForm again.
        /// </summary>
        private static ArrayList _List = new ArrayList();

        /// <summary>
        /// InitializeComponent has to come first, because LoadForm writes into the controls it
        /// creates.
        /// </summary>
        public FormSet()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // Clears the designer placeholder text, so the label stays blank if reading the
            // version in LoadForm fails.
            labelVersionNo.Text = "";
            LoadForm();
        }

        /// <summary>
        /// Shows the label part of the entry the bar points at. The bar runs from Minimum to
        /// Maximum around zero, and adding half the list count turns the value into an index: with
        /// seven entries the range is -3..3, so value -3 gives index 0 and value 3 gives index 6,
        /// the full-screen entry.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, System.EventArgs e)
        {
            string str = _List[((trackBar1.Value + (_List.Count / 2)))].ToString();

            // Skips the eight digits and the '|', so '12801024|1280 x 1024 ピクセル' shows '1280 x
            // 1024 ピクセル' and the full-screen entry shows '全画面表示'.
            labelDisplay.Text = str.Substring(9);
        }

        private void buttonXPClose_Click(object sender, System.EventArgs e)
        {
        	Close();
        }
        /// <summary>
        /// A name that HasNoSymbol rejects only raises a message; SetValue is not called, so _RDP
        /// stays unchanged and the form stays open.
        /// </summary>
        private void buttonXPSet_Click(object sender, System.EventArgs e)
        {
            if (HasNoSymbol(textBoxRDPName.Text) == false)
            {
                MsgBox.Show(this, "設定名で使用できない文字が使われています。");
            }
            else
            {
                // SetValue reports its own failures, so the form closes here even if the save did
                // not succeed; only an empty gateway server name keeps it open.
                SetValue();
                if (textBoxGatewayhostname.Enabled == false || textBoxGatewayhostname.Text != "")
                {
                    Close();
                }
            }
        }

        #region 自作メソッド(FormSet)
        /// <summary>
        /// 記号を含まないかチェックする
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private bool HasNoSymbol(string s)
        {
            try
            {
                // Char.IsSymbol covers math, currency and modifier symbols such as '+', '$', '^',
                // '|' and '~', but not punctuation, so the list check below adds the punctuation
                // that is also refused. For example, 'srv-01' passes because '-' is neither; 'a+b'
                // fails here; 'web.local' fails at the list check.
                for (int i = 0; i < s.Length; i++)
                {
                    if (Char.IsSymbol(Char.Parse(s.Substring(i, 1))) == true)
                    {
                        return false;
                    }
                }
                if(s.IndexOfAny(new char[] { '@', '.', ',', '!', '<', '>', '/', '+', '*', '?' }) != -1)
                {
                    return false;
                }
                // An empty string passes, since neither check finds anything.
                return true;
            }
            catch (Exception e)
            {
                // Any exception goes to the caller, such as the one that reading Length on a null
                // string raises.
                throw e;
            }
        }
        
        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void LoadForm()
        {
            // Runs once from the constructor and gives every control its default for a new
            // profile; LoadValue may later overwrite them from a stored profile. An exception is
            // shown in a message box and skips the rest of the set-up.
            try
            {
                //mstscのバージョン番号を取得する
                // Version 5 clients have no smart card, font smoothing, desktop composition,
                // clipboard, reconnection or gateway options, so those controls are disabled
                // below.
                int iVersionNo = _RDP.GetVersion();
                labelVersionNo.Text = iVersionNo.ToString();
                if (iVersionNo == 5)
                {
                    checkBoxRedirectSmartCards.Enabled = false;

                    checkBoxAllow_Font_Smoothing.Enabled = false;
                    checkBoxAllow_DesktopComposition.Enabled = false;

                    checkBoxRedirectClipBoard.Enabled = false;
                    checkBoxAutoreconnection_Enabled.Enabled = false;
                    // Disabling the group also makes every gateway control inside it report
                    // Enabled as false, and that is the test LoadValue and SetValue use to skip
                    // the gateway fields.
                    groupBoxTS.Enabled = false;
                }
                textBoxRDPName.Text = "";
                textBoxFull_address.Text = "";
                textBoxUsername.Text = "";
                //色数のネームバリューオブジェクトを作る
                ComboBoxColumnData columnSession_Bpp = new ComboBoxColumnData(2);
                // Each item carries a display name and a value string in two columns. LoadValue
                // and SetValue map stored numbers to item positions with their own switches, so
                // the item order here must match those switches.
                columnSession_Bpp.Width[0] = 40;
                columnSession_Bpp.Width[1] = 100;
                columnSession_Bpp.DisplayName[0] = "Name";
                columnSession_Bpp.DisplayName[1] = "Value";
                multiColumnComboBoxSession_bpp.ColumnData = columnSession_Bpp;
                // Positions 0 to 4 stand for 8, 15, 16, 24 and 32 bits per pixel.
                multiColumnComboBoxSession_bpp.Items.Add(new ColumnValue("256色", "8"));
                multiColumnComboBoxSession_bpp.Items.Add(new ColumnValue("High Color（15ビット）", "15"));
                multiColumnComboBoxSession_bpp.Items.Add(new ColumnValue("High Color（16ビット）", "16"));
                multiColumnComboBoxSession_bpp.Items.Add(new ColumnValue("True Color（24ビット）", "24"));
                multiColumnComboBoxSession_bpp.Items.Add(new ColumnValue("最高品質（32ビット）", "32"));
                multiColumnComboBoxSession_bpp.DisplayMember = "Display";

                // The session colour defaults to the local screen's depth; a depth not in the
                // list, such as 4, falls back to position 4 (32 bits).
                int iBitPerpel = Screen.PrimaryScreen.BitsPerPixel;
                switch (iBitPerpel)
                {
                    case 8:
                        multiColumnComboBoxSession_bpp.SelectedIndex = 0;
                        break;
                    case 15:
                        multiColumnComboBoxSession_bpp.SelectedIndex = 1;
                        break;
                    case 16:
                        multiColumnComboBoxSession_bpp.SelectedIndex = 2;
                        break;
                    case 24:
                        multiColumnComboBoxSession_bpp.SelectedIndex = 3;
                        break;
                    case 32:
                        multiColumnComboBoxSession_bpp.SelectedIndex = 4;
                        break;
                    default:
                        multiColumnComboBoxSession_bpp.SelectedIndex = 4;
                        break;
                }
                trackBar1.ResetText();
                // Read now and used after the list is built, to preselect the entry that matches
                // the primary screen's size.
                System.Drawing.Rectangle scrDim = Screen.PrimaryScreen.Bounds;
                // 640 x 480 is always offered, even when the display reports no such mode at the
                // current depth; the entry reads '06400480|640 x 480 ピクセル'.
                string str = string.Format("{0:0000}", 640) + string.Format("{0:0000}", 480) + "|" + "640" + " x " + "480" + " ピクセル";

                if (_List.Contains(str) == false)
                {
                    _List.Add(str);
                }
                DEVMODE devMode = new DEVMODE();
                devMode.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
                int iModeNum = 0;
                // Mode numbers count up from zero until the call returns false. The same size can
                // be reported more than once, and the Contains check below keeps one entry per
                // size.
                while (EnumDisplaySettings(null, iModeNum, ref devMode))
                {
                    //現在の画面と同じビット数のときのみリストに入れる
                    if (iBitPerpel == devMode.dmBitsPerPel)
                    {
                        // Sizes smaller than 640 x 480 are left out.
                        if (devMode.dmPelsWidth >= 640 && devMode.dmPelsHeight >= 480)
                        {
                            str = string.Format("{0:0000}", devMode.dmPelsWidth) + string.Format("{0:0000}", devMode.dmPelsHeight) + "|" + devMode.dmPelsWidth + " x " + devMode.dmPelsHeight + " ピクセル";

                            if (_List.Contains(str) == false)
                            {
                                _List.Add(str);
                            }
                        }
                    }
                    ++iModeNum;
                }
                // The full-screen entry is added after sorting, but its '99999999' prefix sorts
                // after every four-digit size, so it stays last when a later instance sorts the
                // shared list again.
                _List.Sort();
                str = string.Format("{0:0000}", 9999) + string.Format("{0:0000}", 9999) + "|全画面表示";

                if (_List.Contains(str) == false)
                {
                    _List.Add(str);
                }

                // Centres the bar's range on zero over the list: 6 entries give -3..2 and 7
                // entries give -3..3. In both cases Value + Count / 2 runs from 0 to Count - 1,
                // and Maximum lands on the last entry, full screen.
                if ((_List.Count % 2) == 0)
                {
                    trackBar1.Minimum = -(_List.Count / 2);
                    trackBar1.Maximum = (_List.Count / 2) - 1;
                }
                else
                {
                    trackBar1.Minimum = -((_List.Count - 1) / 2);
                    trackBar1.Maximum = _List.Count / 2;
                }
                // A click in the bar's track moves one entry at a time.
                trackBar1.LargeChange = 1;
                // Looks for an entry equal to the primary screen's size. When that size is not
                // listed, for example because it is smaller than 640 x 480, the bar goes to 0,
                // which is the entry at index Count / 2.
                str = string.Format("{0:0000}", scrDim.Width) + string.Format("{0:0000}", scrDim.Height) + "|" + scrDim.Width + " x " + scrDim.Height + " ピクセル";
                if (_List.IndexOf(str) >= 0)
                {
                    // Turns the list index back into a bar value: with 7 entries, index 5 becomes
                    // 5 - 3 = 2.
                    trackBar1.Value = _List.IndexOf(str) - (_List.Count / 2);
                }
                else
                {
                    trackBar1.Value = 0;
                }
                ComboBoxColumnData columnAudioMode = new ComboBoxColumnData(2);
                columnAudioMode.Width[0] = 100;
                columnAudioMode.Width[1] = 100;
                columnAudioMode.DisplayName[0] = "Name";
                columnAudioMode.DisplayName[1] = "Value";
                multiColumnComboBoxAudioMode.ColumnData = columnAudioMode;
                // Positions 0, 1 and 2 are stored as audiomode 0, 2 and 1, so SetValue and
                // LoadValue swap the last two.
                multiColumnComboBoxAudioMode.Items.Add(new ColumnValue("このコンピュータで聞く", "0"));
                multiColumnComboBoxAudioMode.Items.Add(new ColumnValue("再生しない", "2"));
                multiColumnComboBoxAudioMode.Items.Add(new ColumnValue("リモートコンピュータで再生する", "1"));
                multiColumnComboBoxAudioMode.DisplayMember = "Display";
                multiColumnComboBoxAudioMode.SelectedIndex = 0;

                ComboBoxColumnData columnkeyboard = new ComboBoxColumnData(2);
                columnkeyboard.Width[0] = 100;
                columnkeyboard.Width[1] = 100;
                columnkeyboard.DisplayName[0] = "Name";
                columnkeyboard.DisplayName[1] = "Value";
                multiColumnComboBoxKeyboardhook.ColumnData = columnkeyboard;
                // Positions 0 to 2 match keyboardhook values 0 to 2 directly.
                multiColumnComboBoxKeyboardhook.Items.Add(new ColumnValue("ローカルコンピュータ", "0"));
                multiColumnComboBoxKeyboardhook.Items.Add(new ColumnValue("リモートコンピュータ", "1"));
                multiColumnComboBoxKeyboardhook.Items.Add(new ColumnValue("全画面表示モードのみ", "2"));
                multiColumnComboBoxKeyboardhook.DisplayMember = "Display";
                multiColumnComboBoxKeyboardhook.SelectedIndex = 0;

                checkBoxDisplayconnectionbar.Checked = false;
                checkBoxRedirectPrinters.Checked = false;
                checkBoxRedirectComPorts.Checked = false;
                checkBoxRedirectSmartCards.Checked = false;

                checkBoxAlternateShell.Checked = false;
                textBoxAlternateShell.Text = "";
                // Enabled is set here directly, because setting Checked to false raises
                // CheckedChanged only when the box was checked before, so
                // checkBoxAlternateShell_CheckedChanged may not run.
                textBoxAlternateShell.Enabled = false;
                textBoxShellWorkingDirectory.Text = "";
                textBoxShellWorkingDirectory.Enabled = false;

                // Experience defaults: reconnection and bitmap caching on, and the four Disable_
                // boxes checked, which SetValue stores as 0 in each disable_ field.
                checkBoxAutoreconnection_Enabled.Checked = true;
                checkBoxDisable_Wallpaper.Checked = true;
                checkBoxDisable_Full_Window_Drag.Checked = true;
                checkBoxDisable_Menu_Anims.Checked = true;
                checkBoxDisable_Themes.Checked = true;
                checkBoxBitmapcachepersistenable.Checked = true;

                textBoxDomain.Text = "";
                checkBoxRedirectDrives.Checked = false;
                textBoxPassword.Text = "";
                checkBoxRedirectClipBoard.Checked = false;
                checkBoxAllow_DesktopComposition.Checked = false;
                checkBoxAllow_Font_Smoothing.Checked = false;

                // With no gateway chosen, the gateway server, logon method and option controls
                // stay disabled until the "use these settings" radio button is checked.
                radioButtonTSゲートウェイサーバを使用しない.Checked = true;
                textBoxGatewayhostname.Enabled = false;
                textBoxGatewayhostname.Text = "";
                ComboBoxColumnData columngatewaycredentialssource = new ComboBoxColumnData(2);
                columngatewaycredentialssource.Width[0] = 100;
                columngatewaycredentialssource.Width[1] = 100;
                columngatewaycredentialssource.DisplayName[0] = "Name";
                columngatewaycredentialssource.DisplayName[1] = "Value";
                multiColumnComboBoxGatewaycredentialssource.ColumnData = columngatewaycredentialssource;
                // SetValue stores positions 0, 1 and 2 as gatewaycredentialssource 4, 0 and 1, and
                // LoadValue maps those numbers back to the same positions.
                multiColumnComboBoxGatewaycredentialssource.Items.Add(new ColumnValue("後で選択できるようにする", "0"));
                multiColumnComboBoxGatewaycredentialssource.Items.Add(new ColumnValue("パスワードを要求する（NTLM）", "2"));
                multiColumnComboBoxGatewaycredentialssource.Items.Add(new ColumnValue("スマートカード", "1"));
                multiColumnComboBoxGatewaycredentialssource.DisplayMember = "Display";
                multiColumnComboBoxGatewaycredentialssource.SelectedIndex = 0;
                multiColumnComboBoxGatewaycredentialssource.Enabled = false;

                checkBoxGatewayusagemethod.Enabled = false;

                checkBoxPromptCredentialOnce.Enabled = false;
                // The browse buttons are hidden directly for the same reason as the path boxes
                // above; checking checkBoxAlternateShell shows them.
                buttonXPSearch1.Visible = false;
                buttonXPSearch2.Visible = false;

            }
            catch (Exception e)
            {
                // Errors are shown rather than thrown, so the form still opens with whatever
                // set-up finished before the failure.
                MsgBox.Show(this, e.Message);
            }
        }

        /// <summary>
        /// Copies the stored profile numbered ID into the controls and returns ID. It returns 0
        /// when ID is 0, leaving the LoadForm defaults, and -1 when the database read gives null.
        /// It must run after the constructor, because it selects combo positions and looks up _List
        /// entries that LoadForm creates. Exceptions are passed on to the caller.
        /// </summary>
        public int LoadValue()
        {
            try
            {
                if (ID == 0)
                {
                    return 0;
                }
                _RDP = _RDP.ReadFromDB(ID);
                if (_RDP == null)
                {
                    return -1;
                }
                // Shows the version stored with the profile instead of the one LoadForm obtained.
                labelVersionNo.Text = _RDP.Version.ToString();
                textBoxRDPName.Text = _RDP.RDPName;
                // Keeps the static copies in step with the values shown.
                RDPName = _RDP.RDPName;
                textBoxFull_address.Text = _RDP.full_address;
                ComputerName = _RDP.full_address;
                textBoxUsername.Text = _RDP.username;

                // Same five positions as in LoadForm; an unknown depth shows 32 bits.
                switch (_RDP.session_bpp)
                {
                    case 8:
                        multiColumnComboBoxSession_bpp.SelectedIndex = 0;
                        break;
                    case 15:
                        multiColumnComboBoxSession_bpp.SelectedIndex = 1;
                        break;
                    case 16:
                        multiColumnComboBoxSession_bpp.SelectedIndex = 2;
                        break;
                    case 24:
                        multiColumnComboBoxSession_bpp.SelectedIndex = 3;
                        break;
                    case 32:
                        multiColumnComboBoxSession_bpp.SelectedIndex = 4;
                        break;
                    default:
                        multiColumnComboBoxSession_bpp.SelectedIndex = 4;
                        break;
                }
                string str;

                // screen_mode_id 2 moves the bar to its maximum, the full-screen entry; 1 looks up
                // the stored width and height; any other value keeps the position LoadForm chose.
                if (_RDP.screen_mode_id == 2)
                {
                    trackBar1.Value = trackBar1.Maximum;
                }
                if (_RDP.screen_mode_id == 1)
                {
                    // Rebuilt in the _List format: 800 x 600 gives '08000600|800 x 600 ピクセル'. A
                    // size that is not in the list, such as one the local display does not offer
                    // at its depth, puts the bar at 0.
                    str = string.Format("{0:0000}", _RDP.desktopwidth) + string.Format("{0:0000}", _RDP.desktopheight) + "|" + _RDP.desktopwidth + " x " + _RDP.desktopheight + " ピクセル";

                    if (_List.IndexOf(str) >= 0)
                    {
                        trackBar1.Value = _List.IndexOf(str) - (_List.Count / 2);
                    }
                    else
                    {
                        trackBar1.Value = 0;
                    }
                }
                // Follows the item order from LoadForm: audiomode 2 is position 1 and audiomode 1
                // is position 2; unknown values show position 0.
                switch (_RDP.audiomode)
                {
                    case 0:
                        multiColumnComboBoxAudioMode.SelectedIndex = 0;
                        break;
                    case 2:
                        multiColumnComboBoxAudioMode.SelectedIndex = 1;
                        break;
                    case 1:
                        multiColumnComboBoxAudioMode.SelectedIndex = 2;
                        break;
                    default:
                        multiColumnComboBoxAudioMode.SelectedIndex = 0;
                        break;
                }
                switch (_RDP.keyboardhook)
                {
                    case 0:
                        multiColumnComboBoxKeyboardhook.SelectedIndex = 0;
                        break;
                    case 1:
                        multiColumnComboBoxKeyboardhook.SelectedIndex = 1;
                        break;
                    case 2:
                        multiColumnComboBoxKeyboardhook.SelectedIndex = 2;
                        break;
                    default:
                        multiColumnComboBoxKeyboardhook.SelectedIndex = 0;
                        break;
                }

                // Each 0/1 field sets its box; any other value leaves the LoadForm default in
                // place.
                if (_RDP.displayconnectionbar == 0)
                {
                    checkBoxDisplayconnectionbar.Checked = false;
                }
                else if (_RDP.displayconnectionbar == 1)
                {
                    checkBoxDisplayconnectionbar.Checked = true;
                }

                if (_RDP.redirectprinters == 0)
                {
                    checkBoxRedirectPrinters.Checked = false;
                }
                else if (_RDP.redirectprinters == 1)
                {
                    checkBoxRedirectPrinters.Checked = true;
                }

                if (_RDP.redirectcomports == 0)
                {
                    checkBoxRedirectComPorts.Checked = false;
                }
                else if (_RDP.redirectcomports == 1)
                {
                    checkBoxRedirectComPorts.Checked = true;
                }

                if (_RDP.redirectsmartcards == 0)
                {
                    checkBoxRedirectSmartCards.Checked = false;
                }
                else if (_RDP.redirectsmartcards == 1)
                {
                    checkBoxRedirectSmartCards.Checked = true;
                }

                // A non-empty program path turns the start-program option on. Changing Checked
                // from false also runs checkBoxAlternateShell_CheckedChanged, which shows the
                // browse buttons.
                if (_RDP.alternate_shell != "")
                {
                    checkBoxAlternateShell.Checked = true;
                    textBoxAlternateShell.Enabled = true;
                    textBoxShellWorkingDirectory.Enabled = true;
                    textBoxAlternateShell.Text = _RDP.alternate_shell;
                    textBoxShellWorkingDirectory.Text = _RDP.shell_working_directory;
                }
                else
                {
                    checkBoxAlternateShell.Checked = false;
                    textBoxAlternateShell.Enabled = false;
                    textBoxShellWorkingDirectory.Enabled = false;
                }

                if (_RDP.autoreconnection_enabled == 0)
                {
                    checkBoxAutoreconnection_Enabled.Checked = false;
                }
                else if (_RDP.autoreconnection_enabled == 1)
                {
                    checkBoxAutoreconnection_Enabled.Checked = true;
                }

                // The Disable_ boxes are inverted: a stored 0 checks the box and 1 clears it,
                // matching SetValue.
                if (_RDP.disable_wallpaper == 0)
                {
                    checkBoxDisable_Wallpaper.Checked = true;
                }
                else if (_RDP.disable_wallpaper == 1)
                {
                    checkBoxDisable_Wallpaper.Checked = false;
                }

                if (_RDP.disable_full_window_drag == 0)
                {
                    checkBoxDisable_Full_Window_Drag.Checked = true;
                }
                else if (_RDP.disable_full_window_drag == 1)
                {
                    checkBoxDisable_Full_Window_Drag.Checked = false;
                }

                if (_RDP.disable_menu_anims == 0)
                {
                    checkBoxDisable_Menu_Anims.Checked = true;
                }
                else if (_RDP.disable_menu_anims == 1)
                {
                    checkBoxDisable_Menu_Anims.Checked = false;
                }

                if (_RDP.disable_themes == 0)
                {
                    checkBoxDisable_Themes.Checked = true;
                }
                else if (_RDP.disable_themes == 1)
                {
                    checkBoxDisable_Themes.Checked = false;
                }

                if (_RDP.bitmapcachepersistenable == 0)
                {
                    checkBoxBitmapcachepersistenable.Checked = false;
                }
                else if (_RDP.bitmapcachepersistenable == 1)
                {
                    checkBoxBitmapcachepersistenable.Checked = true;
                }

                // A plain password takes precedence; otherwise a non-empty password_51 is passed
                // through DecryptRDPPassword and shown. SetValue writes the box back only to
                // password.
                if (_RDP.password != "")
                {
                    textBoxPassword.Text = _RDP.password;
                }
                else
                {
                    if (_RDP.password_51 != "")
                    {
                        textBoxPassword.Text = _RDP.DecryptRDPPassword(_RDP.password_51);
                    }
                }

                textBoxDomain.Text = _RDP.domain;

                if (_RDP.redirectdrives == 0)
                {
                    checkBoxRedirectDrives.Checked = false;
                }
                else if (_RDP.redirectdrives == 1)
                {
                    checkBoxRedirectDrives.Checked = true;
                }

                if (_RDP.redirectclipboard == 0)
                {
                    checkBoxRedirectClipBoard.Checked = false;
                }
                else if (_RDP.redirectclipboard == 1)
                {
                    checkBoxRedirectClipBoard.Checked = true;
                }

                if (_RDP.allow_desktop_composition == 0)
                {
                    checkBoxAllow_DesktopComposition.Checked = false;
                }
                else if (_RDP.allow_desktop_composition == 1)
                {
                    checkBoxAllow_DesktopComposition.Checked = true;
                }

                if (_RDP.allow_font_smoothing == 0)
                {
                    checkBoxAllow_Font_Smoothing.Checked = false;
                }
                else if (_RDP.allow_font_smoothing == 1)
                {
                    checkBoxAllow_Font_Smoothing.Checked = true;
                }

                // This reads false when groupBoxTS is disabled, as LoadForm does for version 5, so
                // the gateway fields are then not read.
                if (radioButtonTSゲートウェイサーバを使用しない.Enabled == true)
                {
                    // gatewayprofileusagemethod 0 selects automatic detection. 1 defers to
                    // gatewayusagemethod, where 0 means no gateway, 1 means the given server, and
                    // 2 means the given server with the bypass box checked. Other values keep the
                    // no-gateway default.
                    switch (_RDP.gatewayprofileusagemethod)
                    {
                        case 0:
                            radioButton設定を自動的に検出.Checked = true;
                            break;
                        case 1:
                            switch (_RDP.gatewayusagemethod)
                            {
                                case 0:
                                    radioButtonTSゲートウェイサーバを使用しない.Checked = true;
                                    break;
                                case 1:
                                    // Checking this radio button runs its CheckedChanged handler,
                                    // which enables the server, logon method and option controls
                                    // that the tests below check.
                                    radioButton次の設定を使用する.Checked = true;
                                    checkBoxGatewayusagemethod.Checked = false;
                                    break;
                                case 2:
                                    radioButton次の設定を使用する.Checked = true;
                                    checkBoxGatewayusagemethod.Checked = true;
                                    break;
                            }
                            break;
                    }
                }
                // Checking the "use these settings" radio button above enables these controls,
                // so their stored values are shown only for a profile that uses the gateway.
                if (textBoxGatewayhostname.Enabled == true)
                {
                    textBoxGatewayhostname.Text = _RDP.gatewayhostname;
                }
                if (multiColumnComboBoxGatewaycredentialssource.Enabled == true)
                {
                    // Stored 0, 1 and 4 select positions 1, 2 and 0; any other value keeps
                    // position 0.
                    switch (_RDP.gatewaycredentialssource)
                    {
                        case 0:
                            multiColumnComboBoxGatewaycredentialssource.SelectedIndex = 1;
                            break;
                        case 1:
                            multiColumnComboBoxGatewaycredentialssource.SelectedIndex = 2;
                            break;
                        case 4:
                            multiColumnComboBoxGatewaycredentialssource.SelectedIndex = 0;
                            break;
                    }
                }
                if (checkBoxPromptCredentialOnce.Enabled == true)
                {
                    // Values other than 0 and 1 leave the box as it is.
                    switch (_RDP.prompt_for_credentials)
                    {
                        case 0:
                            checkBoxPromptCredentialOnce.Checked = false;
                            break;
                        case 1:
                            checkBoxPromptCredentialOnce.Checked = true;
                            break;
                    }
                }

                return ID;
            }
            catch (Exception e)
            {
                // Rethrown, so callers must handle read failures themselves.
                throw e;
            }
        }
        /// <summary>
        /// Copies every control into _RDP and saves it with SetToDB, then updates ID when the
        /// database reports a new one. Errors, including a failed save, are shown in message boxes
        /// rather than thrown, and an empty gateway server name stops the method before saving. It
        /// reads _List through the bar position, so LoadForm must have run.
        /// </summary>
        public void SetValue()
        {
            try
            {
                // These assignments change _RDP at once. When the gateway check below returns
                // early, the object already holds the edited values even though nothing is saved.
                _RDP.RDPName = textBoxRDPName.Text;
                RDPName = _RDP.RDPName;
                _RDP.full_address = textBoxFull_address.Text;
                ComputerName = _RDP.full_address;
                _RDP.username = textBoxUsername.Text;
                // Positions 0 to 4 become 8, 15, 16, 24 and 32; no selection (-1) also gives 32.
                switch (multiColumnComboBoxSession_bpp.SelectedIndex)
                {
                    case 0:
                        _RDP.session_bpp = 8;
                        break;
                    case 1:
                        _RDP.session_bpp = 15;
                        break;
                    case 2:
                        _RDP.session_bpp = 16;
                        break;
                    case 3:
                        _RDP.session_bpp = 24;
                        break;
                    case 4:
                        _RDP.session_bpp = 32;
                        break;
                    default:
                        _RDP.session_bpp = 32;
                        break;
                }
                string str;
                // The maximum is the full-screen entry, whose size comes from the primary screen;
                // 1920 x 1080, for example, gives winposstr '0,3,0,0,1920,1080'.
                if (trackBar1.Value == trackBar1.Maximum)
                {
                    _RDP.screen_mode_id = 2;
                    _RDP.desktopwidth = Screen.PrimaryScreen.Bounds.Width;
                    _RDP.desktopheight = Screen.PrimaryScreen.Bounds.Height;
                    _RDP.winposstr = "0,3,0,0," + _RDP.desktopwidth + "," + _RDP.desktopheight;
                }
                else
                {
                    _RDP.screen_mode_id = 1;
                    // Same index formula as trackBar1_ValueChanged. The first eight characters
                    // hold the size, so '12801024|…' gives width 1280, height 1024 and winposstr
                    // '0,1,0,0,1280,1024'.
                    str = _List[((trackBar1.Value + (_List.Count / 2)))].ToString();
                    _RDP.desktopwidth = int.Parse((str.Substring(0, 4)));
                    _RDP.desktopheight = int.Parse((str.Substring(4, 4)));
                    _RDP.winposstr = "0,1,0,0," + _RDP.desktopwidth + "," + _RDP.desktopheight;
                }

                // Position 1 is stored as audiomode 2 and position 2 as 1, the reverse of the
                // mapping in LoadValue.
                switch (multiColumnComboBoxAudioMode.SelectedIndex)
                {
                    case 0:
                        _RDP.audiomode = 0;
                        break;
                    case 1:
                        _RDP.audiomode = 2;
                        break;
                    case 2:
                        _RDP.audiomode = 1;
                        break;
                    default:
                        _RDP.audiomode = 0;
                        break;
                }
                switch (multiColumnComboBoxKeyboardhook.SelectedIndex)
                {
                    case 0:
                        _RDP.keyboardhook = 0;
                        break;
                    case 1:
                        _RDP.keyboardhook = 1;
                        break;
                    case 2:
                        _RDP.keyboardhook = 2;
                        break;
                    default:
                        _RDP.keyboardhook = 0;
                        break;
                }
                if (checkBoxDisplayconnectionbar.Checked == false)
                {
                    _RDP.displayconnectionbar = 0;
                }
                else
                {
                    _RDP.displayconnectionbar = 1;
                }
                if (checkBoxRedirectPrinters.Checked == false)
                {
                    _RDP.redirectprinters = 0;
                }
                else
                {
                    _RDP.redirectprinters = 1;
                }
                if (checkBoxRedirectComPorts.Checked == false)
                {
                    _RDP.redirectcomports = 0;
                }
                else
                {
                    _RDP.redirectcomports = 1;
                }
                if (checkBoxRedirectSmartCards.Checked == false)
                {
                    _RDP.redirectsmartcards = 0;
                }
                else
                {
                    _RDP.redirectsmartcards = 1;
                }
                // With the option off, both paths are cleared, so the profile keeps no program
                // from an earlier save.
                if (checkBoxAlternateShell.Checked == true)
                {
                    _RDP.alternate_shell = textBoxAlternateShell.Text;
                    _RDP.shell_working_directory = textBoxShellWorkingDirectory.Text;
                }
                else
                {
                    _RDP.alternate_shell = "";
                    _RDP.shell_working_directory = "";
                }
                if (checkBoxAutoreconnection_Enabled.Checked == true)
                {
                    _RDP.autoreconnection_enabled = 1;
                }
                else
                {
                    _RDP.autoreconnection_enabled = 0;
                }
                // Checked means the item is shown, so it is stored as 0 in the disable_ field, and
                // unchecked as 1.
                if (checkBoxDisable_Wallpaper.Checked == true)
                {
                    _RDP.disable_wallpaper = 0;
                }
                else
                {
                    _RDP.disable_wallpaper = 1;
                }
                if (checkBoxDisable_Full_Window_Drag.Checked == true)
                {
                    _RDP.disable_full_window_drag = 0;
                }
                else
                {
                    _RDP.disable_full_window_drag = 1;
                }
                if (checkBoxDisable_Menu_Anims.Checked == true)
                {
                    _RDP.disable_menu_anims = 0;
                }
                else
                {
                    _RDP.disable_menu_anims = 1;
                }
                if (checkBoxDisable_Themes.Checked == true)
                {
                    _RDP.disable_themes = 0;
                }
                else
                {
                    _RDP.disable_themes = 1;
                }
                if (checkBoxBitmapcachepersistenable.Checked == false)
                {
                    _RDP.bitmapcachepersistenable = 0;
                }
                else
                {
                    _RDP.bitmapcachepersistenable = 1;
                }
                // Only the plain password field is written; password_51 is not touched here.
                if (textBoxPassword.Text != "")
                {
                    _RDP.password = textBoxPassword.Text;
                }
                else
                {
                    _RDP.password = "";
                }
                _RDP.domain = textBoxDomain.Text;
                if (checkBoxRedirectDrives.Checked == false)
                {
                    _RDP.redirectdrives = 0;
                }
                else
                {
                    _RDP.redirectdrives = 1;
                }
                if (checkBoxRedirectClipBoard.Checked == false)
                {
                    _RDP.redirectclipboard = 0;
                }
                else
                {
                    _RDP.redirectclipboard = 1;
                }
                if (checkBoxAllow_DesktopComposition.Checked == false)
                {
                    _RDP.allow_desktop_composition = 0;
                }
                else
                {
                    _RDP.allow_desktop_composition = 1;
                }
                if (checkBoxAllow_Font_Smoothing.Checked == false)
                {
                    _RDP.allow_font_smoothing = 0;
                }
                else
                {
                    _RDP.allow_font_smoothing = 1;
                }
                // Skipped when groupBoxTS is disabled, which leaves the gateway usage fields as
                // they were loaded.
                if (radioButtonTSゲートウェイサーバを使用しない.Enabled == true)
                {
                    // Each radio choice writes a pair of values: no gateway gives 1 and 0,
                    // automatic detection gives 0 and 0, and the given server gives 1 with 2 when
                    // the bypass box is checked or 1 when it is not.
                    if (radioButtonTSゲートウェイサーバを使用しない.Checked == true)
                    {
                        _RDP.gatewayprofileusagemethod = 1;
                        _RDP.gatewayusagemethod = 0;
                    }
                    if (radioButton設定を自動的に検出.Checked == true)
                    {
                        _RDP.gatewayprofileusagemethod = 0;
                        _RDP.gatewayusagemethod = 0;
                    }
                    if (radioButton次の設定を使用する.Checked == true)
                    {
                        _RDP.gatewayprofileusagemethod = 1;
                        if (checkBoxGatewayusagemethod.Checked == true)
                        {
                            _RDP.gatewayusagemethod = 2;
                        }
                        else
                        {
                            _RDP.gatewayusagemethod = 1;
                        }
                    }
                }
                if (textBoxGatewayhostname.Enabled == true)
                {
                    // An empty server name shows a message and nothing is saved, so the form stays
                    // open for the name to be entered.
                    if (textBoxGatewayhostname.Text == "")
                    {
                        MessageBox.Show("有効なゲートウェイサーバーアドレスを指定する必要があります。");
                        textBoxGatewayhostname.Focus();
                        return;
                    }
                    else
                    {
                        _RDP.gatewayhostname = textBoxGatewayhostname.Text;
                    }
                }
                // Positions 0, 1 and 2 are stored as 4, 0 and 1; with no selection the field is
                // left unchanged.
                if (multiColumnComboBoxGatewaycredentialssource.Enabled == true)
                {
                    switch (multiColumnComboBoxGatewaycredentialssource.SelectedIndex)
                    {
                        case 0:
                            _RDP.gatewaycredentialssource = 4;
                            break;
                        case 1:
                            _RDP.gatewaycredentialssource = 0;
                            break;
                        case 2:
                            _RDP.gatewaycredentialssource = 1;
                            break;
                    }
                }
                if (checkBoxPromptCredentialOnce.Enabled == true)
                {
                    if (checkBoxPromptCredentialOnce.Checked == true)
                    {
                        _RDP.prompt_for_credentials = 1;
                    }
                    else
                    {
                        _RDP.prompt_for_credentials = 0;
                    }
                }
                if (ID == 0)
                {
                    _RDP.ID = ID;
                }

                // A false result only shows a message, and ID keeps its old value.
                if (_RDP.SetToDB() == false)
                {
                    MessageBox.Show("DBへの登録に失敗しました。");
                }
                else
                {
                    // A non-zero NewID replaces the static ID, so later calls on any FormSet use
                    // the new number.
                    if (_RDP.NewID != 0)
                    {
                        ID = _RDP.NewID;
                    }
                }
            }
            catch (Exception err)
            {
                MsgBox.Show(this, err.Message);
            }
        }

        /// <summary>
        /// Wired to CheckedChanged, so it runs when the box is toggled by the user and when
        /// LoadForm or LoadValue set Checked in code.
        /// </summary>
        private void checkBoxAlternateShell_CheckedChanged(object sender, System.EventArgs e)
        {
            // The path boxes and the browse buttons change together, so the buttons can be reached
            // only while the option is on.
            if (checkBoxAlternateShell.Checked == false)
            {
                textBoxAlternateShell.Enabled = false;
                textBoxShellWorkingDirectory.Enabled = false;
                buttonXPSearch1.Visible = false;
                buttonXPSearch2.Visible = false;
            }
            else
            {
                textBoxAlternateShell.Enabled = true;
                textBoxShellWorkingDirectory.Enabled = true;
                buttonXPSearch1.Visible = true;
                buttonXPSearch2.Visible = true;
            }
        }

        /// <summary>
        /// 起動するプログラムのファイルを選択する
        /// </summary>
        private void buttonXPSearch1_Click(object sender, System.EventArgs e)
        {
            // Declared outside the try block; a path is copied into the box only when the dialog
            // ends with OK.
            OpenFileDialog ofd = null;
            try
            {
                ofd = new OpenFileDialog();
                ofd.Title = "実行するプログラム";
                // Starts on the user's desktop; RestoreDirectory puts the process's current
                // directory back after the dialog closes.
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                ofd.FileName = "";
                // The first filter lists only .exe and .com files; FilterIndex is 1-based, so 1
                // selects it.
                ofd.Filter = "EXE/COMファイル|*.exe;*.com|すべてのファイル|*.*";
                ofd.FilterIndex = 1;
                ofd.RestoreDirectory = true;
                ofd.Multiselect = false;
                ofd.ShowHelp = false;
                ofd.ShowReadOnly = true;
                ofd.ReadOnlyChecked = true;
                // Cancel leaves the current program path unchanged.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    textBoxAlternateShell.Text = ofd.FileName;
                }
                ofd.Dispose();
            }
            catch (Exception err)
            {
                MsgBox.Show(this, err.Message);
            }
        }

        /// <summary>
        /// 開始するフォルダを選択する
        /// </summary>
        private void buttonXPSearch2_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog fbd = null;
            try
            {
                fbd = new FolderBrowserDialog();
                // Cancel leaves the working-folder box unchanged.
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    textBoxShellWorkingDirectory.Text = fbd.SelectedPath;
                }
                fbd.Dispose();
            }
            catch (Exception err)
            {
                MsgBox.Show(this, err.Message);
            }
        }

        /// <summary>
        /// Wired to CheckedChanged, so choosing one of the other two radio buttons unchecks this
        /// one and disables these controls again.
        /// </summary>
        private void radioButton次の設定を使用する_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only this radio button has a handler, so its own Checked state alone decides whether
            // the gateway server, logon method and option controls can be used.
            if (radioButton次の設定を使用する.Checked == true)
            {
                textBoxGatewayhostname.Enabled = true;
                multiColumnComboBoxGatewaycredentialssource.Enabled = true;
                checkBoxGatewayusagemethod.Enabled = true;
                checkBoxPromptCredentialOnce.Enabled = true;
            }
            else
            {
                textBoxGatewayhostname.Enabled = false;
                multiColumnComboBoxGatewaycredentialssource.Enabled = false;
                checkBoxPromptCredentialOnce.Enabled = false;
                checkBoxGatewayusagemethod.Enabled = false;
            }
        }

        private void buttonXPVersion_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Reads the version again, stores it under the name "mstsc" through WinRegistry,
                // and shows it in the label.
                clsVersion cMstsc = new clsVersion();
                int iVersionNo = cMstsc.GetVersion();

                WinRegistry winRegistry = new WinRegistry();
                winRegistry.SetRegistry("mstsc", iVersionNo.ToString());
                // Only the label changes. The controls that LoadForm enabled or disabled for the
                // earlier version keep their state until a new form is built.
                labelVersionNo.Text = iVersionNo.ToString();
                MsgBox.Show(this, "終了しました。");
            }
            catch (Exception err)
            {
                MsgBox.Show(this , err.Message);
            }
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null and only base.Dispose
            // runs, which disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RDPMan.FormSet));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox通常接続 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonXPVersion = new PinkieControls.ButtonXP();
            this.labelVersionNo = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.textBoxFull_address = new System.Windows.Forms.TextBox();
            this.groupBoxローカルリソース = new System.Windows.Forms.GroupBox();
            this.multiColumnComboBoxKeyboardhook = new Extensions.MultiColumnComboBox();
            this.multiColumnComboBoxAudioMode = new Extensions.MultiColumnComboBox();
            this.groupBoxローカルリソースとデバイス = new System.Windows.Forms.GroupBox();
            this.checkBoxRedirectSmartCards = new System.Windows.Forms.CheckBox();
            this.checkBoxRedirectComPorts = new System.Windows.Forms.CheckBox();
            this.checkBoxRedirectDrives = new System.Windows.Forms.CheckBox();
            this.checkBoxRedirectClipBoard = new System.Windows.Forms.CheckBox();
            this.checkBoxRedirectPrinters = new System.Windows.Forms.CheckBox();
            this.labelキーボード = new System.Windows.Forms.Label();
            this.labelサウンド = new System.Windows.Forms.Label();
            this.groupBox画面 = new System.Windows.Forms.GroupBox();
            this.checkBoxDisplayconnectionbar = new System.Windows.Forms.CheckBox();
            this.groupBox画面の色 = new System.Windows.Forms.GroupBox();
            this.multiColumnComboBoxSession_bpp = new Extensions.MultiColumnComboBox();
            this.groupBoxウィンドウサイズ = new System.Windows.Forms.GroupBox();
            this.labelDisplay = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.textBoxRDPName = new System.Windows.Forms.TextBox();
            this.labelユーザー名 = new System.Windows.Forms.Label();
            this.labelコンピュータ名 = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.label設定名 = new System.Windows.Forms.Label();
            this.labelパスワード = new System.Windows.Forms.Label();
            this.textBoxDomain = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelドメイン = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox詳細接続 = new System.Windows.Forms.GroupBox();
            this.groupBoxエクスペリエンス = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoreconnection_Enabled = new System.Windows.Forms.CheckBox();
            this.groupBoxパフォーマンス = new System.Windows.Forms.GroupBox();
            this.checkBoxAllow_DesktopComposition = new System.Windows.Forms.CheckBox();
            this.checkBoxAllow_Font_Smoothing = new System.Windows.Forms.CheckBox();
            this.checkBoxBitmapcachepersistenable = new System.Windows.Forms.CheckBox();
            this.checkBoxDisable_Themes = new System.Windows.Forms.CheckBox();
            this.checkBoxDisable_Menu_Anims = new System.Windows.Forms.CheckBox();
            this.checkBoxDisable_Full_Window_Drag = new System.Windows.Forms.CheckBox();
            this.checkBoxDisable_Wallpaper = new System.Windows.Forms.CheckBox();
            this.groupBoxTS = new System.Windows.Forms.GroupBox();
            this.checkBoxPromptCredentialOnce = new System.Windows.Forms.CheckBox();
            this.multiColumnComboBoxGatewaycredentialssource = new Extensions.MultiColumnComboBox();
            this.textBoxGatewayhostname = new System.Windows.Forms.TextBox();
            this.checkBoxGatewayusagemethod = new System.Windows.Forms.CheckBox();
            this.labelログオン方法 = new System.Windows.Forms.Label();
            this.labelサーバー名 = new System.Windows.Forms.Label();
            this.radioButton次の設定を使用する = new System.Windows.Forms.RadioButton();
            this.radioButton設定を自動的に検出 = new System.Windows.Forms.RadioButton();
            this.radioButtonTSゲートウェイサーバを使用しない = new System.Windows.Forms.RadioButton();
            this.groupBoxプログラムの起動 = new System.Windows.Forms.GroupBox();
            this.textBoxShellWorkingDirectory = new System.Windows.Forms.TextBox();
            this.textBoxAlternateShell = new System.Windows.Forms.TextBox();
            this.buttonXPSearch2 = new PinkieControls.ButtonXP();
            this.label次のフォルダで開始する = new System.Windows.Forms.Label();
            this.buttonXPSearch1 = new PinkieControls.ButtonXP();
            this.labelプログラムのパスとファイル名 = new System.Windows.Forms.Label();
            this.checkBoxAlternateShell = new System.Windows.Forms.CheckBox();
            this.buttonXPSet = new PinkieControls.ButtonXP();
            this.buttonXPClose = new PinkieControls.ButtonXP();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox通常接続.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxローカルリソース.SuspendLayout();
            this.groupBoxローカルリソースとデバイス.SuspendLayout();
            this.groupBox画面.SuspendLayout();
            this.groupBox画面の色.SuspendLayout();
            this.groupBoxウィンドウサイズ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox詳細接続.SuspendLayout();
            this.groupBoxエクスペリエンス.SuspendLayout();
            this.groupBoxパフォーマンス.SuspendLayout();
            this.groupBoxTS.SuspendLayout();
            this.groupBoxプログラムの起動.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(496, 453);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox通常接続);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(488, 428);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "通常接続";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox通常接続
            // 
            this.groupBox通常接続.Controls.Add(this.groupBox1);
            this.groupBox通常接続.Controls.Add(this.textBoxFull_address);
            this.groupBox通常接続.Controls.Add(this.groupBoxローカルリソース);
            this.groupBox通常接続.Controls.Add(this.groupBox画面);
            this.groupBox通常接続.Controls.Add(this.textBoxRDPName);
            this.groupBox通常接続.Controls.Add(this.labelユーザー名);
            this.groupBox通常接続.Controls.Add(this.labelコンピュータ名);
            this.groupBox通常接続.Controls.Add(this.textBoxUsername);
            this.groupBox通常接続.Controls.Add(this.label設定名);
            this.groupBox通常接続.Controls.Add(this.labelパスワード);
            this.groupBox通常接続.Controls.Add(this.textBoxDomain);
            this.groupBox通常接続.Controls.Add(this.textBoxPassword);
            this.groupBox通常接続.Controls.Add(this.labelドメイン);
            this.groupBox通常接続.Location = new System.Drawing.Point(6, 6);
            this.groupBox通常接続.Name = "groupBox通常接続";
            this.groupBox通常接続.Size = new System.Drawing.Size(473, 407);
            this.groupBox通常接続.TabIndex = 2;
            this.groupBox通常接続.TabStop = false;
            this.groupBox通常接続.Text = "通常接続";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonXPVersion);
            this.groupBox1.Controls.Add(this.labelVersionNo);
            this.groupBox1.Controls.Add(this.labelVersion);
            this.groupBox1.Location = new System.Drawing.Point(12, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(221, 53);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "mstsc.exeのバージョン情報";
            // 
            // buttonXPVersion
            // 
            this.buttonXPVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPVersion.DefaultScheme = true;
            this.buttonXPVersion.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXPVersion.Hint = "mstsc.exeのバージョンを取得しなおします。通常は実行する必要はありません。";
            this.buttonXPVersion.Location = new System.Drawing.Point(149, 18);
            this.buttonXPVersion.Name = "buttonXPVersion";
            this.buttonXPVersion.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXPVersion.Size = new System.Drawing.Size(66, 20);
            this.buttonXPVersion.TabIndex = 2;
            this.buttonXPVersion.Text = "再取得";
            this.buttonXPVersion.Click += new System.EventHandler(this.buttonXPVersion_Click);
            // 
            // labelVersionNo
            // 
            this.labelVersionNo.AutoSize = true;
            this.labelVersionNo.Location = new System.Drawing.Point(93, 24);
            this.labelVersionNo.Name = "labelVersionNo";
            this.labelVersionNo.Size = new System.Drawing.Size(35, 12);
            this.labelVersionNo.TabIndex = 1;
            this.labelVersionNo.Text = "label1";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(14, 24);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(50, 12);
            this.labelVersion.TabIndex = 0;
            this.labelVersion.Text = "バージョン";
            // 
            // textBoxFull_address
            // 
            this.textBoxFull_address.Location = new System.Drawing.Point(92, 229);
            this.textBoxFull_address.Name = "textBoxFull_address";
            this.textBoxFull_address.Size = new System.Drawing.Size(135, 19);
            this.textBoxFull_address.TabIndex = 3;
            // 
            // groupBoxローカルリソース
            // 
            this.groupBoxローカルリソース.Controls.Add(this.multiColumnComboBoxKeyboardhook);
            this.groupBoxローカルリソース.Controls.Add(this.multiColumnComboBoxAudioMode);
            this.groupBoxローカルリソース.Controls.Add(this.groupBoxローカルリソースとデバイス);
            this.groupBoxローカルリソース.Controls.Add(this.labelキーボード);
            this.groupBoxローカルリソース.Controls.Add(this.labelサウンド);
            this.groupBoxローカルリソース.Location = new System.Drawing.Point(239, 226);
            this.groupBoxローカルリソース.Name = "groupBoxローカルリソース";
            this.groupBoxローカルリソース.Size = new System.Drawing.Size(228, 169);
            this.groupBoxローカルリソース.TabIndex = 11;
            this.groupBoxローカルリソース.TabStop = false;
            this.groupBoxローカルリソース.Text = "ローカルリソース";
            // 
            // multiColumnComboBoxKeyboardhook
            // 
            this.multiColumnComboBoxKeyboardhook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.multiColumnComboBoxKeyboardhook.FormattingEnabled = true;
            this.multiColumnComboBoxKeyboardhook.Location = new System.Drawing.Point(75, 41);
            this.multiColumnComboBoxKeyboardhook.Name = "multiColumnComboBoxKeyboardhook";
            this.multiColumnComboBoxKeyboardhook.Size = new System.Drawing.Size(150, 20);
            this.multiColumnComboBoxKeyboardhook.TabIndex = 3;
            // 
            // multiColumnComboBoxAudioMode
            // 
            this.multiColumnComboBoxAudioMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.multiColumnComboBoxAudioMode.FormattingEnabled = true;
            this.multiColumnComboBoxAudioMode.Location = new System.Drawing.Point(74, 15);
            this.multiColumnComboBoxAudioMode.Name = "multiColumnComboBoxAudioMode";
            this.multiColumnComboBoxAudioMode.Size = new System.Drawing.Size(151, 20);
            this.multiColumnComboBoxAudioMode.TabIndex = 1;
            // 
            // groupBoxローカルリソースとデバイス
            // 
            this.groupBoxローカルリソースとデバイス.Controls.Add(this.checkBoxRedirectSmartCards);
            this.groupBoxローカルリソースとデバイス.Controls.Add(this.checkBoxRedirectComPorts);
            this.groupBoxローカルリソースとデバイス.Controls.Add(this.checkBoxRedirectDrives);
            this.groupBoxローカルリソースとデバイス.Controls.Add(this.checkBoxRedirectClipBoard);
            this.groupBoxローカルリソースとデバイス.Controls.Add(this.checkBoxRedirectPrinters);
            this.groupBoxローカルリソースとデバイス.Location = new System.Drawing.Point(6, 67);
            this.groupBoxローカルリソースとデバイス.Name = "groupBoxローカルリソースとデバイス";
            this.groupBoxローカルリソースとデバイス.Size = new System.Drawing.Size(198, 88);
            this.groupBoxローカルリソースとデバイス.TabIndex = 4;
            this.groupBoxローカルリソースとデバイス.TabStop = false;
            this.groupBoxローカルリソースとデバイス.Text = "ローカルデバイスとリソース";
            // 
            // checkBoxRedirectSmartCards
            // 
            this.checkBoxRedirectSmartCards.AutoSize = true;
            this.checkBoxRedirectSmartCards.Location = new System.Drawing.Point(6, 62);
            this.checkBoxRedirectSmartCards.Name = "checkBoxRedirectSmartCards";
            this.checkBoxRedirectSmartCards.Size = new System.Drawing.Size(88, 16);
            this.checkBoxRedirectSmartCards.TabIndex = 4;
            this.checkBoxRedirectSmartCards.Text = "スマートカード";
            this.checkBoxRedirectSmartCards.UseVisualStyleBackColor = true;
            // 
            // checkBoxRedirectComPorts
            // 
            this.checkBoxRedirectComPorts.AutoSize = true;
            this.checkBoxRedirectComPorts.Location = new System.Drawing.Point(90, 40);
            this.checkBoxRedirectComPorts.Name = "checkBoxRedirectComPorts";
            this.checkBoxRedirectComPorts.Size = new System.Drawing.Size(88, 16);
            this.checkBoxRedirectComPorts.TabIndex = 3;
            this.checkBoxRedirectComPorts.Text = "シリアルポート";
            this.checkBoxRedirectComPorts.UseVisualStyleBackColor = true;
            // 
            // checkBoxRedirectDrives
            // 
            this.checkBoxRedirectDrives.AutoSize = true;
            this.checkBoxRedirectDrives.Location = new System.Drawing.Point(6, 40);
            this.checkBoxRedirectDrives.Name = "checkBoxRedirectDrives";
            this.checkBoxRedirectDrives.Size = new System.Drawing.Size(59, 16);
            this.checkBoxRedirectDrives.TabIndex = 2;
            this.checkBoxRedirectDrives.Text = "ドライブ";
            this.checkBoxRedirectDrives.UseVisualStyleBackColor = true;
            // 
            // checkBoxRedirectClipBoard
            // 
            this.checkBoxRedirectClipBoard.AutoSize = true;
            this.checkBoxRedirectClipBoard.Location = new System.Drawing.Point(90, 18);
            this.checkBoxRedirectClipBoard.Name = "checkBoxRedirectClipBoard";
            this.checkBoxRedirectClipBoard.Size = new System.Drawing.Size(83, 16);
            this.checkBoxRedirectClipBoard.TabIndex = 1;
            this.checkBoxRedirectClipBoard.Text = "クリックボード";
            this.checkBoxRedirectClipBoard.UseVisualStyleBackColor = true;
            // 
            // checkBoxRedirectPrinters
            // 
            this.checkBoxRedirectPrinters.AutoSize = true;
            this.checkBoxRedirectPrinters.Location = new System.Drawing.Point(6, 18);
            this.checkBoxRedirectPrinters.Name = "checkBoxRedirectPrinters";
            this.checkBoxRedirectPrinters.Size = new System.Drawing.Size(57, 16);
            this.checkBoxRedirectPrinters.TabIndex = 0;
            this.checkBoxRedirectPrinters.Text = "プリンタ";
            this.checkBoxRedirectPrinters.UseVisualStyleBackColor = true;
            // 
            // labelキーボード
            // 
            this.labelキーボード.AutoSize = true;
            this.labelキーボード.Location = new System.Drawing.Point(14, 44);
            this.labelキーボード.Name = "labelキーボード";
            this.labelキーボード.Size = new System.Drawing.Size(54, 12);
            this.labelキーボード.TabIndex = 2;
            this.labelキーボード.Text = "キーボード";
            // 
            // labelサウンド
            // 
            this.labelサウンド.AutoSize = true;
            this.labelサウンド.Location = new System.Drawing.Point(14, 18);
            this.labelサウンド.Name = "labelサウンド";
            this.labelサウンド.Size = new System.Drawing.Size(42, 12);
            this.labelサウンド.TabIndex = 0;
            this.labelサウンド.Text = "サウンド";
            // 
            // groupBox画面
            // 
            this.groupBox画面.Controls.Add(this.checkBoxDisplayconnectionbar);
            this.groupBox画面.Controls.Add(this.groupBox画面の色);
            this.groupBox画面.Controls.Add(this.groupBoxウィンドウサイズ);
            this.groupBox画面.Location = new System.Drawing.Point(239, 15);
            this.groupBox画面.Name = "groupBox画面";
            this.groupBox画面.Size = new System.Drawing.Size(228, 205);
            this.groupBox画面.TabIndex = 10;
            this.groupBox画面.TabStop = false;
            this.groupBox画面.Text = "画面";
            // 
            // checkBoxDisplayconnectionbar
            // 
            this.checkBoxDisplayconnectionbar.Location = new System.Drawing.Point(6, 169);
            this.checkBoxDisplayconnectionbar.Name = "checkBoxDisplayconnectionbar";
            this.checkBoxDisplayconnectionbar.Size = new System.Drawing.Size(200, 28);
            this.checkBoxDisplayconnectionbar.TabIndex = 2;
            this.checkBoxDisplayconnectionbar.Text = "全画面表示モードのときには\r\n接続バーを表示する";
            this.checkBoxDisplayconnectionbar.UseVisualStyleBackColor = true;
            // 
            // groupBox画面の色
            // 
            this.groupBox画面の色.Controls.Add(this.multiColumnComboBoxSession_bpp);
            this.groupBox画面の色.Location = new System.Drawing.Point(6, 112);
            this.groupBox画面の色.Name = "groupBox画面の色";
            this.groupBox画面の色.Size = new System.Drawing.Size(200, 53);
            this.groupBox画面の色.TabIndex = 1;
            this.groupBox画面の色.TabStop = false;
            this.groupBox画面の色.Text = "画面の色";
            // 
            // multiColumnComboBoxSession_bpp
            // 
            this.multiColumnComboBoxSession_bpp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.multiColumnComboBoxSession_bpp.FormattingEnabled = true;
            this.multiColumnComboBoxSession_bpp.Location = new System.Drawing.Point(7, 18);
            this.multiColumnComboBoxSession_bpp.Name = "multiColumnComboBoxSession_bpp";
            this.multiColumnComboBoxSession_bpp.Size = new System.Drawing.Size(187, 20);
            this.multiColumnComboBoxSession_bpp.TabIndex = 0;
            // 
            // groupBoxウィンドウサイズ
            // 
            this.groupBoxウィンドウサイズ.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.groupBoxウィンドウサイズ.Controls.Add(this.labelDisplay);
            this.groupBoxウィンドウサイズ.Controls.Add(this.trackBar1);
            this.groupBoxウィンドウサイズ.Location = new System.Drawing.Point(6, 18);
            this.groupBoxウィンドウサイズ.Name = "groupBoxウィンドウサイズ";
            this.groupBoxウィンドウサイズ.Size = new System.Drawing.Size(200, 88);
            this.groupBoxウィンドウサイズ.TabIndex = 0;
            this.groupBoxウィンドウサイズ.TabStop = false;
            this.groupBoxウィンドウサイズ.Text = "リモートデスクトップのサイズ";
            // 
            // labelDisplay
            // 
            this.labelDisplay.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.labelDisplay.Location = new System.Drawing.Point(5, 68);
            this.labelDisplay.Name = "labelDisplay";
            this.labelDisplay.Size = new System.Drawing.Size(187, 12);
            this.labelDisplay.TabIndex = 1;
            this.labelDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBar1
            // 
            this.trackBar1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.trackBar1.Location = new System.Drawing.Point(5, 18);
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(188, 42);
            this.trackBar1.TabIndex = 0;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // textBoxRDPName
            // 
            this.textBoxRDPName.Location = new System.Drawing.Point(92, 199);
            this.textBoxRDPName.Name = "textBoxRDPName";
            this.textBoxRDPName.Size = new System.Drawing.Size(135, 19);
            this.textBoxRDPName.TabIndex = 1;
            // 
            // labelユーザー名
            // 
            this.labelユーザー名.AutoSize = true;
            this.labelユーザー名.Location = new System.Drawing.Point(10, 291);
            this.labelユーザー名.Name = "labelユーザー名";
            this.labelユーザー名.Size = new System.Drawing.Size(57, 12);
            this.labelユーザー名.TabIndex = 6;
            this.labelユーザー名.Text = "ユーザー名";
            // 
            // labelコンピュータ名
            // 
            this.labelコンピュータ名.AutoSize = true;
            this.labelコンピュータ名.Location = new System.Drawing.Point(10, 234);
            this.labelコンピュータ名.Name = "labelコンピュータ名";
            this.labelコンピュータ名.Size = new System.Drawing.Size(69, 12);
            this.labelコンピュータ名.TabIndex = 2;
            this.labelコンピュータ名.Text = "コンピュータ名";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(92, 289);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(135, 19);
            this.textBoxUsername.TabIndex = 7;
            // 
            // label設定名
            // 
            this.label設定名.AutoSize = true;
            this.label設定名.Location = new System.Drawing.Point(10, 206);
            this.label設定名.Name = "label設定名";
            this.label設定名.Size = new System.Drawing.Size(41, 12);
            this.label設定名.TabIndex = 0;
            this.label設定名.Text = "設定名";
            // 
            // labelパスワード
            // 
            this.labelパスワード.AutoSize = true;
            this.labelパスワード.Location = new System.Drawing.Point(10, 320);
            this.labelパスワード.Name = "labelパスワード";
            this.labelパスワード.Size = new System.Drawing.Size(52, 12);
            this.labelパスワード.TabIndex = 8;
            this.labelパスワード.Text = "パスワード";
            // 
            // textBoxDomain
            // 
            this.textBoxDomain.Location = new System.Drawing.Point(92, 259);
            this.textBoxDomain.Name = "textBoxDomain";
            this.textBoxDomain.Size = new System.Drawing.Size(135, 19);
            this.textBoxDomain.TabIndex = 5;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(92, 319);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(135, 19);
            this.textBoxPassword.TabIndex = 9;
            // 
            // labelドメイン
            // 
            this.labelドメイン.AutoSize = true;
            this.labelドメイン.Location = new System.Drawing.Point(10, 264);
            this.labelドメイン.Name = "labelドメイン";
            this.labelドメイン.Size = new System.Drawing.Size(40, 12);
            this.labelドメイン.TabIndex = 4;
            this.labelドメイン.Text = "ドメイン";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox詳細接続);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(488, 428);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "詳細接続";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox詳細接続
            // 
            this.groupBox詳細接続.Controls.Add(this.groupBoxエクスペリエンス);
            this.groupBox詳細接続.Controls.Add(this.groupBoxTS);
            this.groupBox詳細接続.Controls.Add(this.groupBoxプログラムの起動);
            this.groupBox詳細接続.Location = new System.Drawing.Point(6, 6);
            this.groupBox詳細接続.Name = "groupBox詳細接続";
            this.groupBox詳細接続.Size = new System.Drawing.Size(473, 407);
            this.groupBox詳細接続.TabIndex = 1;
            this.groupBox詳細接続.TabStop = false;
            this.groupBox詳細接続.Text = "詳細接続";
            // 
            // groupBoxエクスペリエンス
            // 
            this.groupBoxエクスペリエンス.Controls.Add(this.checkBoxAutoreconnection_Enabled);
            this.groupBoxエクスペリエンス.Controls.Add(this.groupBoxパフォーマンス);
            this.groupBoxエクスペリエンス.Location = new System.Drawing.Point(6, 18);
            this.groupBoxエクスペリエンス.Name = "groupBoxエクスペリエンス";
            this.groupBoxエクスペリエンス.Size = new System.Drawing.Size(219, 216);
            this.groupBoxエクスペリエンス.TabIndex = 0;
            this.groupBoxエクスペリエンス.TabStop = false;
            this.groupBoxエクスペリエンス.Text = "エクスペリエンス";
            // 
            // checkBoxAutoreconnection_Enabled
            // 
            this.checkBoxAutoreconnection_Enabled.AutoSize = true;
            this.checkBoxAutoreconnection_Enabled.Location = new System.Drawing.Point(6, 193);
            this.checkBoxAutoreconnection_Enabled.Name = "checkBoxAutoreconnection_Enabled";
            this.checkBoxAutoreconnection_Enabled.Size = new System.Drawing.Size(199, 16);
            this.checkBoxAutoreconnection_Enabled.TabIndex = 1;
            this.checkBoxAutoreconnection_Enabled.Text = "接続が損なわれた場合は再接続する";
            this.checkBoxAutoreconnection_Enabled.UseVisualStyleBackColor = true;
            // 
            // groupBoxパフォーマンス
            // 
            this.groupBoxパフォーマンス.Controls.Add(this.checkBoxAllow_DesktopComposition);
            this.groupBoxパフォーマンス.Controls.Add(this.checkBoxAllow_Font_Smoothing);
            this.groupBoxパフォーマンス.Controls.Add(this.checkBoxBitmapcachepersistenable);
            this.groupBoxパフォーマンス.Controls.Add(this.checkBoxDisable_Themes);
            this.groupBoxパフォーマンス.Controls.Add(this.checkBoxDisable_Menu_Anims);
            this.groupBoxパフォーマンス.Controls.Add(this.checkBoxDisable_Full_Window_Drag);
            this.groupBoxパフォーマンス.Controls.Add(this.checkBoxDisable_Wallpaper);
            this.groupBoxパフォーマンス.Location = new System.Drawing.Point(6, 18);
            this.groupBoxパフォーマンス.Name = "groupBoxパフォーマンス";
            this.groupBoxパフォーマンス.Size = new System.Drawing.Size(207, 169);
            this.groupBoxパフォーマンス.TabIndex = 0;
            this.groupBoxパフォーマンス.TabStop = false;
            this.groupBoxパフォーマンス.Text = "パフォーマンス";
            // 
            // checkBoxAllow_DesktopComposition
            // 
            this.checkBoxAllow_DesktopComposition.AutoSize = true;
            this.checkBoxAllow_DesktopComposition.Location = new System.Drawing.Point(6, 148);
            this.checkBoxAllow_DesktopComposition.Name = "checkBoxAllow_DesktopComposition";
            this.checkBoxAllow_DesktopComposition.Size = new System.Drawing.Size(137, 16);
            this.checkBoxAllow_DesktopComposition.TabIndex = 6;
            this.checkBoxAllow_DesktopComposition.Text = "デスクトップコンポジション";
            this.checkBoxAllow_DesktopComposition.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllow_Font_Smoothing
            // 
            this.checkBoxAllow_Font_Smoothing.AutoSize = true;
            this.checkBoxAllow_Font_Smoothing.Location = new System.Drawing.Point(6, 126);
            this.checkBoxAllow_Font_Smoothing.Name = "checkBoxAllow_Font_Smoothing";
            this.checkBoxAllow_Font_Smoothing.Size = new System.Drawing.Size(114, 16);
            this.checkBoxAllow_Font_Smoothing.TabIndex = 5;
            this.checkBoxAllow_Font_Smoothing.Text = "フォントスムージング";
            this.checkBoxAllow_Font_Smoothing.UseVisualStyleBackColor = true;
            // 
            // checkBoxBitmapcachepersistenable
            // 
            this.checkBoxBitmapcachepersistenable.AutoSize = true;
            this.checkBoxBitmapcachepersistenable.Location = new System.Drawing.Point(6, 105);
            this.checkBoxBitmapcachepersistenable.Name = "checkBoxBitmapcachepersistenable";
            this.checkBoxBitmapcachepersistenable.Size = new System.Drawing.Size(125, 16);
            this.checkBoxBitmapcachepersistenable.TabIndex = 4;
            this.checkBoxBitmapcachepersistenable.Text = "ビットマップのキャッシュ";
            this.checkBoxBitmapcachepersistenable.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisable_Themes
            // 
            this.checkBoxDisable_Themes.AutoSize = true;
            this.checkBoxDisable_Themes.Location = new System.Drawing.Point(6, 83);
            this.checkBoxDisable_Themes.Name = "checkBoxDisable_Themes";
            this.checkBoxDisable_Themes.Size = new System.Drawing.Size(52, 16);
            this.checkBoxDisable_Themes.TabIndex = 3;
            this.checkBoxDisable_Themes.Text = "テーマ";
            this.checkBoxDisable_Themes.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisable_Menu_Anims
            // 
            this.checkBoxDisable_Menu_Anims.AutoSize = true;
            this.checkBoxDisable_Menu_Anims.Location = new System.Drawing.Point(6, 61);
            this.checkBoxDisable_Menu_Anims.Name = "checkBoxDisable_Menu_Anims";
            this.checkBoxDisable_Menu_Anims.Size = new System.Drawing.Size(171, 16);
            this.checkBoxDisable_Menu_Anims.TabIndex = 2;
            this.checkBoxDisable_Menu_Anims.Text = "メニューとウィンドウアニメーション";
            this.checkBoxDisable_Menu_Anims.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisable_Full_Window_Drag
            // 
            this.checkBoxDisable_Full_Window_Drag.AutoSize = true;
            this.checkBoxDisable_Full_Window_Drag.Location = new System.Drawing.Point(6, 39);
            this.checkBoxDisable_Full_Window_Drag.Name = "checkBoxDisable_Full_Window_Drag";
            this.checkBoxDisable_Full_Window_Drag.Size = new System.Drawing.Size(188, 16);
            this.checkBoxDisable_Full_Window_Drag.TabIndex = 1;
            this.checkBoxDisable_Full_Window_Drag.Text = "ドラッグ中にウィンドウの内容を表示";
            this.checkBoxDisable_Full_Window_Drag.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisable_Wallpaper
            // 
            this.checkBoxDisable_Wallpaper.AutoSize = true;
            this.checkBoxDisable_Wallpaper.Location = new System.Drawing.Point(6, 17);
            this.checkBoxDisable_Wallpaper.Name = "checkBoxDisable_Wallpaper";
            this.checkBoxDisable_Wallpaper.Size = new System.Drawing.Size(109, 16);
            this.checkBoxDisable_Wallpaper.TabIndex = 0;
            this.checkBoxDisable_Wallpaper.Text = "デスクトップの背景";
            this.checkBoxDisable_Wallpaper.UseVisualStyleBackColor = true;
            // 
            // groupBoxTS
            // 
            this.groupBoxTS.Controls.Add(this.checkBoxPromptCredentialOnce);
            this.groupBoxTS.Controls.Add(this.multiColumnComboBoxGatewaycredentialssource);
            this.groupBoxTS.Controls.Add(this.textBoxGatewayhostname);
            this.groupBoxTS.Controls.Add(this.checkBoxGatewayusagemethod);
            this.groupBoxTS.Controls.Add(this.labelログオン方法);
            this.groupBoxTS.Controls.Add(this.labelサーバー名);
            this.groupBoxTS.Controls.Add(this.radioButton次の設定を使用する);
            this.groupBoxTS.Controls.Add(this.radioButton設定を自動的に検出);
            this.groupBoxTS.Controls.Add(this.radioButtonTSゲートウェイサーバを使用しない);
            this.groupBoxTS.Location = new System.Drawing.Point(6, 239);
            this.groupBoxTS.Name = "groupBoxTS";
            this.groupBoxTS.Size = new System.Drawing.Size(459, 115);
            this.groupBoxTS.TabIndex = 2;
            this.groupBoxTS.TabStop = false;
            this.groupBoxTS.Text = "TSゲートウェイサーバ";
            // 
            // checkBoxPromptCredentialOnce
            // 
            this.checkBoxPromptCredentialOnce.AutoSize = true;
            this.checkBoxPromptCredentialOnce.Location = new System.Drawing.Point(14, 93);
            this.checkBoxPromptCredentialOnce.Name = "checkBoxPromptCredentialOnce";
            this.checkBoxPromptCredentialOnce.Size = new System.Drawing.Size(296, 16);
            this.checkBoxPromptCredentialOnce.TabIndex = 8;
            this.checkBoxPromptCredentialOnce.Text = "リモートコンピュータにTSゲートウェイの資格情報を使用する";
            this.checkBoxPromptCredentialOnce.UseVisualStyleBackColor = true;
            // 
            // multiColumnComboBoxGatewaycredentialssource
            // 
            this.multiColumnComboBoxGatewaycredentialssource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.multiColumnComboBoxGatewaycredentialssource.FormattingEnabled = true;
            this.multiColumnComboBoxGatewaycredentialssource.Location = new System.Drawing.Point(274, 44);
            this.multiColumnComboBoxGatewaycredentialssource.Name = "multiColumnComboBoxGatewaycredentialssource";
            this.multiColumnComboBoxGatewaycredentialssource.Size = new System.Drawing.Size(164, 20);
            this.multiColumnComboBoxGatewaycredentialssource.TabIndex = 6;
            // 
            // textBoxGatewayhostname
            // 
            this.textBoxGatewayhostname.Location = new System.Drawing.Point(274, 21);
            this.textBoxGatewayhostname.Name = "textBoxGatewayhostname";
            this.textBoxGatewayhostname.Size = new System.Drawing.Size(125, 19);
            this.textBoxGatewayhostname.TabIndex = 4;
            // 
            // checkBoxGatewayusagemethod
            // 
            this.checkBoxGatewayusagemethod.AutoSize = true;
            this.checkBoxGatewayusagemethod.Location = new System.Drawing.Point(237, 70);
            this.checkBoxGatewayusagemethod.Name = "checkBoxGatewayusagemethod";
            this.checkBoxGatewayusagemethod.Size = new System.Drawing.Size(170, 16);
            this.checkBoxGatewayusagemethod.TabIndex = 7;
            this.checkBoxGatewayusagemethod.Text = "ローカルアドレスには使用しない";
            this.checkBoxGatewayusagemethod.UseVisualStyleBackColor = true;
            // 
            // labelログオン方法
            // 
            this.labelログオン方法.AutoSize = true;
            this.labelログオン方法.Location = new System.Drawing.Point(203, 44);
            this.labelログオン方法.Name = "labelログオン方法";
            this.labelログオン方法.Size = new System.Drawing.Size(65, 12);
            this.labelログオン方法.TabIndex = 5;
            this.labelログオン方法.Text = "ログオン方法";
            // 
            // labelサーバー名
            // 
            this.labelサーバー名.AutoSize = true;
            this.labelサーバー名.Location = new System.Drawing.Point(203, 22);
            this.labelサーバー名.Name = "labelサーバー名";
            this.labelサーバー名.Size = new System.Drawing.Size(57, 12);
            this.labelサーバー名.TabIndex = 3;
            this.labelサーバー名.Text = "サーバー名";
            // 
            // radioButton次の設定を使用する
            // 
            this.radioButton次の設定を使用する.AutoSize = true;
            this.radioButton次の設定を使用する.Location = new System.Drawing.Point(14, 64);
            this.radioButton次の設定を使用する.Name = "radioButton次の設定を使用する";
            this.radioButton次の設定を使用する.Size = new System.Drawing.Size(121, 16);
            this.radioButton次の設定を使用する.TabIndex = 2;
            this.radioButton次の設定を使用する.TabStop = true;
            this.radioButton次の設定を使用する.Text = "次の設定を使用する";
            this.radioButton次の設定を使用する.UseVisualStyleBackColor = true;
            this.radioButton次の設定を使用する.CheckedChanged += new System.EventHandler(this.radioButton次の設定を使用する_CheckedChanged);
            // 
            // radioButton設定を自動的に検出
            // 
            this.radioButton設定を自動的に検出.AutoSize = true;
            this.radioButton設定を自動的に検出.Location = new System.Drawing.Point(14, 42);
            this.radioButton設定を自動的に検出.Name = "radioButton設定を自動的に検出";
            this.radioButton設定を自動的に検出.Size = new System.Drawing.Size(125, 16);
            this.radioButton設定を自動的に検出.TabIndex = 1;
            this.radioButton設定を自動的に検出.TabStop = true;
            this.radioButton設定を自動的に検出.Text = "設定を自動的に検出";
            this.radioButton設定を自動的に検出.UseVisualStyleBackColor = true;
            // 
            // radioButtonTSゲートウェイサーバを使用しない
            // 
            this.radioButtonTSゲートウェイサーバを使用しない.AutoSize = true;
            this.radioButtonTSゲートウェイサーバを使用しない.Location = new System.Drawing.Point(14, 20);
            this.radioButtonTSゲートウェイサーバを使用しない.Name = "radioButtonTSゲートウェイサーバを使用しない";
            this.radioButtonTSゲートウェイサーバを使用しない.Size = new System.Drawing.Size(182, 16);
            this.radioButtonTSゲートウェイサーバを使用しない.TabIndex = 0;
            this.radioButtonTSゲートウェイサーバを使用しない.TabStop = true;
            this.radioButtonTSゲートウェイサーバを使用しない.Text = "TSゲートウェイサーバを使用しない";
            this.radioButtonTSゲートウェイサーバを使用しない.UseVisualStyleBackColor = true;
            // 
            // groupBoxプログラムの起動
            // 
            this.groupBoxプログラムの起動.Controls.Add(this.textBoxShellWorkingDirectory);
            this.groupBoxプログラムの起動.Controls.Add(this.textBoxAlternateShell);
            this.groupBoxプログラムの起動.Controls.Add(this.buttonXPSearch2);
            this.groupBoxプログラムの起動.Controls.Add(this.label次のフォルダで開始する);
            this.groupBoxプログラムの起動.Controls.Add(this.buttonXPSearch1);
            this.groupBoxプログラムの起動.Controls.Add(this.labelプログラムのパスとファイル名);
            this.groupBoxプログラムの起動.Controls.Add(this.checkBoxAlternateShell);
            this.groupBoxプログラムの起動.Location = new System.Drawing.Point(233, 18);
            this.groupBoxプログラムの起動.Name = "groupBoxプログラムの起動";
            this.groupBoxプログラムの起動.Size = new System.Drawing.Size(228, 133);
            this.groupBoxプログラムの起動.TabIndex = 1;
            this.groupBoxプログラムの起動.TabStop = false;
            this.groupBoxプログラムの起動.Text = "プログラムの起動";
            // 
            // textBoxShellWorkingDirectory
            // 
            this.textBoxShellWorkingDirectory.Location = new System.Drawing.Point(13, 104);
            this.textBoxShellWorkingDirectory.Name = "textBoxShellWorkingDirectory";
            this.textBoxShellWorkingDirectory.Size = new System.Drawing.Size(151, 19);
            this.textBoxShellWorkingDirectory.TabIndex = 5;
            // 
            // textBoxAlternateShell
            // 
            this.textBoxAlternateShell.Location = new System.Drawing.Point(13, 60);
            this.textBoxAlternateShell.Name = "textBoxAlternateShell";
            this.textBoxAlternateShell.Size = new System.Drawing.Size(151, 19);
            this.textBoxAlternateShell.TabIndex = 2;
            // 
            // buttonXPSearch2
            // 
            this.buttonXPSearch2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPSearch2.DefaultScheme = true;
            this.buttonXPSearch2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXPSearch2.Hint = "フォルダを設定します";
            this.buttonXPSearch2.Location = new System.Drawing.Point(171, 101);
            this.buttonXPSearch2.Name = "buttonXPSearch2";
            this.buttonXPSearch2.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXPSearch2.Size = new System.Drawing.Size(51, 20);
            this.buttonXPSearch2.TabIndex = 6;
            this.buttonXPSearch2.Text = "参照";
            this.buttonXPSearch2.Click += new System.EventHandler(this.buttonXPSearch2_Click);
            // 
            // label次のフォルダで開始する
            // 
            this.label次のフォルダで開始する.AutoSize = true;
            this.label次のフォルダで開始する.Location = new System.Drawing.Point(11, 88);
            this.label次のフォルダで開始する.Name = "label次のフォルダで開始する";
            this.label次のフォルダで開始する.Size = new System.Drawing.Size(115, 12);
            this.label次のフォルダで開始する.TabIndex = 4;
            this.label次のフォルダで開始する.Text = "次のフォルダで開始する";
            // 
            // buttonXPSearch1
            // 
            this.buttonXPSearch1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPSearch1.DefaultScheme = true;
            this.buttonXPSearch1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXPSearch1.Hint = "プログラムを設定します";
            this.buttonXPSearch1.Location = new System.Drawing.Point(171, 61);
            this.buttonXPSearch1.Name = "buttonXPSearch1";
            this.buttonXPSearch1.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXPSearch1.Size = new System.Drawing.Size(51, 20);
            this.buttonXPSearch1.TabIndex = 3;
            this.buttonXPSearch1.Text = "参照";
            this.buttonXPSearch1.Click += new System.EventHandler(this.buttonXPSearch1_Click);
            // 
            // labelプログラムのパスとファイル名
            // 
            this.labelプログラムのパスとファイル名.AutoSize = true;
            this.labelプログラムのパスとファイル名.Location = new System.Drawing.Point(11, 45);
            this.labelプログラムのパスとファイル名.Name = "labelプログラムのパスとファイル名";
            this.labelプログラムのパスとファイル名.Size = new System.Drawing.Size(133, 12);
            this.labelプログラムのパスとファイル名.TabIndex = 1;
            this.labelプログラムのパスとファイル名.Text = "プログラムのパスとファイル名";
            // 
            // checkBoxAlternateShell
            // 
            this.checkBoxAlternateShell.AutoSize = true;
            this.checkBoxAlternateShell.Location = new System.Drawing.Point(11, 26);
            this.checkBoxAlternateShell.Name = "checkBoxAlternateShell";
            this.checkBoxAlternateShell.Size = new System.Drawing.Size(169, 16);
            this.checkBoxAlternateShell.TabIndex = 0;
            this.checkBoxAlternateShell.Text = "接続時に次のプログラムを起動";
            this.checkBoxAlternateShell.UseVisualStyleBackColor = true;
            this.checkBoxAlternateShell.CheckedChanged += new System.EventHandler(this.checkBoxAlternateShell_CheckedChanged);
            // 
            // buttonXPSet
            // 
            this.buttonXPSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPSet.DefaultScheme = true;
            this.buttonXPSet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXPSet.Hint = "設定します";
            this.buttonXPSet.Location = new System.Drawing.Point(12, 471);
            this.buttonXPSet.Name = "buttonXPSet";
            this.buttonXPSet.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXPSet.Size = new System.Drawing.Size(80, 20);
            this.buttonXPSet.TabIndex = 12;
            this.buttonXPSet.Text = "設定";
            this.buttonXPSet.Click += new System.EventHandler(this.buttonXPSet_Click);
            // 
            // buttonXPClose
            // 
            this.buttonXPClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXPClose.DefaultScheme = true;
            this.buttonXPClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXPClose.Hint = "閉じます";
            this.buttonXPClose.Location = new System.Drawing.Point(114, 471);
            this.buttonXPClose.Name = "buttonXPClose";
            this.buttonXPClose.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.buttonXPClose.Size = new System.Drawing.Size(80, 20);
            this.buttonXPClose.TabIndex = 13;
            this.buttonXPClose.Text = "閉じる";
            this.buttonXPClose.Click += new System.EventHandler(this.buttonXPClose_Click);
            // 
            // FormSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 501);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonXPSet);
            this.Controls.Add(this.buttonXPClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "リモートデスクトップ接続の設定";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox通常接続.ResumeLayout(false);
            this.groupBox通常接続.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxローカルリソース.ResumeLayout(false);
            this.groupBoxローカルリソース.PerformLayout();
            this.groupBoxローカルリソースとデバイス.ResumeLayout(false);
            this.groupBoxローカルリソースとデバイス.PerformLayout();
            this.groupBox画面.ResumeLayout(false);
            this.groupBox画面の色.ResumeLayout(false);
            this.groupBoxウィンドウサイズ.ResumeLayout(false);
            this.groupBoxウィンドウサイズ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox詳細接続.ResumeLayout(false);
            this.groupBoxエクスペリエンス.ResumeLayout(false);
            this.groupBoxエクスペリエンス.PerformLayout();
            this.groupBoxパフォーマンス.ResumeLayout(false);
            this.groupBoxパフォーマンス.PerformLayout();
            this.groupBoxTS.ResumeLayout(false);
            this.groupBoxTS.PerformLayout();
            this.groupBoxプログラムの起動.ResumeLayout(false);
            this.groupBoxプログラムの起動.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
