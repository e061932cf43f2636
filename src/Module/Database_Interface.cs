namespace PlistForensicsAnalyzer_Winform.Module
{
    /// <summary>
    /// The metadata database interface that the plist viewer creates; it holds no members yet.
    /// </summary>
    class Database_Interface
    {
    }
}
