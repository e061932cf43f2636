/*
 * Reads the OS version details and the last login user from two system plists and joins them into
 * one text block. There are no try blocks, so a missing key in either plist throws out of
 * Parse_Identification. A missing file only yields its "not exist" line.
 */
using System;
using Delimon.Win32.IO;
using System.Windows.Forms;
using Claunia.PropertyList;

namespace PlistForensicsAnalyzer_Winform.Module.ToolBox
{
    class Identification_Info
    {
        Common_Functions common_fn = new Common_Functions();

        private string Parse_SystemVersion(string extract_path)
        {
            string plist_install = @"\System\Library\CoreServices\SystemVersion.plist";
            FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
            if (!plist_install_file.Exists)
            {
                return "SystemVersion.plist not exist";
            }

            var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
            string ProductBuildVersion = rootDict1.ObjectForKey("ProductBuildVersion").ToString();
            string ProductCopyright = rootDict1.ObjectForKey("ProductCopyright").ToString();
            string ProductName = rootDict1.ObjectForKey("ProductName").ToString();
            string ProductVersion = rootDict1.ObjectForKey("ProductVersion").ToString();

            // Lines are joined with \n, and the block has no trailing line break, so
            // Parse_Identification adds Environment.NewLine after it.
            string buffer = "--- OS Information ---" +
                    "\nProductBuildVersion : " + ProductBuildVersion +
                    "\nProductCopyright : " + ProductCopyright +
                    "\nProductName : " + ProductName +
                    "\nProductVersion : " + ProductVersion;

            return buffer;
        }

        private string Parse_UserAccount(string extract_path)
        {
            string plist_install = @"\Library\Preferences\com.apple.loginwindow.plist";

            FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
            if (!plist_install_file.Exists)
            {
                return "com.apple.loginwindow.plist not exist";
            }

            var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
            string lastUser = rootDict1.ObjectForKey("lastUser").ToString();
            string lastUserName = rootDict1.ObjectForKey("lastUserName").ToString();

            // Both keys are read before the text is built, so a file missing either throws rather
            // than returning a partial block.
            string buffer = "--- User Information ---" +
                    "\nLast Login User : " + lastUserName +
                    "\nLast User Action : " + lastUser;

            return buffer;
        }

        public string Parse_Identification(string extract_path)
        {
            string buffer = null;

            buffer += Parse_SystemVersion(extract_path) + Environment.NewLine;
            buffer += Parse_UserAccount(extract_path);
            // Ends the block with a line break, since Parse_UserAccount's text has none.
            buffer += Environment.NewLine;

            return buffer;
        }

    }

}
