// ReSharper disable SuggestVarOrType_SimpleTypes
// ReSharper disable SuggestVarOrType_BuiltInTypes
namespace PlistForensicsAnalyzer_Winform
{
    using System.Windows.Forms;

    partial class MainWindow
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TabControl tabControl_PlistContents;
        private TabPage tabPage_PlistContents;
        private TabPage tabPage_ToolBox;
        private Button button_MainWindow_Start;
        private Button button_MainWindow_Cancel;
        private Label label_Metadata_DB;
        private RichTextBox richTextBox_PlistContents;
        private RichTextBox richTextBox_ToolBox;
        private Button button_Connected_Device;
        private Button button_Environment;
        private Button button_Backup;
        private Button button_NetworkInfo;
        private Button button_AccessedContents;
        private Button button_ConnectedStorage;
        private Button button_BuiltinWeb;
        private Button button_BuiltinAppstore;
        private Button button_BuiltinSearch;
        private Button button_Application;
        private TextBox textBox_MetadataDB;
        private Button button_Identification;
        private Label label_ToolBox;
        private SplitContainer splitContainer_Background;
        private SplitContainer splitContainer_Metadata;
        private TreeView treeView_PlistPath;
        private Label label_TreeViewInfo;
        private DataGridView dataGridView_Metadata;
        private Label label_PlistMetaInfo;
        private Label label_Extracted_Folder;
        private TextBox textBox_Extracted_Folder;
        private Button button_Extracted_Path;
        private Button button_Metadata_DB;
        private TextBox textBox_Status;

        private string extracted_path = "";

