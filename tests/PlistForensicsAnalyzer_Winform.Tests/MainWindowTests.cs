/*
 * Drives MainWindow against a small extracted image and a SQLite metadata database to check the
 * folder tree and the per-plist view. Started writes the files and one metadata row, fills both
 * path text boxes, sets volume_path and invokes the start handler. The tests then reach the tree,
 * grid and text box by field name through TestImage.
 */
namespace PlistForensicsAnalyzer_Winform.Tests
{
    using System.Data.SQLite;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class MainWindowTests
    {
        /// <summary>Chooses the image and a metadata database as the two "..." buttons do, then Start Analyze.</summary>
        private static MainWindow Started(TestImage image)
        {
            // Non-plist content under a plist name, plus a .txt file, so the tree check shows that
            // every file is listed, not only parseable plists.
            image.Write("/b.plist", "b");
            image.Write("/Library/c.txt", "c");
            image.Plist("/Library/Preferences/x.plist", TestImage.D("k", "v"));
            // The database sits in the img folder next to Vol, inside the temporary folder that
            // TestImage.Dispose deletes recursively.
            string db = image.Root + "/../metadata.db";
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + db))
            {
                connection.Open();
                new SQLiteCommand("CREATE TABLE plist_metadata(path TEXT, create_date INTEGER, access_date INTEGER, modify_date INTEGER, entry_modify INTEGER)", connection).ExecuteNonQuery();
                // Times are in seconds: 0 is the epoch, 86400 is one day later, and 90061 is one
                // day plus one hour, one minute and one second. The grid test expects these as
                // formatted date strings.
                SQLiteCommand insert = new SQLiteCommand("INSERT INTO plist_metadata VALUES (@path, 0, 86400, 90061, 1600000000)", connection);
                // The stored path carries the same /img/Vol prefix that Started assigns to
                // volume_path, and the grid test expects the path shown without it.
                insert.Parameters.AddWithValue("@path", "/img/Vol/Library/Preferences/x.plist");
                insert.ExecuteNonQuery();
            }

            MainWindow window = image.Window();
            TestImage.Get<TextBox>(window, "textBox_Extracted_Folder").Text = image.Root;
            TestImage.Set(window, "volume_path", "/img/Vol");
            TestImage.Get<TextBox>(window, "textBox_MetadataDB").Text = db;
            // The start handler is invoked with a null sender and empty event args, as
            // TestImage.Click does for every handler.
            TestImage.Click(window, "button_MainWindow_Start_Click");
            return window;
        }

        private static string[] Names(TreeNode node) => node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

        [Fact]
        public void StartAnalyzeDrawsTheFolderTreeWithFoldersFirst()
        {
            using (TestImage image = new TestImage())
            using (MainWindow window = Started(image))
            {
                TreeView tree = TestImage.Get<TreeView>(window, "treeView_PlistPath");
                TreeNode root = Assert.Single(tree.Nodes.Cast<TreeNode>());
                // The single root node carries an empty name, and the image folders hang below it.
                Assert.Equal("", root.Text);
                Assert.Equal(new[] { "Library", "b.plist" }, Names(root));
                Assert.Equal(new[] { "Preferences", "c.txt" }, Names(root.Nodes[0]));
                Assert.Equal(new[] { "x.plist" }, Names(root.Nodes[0].Nodes[0]));
            }
        }

        [Fact]
        public void DoubleClickOnAPlistShowsItsDatesAndContents()
        {
            using (TestImage image = new TestImage())
            using (MainWindow window = Started(image))
            {
                TreeView tree = TestImage.Get<TreeView>(window, "treeView_PlistPath");
                // Walking down from the root node: Library, then Preferences, then x.plist.
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                // Two left-button clicks on the selected node, as a real double-click would
                // report.
                TestImage.Click(window, "treeView_PlistPath_NodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(tree.SelectedNode, MouseButtons.Left, 2, 0, 0));

                DataGridView grid = TestImage.Get<DataGridView>(window, "dataGridView_Metadata");
                // Each row is joined as label = value, so the five expected strings check both
                // grid columns in row order.
                string[] rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " = " + r.Cells[1].Value).ToArray();
                Assert.Equal(
                    new[]
                    {
                        "Plist Path = /Library/Preferences/x.plist",
                        "Created Date = 1970-01-01 00:00:00",
                        "Access Date = 1970-01-02 00:00:00",
                        "Modify Date = 1970-01-02 01:01:01",
                        "Entry Modify = 2020-09-13 12:26:40",
                    },
                    rows);
                // The text box is expected to hold the file's raw text exactly as it sits on disk.
                Assert.Equal(System.IO.File.ReadAllText(image.Root + "/Library/Preferences/x.plist"), TestImage.Get<RichTextBox>(window, "richTextBox_PlistContents").Text);
            }
        }
    }
}
