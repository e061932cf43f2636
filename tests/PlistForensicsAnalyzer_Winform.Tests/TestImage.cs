namespace PlistForensicsAnalyzer_Winform.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Writes an extracted image folder for a test and drives MainWindow as its controls would.
    /// </summary>
    public class TestImage : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "img", "Vol");

        public TestImage() => Directory.CreateDirectory(this.Root);

        public void Dispose() => Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(this.Root)), true);

        /// <summary>Writes an XML plist at the path inside the image, e.g. "/Library/x.plist".</summary>
        public void Plist(string path, string body) => this.Write(path, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><plist version=\"1.0\">" + body + "</plist>");

        public void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(this.Root + path));
            File.WriteAllText(this.Root + path, text);
        }

        /// <summary>A dictionary from key and value pairs; a value not in XML is a string.</summary>
        public static string D(params string[] pairs) =>
            "<dict>" + string.Concat(Enumerable.Range(0, pairs.Length / 2).Select(i => "<key>" + pairs[2 * i] + "</key>" + Value(pairs[(2 * i) + 1]))) + "</dict>";

        public static string A(params string[] items) => "<array>" + string.Concat(items.Select(Value)) + "</array>";

        private static string Value(string value) => value.StartsWith("<") ? value : "<string>" + value + "</string>";

        /// <summary>A main window whose extracted folder is this image, as its "..." button sets it.</summary>
        public MainWindow Window()
        {
            MainWindow window = new MainWindow();
            Set(window, "extracted_path", this.Root);
            return window;
        }

        /// <summary>Clicks a ToolBox button and returns the ToolBox tab's text.</summary>
        public string Report(string handler)
        {
            using (MainWindow window = this.Window())
            {
                Click(window, handler);
                return Get<RichTextBox>(window, "richTextBox_ToolBox").Text;
            }
        }

        public static void Click(MainWindow window, string handler, EventArgs e = null) =>
            typeof(MainWindow).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, e ?? EventArgs.Empty });

        public static T Get<T>(MainWindow window, string field) =>
            (T)typeof(MainWindow).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);

        public static void Set(MainWindow window, string field, object value) =>
            typeof(MainWindow).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, value);
    }
}
