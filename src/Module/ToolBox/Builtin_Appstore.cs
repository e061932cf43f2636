/*
 * Reads the same install history as Application_Info but keeps only entries whose processName is
 * one of two store values. Each kept entry is rendered as name, version and date lines followed by
 * a blank line. Parse_Appstore wraps the section and appends a newline.
 */
using System;
using Delimon.Win32.IO;
using System.Windows.Forms;
using Claunia.PropertyList;

namespace PlistForensicsAnalyzer_Winform.Module.ToolBox
{
    /// <summary>
    /// Lists the applications installed by the App Store, from the system install history.
    /// </summary>
    class Builtin_Appstore
    {
        Common_Functions common_fn = new Common_Functions();

        private string Parse_Appstore_Install(string extract_path)
        {
            string buffer = "--- App Store Install ---\n";
            string plist_install = @"\Library\Receipts\InstallHistory.plist";

            FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
            if (!plist_install_file.Exists)
            {
                return "InstallHistory.plist not exist";
            }

            var rootDict1 = (NSArray)PropertyListParser.Parse(extract_path + plist_install);

            // Only installs made by the App Store are reported; entries without the keys are
            // skipped by the empty catch.
            foreach (NSObject child in rootDict1)
            {
                try
                {
                    NSDictionary install = (NSDictionary)child;
                    string install_process = install.ObjectForKey("processName").ToString();
                    // This comparison is exact and case-sensitive. An entry from any other
                    // process, such as "installer", is skipped before its other keys are read, so
                    // keys missing from it never raise an error.
                    if (install_process != "App Store" && install_process != "storedownloadd")
                    {
                        continue;
                    }
                    string app_name = install.ObjectForKey("displayName").ToString();
                    string app_version = install.ObjectForKey("displayVersion").ToString();
                    string install_date = install.ObjectForKey("date").ToString();

                    // Appending comes after all three reads, so a store entry missing
                    // displayVersion or date adds nothing and is dropped by the catch.
                    buffer += "App Store Application : " + app_name + Environment.NewLine;
                    buffer += "Version : " + app_version + Environment.NewLine;
                    buffer += "Install Date : " + install_date + Environment.NewLine;
                    buffer += Environment.NewLine;
                }
                catch { }
            }
            return buffer;
        }

        public string Parse_Appstore(string extract_path)
        {
            string buffer = null;

            // The null start concatenates as empty, giving the section and one trailing newline.
            buffer += Parse_Appstore_Install(extract_path) + Environment.NewLine;

            return buffer;
        }

    }
}
