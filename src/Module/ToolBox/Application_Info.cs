/*
 * Reads the system install history, whose root is an array, and renders each install as four
 * labelled lines and a blank line. Parse_Application_Info wraps the section that
 * Parse_InstallHistory builds and adds a trailing newline.
 */
using System;
using Delimon.Win32.IO;
using System.Windows.Forms;
using Claunia.PropertyList;

namespace PlistForensicsAnalyzer_Winform.Module.ToolBox
{
    /// <summary>
    /// Lists every installed application from the system install history.
    /// </summary>
    class Application_Info
    {
        Common_Functions common_fn = new Common_Functions();

        private string Parse_InstallHistory(string extract_path)
        {
            string buffer = "--- Installed Application ---\n";
            string plist_install = @"\Library\Receipts\InstallHistory.plist";

            FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
            if (!plist_install_file.Exists)
            {
                // This message is returned without the section header, so a missing file yields
                // only the message plus the newline the wrapper adds.
                return "InstallHistory.plist not exist";
            }

            // The file's root is an array with one dictionary per install.
            var rootDict1 = (NSArray)PropertyListParser.Parse(extract_path + plist_install);

            // Installs without one of the four keys are skipped by the empty catch.
            foreach (NSObject child in rootDict1)
            {
                // The cast to a dictionary is also inside the try, so an array element that is not
                // a dictionary is skipped like one that lacks a key.
                try
                {
                    NSDictionary install = (NSDictionary)child;
                    string app_name = install.ObjectForKey("displayName").ToString();
                    string app_version = install.ObjectForKey("displayVersion").ToString();
                    string install_date = install.ObjectForKey("date").ToString();
                    string install_process = install.ObjectForKey("processName").ToString();

                    // Lines are appended only after all four lookups succeed, so an entry that
                    // fails part way leaves no partial lines in the buffer.
                    buffer += "Application Name : " + app_name + Environment.NewLine;
                    buffer += "Version : " + app_version + Environment.NewLine;
                    buffer += "Install Date : " + install_date + Environment.NewLine;
                    buffer += "Install Process : " + install_process + Environment.NewLine;
                    buffer += Environment.NewLine;
                }
                catch { }
            }
            return buffer;
        }

        public string Parse_Application_Info(string extract_path)
        {
            // Concatenating onto null gives the section plus one newline, since C# treats a null
            // string operand as empty.
            string buffer = null;

            buffer += Parse_InstallHistory(extract_path) + Environment.NewLine;

            return buffer;
        }

    }
}
