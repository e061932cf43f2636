/*
 * Drives a viewer for an extracted folder of plist files and a SQLite metadata database. The user
 * picks both with the two "..." buttons, and Start walks the folder into the tree. Double-clicking
 * a plist-type node looks up that file's timestamps in the database and shows its text. The tree's
 * root node has empty text and the tree uses "/" as its separator, so a node's FullPath reads like
 * "/Library/a.plist"; that string is appended to volume_path to form the database key and to
 * extracted_path to form the disk path. Each toolbox button passes extracted_path to a parser
 * class and shows the returned string on the second tab.
 */
namespace PlistForensicsAnalyzer_Winform
{
    using System;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Delimon.Win32.IO;
    using PlistForensicsAnalyzer_Winform.Module;
    using PlistForensicsAnalyzer_Winform.Module.ToolBox;
    using Application = System.Windows.Forms.Application;
    using Button = System.Windows.Forms.Button;
    using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
    using Label = System.Windows.Forms.Label;
    using MessageBox = System.Windows.Forms.MessageBox;
    using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
    using SplitContainer = System.Windows.Forms.SplitContainer;
    using TabControl = System.Windows.Forms.TabControl;
    using TabPage = System.Windows.Forms.TabPage;
    using TextBox = System.Windows.Forms.TextBox;
    using TreeView = System.Windows.Forms.TreeView;

    public partial class MainWindow : Form
    {
        /// <summary>
        /// Image.FromFile resolves "Folder.jpg" and "File.jpg" against the current working
        /// directory and throws if either is absent, so the window cannot be built without them.
        /// Their order sets image index 0 for folders and 1 for files, the indexes Add_Dir_Tree
        /// passes to each TreeNode.
        /// </summary>
        public MainWindow()
        {
            this.InitializeComponent();
            ImageList Main_ImgList = new ImageList();
            Main_ImgList.Images.Add(Image.FromFile("Folder.jpg"));
            Main_ImgList.Images.Add(Image.FromFile("File.jpg"));

            this.treeView_PlistPath.ImageList = Main_ImgList;

            // Two columns and five blank rows are created up front; the first successful
            // double-click lookup clears these rows before adding its own.
            this.dataGridView_Metadata.ColumnCount = 2;

            this.dataGridView_Metadata.RowCount = 5;

            this.dataGridView_Metadata.Columns[0].Name = "Title";
            this.dataGridView_Metadata.Columns[1].Name = "Comment";

            this.richTextBox_PlistContents.Text = null;
        }

        /// <summary>
        /// The root node is given empty text so that FullPath of its descendants starts with "/"
        /// plus the first subfolder name, not with the folder's own name. Each call adds a new root
        /// beside any already present.
        /// </summary>
        private void Draw_Dir_Tree()
        {
            string Win_Path = this.extracted_path;
            TreeNode RootNode = this.treeView_PlistPath.Nodes.Add("");
            this.Add_Dir_Tree(Win_Path, RootNode);
            RootNode.Expand();
        }

        /// <summary>
        /// Recurses depth-first, adding every subfolder (with its whole subtree) before the files
        /// of the same folder, so folders list above files at each level. A subtree is filled
        /// before it is attached to its parent node.
        /// </summary>
        private void Add_Dir_Tree(string base_dir, TreeNode root_node)
        {
            DirectoryInfo Main_DirInfo = new DirectoryInfo(base_dir);

            foreach (DirectoryInfo dirInfo in Main_DirInfo.GetDirectories())
            {
                TreeNode Tree_DirInfo = new TreeNode(dirInfo.Name, 0, 0);
                this.Add_Dir_Tree(dirInfo.FullName, Tree_DirInfo);
                root_node.Nodes.Add(Tree_DirInfo);
            }

            foreach (FileInfo fileInfo in Main_DirInfo.GetFiles())
            {
                TreeNode Tree_FileInfo = new TreeNode(fileInfo.Name, 1, 1);
                root_node.Nodes.Add(Tree_FileInfo);

                // The walk runs on the UI thread, so Update forces the status box to repaint with
                // each file name; without it the text would only appear once the whole walk
                // returned.
                this.textBox_Status.Text = fileInfo.FullName;
                this.textBox_Status.Update();
            }
        }