        private string metadata_db = "";
        private string volume_path = "";


        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.tabControl_PlistContents = new System.Windows.Forms.TabControl();
            this.tabPage_PlistContents = new System.Windows.Forms.TabPage();
            this.richTextBox_PlistContents = new System.Windows.Forms.RichTextBox();
            this.tabPage_ToolBox = new System.Windows.Forms.TabPage();
            this.richTextBox_ToolBox = new System.Windows.Forms.RichTextBox();
            this.button_MainWindow_Start = new System.Windows.Forms.Button();
            this.button_MainWindow_Cancel = new System.Windows.Forms.Button();
            this.label_Metadata_DB = new System.Windows.Forms.Label();
            this.button_Connected_Device = new System.Windows.Forms.Button();
            this.button_Environment = new System.Windows.Forms.Button();
            this.button_Backup = new System.Windows.Forms.Button();
            this.button_NetworkInfo = new System.Windows.Forms.Button();
            this.button_AccessedContents = new System.Windows.Forms.Button();
            this.button_ConnectedStorage = new System.Windows.Forms.Button();
            this.button_BuiltinWeb = new System.Windows.Forms.Button();
            this.button_BuiltinAppstore = new System.Windows.Forms.Button();
            this.button_BuiltinSearch = new System.Windows.Forms.Button();
            this.button_Application = new System.Windows.Forms.Button();
            this.textBox_MetadataDB = new System.Windows.Forms.TextBox();
            this.button_Identification = new System.Windows.Forms.Button();
            this.label_ToolBox = new System.Windows.Forms.Label();
            this.splitContainer_Background = new System.Windows.Forms.SplitContainer();
            this.splitContainer_Metadata = new System.Windows.Forms.SplitContainer();
            this.treeView_PlistPath = new System.Windows.Forms.TreeView();
            this.label_TreeViewInfo = new System.Windows.Forms.Label();
            this.dataGridView_Metadata = new System.Windows.Forms.DataGridView();
            this.label_PlistMetaInfo = new System.Windows.Forms.Label();
            this.textBox_Status = new System.Windows.Forms.TextBox();
            this.label_Extracted_Folder = new System.Windows.Forms.Label();
            this.textBox_Extracted_Folder = new System.Windows.Forms.TextBox();
            this.button_Extracted_Path = new System.Windows.Forms.Button();
            this.button_Metadata_DB = new System.Windows.Forms.Button();
            this.tabControl_PlistContents.SuspendLayout();
            this.tabPage_PlistContents.SuspendLayout();
            this.tabPage_ToolBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Background)).BeginInit();
            this.splitContainer_Background.Panel1.SuspendLayout();
            this.splitContainer_Background.Panel2.SuspendLayout();
            this.splitContainer_Background.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Metadata)).BeginInit();
            this.splitContainer_Metadata.Panel1.SuspendLayout();
            this.splitContainer_Metadata.Panel2.SuspendLayout();
            this.splitContainer_Metadata.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Metadata)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_PlistContents
            // 
            this.tabControl_PlistContents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_PlistContents.Controls.Add(this.tabPage_PlistContents);
            this.tabControl_PlistContents.Controls.Add(this.tabPage_ToolBox);
            this.tabControl_PlistContents.Location = new System.Drawing.Point(15, 6);
            this.tabControl_PlistContents.Name = "tabControl_PlistContents";
            this.tabControl_PlistContents.SelectedIndex = 0;
            this.tabControl_PlistContents.Size = new System.Drawing.Size(326, 580);
            this.tabControl_PlistContents.TabIndex = 5;
            // 
            // tabPage_PlistContents
            // 
            this.tabPage_PlistContents.Controls.Add(this.richTextBox_PlistContents);
            this.tabPage_PlistContents.Location = new System.Drawing.Point(4, 22);
            this.tabPage_PlistContents.Name = "tabPage_PlistContents";
            this.tabPage_PlistContents.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPage_PlistContents.Size = new System.Drawing.Size(318, 554);
            this.tabPage_PlistContents.TabIndex = 0;
            this.tabPage_PlistContents.Text = "Plist_Contents";
            this.tabPage_PlistContents.UseVisualStyleBackColor = true;
            // 
            // richTextBox_PlistContents
            // 
            this.richTextBox_PlistContents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox_PlistContents.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.richTextBox_PlistContents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_PlistContents.Location = new System.Drawing.Point(0, -1);
            this.richTextBox_PlistContents.Name = "richTextBox_PlistContents";
            this.richTextBox_PlistContents.ReadOnly = true;
            this.richTextBox_PlistContents.Size = new System.Drawing.Size(317, 557);
            this.richTextBox_PlistContents.TabIndex = 0;
            this.richTextBox_PlistContents.Text = "";
            // 
            // tabPage_ToolBox
            // 
            this.tabPage_ToolBox.Controls.Add(this.richTextBox_ToolBox);
            this.tabPage_ToolBox.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ToolBox.Name = "tabPage_ToolBox";
            this.tabPage_ToolBox.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPage_ToolBox.Size = new System.Drawing.Size(318, 554);
            this.tabPage_ToolBox.TabIndex = 1;
            this.tabPage_ToolBox.Text = "ToolBox";
            this.tabPage_ToolBox.UseVisualStyleBackColor = true;
            // 
            // richTextBox_ToolBox
            // 
            this.richTextBox_ToolBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox_ToolBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_ToolBox.Location = new System.Drawing.Point(0, -1);
            this.richTextBox_ToolBox.Name = "richTextBox_ToolBox";
            this.richTextBox_ToolBox.Size = new System.Drawing.Size(315, 594);
            this.richTextBox_ToolBox.TabIndex = 0;
            this.richTextBox_ToolBox.Text = "";
            // 
            // button_MainWindow_Start
            // 
            this.button_MainWindow_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_MainWindow_Start.Location = new System.Drawing.Point(633, 645);
            this.button_MainWindow_Start.Name = "button_MainWindow_Start";
            this.button_MainWindow_Start.Size = new System.Drawing.Size(155, 23);
            this.button_MainWindow_Start.TabIndex = 7;
            this.button_MainWindow_Start.Text = "Start Analyze";
            this.button_MainWindow_Start.UseVisualStyleBackColor = true;
            this.button_MainWindow_Start.Click += new System.EventHandler(this.button_MainWindow_Start_Click);
            // 
            // button_MainWindow_Cancel
            // 
            this.button_MainWindow_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_MainWindow_Cancel.Location = new System.Drawing.Point(633, 616);
            this.button_MainWindow_Cancel.Name = "button_MainWindow_Cancel";
            this.button_MainWindow_Cancel.Size = new System.Drawing.Size(155, 23);
            this.button_MainWindow_Cancel.TabIndex = 35;
            this.button_MainWindow_Cancel.Text = "Cancel";
            this.button_MainWindow_Cancel.UseVisualStyleBackColor = true;
            this.button_MainWindow_Cancel.Click += new System.EventHandler(this.button_MainWindow_Cancel_Click);
            // 
            // label_Metadata_DB
            // 
            this.label_Metadata_DB.AutoSize = true;
            this.label_Metadata_DB.Location = new System.Drawing.Point(12, 54);
            this.label_Metadata_DB.Name = "label_Metadata_DB";
            this.label_Metadata_DB.Size = new System.Drawing.Size(126, 12);
            this.label_Metadata_DB.TabIndex = 10;
            this.label_Metadata_DB.Text = "Metadata Database : ";
            // 
            // button_Connected_Device
            // 
            this.button_Connected_Device.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Connected_Device.Location = new System.Drawing.Point(350, 58);
            this.button_Connected_Device.Name = "button_Connected_Device";
            this.button_Connected_Device.Size = new System.Drawing.Size(155, 23);
            this.button_Connected_Device.TabIndex = 33;
            this.button_Connected_Device.Text = "Connected Device";
            this.button_Connected_Device.Click += new System.EventHandler(this.button_Connected_Device_Click);
            // 
            // button_Environment
            // 
            this.button_Environment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Environment.Location = new System.Drawing.Point(633, 170);
            this.button_Environment.Name = "button_Environment";
            this.button_Environment.Size = new System.Drawing.Size(157, 23);
            this.button_Environment.TabIndex = 16;
            this.button_Environment.Text = "Environment Info";
            this.button_Environment.UseVisualStyleBackColor = true;
            this.button_Environment.Click += new System.EventHandler(this.button_Environment_Click);
            // 
            // button_Backup
            // 
            this.button_Backup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Backup.Location = new System.Drawing.Point(633, 200);
            this.button_Backup.Name = "button_Backup";
            this.button_Backup.Size = new System.Drawing.Size(157, 23);
            this.button_Backup.TabIndex = 17;
            this.button_Backup.Text = "Backup Info";
            this.button_Backup.UseVisualStyleBackColor = true;
            this.button_Backup.Click += new System.EventHandler(this.button_Backup_Click);
            // 
            // button_NetworkInfo
            // 
            this.button_NetworkInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_NetworkInfo.Location = new System.Drawing.Point(633, 230);
            this.button_NetworkInfo.Name = "button_NetworkInfo";
            this.button_NetworkInfo.Size = new System.Drawing.Size(157, 23);
            this.button_NetworkInfo.TabIndex = 18;
            this.button_NetworkInfo.Text = "Network Info.";
            this.button_NetworkInfo.UseVisualStyleBackColor = true;
            this.button_NetworkInfo.Click += new System.EventHandler(this.button_NetworkInfo_Click);
            // 
            // button_AccessedContents
            // 
            this.button_AccessedContents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_AccessedContents.Location = new System.Drawing.Point(633, 289);
            this.button_AccessedContents.Name = "button_AccessedContents";
            this.button_AccessedContents.Size = new System.Drawing.Size(157, 23);
            this.button_AccessedContents.TabIndex = 19;
            this.button_AccessedContents.Text = "Accessed Contents";
            this.button_AccessedContents.UseVisualStyleBackColor = true;
            this.button_AccessedContents.Click += new System.EventHandler(this.button_AccessedContents_Click);
            // 
            // button_ConnectedStorage
            // 
            this.button_ConnectedStorage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ConnectedStorage.Location = new System.Drawing.Point(633, 319);
            this.button_ConnectedStorage.Name = "button_ConnectedStorage";
            this.button_ConnectedStorage.Size = new System.Drawing.Size(157, 23);
            this.button_ConnectedStorage.TabIndex = 20;
            this.button_ConnectedStorage.Text = "Connected Storage";
            this.button_ConnectedStorage.UseVisualStyleBackColor = true;
            this.button_ConnectedStorage.Click += new System.EventHandler(this.button_ConnectedStorage_Click);
            // 
            // button_BuiltinWeb
            // 
            this.button_BuiltinWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_BuiltinWeb.Location = new System.Drawing.Point(633, 349);
            this.button_BuiltinWeb.Name = "button_BuiltinWeb";
            this.button_BuiltinWeb.Size = new System.Drawing.Size(157, 23);
            this.button_BuiltinWeb.TabIndex = 21;
            this.button_BuiltinWeb.Text = "Built-in Web";
            this.button_BuiltinWeb.UseVisualStyleBackColor = true;
            this.button_BuiltinWeb.Click += new System.EventHandler(this.button_BuiltinWeb_Click);
            // 
            // button_BuiltinAppstore
            // 
            this.button_BuiltinAppstore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_BuiltinAppstore.Location = new System.Drawing.Point(633, 379);
            this.button_BuiltinAppstore.Name = "button_BuiltinAppstore";
            this.button_BuiltinAppstore.Size = new System.Drawing.Size(157, 23);
            this.button_BuiltinAppstore.TabIndex = 22;
            this.button_BuiltinAppstore.Text = "Built-in Appstore";
            this.button_BuiltinAppstore.UseVisualStyleBackColor = true;
            this.button_BuiltinAppstore.Click += new System.EventHandler(this.button_BuiltinAppstore_Click);
            // 
            // button_BuiltinSearch
            // 
            this.button_BuiltinSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_BuiltinSearch.Location = new System.Drawing.Point(633, 409);
            this.button_BuiltinSearch.Name = "button_BuiltinSearch";
            this.button_BuiltinSearch.Size = new System.Drawing.Size(157, 23);
            this.button_BuiltinSearch.TabIndex = 23;
            this.button_BuiltinSearch.Text = "Built-in Search";
            this.button_BuiltinSearch.UseVisualStyleBackColor = true;
            this.button_BuiltinSearch.Click += new System.EventHandler(this.button_BuiltinSearch_Click);
            // 
            // button_Application
            // 
            this.button_Application.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Application.Location = new System.Drawing.Point(633, 260);
            this.button_Application.Name = "button_Application";
            this.button_Application.Size = new System.Drawing.Size(157, 23);
            this.button_Application.TabIndex = 25;
            this.button_Application.Text = "Application Info";
            this.button_Application.UseVisualStyleBackColor = true;
            this.button_Application.Click += new System.EventHandler(this.button_Application_Click);
            // 
            // textBox_MetadataDB
            // 
            this.textBox_MetadataDB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_MetadataDB.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox_MetadataDB.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_MetadataDB.Location = new System.Drawing.Point(144, 48);
            this.textBox_MetadataDB.Name = "textBox_MetadataDB";
            this.textBox_MetadataDB.ReadOnly = true;
            this.textBox_MetadataDB.Size = new System.Drawing.Size(597, 21);
            this.textBox_MetadataDB.TabIndex = 12;
            // 
            // button_Identification
            // 
            this.button_Identification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Identification.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button_Identification.Location = new System.Drawing.Point(349, 28);
            this.button_Identification.Name = "button_Identification";
            this.button_Identification.Size = new System.Drawing.Size(157, 23);
            this.button_Identification.TabIndex = 14;
            this.button_Identification.Text = "Identification Info";
            this.button_Identification.UseVisualStyleBackColor = false;
            this.button_Identification.Click += new System.EventHandler(this.button_Identification_Click);
            // 
            // label_ToolBox
            // 
            this.label_ToolBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ToolBox.AutoSize = true;
            this.label_ToolBox.Location = new System.Drawing.Point(347, 6);
            this.label_ToolBox.Name = "label_ToolBox";
            this.label_ToolBox.Size = new System.Drawing.Size(52, 12);
            this.label_ToolBox.TabIndex = 6;
            this.label_ToolBox.Text = "ToolBox";
            // 
            // splitContainer_Background
            // 
            this.splitContainer_Background.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer_Background.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer_Background.Location = new System.Drawing.Point(0, 78);
            this.splitContainer_Background.Name = "splitContainer_Background";
            // 
            // splitContainer_Background.Panel1
            // 
            this.splitContainer_Background.Panel1.Controls.Add(this.splitContainer_Metadata);
            // 
            // splitContainer_Background.Panel2
            // 
            this.splitContainer_Background.Panel2.Controls.Add(this.textBox_Status);
            this.splitContainer_Background.Panel2.Controls.Add(this.label_ToolBox);
            this.splitContainer_Background.Panel2.Controls.Add(this.button_Identification);
            this.splitContainer_Background.Panel2.Controls.Add(this.tabControl_PlistContents);
            this.splitContainer_Background.Panel2.Controls.Add(this.button_Connected_Device);
            this.splitContainer_Background.Size = new System.Drawing.Size(800, 650);
            this.splitContainer_Background.SplitterDistance = 278;
            this.splitContainer_Background.TabIndex = 27;
            // 
            // splitContainer_Metadata
            // 
            this.splitContainer_Metadata.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer_Metadata.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Metadata.Name = "splitContainer_Metadata";
            this.splitContainer_Metadata.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Metadata.Panel1
            // 
            this.splitContainer_Metadata.Panel1.Controls.Add(this.treeView_PlistPath);
            this.splitContainer_Metadata.Panel1.Controls.Add(this.label_TreeViewInfo);
            // 
            // splitContainer_Metadata.Panel2
            // 
            this.splitContainer_Metadata.Panel2.Controls.Add(this.dataGridView_Metadata);
            this.splitContainer_Metadata.Panel2.Controls.Add(this.label_PlistMetaInfo);
            this.splitContainer_Metadata.Size = new System.Drawing.Size(270, 588);
            this.splitContainer_Metadata.SplitterDistance = 382;
            this.splitContainer_Metadata.TabIndex = 27;
            // 
            // treeView_PlistPath
            // 
            this.treeView_PlistPath.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView_PlistPath.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeView_PlistPath.Location = new System.Drawing.Point(8, 27);
            this.treeView_PlistPath.Name = "treeView_PlistPath";
            this.treeView_PlistPath.PathSeparator = "/";
            this.treeView_PlistPath.Size = new System.Drawing.Size(254, 351);
            this.treeView_PlistPath.TabIndex = 28;
            this.treeView_PlistPath.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_PlistPath_NodeMouseDoubleClick);
            // 
            // label_TreeViewInfo
            // 
            this.label_TreeViewInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_TreeViewInfo.AutoSize = true;
            this.label_TreeViewInfo.Location = new System.Drawing.Point(11, 9);
            this.label_TreeViewInfo.Name = "label_TreeViewInfo";
            this.label_TreeViewInfo.Size = new System.Drawing.Size(58, 12);
            this.label_TreeViewInfo.TabIndex = 29;
            this.label_TreeViewInfo.Text = "Plist Path";
            // 
            // dataGridView_Metadata
            // 
            this.dataGridView_Metadata.AllowUserToAddRows = false;
            this.dataGridView_Metadata.AllowUserToDeleteRows = false;
            this.dataGridView_Metadata.AllowUserToResizeColumns = false;
            this.dataGridView_Metadata.AllowUserToResizeRows = false;
            this.dataGridView_Metadata.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Metadata.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Metadata.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_Metadata.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridView_Metadata.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Metadata.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView_Metadata.Location = new System.Drawing.Point(8, 27);
            this.dataGridView_Metadata.Name = "dataGridView_Metadata";
            this.dataGridView_Metadata.ReadOnly = true;
            this.dataGridView_Metadata.RowTemplate.Height = 23;
            this.dataGridView_Metadata.Size = new System.Drawing.Size(254, 173);
            this.dataGridView_Metadata.TabIndex = 29;
            // 
            // label_PlistMetaInfo
            // 
            this.label_PlistMetaInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_PlistMetaInfo.AutoSize = true;
            this.label_PlistMetaInfo.Location = new System.Drawing.Point(9, 7);
            this.label_PlistMetaInfo.Name = "label_PlistMetaInfo";
            this.label_PlistMetaInfo.Size = new System.Drawing.Size(123, 12);
            this.label_PlistMetaInfo.TabIndex = 28;
            this.label_PlistMetaInfo.Text = "Metadata Information";
            // 
            // textBox_Status
            // 
            this.textBox_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Status.BackColor = System.Drawing.SystemColors.MenuBar;
            this.textBox_Status.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Status.Location = new System.Drawing.Point(3, 595);
            this.textBox_Status.Multiline = true;
            this.textBox_Status.Name = "textBox_Status";
            this.textBox_Status.ReadOnly = true;
            this.textBox_Status.Size = new System.Drawing.Size(510, 44);
            this.textBox_Status.TabIndex = 34;
            // 
            // label_Extracted_Folder
            // 
            this.label_Extracted_Folder.AutoSize = true;
            this.label_Extracted_Folder.Location = new System.Drawing.Point(12, 18);
            this.label_Extracted_Folder.Name = "label_Extracted_Folder";
            this.label_Extracted_Folder.Size = new System.Drawing.Size(109, 12);
            this.label_Extracted_Folder.TabIndex = 29;
            this.label_Extracted_Folder.Text = "Extracted Folder : ";
            // 
            // textBox_Extracted_Folder
            // 
            this.textBox_Extracted_Folder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Extracted_Folder.Location = new System.Drawing.Point(144, 13);
            this.textBox_Extracted_Folder.Name = "textBox_Extracted_Folder";
            this.textBox_Extracted_Folder.Size = new System.Drawing.Size(597, 21);
            this.textBox_Extracted_Folder.TabIndex = 30;
            // 
            // button_Extracted_Path
            // 
            this.button_Extracted_Path.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Extracted_Path.Location = new System.Drawing.Point(741, 12);
            this.button_Extracted_Path.Name = "button_Extracted_Path";
            this.button_Extracted_Path.Size = new System.Drawing.Size(53, 23);
            this.button_Extracted_Path.TabIndex = 31;
            this.button_Extracted_Path.Text = "...";
            this.button_Extracted_Path.UseVisualStyleBackColor = true;
            this.button_Extracted_Path.Click += new System.EventHandler(this.button_Extracted_Path_Click);
            // 
            // button_Metadata_DB
            // 
            this.button_Metadata_DB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Metadata_DB.Location = new System.Drawing.Point(741, 47);
            this.button_Metadata_DB.Name = "button_Metadata_DB";
            this.button_Metadata_DB.Size = new System.Drawing.Size(53, 23);
            this.button_Metadata_DB.TabIndex = 32;
            this.button_Metadata_DB.Text = "...";
            this.button_Metadata_DB.UseVisualStyleBackColor = true;
            this.button_Metadata_DB.Click += new System.EventHandler(this.button_Metadata_DB_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 722);
            this.Controls.Add(this.button_Metadata_DB);
            this.Controls.Add(this.button_Extracted_Path);
            this.Controls.Add(this.textBox_Extracted_Folder);
            this.Controls.Add(this.label_Extracted_Folder);
            this.Controls.Add(this.button_Application);
            this.Controls.Add(this.button_BuiltinSearch);
            this.Controls.Add(this.button_BuiltinAppstore);
            this.Controls.Add(this.button_BuiltinWeb);
            this.Controls.Add(this.button_ConnectedStorage);
            this.Controls.Add(this.button_AccessedContents);
            this.Controls.Add(this.button_NetworkInfo);
            this.Controls.Add(this.button_Backup);
            this.Controls.Add(this.button_Environment);
            this.Controls.Add(this.textBox_MetadataDB);
            this.Controls.Add(this.label_Metadata_DB);
            this.Controls.Add(this.button_MainWindow_Cancel);
            this.Controls.Add(this.button_MainWindow_Start);
            this.Controls.Add(this.splitContainer_Background);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainWindow";
            this.Text = "PFA (Plist Forensics Analyzer) - ver 1.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            this.tabControl_PlistContents.ResumeLayout(false);
            this.tabPage_PlistContents.ResumeLayout(false);
            this.tabPage_ToolBox.ResumeLayout(false);
            this.splitContainer_Background.Panel1.ResumeLayout(false);
            this.splitContainer_Background.Panel2.ResumeLayout(false);
            this.splitContainer_Background.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Background)).EndInit();
            this.splitContainer_Background.ResumeLayout(false);
            this.splitContainer_Metadata.Panel1.ResumeLayout(false);
            this.splitContainer_Metadata.Panel1.PerformLayout();
            this.splitContainer_Metadata.Panel2.ResumeLayout(false);
            this.splitContainer_Metadata.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Metadata)).EndInit();
            this.splitContainer_Metadata.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Metadata)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
