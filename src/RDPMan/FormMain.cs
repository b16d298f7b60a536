/*
 * Manages a tree of remote desktop connections (a root, categories and items) whose structure
 * lives in an XML file, while each connection's settings are reached through an ID kept on its
 * node, and launches mstsc.exe for the chosen item. The constructor picks a per-user data folder
 * and restores window position and size from an INI file. The Shown handler runs the login check
 * and then builds the tree from XML; FormClosed writes the tree back to XML and the window
 * geometry back to the INI, but only while LoginEnable is true. Every TreeNode's Tag holds a
 * NodeInfo whose Type decides which context menu, icons and main-menu items apply, and whose ID
 * ties the node to a stored connection record. Drag and drop moves nodes by cloning them under
 * Root or Category targets and imports dropped .rdp files.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using Extensions;
using RemoteDeskTop;
using System.Collections;
using System.Security.Principal;

using CSCreateLowIntegrityProcess;   // CSCreateLowIntegrityProcess.cs

namespace RDPMan
{
	/// <summary>
	/// Description of FormMain.
	/// </summary>
	public class FormMain : Form
	{
		
		/// <summary>
		/// Replaced by a new document on each ImportXML call and holds the file that was last
		/// loaded.
		/// </summary>
		private XmlDocument importXmlDocument;
		/// <summary>
		/// Built fresh on each ExportXML call and shared with RecursiveGetXML, which creates every
		/// child element from this same document so the elements can be appended into it.
		/// </summary>
		private XmlDocument exportXmlDocument;
		/// <summary>
		/// Context menu for Item nodes; NodeMouseClick attaches it to a node the first time that
		/// node is clicked.
		/// </summary>
		private ContextMenuStrip contextMenuStripMenu;
		private ToolStripMenuItem toolStripMenuItemEdit;
		private ToolStripMenuItem toolStripMenuItemDelete;
		private ToolStripMenuItem toolStripMenuItemConnect1;
		private ToolStripMenuItem toolStripMenuItemConnect2;
		private ToolStripMenuItem toolStripMenuItemConnect3;
		private ToolStripMenuItem toolStripMenuItemConnect2RDP;
		private ToolStripMenuItem toolStripMenuItemConnect3RDP;
		private System.ComponentModel.IContainer components = null;
		private ImageList imgList;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem toolStripMenuItemFile;
		private ToolStripMenuItem MainMenuItemQuit;
		private ToolStripMenuItem toolStripMenuItemConnect;
		private ToolStripMenuItem MainMenuItemConnect1;
		private ToolStripMenuItem MainMenuItemConnect2;
		private ToolStripMenuItem MainMenuItemConnect3;
		private ToolStripMenuItem toolStripMenuItemRDPFile;
		private ToolStripMenuItem MainMenuItemImport;
		private ToolStripMenuItem MainMenuItemExport;
		private TreeView treeViewRDP;
		/// <summary>
		/// Context menu for Root and Category nodes; its edit and delete entries are enabled or
		/// disabled on each click, because one menu is shared by every such node.
		/// </summary>
		private ContextMenuStrip contextMenuStripMenu2;
		private ToolStripMenuItem toolStripMenuItemCatAdd;
		private ToolStripMenuItem toolStripMenuItemCatEdit;
		private ToolStripMenuItem toolStripMenuItemCatDelete;
		private ToolStripMenuItem toolStripMenuItemDown;
		private ToolStripMenuItem toolStripMenuItemUp;
		private ToolStripMenuItem toolStripMenuItemAdd;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripSeparator4;
		private SaveFileDialog saveFileDialog1;
		private ToolStripMenuItem toolStripMenuItemOption;
		private ToolStripMenuItem toolStripMenuItemPassword;
		private ToolStripMenuItem toolStripMenuItemInitial;
		private ToolStripMenuItem toolStripMenuItemItemUp;
		private ToolStripMenuItem toolStripMenuItemItemDown;
		private ToolStripMenuItem toolStripMenuItemCompact;
		
		/// <summary>
		/// The path fields are static, so every FormMain instance reads and writes the same values
		/// through the instance properties. This one is the scratch .rdp file that the Connect2 and
		/// Connect3 actions overwrite before each launch.
		/// </summary>
		private static string _RDPFilePath = "";
		public string RDPFilePath
		{
			get{return _RDPFilePath;}
			set{_RDPFilePath = value;}
		}
		public string INIFilePath
		{
			get{return _INIFilePath;}
			set{_INIFilePath = value;}
		}
		public string XMLFilePath
		{
			get{return _XMLFilePath;}
			set{_XMLFilePath = value;}
		}
		public string MDBFilePath
		{
			get{return _MDBFilePath;}
			set{_MDBFilePath = value;}
		}
		
		/// <summary>
		/// Filled in by the constructor and left empty if the constructor fails before reaching the
		/// path setup.
		/// </summary>
		private static string _INIFilePath = "";
		private static string _XMLFilePath = "";
		private static string _MDBFilePath = "";
		/// <summary>
		/// Starts true. Login sets it to false before showing the dialog, so it stays false unless
		/// something sets it back during the dialog. Shown exits the application when it is false,
		/// FormClosed skips all saving when it is false, and the settings reset clears it.
		/// </summary>
		private static bool _LoginEnable = true;
		public bool LoginEnable
		{
			get{return _LoginEnable;}
			set{_LoginEnable = value;}
		}

		/// <summary>
		/// Runs before the form is shown: it sets up the tree view, resolves the data paths and
		/// restores the saved geometry. Loading the tree and checking the password wait for the
		/// Shown event.
		/// </summary>
		public FormMain()
		{
			try{
				InitializeComponent();
				
				treeViewRDP.ShowPlusMinus = true;
				treeViewRDP.AllowDrop = true;
				// Labels stay read-only except while a category rename started from the menu is in
				// progress; that handler turns editing on and AfterLabelEdit turns it off again.
				treeViewRDP.LabelEdit = false;
				
				//パスの設定＆保存先を設定（アプリケーションパスの場合はWindows7/Vista UACでアクセス拒否になったのでVersion 5.3.0.0から変更)
				if (System.Environment.OSVersion.Version.Major < 6) {
					// The folder is created if it is missing, so the later writes of the INI, XML
					// and .rdp files have a place to go.
					if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\RDPMan")){
						Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\RDPMan");
					}
					// All four paths share one folder and differ only in file name.
					RDPFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\RDPMan\リモートデスクトップ接続.rdp";
					INIFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\RDPMan\RDPMan.ini";
					XMLFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\RDPMan\RDPMan.xml";
					MDBFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\RDPMan\RDPMan.mdb";
				} else {
				// "C:\Users\{user name}\AppData\LocalLow\RDPMan"
				//Windows VistaからWindowsはセキュリティのレベルの概念が組みこまれた（Integrity Level）
				//http://codezine.jp/article/detail/528?p=3
				//低い整合性レベルでも書き込めるLocalLowフォルダを使う
					if (!Directory.Exists(KnownFolder.LocalAppDataLow + @"\RDPMan")){
						Directory.CreateDirectory(KnownFolder.LocalAppDataLow + @"\RDPMan");
					}
					// KnownFolder.LocalAppDataLow is used as a plain string prefix, with the
					// subfolder and file name appended.
					RDPFilePath = KnownFolder.LocalAppDataLow + @"\RDPMan\リモートデスクトップ接続.rdp";
					INIFilePath = KnownFolder.LocalAppDataLow + @"\RDPMan\RDPMan.ini";
					XMLFilePath = KnownFolder.LocalAppDataLow + @"\RDPMan\RDPMan.xml";
					MDBFilePath = KnownFolder.LocalAppDataLow + @"\RDPMan\RDPMan.mdb";
				}
				
				// 初めて起動したときはINIファイルは無いので、下記で終了
				if (!File.Exists(INIFilePath)){
					// Returning here ends only the constructor. The tree is still built later in
					// FormMain_Shown, and the INI file is first created when the form closes.
					this.StartPosition = FormStartPosition.CenterScreen;
					return;
				}
				
				IniFile iniFile;
				iniFile = new IniFile(_INIFilePath);
				//FormMainデータ読み込み
				string StartPos = iniFile.GetString ("FormMain", "StartPos", "0/0"); //デフォルトは、左上に表示される
				// StartPos is stored as "x/y". A value with no '/' centres the form, and so does
				// the default "0/0". For example, "120/80" sets Manual placement at (120, 80). A
				// non-numeric part makes int.Parse throw, and the catch below shows the message.
				if(StartPos.IndexOf("/") == -1){
					this.StartPosition = FormStartPosition.CenterScreen;
				}else{
					if(StartPos != "0/0"){
						string[] sepaStr = StartPos.Split('/');
						int x = int.Parse(sepaStr[0]);
						int y = int.Parse(sepaStr[1]);
						this.StartPosition = FormStartPosition.Manual;
						this.Location = new Point(x,y);
					}else{
						this.StartPosition = FormStartPosition.CenterScreen;
					}
				}
				// Size is stored as "width/height". A value with no '/', or "0/0", keeps the
				// designer size; "500/400" resizes the form to 500 by 400.
				string Size = iniFile.GetString ("FormMain", "Size", "0/0");
				if(Size.IndexOf("/") == -1){
				}else{
					if(Size != "0/0"){
						string[] sepaStr = Size.Split('/');
						int width = int.Parse(sepaStr[0]);
						int height = int.Parse(sepaStr[1]);
						this.Size = new System.Drawing.Size(width, height);
					}
				}
			}catch(Exception ex){
				// Any failure here is shown to the user and the form is still created, using
				// whatever settings were applied before the error.
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// The main window is dimmed to 20% opacity while the modal login dialog is shown over it.
		/// The tree is built only after a successful login, so no connection names appear before
		/// then. A failed login ends the application instead.
		/// </summary>
		void FormMain_Shown(object sender, EventArgs e)
		{
			try{
				//MDBファイルを読込んでパスワードが設定されているかどうか
				Login objLogin = new Login();
				objLogin.ReadFromDB();
				if(objLogin.NeedThePassword){
					this.Opacity = 0.2;
					Login();
					if(LoginEnable){
						InitializeTreeView();
						this.Opacity = 1;
					}else{
						Application.Exit();
					}
				}else{
					InitializeTreeView();
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// Clearing LoginEnable first means that closing the dialog without anything setting the
		/// flag again counts as a failed login. ShowDialog blocks until the dialog closes, so the
		/// caller reads the flag only after the result is known.
		/// </summary>
		private void Login()
		{
			try{
				LoginEnable = false;
				FormLogin formLogin = new FormLogin();
				formLogin.ShowDialog(this);
				formLogin.Dispose();
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// Redraw is suspended while the nodes are added. With no XML file, a single Root node with
		/// key "0" and ID 0 is created; otherwise ImportXML rebuilds the whole tree from the file.
		/// </summary>
		private void InitializeTreeView()
		{
			try{
				treeViewRDP.Nodes.Clear();
				treeViewRDP.BeginUpdate ();
				
				if(!File.Exists(XMLFilePath)){
					//root node
					TreeNode nRoot =new TreeNode();
					nRoot.Name = "0";
					nRoot.Text = "リモートデスクトップ接続";
					nRoot= treeViewRDP.Nodes.Add(nRoot.Name, nRoot.Text,NodeInfo.IconRoot,NodeInfo.IconRoot);
					NodeInfo nInfo = new NodeInfo();
					nInfo.Type = NodeInfo.NODE_TYPE.Root;
					nInfo.Name = "リモートデスクトップ接続";
					nInfo.ID = 0;
					nRoot.Tag = nInfo;
					nRoot.Expand();
				}else{
					ImportXML();
				}
				
				treeViewRDP.EndUpdate ();
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// Quick connect passes only the computer name through /v:, so none of the stored settings
		/// are used. An empty name does nothing. This menu is attached only to Item nodes, which is
		/// why there is no type check here.
		/// </summary>
		void toolStripMenuItemConnect1_Click(object sender, EventArgs e)
		{
			try{
				TreeNode nSelect = treeViewRDP.SelectedNode;
				NodeInfo mInfo = (NodeInfo)nSelect.Tag;
				if(mInfo.ComputerName != "")
				{
					ExecuteDOSComand("mstsc.exe", "/v:" + mInfo.ComputerName);
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		/// <summary>
		/// Writes the stored record for the node's ID to the scratch file with the flag set to
		/// false, then starts mstsc.exe on that file. The path is quoted so that a folder name with
		/// spaces stays one argument. ID 0, which means no stored record, does nothing.
		/// </summary>
		void toolStripMenuItemConnect2_Click(object sender, EventArgs e)
		{
			try{
				TreeNode nSelect = treeViewRDP.SelectedNode;
				NodeInfo mInfo = (NodeInfo)nSelect.Tag;
				RDP pRDP = new RDP();
				pRDP.ID = mInfo.ID;
				if(pRDP.ID != 0)
				{
					pRDP.GetVersion();
					if(pRDP.WriteRDPToText(pRDP.ID, RDPFilePath, false)){
						ExecuteDOSComand("mstsc.exe", "\"" + RDPFilePath + "\"");
					} else {
						MsgBox.Show(this ,"rdpファイルの作成に失敗しました。");
						return;
					}
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// Same as the previous handler except for the true flag passed to WriteRDPToText; the two
		/// actions differ only in that argument.
		/// </summary>
		void toolStripMenuItemConnect3_Click(object sender, EventArgs e)
		{
			try{
				TreeNode nSelect = treeViewRDP.SelectedNode;
				NodeInfo mInfo = (NodeInfo)nSelect.Tag;
				RDP pRDP = new RDP();
				pRDP.ID = mInfo.ID;
				if(pRDP.ID != 0)
				{
					pRDP.GetVersion();
					if(pRDP.WriteRDPToText(pRDP.ID, RDPFilePath, true)){
						ExecuteDOSComand("mstsc.exe", "\"" + RDPFilePath + "\"");
					} else {
						MsgBox.Show(this ,"rdpファイルの作成に失敗しました。");
						return;
					}
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// Main-menu version of quick connect. The main menu can be opened with no node or a
		/// non-Item node selected, so both cases return here before the tag is used.
		/// </summary>
		void MainMenuItemConnect1_Click(object sender, EventArgs e)
		{
			try{
				TreeNode nSelect = treeViewRDP.SelectedNode;
				if(nSelect == null){
					return;
				}
				NodeInfo mInfo = (NodeInfo)nSelect.Tag;
				if(mInfo.Type != NodeInfo.NODE_TYPE.Item){
					return;
				}
				if(mInfo.ComputerName != "")
				{
					ExecuteDOSComand("mstsc.exe", "/v:" + mInfo.ComputerName);
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		/// <summary>
		/// Main-menu version of the connect action with flag false. It uses the same null and
		/// Item-type guards as the other main-menu connect handlers.
		/// </summary>
		void MainMenuItemConnect2_Click(object sender, EventArgs e)
		{
			try{
				TreeNode nSelect = treeViewRDP.SelectedNode;
				if(nSelect == null){
					return;
				}
				NodeInfo mInfo = (NodeInfo)nSelect.Tag;
				if(mInfo.Type != NodeInfo.NODE_TYPE.Item){
					return;
				}
				RDP pRDP = new RDP();
				pRDP.ID = mInfo.ID;
				if(pRDP.ID != 0)
				{
					pRDP.GetVersion();
					if(pRDP.WriteRDPToText(pRDP.ID, RDPFilePath, false)){
						ExecuteDOSComand("mstsc.exe", "\"" + RDPFilePath + "\"");
					} else {
						MsgBox.Show(this ,"rdpファイルの作成に失敗しました。");
						return;
					}
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// Main-menu version of the connect action with flag true.
		/// </summary>
		void MainMenuItemConnect3_Click(object sender, EventArgs e)
		{
			try{
				TreeNode nSelect = treeViewRDP.SelectedNode;
				if(nSelect == null){
					return;
				}
				NodeInfo mInfo = (NodeInfo)nSelect.Tag;
				if(mInfo.Type != NodeInfo.NODE_TYPE.Item){
					return;
				}
				RDP pRDP = new RDP();
				pRDP.ID = mInfo.ID;
				if(pRDP.ID != 0)
				{
					pRDP.GetVersion();
					if(pRDP.WriteRDPToText(pRDP.ID, RDPFilePath, true)){
						ExecuteDOSComand("mstsc.exe", "\"" + RDPFilePath + "\"");
					} else {
						MsgBox.Show(this ,"rdpファイルの作成に失敗しました。");
						return;
					}
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		//コマンドをシェルを介さずに直接起動する
		private	void ExecuteDOSComand(string _Cmd, string _Option)
		{
			try{
				ProcessStartInfo procI = new ProcessStartInfo();
				procI.FileName = _Cmd;
				procI.RedirectStandardInput = false;
				procI.RedirectStandardOutput = true;
				procI.UseShellExecute = false;
				procI.CreateNoWindow = true;
				procI.Arguments = _Option;
				Process pr = Process.Start(procI);
				pr.Dispose();
			}catch(Exception ex){
				throw ex;
			}
		}
		
		/// <summary>
		/// Saves the stored record to a user-chosen file instead of the scratch file, with flag
		/// false. The default name is the node text plus ".rdp" on the desktop, and an existing
		/// file is replaced only after the overwrite prompt is confirmed. Cancelling the dialog
		/// does nothing.
		/// </summary>
		void toolStripMenuItemConnect2RDP_Click(object sender, EventArgs e)
		{
			try{
				TreeNode nSelect = treeViewRDP.SelectedNode;
				NodeInfo mInfo = (NodeInfo)nSelect.Tag;
				RDP pRDP = new RDP();
				pRDP.ID = mInfo.ID;
				if(pRDP.ID != 0)
				{
					SaveFileDialog sfd = new SaveFileDialog();
					sfd.FileName = nSelect.Text + ".rdp";
					sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
					sfd.Filter = "RDPファイル(*.rdp)|*.rdp|すべてのファイル(*.*)|*.*";
					sfd.FilterIndex = 1;
					sfd.Title = "保存先のファイルを選択してください";
					sfd.RestoreDirectory = true;
					sfd.OverwritePrompt = true;
					sfd.CheckPathExists = true;
					if(sfd.ShowDialog() == DialogResult.OK)
					{
						pRDP.GetVersion();
						if(pRDP.WriteRDPToText(pRDP.ID, sfd.FileName , false)){
							MsgBox.Show(this ,"rdpファイルを作成しました。");
						} else {
							MsgBox.Show(this ,"rdpファイルの作成に失敗しました。");
							return;
						}
					}
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		/// <summary>
		/// Same save-to-file path as the previous handler, but passes true to WriteRDPToText.
		/// </summary>
		void toolStripMenuItemConnect3RDP_Click(object sender, EventArgs e)
		{
			try{
				TreeNode nSelect = treeViewRDP.SelectedNode;
				NodeInfo mInfo = (NodeInfo)nSelect.Tag;
				RDP pRDP = new RDP();
				pRDP.ID = mInfo.ID;
				if(pRDP.ID != 0)
				{
					SaveFileDialog sfd = new SaveFileDialog();
					sfd.FileName = nSelect.Text + ".rdp";
					sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
					sfd.Filter = "RDPファイル(*.rdp)|*.rdp|すべてのファイル(*.*)|*.*";
					sfd.FilterIndex = 1;
					sfd.Title = "保存先のファイルを選択してください";
					sfd.RestoreDirectory = true;
					sfd.OverwritePrompt = true;
					sfd.CheckPathExists = true;
					if(sfd.ShowDialog() == DialogResult.OK)
					{
						pRDP.GetVersion();
						if(pRDP.WriteRDPToText(pRDP.ID, sfd.FileName, true)){
							MsgBox.Show(this ,"rdpファイルを作成しました。");
						} else {
							MsgBox.Show(this ,"rdpファイルの作成に失敗しました。");
							return;
						}
					}
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}

		/// <summary>
		/// Importing is allowed only under Root or Category nodes. The chosen .rdp file is parsed,
		/// stored with SetToDB, and then added as a child Item whose tag ID comes from pRDP.NewID
		/// after the store, so the new node points at the new record.
		/// </summary>
		void MainMenuItemImport_Click(object sender, EventArgs e)
		{
			try{
				TreeNode nSelect = treeViewRDP.SelectedNode;
				if(nSelect == null){
					return;
				}
				NodeInfo mInfo = (NodeInfo)nSelect.Tag;
				if((mInfo.Type == NodeInfo.NODE_TYPE.Item)||(mInfo.Type == NodeInfo.NODE_TYPE.Non)){
					return;
				}
				
				OpenFileDialog ofd = new OpenFileDialog();
				ofd.Title = "読み込むRDPファイル";
				ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				ofd.FileName = "";
				ofd.Filter = "RDPファイル|*.rdp|すべてのファイル|*.*";
				ofd.FilterIndex = 1;
				ofd.RestoreDirectory = true;
				ofd.Multiselect = false;
				ofd.ShowHelp = false;
				
				ofd.ShowReadOnly = true;
				ofd.ReadOnlyChecked = true;
				
				if(ofd.ShowDialog() == DialogResult.OK)
				{
					RDP pRDP = new RDP();
					pRDP.ReadRDPFromText(ofd.FileName);
					//DBに保存
					pRDP.SetToDB();
					TreeNode tn = nSelect.Nodes.Add(pRDP.ID.ToString(), pRDP.RDPName, NodeInfo.IconItem, NodeInfo.IconItem);
					mInfo = new NodeInfo();
					mInfo.Type = NodeInfo.NODE_TYPE.Item;
					mInfo.Name = pRDP.RDPName;
					mInfo.ID = pRDP.NewID;
					mInfo.ComputerName = pRDP.full_address;
					tn.Tag = mInfo;
					nSelect.Expand();
				}
				ofd.Dispose();
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}

		/// <summary>
		/// Main-menu export for an Item node. It matches the context-menu save with flag true, and
		/// adds the null and type guards the main menu needs.
		/// </summary>
		void MainMenuItemExport_Click(object sender, EventArgs e)
		{
			try{
				TreeNode nSelect = treeViewRDP.SelectedNode;
				if(nSelect == null){
					return;
				}
				NodeInfo mInfo = (NodeInfo)nSelect.Tag;
				if(mInfo.Type != NodeInfo.NODE_TYPE.Item){
					return;
				}
				
				RDP pRDP = new RDP();
				
				pRDP.ID = mInfo.ID;
				if(pRDP.ID != 0)
				{
					SaveFileDialog sfd = new SaveFileDialog();
					sfd.Title = "保存先のファイルを選択してください";
					sfd.FileName = nSelect.Text + ".rdp";
					sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
					sfd.Filter = "RDPファイル(*.rdp)|*.rdp|すべてのファイル(*.*)|*.*";
					sfd.FilterIndex = 1;
					sfd.RestoreDirectory = true;
					sfd.OverwritePrompt = true;
					sfd.CheckPathExists = true;
					if(sfd.ShowDialog() == DialogResult.OK)
					{
						pRDP.GetVersion();
						if(pRDP.WriteRDPToText(pRDP.ID, sfd.FileName, true)){
							MsgBox.Show(this ,"rdpファイルを作成しました。");
						} else {
							MsgBox.Show(this ,"rdpファイルの作成に失敗しました。");
							return;
						}
					}
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		void MainMenuItemQuit_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		/// <summary>
		/// A right click moves the selection to the clicked node first, because every context-menu
		/// handler acts on SelectedNode rather than on the node that was clicked. The Up and Down
		/// entries are disabled at the ends of the sibling list; for example, the first child has
		/// no PrevNode, so Up is greyed out.
		/// </summary>
		void treeViewRDP_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			try{
				if((e.Button == MouseButtons.Left)||(e.Button == MouseButtons.Middle))
					{}
				if(e.Button == MouseButtons.Right){
					treeViewRDP.SelectedNode = e.Node;
				}
				
				TreeNode tnTarget = e.Node;
				if(tnTarget.Tag == null)
				{
					return;
				}
				
				NodeInfo nIx = (NodeInfo)e.Node.Tag;
				
				toolStripMenuItemUp.Enabled = true;
				toolStripMenuItemDown.Enabled = true;
				toolStripMenuItemItemUp.Enabled = true;
				toolStripMenuItemItemDown.Enabled = true;
				if(e.Node.PrevNode == null){
						toolStripMenuItemUp.Enabled = false;
						toolStripMenuItemItemUp.Enabled = false;
				}
				if(e.Node.NextNode == null){
						toolStripMenuItemDown.Enabled = false;
						toolStripMenuItemItemDown.Enabled = false;
				}

				// A context menu is attached lazily on a node's first click and kept afterwards.
				// Root disables category rename and delete, and Category enables them again.
				// Because these entries belong to the shared menu, every click must set them.
				switch(nIx.Type)
				{
					case NodeInfo.NODE_TYPE.Non:
						break;
					case NodeInfo.NODE_TYPE.Root:
						toolStripMenuItemCatEdit.Enabled = false;
						toolStripMenuItemCatDelete.Enabled = false;
						if(e.Node.ContextMenuStrip == null)
						{
							e.Node.ContextMenuStrip = contextMenuStripMenu2;
						}
						break;
					case NodeInfo.NODE_TYPE.Category:
						toolStripMenuItemCatEdit.Enabled = true;
						toolStripMenuItemCatDelete.Enabled = true;
						if(e.Node.ContextMenuStrip == null)
						{
							e.Node.ContextMenuStrip = contextMenuStripMenu2;
						}
						break;
					case NodeInfo.NODE_TYPE.Item:
						if(e.Node.ContextMenuStrip == null)
						{
							e.Node.ContextMenuStrip = contextMenuStripMenu;
						}
						break;
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// The new category gets the key "-1" and ID 0, and ID 0 marks it as having no stored
		/// record. This menu is attached only to Root and Category nodes, so the parent is always
		/// one of those.
		/// </summary>
		void toolStripMenuItemCatAdd_Click(object sender, EventArgs e)
		{
			try{
				TreeNode tnTarget = treeViewRDP.SelectedNode;
				
				TreeNode tnNew = tnTarget.Nodes.Add("-1", "新規カテゴリ", NodeInfo.IconCategory,NodeInfo.IconCategory);
				NodeInfo iSet = new NodeInfo();
				iSet.Type = NodeInfo.NODE_TYPE.Category;
				iSet.Name = "新規カテゴリ";
				iSet.ID = 0;
				tnNew.Tag = iSet;
				tnTarget.Expand();
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// Turning LabelEdit on is required before BeginEdit can open the editor; AfterLabelEdit
		/// restores it to false whatever the outcome.
		/// </summary>
		void toolStripMenuItemCatEdit_Click(object sender, EventArgs e)
		{
			try{
				TreeNode tnEdit = treeViewRDP.SelectedNode;
				treeViewRDP.LabelEdit = true;
				tnEdit.BeginEdit();
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		/// <summary>
		/// The root is the only node without a Parent, so this check stops the top node from ever
		/// being renamed.
		/// </summary>
		void treeViewRDP_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			try{
				//編集可能なノードなのか判定
				if(e.Node.Parent == null)
				{
					//編集不可
					e.CancelEdit = true;
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// e.Label is null when the user leaves the editor without changing the text. A rejected
		/// label cancels the edit, so the tree keeps the old text. An accepted label is copied into
		/// NodeInfo.Name, which is the value ExportXML writes, so the rename is saved.
		/// </summary>
		void treeViewRDP_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			try{
				//ラベルが変更になったのか判定
				if(e.Label != null)
				{
					//入力チェック
					if(e.Label == "")
					{
						MsgBox.Show(this ,"カテゴリ名を入力してください。", "カテゴリ名");
						e.CancelEdit = true;
						treeViewRDP.LabelEdit = false;
						return;
					}else if(!HasNoSymbol(e.Label)){
						MsgBox.Show(this ,"カテゴリ名で使用できない文字があります。", "カテゴリ名");
						e.CancelEdit = true;
						treeViewRDP.LabelEdit = false;
						return;
					} else {
						NodeInfo iEdit = (NodeInfo)e.Node.Tag;
						iEdit.Name = e.Label;
					}
				}
				treeViewRDP.LabelEdit = false;
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// Char.IsSymbol rejects math, currency and modifier symbols such as '+', '&lt;' or '$'.
		/// The explicit list adds punctuation that IsSymbol does not cover, such as '@', '.' and
		/// '/'. For example, "Web.01" fails on '.', while "開発-A" passes because '-' is dash
		/// punctuation and is not in the list.
		/// </summary>
		private bool HasNoSymbol(string s)
		{
			try{
				for (int i = 0; i < s.Length; i++){
					//文字が記号かどうか調べる
					if (Char.IsSymbol(char.Parse(s.Substring(i, 1)))){
						return false;
					}
				}
				if(s.IndexOfAny(new char[] { '@', '.', ',', '!', '<', '>', '/', '+', '*', '?' }) != -1)
				{
					return false;
				}
				return true;
			}catch(Exception ex){
				throw ex;
			}
		}
		/// <summary>
		/// Removes the node and its whole subtree from the tree only. Stored records for the Items
		/// inside are not deleted here; the database check action later removes records that no
		/// node references.
		/// </summary>
		void toolStripMenuItemCatDelete_Click(object sender, EventArgs e)
		{
			try{
				TreeNode tnDelete = treeViewRDP.SelectedNode;
				tnDelete.Remove();
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		void treeViewRDP_DragEnter(object sender, DragEventArgs e)
		{
			try{
				//これによって，ドラッグ元アプリケーションが非表示にならなくなった．
				Activate();
				//ドラッグオーバーしても，以前選択した色が残らないようにする
				treeViewRDP.SelectedNode = null;
				//ドラッグされているデータがファイルの場合だけ受け取る
				if (e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					// This effect lasts only until DragOver recomputes it as the mouse moves.
					e.Effect = DragDropEffects.Copy;
				}
			
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		void treeViewRDP_ItemDrag(object sender, ItemDragEventArgs e)
		{
			try{
				TreeView tvTarget = (TreeView)sender;
				//ドラッグの対象のNodeを選択する。
				tvTarget.SelectedNode = (TreeNode)e.Item;
				tvTarget.Focus();
				// DoDragDrop blocks until the drop completes and returns the effect the target
				// chose. When the drop is refused the result is None and the original node stays
				// where it was.
				DragDropEffects dde = 
					tvTarget.DoDragDrop(e.Item, DragDropEffects.All);
				//Moveはドラッグ先に複製を追加しているので、ドラッグ元のノードを削除
				if ((dde & DragDropEffects.Move) == DragDropEffects.Move)
				{
					//移動ならば元のノードを削除
					((TreeNode)e.Item).Remove();
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		void treeViewRDP_DragOver(object sender, DragEventArgs e)
		{
			try{
				if (e.Data.GetDataPresent(typeof(TreeNode))){
					//自作のデータ・フォーマットの場合
					//Ctrlキーが押下されているか調べる
					if ((e.KeyState & 8) == 8 &&
						(e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
					{
						e.Effect = DragDropEffects.Move;
					}else if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move){
						e.Effect = DragDropEffects.Move;
					} else {
						e.Effect = DragDropEffects.None;
					}
					if (e.Effect != DragDropEffects.None){
						TreeView tv = (TreeView)sender;
						//ドラッグされているデータ(TreeNode)
						TreeNode tnSource = (TreeNode)e.Data.GetData(typeof(TreeNode));
						//現在マウスのある位置のTreeNodeを得る
						TreeNode tn = tv.GetNodeAt(tv.PointToClient(new Point(e.X, e.Y)));
						//自分自身や子ノード以外にドロップしているか調べる
						if (tn != null && tn != tnSource && !IsChildNode(tnSource, tn))
						{
							NodeInfo nInfo = (NodeInfo)tn.Tag;
							// Items cannot take children, so only Root and Category targets are
							// highlighted as the drop target; over an Item no drop is offered.
							if( (nInfo != null) && (nInfo.Type != NodeInfo.NODE_TYPE.Item))
							{
								//ドロップ先のTreeNodeを選択する
								if(!tn.IsSelected)
								{
									tv.SelectedNode = tn;
								}
							} else {
								e.Effect = DragDropEffects.None;
							}
						} else {
							e.Effect = DragDropEffects.None;
						}
					}
				} else if (e.Data.GetDataPresent(DataFormats.FileDrop)){
					//ファイルの場合
					string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
					foreach (string file in files){
						// One .rdp among the dragged files is enough to offer the drop; other
						// files are skipped later in DragDrop.
						if (Path.GetExtension(file).ToLower() == ".rdp"){
							e.Effect = DragDropEffects.Move;
							break;
						}
					}
					if (e.Effect != DragDropEffects.None){
						//現在マウスのある位置のTreeNodeを得る
						TreeNode tn = treeViewRDP.GetNodeAt(treeViewRDP.PointToClient(new Point(e.X, e.Y)));
						if (tn != null){
							NodeInfo nInfo = (NodeInfo)tn.Tag;
							if( (nInfo != null) && (nInfo.Type != NodeInfo.NODE_TYPE.Item)){
							//ドロップ先のTreeNodeを選択する
								if(!tn.IsSelected)
								{
									treeViewRDP.SelectedNode = tn;
								}
							} else {
								e.Effect = DragDropEffects.None;
							}
						} else {
							e.Effect = DragDropEffects.None;
						}
					}
				}else{
					//上記以外のデータ・フォーマットの場合,ドロップ不可
					e.Effect = DragDropEffects.None;
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// For a node drag, the target is found again from the drop point and the same checks are
		/// repeated. A clone is added under the target and the effect is left as Move, so ItemDrag
		/// then removes the original. Setting the effect to None keeps the original in place.
		/// </summary>
		void treeViewRDP_DragDrop(object sender, DragEventArgs e)
		{
			try{
				//ドラッグされているデータがnode情報の場合だけ移動を受け取る
				if (e.Data.GetDataPresent(typeof(TreeNode)))
				{
					TreeView tv = (TreeView)sender;
					//ドラッグされているデータ(TreeNode)
					TreeNode tnSource = (TreeNode)e.Data.GetData(typeof(TreeNode));
					//現在マウスのある位置のTreeNodeを得る
					TreeNode tn = tv.GetNodeAt(tv.PointToClient(new Point(e.X, e.Y)));
					//自分自身や子ノード、接続以外にドロップしているか調べる
					if (tn != null && tn != tnSource && !IsChildNode(tnSource, tn) && ((NodeInfo)tn.Tag).Type != NodeInfo.NODE_TYPE.Item)
					{
						//対象のNodeの複製を作る（DeepCopy)
						TreeNode clonedNode = (TreeNode)tnSource.Clone();
						tn.Nodes.Add(clonedNode);
						//ドロップ先のノードを開く
						tn.Expand();
						//追加したノードを選択する
						tv.SelectedNode = clonedNode;
					} else {
						e.Effect = DragDropEffects.None;
					}
				}else if(e.Data.GetDataPresent(DataFormats.FileDrop)) {
					bool _blnShowExpand = false;
					// Dropped files are added under the node selected during DragOver, which
					// DragOver only sets to a Root or Category node; with no such node selected
					// the drop is refused before anything is stored.
					TreeNode tn = treeViewRDP.SelectedNode;
					if (tn == null || ((NodeInfo)tn.Tag).Type == NodeInfo.NODE_TYPE.Item){
						e.Effect = DragDropEffects.None;
						return;
					}
					string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
					foreach (string file in files) {
						if (Path.GetExtension(file).ToLower() == ".rdp")	{
							RDP pRDP = new RDP();
							pRDP.ReadRDPFromText(file);
							//DBに保存
							pRDP.SetToDB();
							// The key is the new record's ID, passed through
							// XmlConvert.EncodeName; the tag carries the same NewID.
							TreeNode tnNew = tn.Nodes.Add(XmlConvert.EncodeName(pRDP.NewID.ToString()), pRDP.RDPName, NodeInfo.IconItem, NodeInfo.IconItem);
							NodeInfo mInfo = new NodeInfo();
							mInfo.Type = NodeInfo.NODE_TYPE.Item;
							mInfo.Name = pRDP.RDPName;
							mInfo.ID = pRDP.NewID;
							mInfo.ComputerName = pRDP.full_address;
							tnNew.Tag = mInfo;
							_blnShowExpand = true;
						}
					}
					// The target is expanded only when at least one .rdp file was actually added.
					if(_blnShowExpand){
						tn.Expand();
					}
				} else {
					e.Effect = DragDropEffects.None;
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		//子ノードかどうかチェック
		private static bool IsChildNode(TreeNode parent, TreeNode child)
		{
			try{
				if (child.Parent == parent){
					return true;
				}else if (child.Parent != null){
					//再帰
					return IsChildNode(parent, child.Parent);
				} else {
					return false;
				}
			}catch(Exception ex){
				throw ex;
			}
		}
		
		/// <summary>
		/// Swaps the selected node with its previous or next sibling. It clones the parent to get a
		/// snapshot of the children, clears the real parent's children, and re-adds the snapshot
		/// nodes in the new order. The re-added nodes are clones, so the selection moves to the
		/// copy.
		/// </summary>
		private void MoveTreeNodeInSiblings(bool upward)
		{
			try{
				var currentNode = treeViewRDP.SelectedNode;
				if (currentNode.Parent == null)
				{
					MsgBox.Show(this ,"最上位の要素の入れ替えはできません");
					return;
				}
				TreeNode tnNowCopy = (TreeNode)treeViewRDP.SelectedNode.Clone();
				NodeInfo nI = (NodeInfo)tnNowCopy.Tag;
				TreeNode tn;
				if (upward)
				{
					tn = currentNode.PrevNode;
				}
				else
				{
					tn = currentNode.NextNode;
				}
				if (tn == null)
				{
					MsgBox.Show(this ,"入れ替えはできません");
					return;
				}
				//親ノード
				TreeNode tParentNode = (TreeNode)currentNode.Parent.Clone();
				IEnumerator etorParentNode = tParentNode.Nodes.GetEnumerator();
				TreeNode parentNod = currentNode.Parent;
				NodeInfo nx = (NodeInfo)currentNode.Tag;
				// Nodes are matched by the hash of their name plus their index. The snapshot keeps
				// the original order, so each snapshot child has the same index as the node it was
				// cloned from.
				int target1 = nx.Name.GetHashCode() + currentNode.Index;
				NodeInfo ny = (NodeInfo)tn.Tag;
				int target2 = ny.Name.GetHashCode() + tn.Index;
				currentNode.Parent.Nodes.Clear();
				this.treeViewRDP.Visible = false;
				while (etorParentNode.MoveNext())
				{
					TreeNode tn0 = (TreeNode)etorParentNode.Current;
					NodeInfo nA = (NodeInfo)tn0.Tag;
					// At the neighbour's slot the moved copy goes before it (up) or after it
					// (down), and the moved node's own slot is skipped. For example, with [A,B,C]
					// and C moved up: A is re-added, then C's copy and B, then C's slot is
					// skipped, giving [A,C,B].
					if (target2 == nA.Name.GetHashCode() + tn0.Index)
					{
						if (upward)
						{
							parentNod.Nodes.Add(tnNowCopy);
							parentNod.Nodes.Add(tn0);
						}
						else
						{
							parentNod.Nodes.Add(tn0);
							parentNod.Nodes.Add(tnNowCopy);
						}
					} else if (target1 != nA.Name.GetHashCode() + tn0.Index){
						parentNod.Nodes.Add(tn0);
					}
					// Expansion is restored from the Expand flag stored in each tag, because
					// rebuilding the children loses the expanded state.
					if(nA.Expand){
						tn0.Expand();
					}
				}
				if(nI.Expand){
					tnNowCopy.Expand();
				}
				this.treeViewRDP.Visible = true;
				this.treeViewRDP.SelectedNode = tnNowCopy;
				this.treeViewRDP.Focus();
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// The Up and Down entries in both context menus share MoveTreeNodeInSiblings, so
		/// categories and items move the same way.
		/// </summary>
		void toolStripMenuItemUp_Click(object sender, EventArgs e)
		{
			MoveTreeNodeInSiblings(true);
		}
		
		void toolStripMenuItemDown_Click(object sender, EventArgs e)
		{
			MoveTreeNodeInSiblings(false);
		}

		void toolStripMenuItemItemUp_Click(object sender, EventArgs e)
		{
			MoveTreeNodeInSiblings(true);
		}
		
		void toolStripMenuItemItemDown_Click(object sender, EventArgs e)
		{
			MoveTreeNodeInSiblings(false);
		}
		
		/// <summary>
		/// Setting ID to 0 tells FormSet this is a new connection. If ID is still 0 after the
		/// dialog closes, nothing was stored and no node is added. Otherwise the node gets the ID,
		/// name and computer name that the dialog left behind.
		/// </summary>
		void toolStripMenuItemAdd_Click(object sender, EventArgs e)
		{
			try{
				//新規接続の場合はフォームにIDのみ格納
				FormSet formSet = new FormSet();
				formSet.SetDesktopLocation(this.DesktopLocation.X, this.DesktopLocation.Y);
				formSet.ID = 0; //新規ならID＝0
				formSet.ShowDialog(this);
				if(formSet.ID == 0){
					formSet.Dispose();
					return;
				}
				TreeNode tnTarget = treeViewRDP.SelectedNode;
				TreeNode tnNew = tnTarget.Nodes.Add(formSet.ID.ToString(),formSet.RDPName,NodeInfo.IconItem,NodeInfo.IconItem);
				NodeInfo iSet = new NodeInfo();
				iSet.Type = NodeInfo.NODE_TYPE.Item;
				iSet.Name = formSet.RDPName;
				iSet.ID = formSet.ID;
				iSet.ComputerName = formSet.ComputerName;
				tnNew.Tag = iSet;
				tnTarget.Expand();
				formSet.Dispose();
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// Loads the record for the node's ID into the dialog. After the dialog closes, the tag and
		/// label are refreshed from the dialog's properties whatever button closed it.
		/// </summary>
		void toolStripMenuItemEdit_Click(object sender, EventArgs e)
		{
			try{
				
				FormSet formSet = new FormSet();
				formSet.SetDesktopLocation(this.DesktopLocation.X, this.DesktopLocation.Y);
				TreeNode tnEdit = treeViewRDP.SelectedNode;
				NodeInfo tagSet = (NodeInfo)tnEdit.Tag;
				
				formSet.ID = tagSet.ID; //id渡し
				formSet.LoadValue(); //Set値読み込み
				formSet.ShowDialog(this);
				formSet.Dispose();
				tagSet.Name = formSet.RDPName;
				tagSet.ID = formSet.ID;
				tagSet.ComputerName = formSet.ComputerName;
				tnEdit.Tag = tagSet;
				tnEdit.Text = tagSet.Name;
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// The stored record is deleted only for a nonzero ID; the node is removed from the tree in
		/// either case.
		/// </summary>
		void toolStripMenuItemDelete_Click(object sender, EventArgs e)
		{
			try{
				RDP pRDP = new RDP();
				TreeNode tnDel = treeViewRDP.SelectedNode;
				NodeInfo tagSet = (NodeInfo)tnDel.Tag;
				pRDP.ID = tagSet.ID; //id渡し
				if(pRDP.ID != 0)
				{
					pRDP.DeleteFromDB(pRDP.ID);
				}
				tnDel.Remove();
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// Acts on SelectedNode, which the first click of a double click has already set. Only
		/// Items with a stored ID open the editor. A LoadValue result of 0 returns without showing
		/// the dialog, and -1 removes the node and reports the missing record.
		/// </summary>
		void treeViewRDP_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			try{
				TreeNode tnEdit = treeViewRDP.SelectedNode;
				NodeInfo tagSet = (NodeInfo)tnEdit.Tag;
				if(tagSet.Type != NodeInfo.NODE_TYPE.Item){
					return;
				}
				if(tagSet.ID == 0){
					return;
				}
				FormSet formSet = new FormSet();
				formSet.SetDesktopLocation(this.DesktopLocation.X, this.DesktopLocation.Y);
				formSet.ID = tagSet.ID; //id渡し
				int rLoad = formSet.LoadValue();
				if(rLoad == 0){
					return;
				}else if(rLoad == -1){
					MsgBox.Show(this ,"該当するデータがデータベースに見当たりません。");
					tnEdit.Remove();
					return;
				}
				formSet.ShowDialog(this);
				formSet.Dispose();
				tagSet.Name = formSet.RDPName;
				tagSet.ID = formSet.ID;
				tagSet.ComputerName = formSet.ComputerName;
				tnEdit.Tag = tagSet;
				tnEdit.Text = tagSet.Name;
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		//展開状態取得・セット（再帰）
		private void UpdateExpand(TreeNode RootTreeNode){
			try{
				foreach (TreeNode ChildTreeNode in RootTreeNode.Nodes){
					NodeInfo nInfo = (NodeInfo)ChildTreeNode.Tag;
					if((nInfo.Type == NodeInfo.NODE_TYPE.Category)&&(nInfo.Expand == true)){
						ChildTreeNode.Expand();
					}
					//再帰処理（子をセットする）
					UpdateExpand(ChildTreeNode);
				}
			}catch(Exception ex){
				throw ex;
			}
		}
		
		//TreeNodeのTagに格納したNodeInfoの名前を返す
		private static string GetTagName(TreeNode node)
		{
			try{
				if(node != null){
					NodeInfo InfoSet = (NodeInfo)node.Tag;
					return InfoSet.Name;
				} else {
					return "";
				}
			}catch(Exception ex){
				throw ex;
			}
		}
		
		/// <summary>
		/// Nothing is saved when LoginEnable is false. After a failed login the tree was never
		/// loaded, and after a settings reset the files were just deleted, so neither case writes
		/// data. Position and size are written as "x/y" and "width/height", the format the
		/// constructor parses.
		/// </summary>
		void FormMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			try{
				//XML保存
				if(LoginEnable){
					ExportXML();
				}else{
					return;
				}
				IniFile iniFile;
				iniFile = new IniFile(_INIFilePath);
				iniFile.WriteValue ("FormMain", "StartPos" , this.Location.X + "/" + this.Location.Y);
				iniFile.WriteValue ("FormMain", "Size" , this.Size.Width + "/" + this.Size.Height);
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// XMLファイルを読み込んでTreeViewに追加する
		/// </summary>
		public void ImportXML()
		{
			try{
				//TreeNode.Tag　NodeInfo入力
				treeViewRDP.Nodes.Clear();

				importXmlDocument = new XmlDocument();
				importXmlDocument.Load(XMLFilePath);
				XmlNode RootNode = importXmlDocument.DocumentElement;
				//rootノード作成
				NodeInfo nI = new NodeInfo();
				nI.Name = XmlConvert.DecodeName(RootNode.Name);
				nI.Type = NodeInfo.NODE_TYPE.Root;
				nI.ID = int.Parse(((XmlElement)RootNode).GetAttribute("id"));
				nI.ComputerName = ((XmlElement)RootNode).GetAttribute("ComputerName");
				if(((XmlElement)RootNode).GetAttribute("expand")=="true"){
					nI.Expand = true;
				}
				
				TreeNode tn = new TreeNode(XmlConvert.DecodeName(nI.Name));
				tn.Tag = nI;
				tn.ImageIndex = NodeInfo.IconRoot;
				tn.SelectedImageIndex = NodeInfo.IconRoot;

				treeViewRDP.Nodes.Add(tn);

				RecursiveShowToTreeNode(RootNode, tn);
				//展開の設定
				if((nI.Expand)){
					tn.Expand();
				}
				UpdateExpand(tn);
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}

		/// <summary>
		/// XMLファイルを読み込んでTreeNodeを再帰的に追加する
		/// </summary>
		/// <param name="Parentnode">親のXmlNode</param>
		/// <param name="ParenttreeNode">親のTreeNode</param>
		private void RecursiveShowToTreeNode(XmlNode Parentnode, TreeNode ParenttreeNode)
		{
			try{
				//カテゴリとアイテムだけを読み込む
				foreach (XmlNode xmlChild in Parentnode.ChildNodes){
					if(xmlChild.Name != "#text")
					{
						NodeInfo nInfo = new NodeInfo();
						nInfo.Name = XmlConvert.DecodeName(xmlChild.Name);
						int i = int.Parse(((XmlElement)xmlChild).GetAttribute("type"));
						nInfo.Type = (NodeInfo.NODE_TYPE)i;
						switch ((NodeInfo.NODE_TYPE)(i)){
							case NodeInfo.NODE_TYPE.Category:
								nInfo.Type = NodeInfo.NODE_TYPE.Category;
								break;
							case NodeInfo.NODE_TYPE.Item:
								nInfo.Type = NodeInfo.NODE_TYPE.Item;
								break;
							default:
								nInfo.Type = NodeInfo.NODE_TYPE.Non;
								break;
						}
						nInfo.ID = int.Parse(((XmlElement)xmlChild).GetAttribute("id"));
						nInfo.ComputerName = ((XmlElement)xmlChild).GetAttribute("ComputerName");
						if(((XmlElement)xmlChild).GetAttribute("expand")=="true"){
							nInfo.Expand = true;
						}

						TreeNode tn = new TreeNode(XmlConvert.DecodeName(nInfo.Name));
						switch (nInfo.Type){
							case NodeInfo.NODE_TYPE.Non:
								tn.ImageIndex = NodeInfo.IconItem;
								tn.SelectedImageIndex = NodeInfo.IconItem;
								break;
							case NodeInfo.NODE_TYPE.Root:
								tn.ImageIndex = NodeInfo.IconRoot;
								tn.SelectedImageIndex = NodeInfo.IconRoot;
								break;
							case NodeInfo.NODE_TYPE.Category:
								tn.ImageIndex = NodeInfo.IconCategory;
								tn.SelectedImageIndex = NodeInfo.IconCategory;
								break;
							case NodeInfo.NODE_TYPE.Item:
								tn.ImageIndex = NodeInfo.IconItem;
								tn.SelectedImageIndex = NodeInfo.IconItem;
								break;
						}
						tn.Tag = nInfo;
						ParenttreeNode.Nodes.Add(tn);
						//子要素があった場合は再帰
						RecursiveShowToTreeNode(xmlChild,tn);
					}
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// TreeViewの内容をXMLファイルに書き出す。
		/// </summary>
		public void ExportXML()
		{
			try{
				if(treeViewRDP.Nodes.Count == 0)
				{
					return;
				}
				
				exportXmlDocument = new XmlDocument();
				//XMLの宣言を書き込み
				System.Xml.XmlDeclaration xmldecl;
				xmldecl = exportXmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
				//ドキュメント（root要素の親）にXML宣言を追加
				exportXmlDocument.AppendChild(xmldecl);

				//改行を追加
				System.Xml.XmlWhitespace ws;
				// A newline after the declaration makes the root element start on its own line.
				ws= exportXmlDocument.CreateWhitespace(System.Environment.NewLine);
				exportXmlDocument.AppendChild(ws);
				
				//treeViewRDPの最上位から要素を取得
				NodeInfo nInfo = (NodeInfo)treeViewRDP.Nodes[0].Tag;
				//エレメント（パス）の作成.
				XmlElement xmlRoot;
				xmlRoot = exportXmlDocument.CreateElement(XmlConvert.EncodeName(nInfo.Name));
				xmlRoot.SetAttribute("name", XmlConvert.EncodeName(nInfo.Name));
				switch (nInfo.Type){
							case NodeInfo.NODE_TYPE.Non:
								xmlRoot.SetAttribute("type", "-1");
								break;
							case NodeInfo.NODE_TYPE.Root:
								xmlRoot.SetAttribute("type", "0");
								break;
							case NodeInfo.NODE_TYPE.Category:
								xmlRoot.SetAttribute("type", "1");
								break;
							case NodeInfo.NODE_TYPE.Item:
								xmlRoot.SetAttribute("type", "2");
								break;
							default:
								xmlRoot.SetAttribute("type", "-1");
								break;
						}
				xmlRoot.SetAttribute("id", nInfo.ID.ToString());
				xmlRoot.SetAttribute("ComputerName", nInfo.ComputerName);
				// The expand attribute is written only when the node is expanded; ImportXML treats
				// a missing attribute as collapsed.
				if(treeViewRDP.Nodes[0].IsExpanded){
					xmlRoot.SetAttribute("expand", "true");
				}
				
				//Documentにrootを追加
				exportXmlDocument.AppendChild(xmlRoot);
				
				//再帰
				RecursiveGetXML(treeViewRDP.Nodes[0], xmlRoot);
				
				exportXmlDocument.Save(XMLFilePath);
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// XmlDocumentにTreeNodeを再帰的に追加する
		/// </summary>
		/// <param name="Parentnode">親のTreeNode</param>
		/// <param name="ParentXmlNode">親のXmlNode</param>
		private void RecursiveGetXML(TreeNode Parentnode, XmlNode ParentXmlNode)
		{
			try{
				foreach(TreeNode node in Parentnode.Nodes){
					//エレメント（パス）の作成.
					NodeInfo nInfo = (NodeInfo)node.Tag;
					XmlElement xmlChild;
					xmlChild = exportXmlDocument.CreateElement(XmlConvert.EncodeName(nInfo.Name));
					xmlChild.SetAttribute("name", XmlConvert.EncodeName(nInfo.Name));
					switch (nInfo.Type){
							case NodeInfo.NODE_TYPE.Non:
								xmlChild.SetAttribute("type", "-1");
								break;
							case NodeInfo.NODE_TYPE.Root:
								xmlChild.SetAttribute("type", "0");
								break;
							case NodeInfo.NODE_TYPE.Category:
								xmlChild.SetAttribute("type", "1");
								break;
							case NodeInfo.NODE_TYPE.Item:
								xmlChild.SetAttribute("type", "2");
								break;
							default:
								xmlChild.SetAttribute("type", "-1");
								break;
						}
					xmlChild.SetAttribute("id", nInfo.ID.ToString());
					xmlChild.SetAttribute("ComputerName", nInfo.ComputerName);
					if((nInfo.Type == NodeInfo.NODE_TYPE.Root)||(nInfo.Type ==NodeInfo.NODE_TYPE.Category)){
						if(node.IsExpanded){
							xmlChild.SetAttribute("expand", "true");
						}
					}

					//親要素に追加
					ParentXmlNode.AppendChild(xmlChild);
					//子要素があれば再帰
					RecursiveGetXML(node, xmlChild);
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// Runs when the menu bar is clicked and sets which main-menu entries are enabled for the
		/// current selection. Connect and Export need an Item, Import needs a Root or Category, and
		/// with no selection everything is disabled.
		/// </summary>
		void menuStrip1_Click(object sender, EventArgs e)
		{
			try{
				TreeNode nSelect = treeViewRDP.SelectedNode;
				if(nSelect == null){
					MainMenuItemConnect1.Enabled = false;
					MainMenuItemConnect2.Enabled = false;
					MainMenuItemConnect3.Enabled = false;
					MainMenuItemImport.Enabled = false;
					MainMenuItemExport.Enabled = false;
					return;
				}

				NodeInfo mInfo = (NodeInfo)nSelect.Tag;
				switch(mInfo.Type)
				{
					case NodeInfo.NODE_TYPE.Non:
					{
						MainMenuItemConnect1.Enabled = false;
						MainMenuItemConnect2.Enabled = false;
						MainMenuItemConnect3.Enabled = false;
						MainMenuItemImport.Enabled = false;
						MainMenuItemExport.Enabled = false;
						break;
					}
					case NodeInfo.NODE_TYPE.Root:
					{
						MainMenuItemConnect1.Enabled = false;
						MainMenuItemConnect2.Enabled = false;
						MainMenuItemConnect3.Enabled = false;
						MainMenuItemImport.Enabled = true;
						MainMenuItemExport.Enabled = false;
						break;
					}
					case NodeInfo.NODE_TYPE.Category:
					{
						MainMenuItemConnect1.Enabled = false;
						MainMenuItemConnect2.Enabled = false;
						MainMenuItemConnect3.Enabled = false;
						MainMenuItemImport.Enabled = true;
						MainMenuItemExport.Enabled = false;
						break;
					}
					case NodeInfo.NODE_TYPE.Item:
					{
						MainMenuItemConnect1.Enabled = true;
						MainMenuItemConnect2.Enabled = true;
						MainMenuItemConnect3.Enabled = true;
						MainMenuItemImport.Enabled = false;
						MainMenuItemExport.Enabled = true;
						break;
					}
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// Opens the password settings dialog modally and disposes it once it closes.
		/// </summary>
		void toolStripMenuItemPassword_Click(object sender, EventArgs e)
		{
			try{
				FormAccount formAccount = new FormAccount();
				formAccount.ShowDialog(this);
				formAccount.Dispose();
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// Deletes the XML, database and INI files but leaves the scratch .rdp file and the data
		/// folder in place.
		/// </summary>
		void toolStripMenuItemInitial_Click(object sender, EventArgs e)
		{
			try{
				DialogResult dr = MsgBox.Show(this ,"設定をすべて破棄します。\r\nいったんリモートデスクトップ接続マネージャを終了しますからあらためて起動してください。", "設定の初期化", MessageBoxButtons.OKCancel);
				if(dr == DialogResult.OK){
					if(File.Exists(XMLFilePath)){
						File.Delete(XMLFilePath);
					}
					if(File.Exists(MDBFilePath)){
						File.Delete(MDBFilePath);
					}
					if(File.Exists(INIFilePath)){
						File.Delete(INIFilePath);
					}
					// Clearing LoginEnable keeps FormClosed from writing new XML and INI files
					// right after they were deleted.
					LoginEnable = false;
					Application.Exit();
				}
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// The statements form a mark-and-sweep over T_RDP: clear every checked flag, set it for
		/// each ID found in the tree, delete the rows left unchecked, then clear the flags again.
		/// For example, with rows 1, 2 and 3 and a tree holding 1 and 3, row 2 is deleted.
		/// </summary>
		void toolStripMenuItemCompact_Click(object sender, EventArgs e)
		{
			try{
				ArrayList arrNode = new ArrayList();
				arrNode = GetNodesID(this.treeViewRDP.Nodes, arrNode);
				DB objDB = new DB();
				objDB.ExecuteSQL("UPDATE [T_RDP] SET [checked] = False");
				for(int i=0; i < arrNode.Count; i++){
					objDB.ExecuteSQL("UPDATE [T_RDP] SET [checked] = True WHERE [id] =" + arrNode[i]);
				}
				objDB.ExecuteSQL("DELETE FROM [T_RDP] WHERE [checked] = False");
				objDB.ExecuteSQL("UPDATE [T_RDP] SET [checked] = False");
				objDB.Disconnect();
				MsgBox.Show(this ,"終了しました。");
			}catch(Exception ex){
				MsgBox.Show(this ,ex.Message);
			}
		}
		
		/// <summary>
		/// Depth-first collection of every nonzero tag ID as a string. Categories usually carry ID
		/// 0 and add nothing. The same list that was passed in is filled and returned.
		/// </summary>
		private ArrayList GetNodesID(TreeNodeCollection _Nodes, ArrayList _AL)
		{
			try{
				foreach (TreeNode tn in _Nodes){
					NodeInfo nInfo = (NodeInfo)tn.Tag;
					if( (nInfo != null) && (nInfo.ID != 0)){
						_AL.Add(nInfo.ID.ToString());
					}
					if(tn.GetNodeCount(false) > 0){
						GetNodesID(tn.Nodes, _AL);
					}
				}
				return _AL;
			}catch(Exception ex){
				throw ex;
			}
		}
		
		
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns the image list and both context menus, because they were created
			// with the container.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.contextMenuStripMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemConnect1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemConnect2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemConnect3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemConnect2RDP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemConnect3RDP = new System.Windows.Forms.ToolStripMenuItem();
            this.treeViewRDP = new System.Windows.Forms.TreeView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuItemQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuItemConnect1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuItemConnect2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuItemConnect3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRDPFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOption = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemInitial = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripMenu2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCatAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCatEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCatDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUp = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStripMenuItemItemUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemItemDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCompact = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripMenu.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStripMenu2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripMenu
            // 
            this.contextMenuStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemDelete,
            this.toolStripSeparator1,
            this.toolStripMenuItemConnect1,
            this.toolStripMenuItemConnect2,
            this.toolStripMenuItemConnect3,
            this.toolStripSeparator2,
            this.toolStripMenuItemConnect2RDP,
            this.toolStripMenuItemConnect3RDP,
            this.toolStripMenuItemItemUp,
            this.toolStripMenuItemItemDown});
            this.contextMenuStripMenu.Name = "contextMenuStripIPConfig";
            this.contextMenuStripMenu.Size = new System.Drawing.Size(166, 214);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemEdit.Text = "接続を編集";
            this.toolStripMenuItemEdit.Click += new System.EventHandler(this.toolStripMenuItemEdit_Click);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemDelete.Text = "接続を削除";
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(162, 6);
            // 
            // toolStripMenuItemConnect1
            // 
            this.toolStripMenuItemConnect1.Name = "toolStripMenuItemConnect1";
            this.toolStripMenuItemConnect1.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemConnect1.Text = "簡易接続";
            this.toolStripMenuItemConnect1.Click += new System.EventHandler(this.toolStripMenuItemConnect1_Click);
            // 
            // toolStripMenuItemConnect2
            // 
            this.toolStripMenuItemConnect2.Name = "toolStripMenuItemConnect2";
            this.toolStripMenuItemConnect2.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemConnect2.Text = "通常接続";
            this.toolStripMenuItemConnect2.Click += new System.EventHandler(this.toolStripMenuItemConnect2_Click);
            // 
            // toolStripMenuItemConnect3
            // 
            this.toolStripMenuItemConnect3.Name = "toolStripMenuItemConnect3";
            this.toolStripMenuItemConnect3.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemConnect3.Text = "詳細接続";
            this.toolStripMenuItemConnect3.Click += new System.EventHandler(this.toolStripMenuItemConnect3_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(162, 6);
            // 
            // toolStripMenuItemConnect2RDP
            // 
            this.toolStripMenuItemConnect2RDP.Name = "toolStripMenuItemConnect2RDP";
            this.toolStripMenuItemConnect2RDP.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemConnect2RDP.Text = "通常接続RDP出力";
            this.toolStripMenuItemConnect2RDP.Click += new System.EventHandler(this.toolStripMenuItemConnect2RDP_Click);
            // 
            // toolStripMenuItemConnect3RDP
            // 
            this.toolStripMenuItemConnect3RDP.Name = "toolStripMenuItemConnect3RDP";
            this.toolStripMenuItemConnect3RDP.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemConnect3RDP.Text = "詳細接続RDP出力";
            this.toolStripMenuItemConnect3RDP.Click += new System.EventHandler(this.toolStripMenuItemConnect3RDP_Click);
            // 
            // treeViewRDP
            // 
            this.treeViewRDP.AllowDrop = true;
            this.treeViewRDP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewRDP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.treeViewRDP.ImageIndex = 0;
            this.treeViewRDP.ImageList = this.imgList;
            this.treeViewRDP.Location = new System.Drawing.Point(12, 27);
            this.treeViewRDP.Name = "treeViewRDP";
            this.treeViewRDP.SelectedImageIndex = 0;
            this.treeViewRDP.ShowNodeToolTips = true;
            this.treeViewRDP.Size = new System.Drawing.Size(368, 234);
            this.treeViewRDP.TabIndex = 1;
            this.treeViewRDP.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewRDP_NodeMouseDoubleClick);
            this.treeViewRDP.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewRDP_AfterLabelEdit);
            this.treeViewRDP.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewRDP_DragDrop);
            this.treeViewRDP.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewRDP_DragEnter);
            this.treeViewRDP.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewRDP_NodeMouseClick);
            this.treeViewRDP.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewRDP_BeforeLabelEdit);
            this.treeViewRDP.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewRDP_ItemDrag);
            this.treeViewRDP.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewRDP_DragOver);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Network Remote Desktop.ico");
            this.imgList.Images.SetKeyName(1, "group.png");
            this.imgList.Images.SetKeyName(2, "pc.png");
            this.imgList.Images.SetKeyName(3, "1320300385_Workgroup.ico");
            this.imgList.Images.SetKeyName(4, "1320300480_My-Computer.ico");
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemConnect,
            this.toolStripMenuItemRDPFile,
            this.toolStripMenuItemOption});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(392, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Click += new System.EventHandler(this.menuStrip1_Click);
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuItemQuit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(66, 20);
            this.toolStripMenuItemFile.Text = "ファイル(&F)";
            // 
            // MainMenuItemQuit
            // 
            this.MainMenuItemQuit.Name = "MainMenuItemQuit";
            this.MainMenuItemQuit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Alt)));
            this.MainMenuItemQuit.Size = new System.Drawing.Size(128, 22);
            this.MainMenuItemQuit.Text = "終了";
            this.MainMenuItemQuit.Click += new System.EventHandler(this.MainMenuItemQuit_Click);
            // 
            // toolStripMenuItemConnect
            // 
            this.toolStripMenuItemConnect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuItemConnect1,
            this.MainMenuItemConnect2,
            this.MainMenuItemConnect3});
            this.toolStripMenuItemConnect.Name = "toolStripMenuItemConnect";
            this.toolStripMenuItemConnect.Size = new System.Drawing.Size(57, 20);
            this.toolStripMenuItemConnect.Text = "接続(&C)";
            // 
            // MainMenuItemConnect1
            // 
            this.MainMenuItemConnect1.Name = "MainMenuItemConnect1";
            this.MainMenuItemConnect1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
            this.MainMenuItemConnect1.Size = new System.Drawing.Size(152, 22);
            this.MainMenuItemConnect1.Text = "簡易接続";
            this.MainMenuItemConnect1.Click += new System.EventHandler(this.MainMenuItemConnect1_Click);
            // 
            // MainMenuItemConnect2
            // 
            this.MainMenuItemConnect2.Name = "MainMenuItemConnect2";
            this.MainMenuItemConnect2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Alt)));
            this.MainMenuItemConnect2.Size = new System.Drawing.Size(152, 22);
            this.MainMenuItemConnect2.Text = "通常接続";
            this.MainMenuItemConnect2.Click += new System.EventHandler(this.MainMenuItemConnect2_Click);
            // 
            // MainMenuItemConnect3
            // 
            this.MainMenuItemConnect3.Name = "MainMenuItemConnect3";
            this.MainMenuItemConnect3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Alt)));
            this.MainMenuItemConnect3.Size = new System.Drawing.Size(152, 22);
            this.MainMenuItemConnect3.Text = "詳細接続";
            this.MainMenuItemConnect3.Click += new System.EventHandler(this.MainMenuItemConnect3_Click);
            // 
            // toolStripMenuItemRDPFile
            // 
            this.toolStripMenuItemRDPFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenuItemImport,
            this.MainMenuItemExport});
            this.toolStripMenuItemRDPFile.Name = "toolStripMenuItemRDPFile";
            this.toolStripMenuItemRDPFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemRDPFile.Size = new System.Drawing.Size(90, 20);
            this.toolStripMenuItemRDPFile.Text = "RDPファイル(&R)";
            // 
            // MainMenuItemImport
            // 
            this.MainMenuItemImport.Name = "MainMenuItemImport";
            this.MainMenuItemImport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Alt)));
            this.MainMenuItemImport.Size = new System.Drawing.Size(184, 22);
            this.MainMenuItemImport.Text = "RDPファイル読込";
            this.MainMenuItemImport.Click += new System.EventHandler(this.MainMenuItemImport_Click);
            // 
            // MainMenuItemExport
            // 
            this.MainMenuItemExport.Name = "MainMenuItemExport";
            this.MainMenuItemExport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Alt)));
            this.MainMenuItemExport.Size = new System.Drawing.Size(184, 22);
            this.MainMenuItemExport.Text = "RDPファイル出力";
            this.MainMenuItemExport.Click += new System.EventHandler(this.MainMenuItemExport_Click);
            // 
            // toolStripMenuItemOption
            // 
            this.toolStripMenuItemOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPassword,
            this.toolStripMenuItemInitial,
            this.toolStripMenuItemCompact});
            this.toolStripMenuItemOption.Name = "toolStripMenuItemOption";
            this.toolStripMenuItemOption.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemOption.Size = new System.Drawing.Size(76, 20);
            this.toolStripMenuItemOption.Text = "オプション(&O)";
            // 
            // toolStripMenuItemPassword
            // 
            this.toolStripMenuItemPassword.Name = "toolStripMenuItemPassword";
            this.toolStripMenuItemPassword.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemPassword.Text = "パスワードの設定";
            this.toolStripMenuItemPassword.Click += new System.EventHandler(this.toolStripMenuItemPassword_Click);
            // 
            // toolStripMenuItemInitial
            // 
            this.toolStripMenuItemInitial.Name = "toolStripMenuItemInitial";
            this.toolStripMenuItemInitial.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemInitial.Text = "設定の初期化";
            this.toolStripMenuItemInitial.Click += new System.EventHandler(this.toolStripMenuItemInitial_Click);
            // 
            // contextMenuStripMenu2
            // 
            this.contextMenuStripMenu2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCatAdd,
            this.toolStripMenuItemCatEdit,
            this.toolStripMenuItemCatDelete,
            this.toolStripSeparator3,
            this.toolStripMenuItemAdd,
            this.toolStripSeparator4,
            this.toolStripMenuItemDown,
            this.toolStripMenuItemUp});
            this.contextMenuStripMenu2.Name = "contextMenuStripIPConfig";
            this.contextMenuStripMenu2.Size = new System.Drawing.Size(138, 148);
            // 
            // toolStripMenuItemCatAdd
            // 
            this.toolStripMenuItemCatAdd.Name = "toolStripMenuItemCatAdd";
            this.toolStripMenuItemCatAdd.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemCatAdd.Text = "カテゴリを追加";
            this.toolStripMenuItemCatAdd.Click += new System.EventHandler(this.toolStripMenuItemCatAdd_Click);
            // 
            // toolStripMenuItemCatEdit
            // 
            this.toolStripMenuItemCatEdit.Name = "toolStripMenuItemCatEdit";
            this.toolStripMenuItemCatEdit.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemCatEdit.Text = "カテゴリを編集";
            this.toolStripMenuItemCatEdit.Click += new System.EventHandler(this.toolStripMenuItemCatEdit_Click);
            // 
            // toolStripMenuItemCatDelete
            // 
            this.toolStripMenuItemCatDelete.Name = "toolStripMenuItemCatDelete";
            this.toolStripMenuItemCatDelete.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemCatDelete.Text = "カテゴリを削除";
            this.toolStripMenuItemCatDelete.Click += new System.EventHandler(this.toolStripMenuItemCatDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(134, 6);
            // 
            // toolStripMenuItemAdd
            // 
            this.toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
            this.toolStripMenuItemAdd.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemAdd.Text = "接続を追加";
            this.toolStripMenuItemAdd.Click += new System.EventHandler(this.toolStripMenuItemAdd_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(134, 6);
            // 
            // toolStripMenuItemDown
            // 
            this.toolStripMenuItemDown.Name = "toolStripMenuItemDown";
            this.toolStripMenuItemDown.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemDown.Text = "下へ";
            this.toolStripMenuItemDown.Click += new System.EventHandler(this.toolStripMenuItemDown_Click);
            // 
            // toolStripMenuItemUp
            // 
            this.toolStripMenuItemUp.Name = "toolStripMenuItemUp";
            this.toolStripMenuItemUp.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemUp.Text = "上へ";
            this.toolStripMenuItemUp.Click += new System.EventHandler(this.toolStripMenuItemUp_Click);
            // 
            // toolStripMenuItemItemUp
            // 
            this.toolStripMenuItemItemUp.Name = "toolStripMenuItemItemUp";
            this.toolStripMenuItemItemUp.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemItemUp.Text = "上へ";
            this.toolStripMenuItemItemUp.Click += new System.EventHandler(this.toolStripMenuItemItemUp_Click);
            // 
            // toolStripMenuItemItemDown
            // 
            this.toolStripMenuItemItemDown.Name = "toolStripMenuItemItemDown";
            this.toolStripMenuItemItemDown.Size = new System.Drawing.Size(165, 22);
            this.toolStripMenuItemItemDown.Text = "下へ";
            this.toolStripMenuItemItemDown.Click += new System.EventHandler(this.toolStripMenuItemItemDown_Click);
            // 
            // toolStripMenuItemCompact
            // 
            this.toolStripMenuItemCompact.Name = "toolStripMenuItemCompact";
            this.toolStripMenuItemCompact.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemCompact.Text = "データベース検証";
            this.toolStripMenuItemCompact.Click += new System.EventHandler(this.toolStripMenuItemCompact_Click);
            // 
            // FormMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 273);
            this.Controls.Add(this.treeViewRDP);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "リモートデスクトップ接続マネージャ";
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.contextMenuStripMenu.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStripMenu2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		
	}
}