        private void treeView_PlistPath_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (this.treeView_PlistPath.SelectedNode.Text != null)
            {
                var SelectedNode_PlistExtension = Path.GetExtension(this.treeView_PlistPath.SelectedNode.Text);

                // The match is exact and case-sensitive: "a.PLIST" is skipped, and ".Shortcuts"
                // must have that capital S.
                if (SelectedNode_PlistExtension == ".plist" || SelectedNode_PlistExtension == ".sfl" || SelectedNode_PlistExtension == ".sfl2" || SelectedNode_PlistExtension == ".Shortcuts")
                {
                    string Main_RelativePath = this.treeView_PlistPath.SelectedNode.FullPath;
                    this.textBox_Status.Text = "Selected Path : " + Main_RelativePath;

                    Database_Interface AppleDB = new Database_Interface();

                    SQLiteConnection Main_DBconnection = null;
                    // The text box holds the same path that button_Metadata_DB_Click stored in
                    // metadata_db.
                    Main_DBconnection = new SQLiteConnection(@"Data Source =" + this.textBox_MetadataDB.Text + "; Version = 3;");
                    Main_DBconnection.Open();

                    // SQLite's datetime(x, 'unixepoch') turns the stored seconds-since-1970 values
                    // into "YYYY-MM-DD HH:MM:SS" strings, so the grid shows readable UTC times.
                    SQLiteCommand Main_SqliteCommand = new SQLiteCommand("SELECT datetime(create_date, 'unixepoch') as create_date, datetime(access_date, 'unixepoch') as access_date, datetime(modify_date, 'unixepoch') as modify_date, datetime(entry_modify, 'unixepoch') as entry_modify from plist_metadata where path == @path", Main_DBconnection);
                    // The key is the volume prefix plus the tree path: with volume_path "/img/Vol"
                    // and node path "/Library/a.plist" the query looks for
                    // "/img/Vol/Library/a.plist".
                    Main_SqliteCommand.Parameters.AddWithValue("@path", this.volume_path + Main_RelativePath);
                    SQLiteDataReader Main_SqliteReader = Main_SqliteCommand.ExecuteReader();

                    // The rows the grid shows, in order, are Plist Path, Created Date, Access
                    // Date, Modify Date and Entry Modify. The local names do not match those
                    // labels; the array contents decide what is shown.
                    while (Main_SqliteReader.Read())
                    {
                        object[] create_date_Row = new String[] { "Plist Path", Main_RelativePath };
                        object[] access_date_Row = new String[] { "Created Date", Main_SqliteReader["create_date"].ToString() };
                        object[] modify_date_Row = new String[] { "Access Date", Main_SqliteReader["access_date"].ToString() };
                        object[] entry_modify_Row = new String[] { "Modify Date", Main_SqliteReader["modify_date"].ToString() };
                        object[] plist_path_Row = new String[] { "Entry Modify", Main_SqliteReader["entry_modify"].ToString() };

                        // The grid is cleared inside the loop, so when several database rows share
                        // the path only the last one stays visible. When none match, the grid
                        // keeps whatever the previous lookup put there.
                        this.dataGridView_Metadata.Rows.Clear();
                        this.dataGridView_Metadata.Refresh();
                        this.dataGridView_Metadata.Rows.Add(create_date_Row);
                        this.dataGridView_Metadata.Rows.Add(access_date_Row);
                        this.dataGridView_Metadata.Rows.Add(modify_date_Row);
                        this.dataGridView_Metadata.Rows.Add(entry_modify_Row);
                        this.dataGridView_Metadata.Rows.Add(plist_path_Row);

                        this.dataGridView_Metadata.Columns[0].DisplayIndex = 0;
                        this.dataGridView_Metadata.Columns[1].DisplayIndex = 1;
                    }

                    Main_SqliteReader.Close();
                    Main_SqliteCommand.Dispose();
                    Main_DBconnection.Close();

                    // Turns the tree path into a Windows path under the chosen folder:
                    // "D:\img\Vol" plus "/Library/a.plist" becomes "D:\img\Vol\Library\a.plist".
                    // The file is read as text whatever its format, then the first tab is selected
                    // to show it.
                    string Main_FilePath = Main_RelativePath.Replace("/", @"\");
                    this.richTextBox_PlistContents.Text = File.ReadAllText(this.extracted_path + Main_FilePath);
                    this.tabControl_PlistContents.SelectedIndex = 0;
                }
            }
        }

