// Stand-in for Delimon.Win32.IO, the Windows-only long-path file library, which no registry here
// serves. It holds only the members that PFA calls and hands each on to System.IO. Like the library
// on Windows, it gives paths back in Windows form, with '\' separators.
namespace Delimon.Win32.IO
{
    using System.Linq;

    public static class Path
    {
        public static string GetExtension(string path) => System.IO.Path.GetExtension(path);

        internal static string Host(string path) => path.Replace('\\', System.IO.Path.DirectorySeparatorChar);

        internal static string Windows(string path) => path.Replace(System.IO.Path.DirectorySeparatorChar, '\\');
    }

    public static class File
    {
        public static string ReadAllText(string path) => System.IO.File.ReadAllText(Path.Host(path));
    }

    public static class Directory
    {
        public static string[] GetDirectories(string path) =>
            System.IO.Directory.GetDirectories(Path.Host(path)).Select(Path.Windows).ToArray();
    }

    public class FileInfo
    {
        private readonly System.IO.FileInfo info;

        public FileInfo(string path) => this.info = new System.IO.FileInfo(Path.Host(path));

        public bool Exists => this.info.Exists;

        public string Name => this.info.Name;

        public string FullName => Path.Windows(this.info.FullName);
    }

    public class DirectoryInfo
    {
        private readonly System.IO.DirectoryInfo info;

        public DirectoryInfo(string path) => this.info = new System.IO.DirectoryInfo(Path.Host(path));

        public string Name => this.info.Name;

        public string FullName => Path.Windows(this.info.FullName);

        public DirectoryInfo[] GetDirectories() =>
            this.info.GetDirectories().Select(d => new DirectoryInfo(d.FullName)).ToArray();

        public FileInfo[] GetFiles() => this.info.GetFiles().Select(f => new FileInfo(f.FullName)).ToArray();
    }
}
