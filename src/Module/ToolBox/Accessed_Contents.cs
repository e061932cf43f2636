/*
 * Builds a text section listing, for each user folder that Find_User returns, the Name of every
 * item in that user's recent-items plist. Parse_RecentDocs is the public entry point and adds one
 * newline after the section that Parse_RecentDocuments builds.
 */
using System;
using System.Collections.Generic;
using Delimon.Win32.IO;
using System.Windows.Forms;
using Claunia.PropertyList;

namespace PlistForensicsAnalyzer_Winform.Module.ToolBox
{
    /// <summary>
    /// Lists each user's recently opened documents.
    /// </summary>
    class Accessed_Contents
    {
        Common_Functions common_fn = new Common_Functions();

        /// <summary>
        /// Relies on the RecentDocuments/CustomListItems layout; if a user's file lacks it, the
        /// whole report throws.
        /// </summary>
        private string Parse_RecentDocuments(string extract_path)
        {
            string buffer = "--- Recent Documents ---\n";
            List<string> userList = common_fn.Find_User(extract_path);

            foreach (string user in userList)
            {
                // The user header is written before the file check, so a user without the plist
                // still appears, followed by an empty list.
                buffer += user + "'s Recent Documents : " + Environment.NewLine;
                string plist_install = @"\Users\" + user + @"\Library\Preferences\com.apple.recentitems.plist";
                FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
                if (plist_install_file.Exists)
                {
                    var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
                    NSDictionary root = (NSDictionary)rootDict1.ObjectForKey("RecentDocuments");
                    NSArray root_list = (NSArray)root.ObjectForKey("CustomListItems");

                    foreach (NSObject child in root_list)
                    {
                        // Each item has its own try. An item that is not a dictionary, or has no
                        // Name, adds nothing, and the loop moves on to the next item.
                        try
                        {
                            string recent_document = ((NSDictionary)child).ObjectForKey("Name").ToString();
                            buffer += recent_document + Environment.NewLine;
                        }
                        catch { }
                    }
                }
            }
            return buffer;
        }

        public string Parse_RecentDocs(string extract_path)
        {
            // Starting from null does no harm, because C# string concatenation treats null as
            // empty. The result is the section followed by one newline.
            string buffer = null;

            buffer += Parse_RecentDocuments(extract_path) + Environment.NewLine;

            return buffer;
        }

    }
}