        private void button_Extracted_Path_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                this.extracted_path = fbd.SelectedPath;
                this.textBox_Extracted_Folder.Text = this.extracted_path;

                // Both separators are split on so that a path using either style yields its folder
                // names as separate segments.
                string[] Volume_Path_Split = this.extracted_path.Split('\\', '/');

                // Only the last two segments of the chosen folder are kept, so the folder path
                // must contain at least one '\' or '/'. For example, "D:\img\Vol" gives "/img/Vol".
                this.volume_path = '/' + Volume_Path_Split[Volume_Path_Split.Length - 2] + '/' + Volume_Path_Split[Volume_Path_Split.Length - 1];
            }
            else
            {
                // Cancelling the dialog leaves extracted_path and volume_path as they were.
                MessageBox.Show("Invalid Path");
            }
        }

        private void button_Metadata_DB_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = ".db";
            ofd.Filter = "metadata database (*.db)|*.db|All Files (*.*)|*.*";
            ofd.RestoreDirectory = true;
            // Cancelling keeps the earlier database choice in both the text box and the field.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.textBox_MetadataDB.Text = ofd.FileName;
                this.metadata_db = ofd.FileName;
            }
            else
            {
                MessageBox.Show("Invalid File");
            }
        }

        private void button_MainWindow_Start_Click(object sender, EventArgs e)
        {
            // Only the two text boxes are checked; the folder's existence and the database file's
            // contents are not checked here.
            if (this.textBox_Extracted_Folder.Text == "" || this.textBox_MetadataDB.Text == "")
            {
                MessageBox.Show("Invalid Input");
            }
            else
            {
                this.Draw_Dir_Tree();

                this.textBox_Status.Text = "Finished to read all plist files";
                this.textBox_Status.Update();
            }
        }

        /// <summary>
        /// After a Yes answer the tree and form are disposed and the process is ended outright; a
        /// No answer does nothing.
        /// </summary>
        private void button_MainWindow_Cancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("PFA Close", "Yes", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.treeView_PlistPath.Dispose();
                this.Dispose();
                Application.Exit();
                System.Environment.Exit(0);
                Process.GetCurrentProcess().Kill();
            }
        }

        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            // Answering No sets e.Cancel, which keeps the window open. Yes clears the tree's
            // nodes, disposes the form and ends the process with exit code 0.
            if (MessageBox.Show("PFA Close", "Close", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.treeView_PlistPath.Nodes.Clear();
                this.Dispose();
                Application.ExitThread();
                System.Environment.Exit(0);
            }
            else
            {
                e.Cancel = true;
            }
        }

        #region - Button Click Event for Plist Parser

        /// <summary>
        /// Each handler in this region follows one pattern: build a parser, pass it extracted_path,
        /// switch to the ToolBox tab (index 1) and replace that tab's text with the parser's
        /// result. This handler uses Parse_Identification.
        /// </summary>
        private void button_Identification_Click(object sender, EventArgs e)
        {
            Identification_Info Identification_Parser = new Identification_Info();
            string IdentifyInfo = null;

            IdentifyInfo = Identification_Parser.Parse_Identification(this.extracted_path);

            this.tabControl_PlistContents.SelectedIndex = 1;
            this.richTextBox_ToolBox.Text = IdentifyInfo;
        }

        private void button_Connected_Device_Click(object sender, EventArgs e)
        {
            Connected_Device CD_Parser = new Connected_Device();
            string ConnectedDevice = null;

            // Like every toolbox handler, this receives whatever extracted_path holds, an empty
            // string if no folder has been chosen yet.
            ConnectedDevice = CD_Parser.Parse_ConnectedDevice(this.extracted_path);

            this.tabControl_PlistContents.SelectedIndex = 1;
            this.richTextBox_ToolBox.Text = ConnectedDevice;
        }

        private void button_Environment_Click(object sender, EventArgs e)
        {
            Environment_Info Environment_Parser = new Environment_Info();
            string EnvInfo = null;

            EnvInfo = Environment_Parser.Parse_EnvironmentInfo(this.extracted_path);

            this.tabControl_PlistContents.SelectedIndex = 1;
            this.richTextBox_ToolBox.Text = EnvInfo;
        }

        private void button_Backup_Click(object sender, EventArgs e)
        {
            Backup_Info Backup_Parser = new Backup_Info();
            string BackupInfo = null;

            // The backup parser's method named Parse_Timemachine supplies this tab's text.
            BackupInfo = Backup_Parser.Parse_Timemachine(this.extracted_path);
            this.tabControl_PlistContents.SelectedIndex = 1;
            this.richTextBox_ToolBox.Text = BackupInfo;
        }

        private void button_NetworkInfo_Click(object sender, EventArgs e)
        {
            Network_Info NetworkInfo_Parser = new Network_Info();
            string NetworkPlist = null;

            // The returned string replaces the toolbox text in full rather than being appended.
            NetworkPlist = NetworkInfo_Parser.Parse_NetworkInfo(this.extracted_path);

            this.tabControl_PlistContents.SelectedIndex = 1;
            this.richTextBox_ToolBox.Text = NetworkPlist;
        }

        private void button_Application_Click(object sender, EventArgs e)
        {
            Application_Info Application_Parser = new Application_Info();
            string AppPlist = null;

            AppPlist = Application_Parser.Parse_Application_Info(this.extracted_path);

            this.tabControl_PlistContents.SelectedIndex = 1;
            this.richTextBox_ToolBox.Text = AppPlist;
        }

        private void button_AccessedContents_Click(object sender, EventArgs e)
        {
            Accessed_Contents AccessedContents_Parser = new Accessed_Contents();
            string RecentDocsPlist = null;

            // Parse_RecentDocs supplies the text shown for the Accessed Contents button.
            RecentDocsPlist = AccessedContents_Parser.Parse_RecentDocs(this.extracted_path);

            this.tabControl_PlistContents.SelectedIndex = 1;
            this.richTextBox_ToolBox.Text = RecentDocsPlist;
        }

        private void button_ConnectedStorage_Click(object sender, EventArgs e)
        {
            Connected_Storage ConnectedStorage_Parser = new Connected_Storage();
            string StoragePlist = null;

            // Parse_StorageInfo supplies the text for the Connected Storage button.
            StoragePlist = ConnectedStorage_Parser.Parse_StorageInfo(this.extracted_path);

            this.tabControl_PlistContents.SelectedIndex = 1;
            this.richTextBox_ToolBox.Text = StoragePlist;
        }

        private void button_BuiltinWeb_Click(object sender, EventArgs e)
        {
            Builtin_Web Builtin_Web_Parser = new Builtin_Web();
            string WebPlist = null;

            // Parse_WebBrowser supplies the text for the Built-in Web button.
            WebPlist = Builtin_Web_Parser.Parse_WebBrowser(this.extracted_path);

            this.tabControl_PlistContents.SelectedIndex = 1;
            this.richTextBox_ToolBox.Text = WebPlist;
        }

        private void button_BuiltinAppstore_Click(object sender, EventArgs e)
        {
            Builtin_Appstore Builtin_AS_Parser = new Builtin_Appstore();
            string AppStorePlist = null;

            // Parse_Appstore supplies the text for the Built-in Appstore button.
            AppStorePlist = Builtin_AS_Parser.Parse_Appstore(this.extracted_path);

            this.tabControl_PlistContents.SelectedIndex = 1;
            this.richTextBox_ToolBox.Text = AppStorePlist;
        }

        private void button_BuiltinSearch_Click(object sender, EventArgs e)
        {
            Builtin_Search Builtin_Search_Parser = new Builtin_Search();
            string AppStorePlist = null;

            // The result is held in a variable named AppStorePlist, but it comes from
            // Parse_Search.
            AppStorePlist = Builtin_Search_Parser.Parse_Search(this.extracted_path);

            this.tabControl_PlistContents.SelectedIndex = 1;
            this.richTextBox_ToolBox.Text = AppStorePlist;
        }
        #endregion
    }
}
