/*
 * Builds, for each user that Find_User returns, a list of saved search shortcuts from that user's
 * shortcuts plist. In this plist each root key is the typed text and each value is a dictionary
 * naming the chosen item. Parse_Search wraps the section and appends a newline.
 */
using System;
using System.Collections.Generic;
using Delimon.Win32.IO;
using System.Windows.Forms;
using Claunia.PropertyList;

namespace PlistForensicsAnalyzer_Winform.Module.ToolBox
{
    /// <summary>
    /// Lists what each user typed into Spotlight and the item chosen for it.
    /// </summary>
    class Builtin_Search
    {
        Common_Functions common_fn = new Common_Functions();

        private string Parse_Spotlight_Shortcuts(string extract_path)
        {
            string buffer = "--- Spotlight Search ---\n";
            List<string> userList = common_fn.Find_User(extract_path);

            foreach (string user in userList)
            {
                // The per-user header is written even when the user has no shortcuts file.
                buffer += user + "'s Spotlight Search : " + Environment.NewLine;
                string plist_install = @"\Users\" + user + @"\Library\Application Support\com.apple.spotlight.Shortcuts";
                FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
                if (plist_install_file.Exists)
                {
                    // The root dictionary is keyed by the text the user typed.
                    var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);

                    // Shortcuts without DISPLAY_NAME, URL or LAST_USED are skipped by the empty
                    // catch.
                    foreach (string keyword in rootDict1.Keys)
                    {
                        try
                        {
                            // The cast is inside the try, so a keyword whose value is not a
                            // dictionary is skipped just like one that is missing a key.
                            NSDictionary shortcut = (NSDictionary)rootDict1.ObjectForKey(keyword);
                            string display_name = shortcut.ObjectForKey("DISPLAY_NAME").ToString();
                            string item_path = shortcut.ObjectForKey("URL").ToString();
                            string last_used = shortcut.ObjectForKey("LAST_USED").ToString();

                            // The keyword comes from the dictionary key itself, and the three
                            // values are appended only after every lookup succeeds. For key saf,
                            // the block reads Search Keyword : saf, then the selected item, its
                            // path and the last-used value, then a blank line.
                            buffer += "Search Keyword : " + keyword + Environment.NewLine;
                            buffer += "Selected Item : " + display_name + Environment.NewLine;
                            buffer += "Item Path : " + item_path + Environment.NewLine;
                            buffer += "Last Used : " + last_used + Environment.NewLine;
                            buffer += Environment.NewLine;
                        }
                        catch { }
                    }
                }
            }
            return buffer;
        }

        public string Parse_Search(string extract_path)
        {
            // Null plus a string is the string, so the result is the section followed by one
            // newline.
            string buffer = null;

            buffer += Parse_Spotlight_Shortcuts(extract_path) + Environment.NewLine;

            return buffer;
        }

    }
}
