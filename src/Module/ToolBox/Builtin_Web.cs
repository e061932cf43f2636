/*
 * Builds a plain-text report of Safari artifacts found under each user folder of an extracted
 * macOS tree. Parse_WebBrowser appends four sections in a fixed order: bookmarks, downloads,
 * search descriptions and recently closed tabs. Each section gets the user folder names from
 * Common_Functions.Find_User and writes a heading for every user, even when that user's plist is
 * absent. It then parses the plist with Claunia.PropertyList and appends labelled lines. Bad
 * entries inside an array are mostly dropped by empty catch blocks. A plist root that is not a
 * dictionary, or a missing top-level array, throws out of the section and out of Parse_WebBrowser.
 */
using System;
using System.Collections.Generic;
using Delimon.Win32.IO;
using System.Windows.Forms;

using Claunia.PropertyList;

namespace PlistForensicsAnalyzer_Winform.Module.ToolBox
{
    class Builtin_Web
    {
        /// <summary>
        /// Helper shared by the four sections; only its Find_User is used here, once per section.
        /// </summary>
        Common_Functions common_fn = new Common_Functions();

        private string Parse_WebBrowser_Bookmarks(string extract_path)
        {
            string buffer = "--- Safari Bookmark ---\n";
            List<string> userlist = common_fn.Find_User(extract_path);

            foreach (string user in userlist)
            {
                buffer += user + "'s Safari Bookmarks : " + Environment.NewLine;
                string plist_install = @"\Users\" + user + @"\Library\Safari\Bookmarks.plist";
                FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
                if (plist_install_file.Exists)
                {
#pragma warning disable CS0618
                    var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
                    // A plist without a top-level Children key gives null here, and the foreach
                    // below then throws outside any try, ending the method.
                    NSArray root = (NSArray)rootDict1.ObjectForKey("Children");
                    // Only entries inside a top-level folder's Children array are reported; a
                    // top-level entry without Children throws and is skipped by the empty catch.
                    foreach (NSDictionary book_mark_root in root)
                    {
                        try
                        {
                            NSArray child_item = (NSArray)book_mark_root.ObjectForKey("Children");
                            // A child that is not a dictionary throws on this cast, which ends the
                            // listing of the whole folder, not just that entry.
                            foreach (NSDictionary child in child_item)
                            {
                                // Reading list entries carry DateAdded and PreviewText; a plain
                                // bookmark has no ReadingList, so both are left empty for it.
                                NSDictionary readingList = (NSDictionary)child.ObjectForKey("ReadingList");
                                // The ?. only covers a missing ReadingList; if ReadingList exists
                                // but lacks DateAdded or PreviewText, the null still reaches
                                // ToString and the rest of the folder is skipped.
                                var timestamp = readingList?.ObjectForKey("DateAdded").ToString();
                                var PreviewText = readingList?.ObjectForKey("PreviewText").ToString();
                                // An entry without URLString, such as a nested folder, throws here
                                // before anything is appended for it, and the remaining entries of
                                // that folder are skipped.
                                string url = child.ObjectForKey("URLString").ToString();
                                buffer += "Bookmark URL : " + url + Environment.NewLine;
                                buffer += "Added Date : " + timestamp + Environment.NewLine;
                                buffer += "Preview Text : " + PreviewText + Environment.NewLine;
                            }
                        }
                        catch { }
                    }
                }
            }
            return buffer;
        }

        private string Parse_WebBrowser_Downloads(string extract_path)
        {
            string buffer = "--- Safari Download ---\n";
            List<string> userlist = common_fn.Find_User(extract_path);

            foreach (string user in userlist)
            {
                buffer += user + "'s Safari Downloaded File : " + Environment.NewLine;
                string plist_install = @"\Users\" + user + @"\Library\Safari\Downloads.plist";
                FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
                if (plist_install_file.Exists)
                {
                    var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
                    NSArray root = (NSArray)rootDict1.ObjectForKey("DownloadHistory");
                    foreach (NSObject download_history in root)
                    {
                        // Compares the runtime class name as a string, so only objects whose exact
                        // type is named NSDictionary are reported; everything else reaches the
                        // continue.
                        var objType = download_history.GetType();
                        try
                        {
                            if (objType.Name == "NSDictionary")
                            {
                                NSDictionary download_file = (NSDictionary)download_history;
                                // The three lines are appended one at a time, so an entry missing
                                // DownloadEntryURL or DownloadEntryDateFinishedKey leaves its
                                // earlier lines in the report before the catch drops the rest.
                                buffer += "Download File : " + download_file.ObjectForKey("DownloadEntryPath").ToString() + Environment.NewLine;
                                buffer += "Download URL : " + download_file.ObjectForKey("DownloadEntryURL").ToString() + Environment.NewLine;
                                buffer += "Download Finished : " + download_file.ObjectForKey("DownloadEntryDateFinishedKey").ToString() + Environment.NewLine;
                            }
                            else { continue; }
                        }
                        catch { }

                    }
                }
            }
            return buffer;
        }

        private string Parse_WebBrowser_Search(string extract_path)
        {
            string buffer = "--- Safari Search ---\n";
            List<string> userlist = common_fn.Find_User(extract_path);

            foreach (string user in userlist)
            {
                buffer += user + "'s Safari Search Keyword : " + Environment.NewLine;
                string plist_install = @"\Users\" + user + @"\Library\Safari\SearchDescriptions.plist";
                FileInfo plist_install_file = new FileInfo(extract_path + plist_install);

                if (plist_install_file.Exists)
                {
                    var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
                    NSArray root = (NSArray)rootDict1.ObjectForKey("WebsiteSpecificSearchDescriptions");
                    foreach (NSObject history in root)
                    {
                        var objType = history.GetType();
                        try
                        {
                            if (objType.Name == "NSDictionary")
                            {
                                NSDictionary search_file = (NSDictionary)history;

                                // Both lines carry the same label and can be told apart only by
                                // order: source page first, form template second. A missing later
                                // key leaves the earlier lines in place, as with downloads.
                                buffer += "Search URL : " + search_file.ObjectForKey("SourcePageURLString").ToString() + Environment.NewLine;
                                buffer += "Search URL : " + search_file.ObjectForKey("SearchURLTemplateStringFromForm").ToString() + Environment.NewLine;
                                buffer += "Search Date : " + search_file.ObjectForKey("DateAdded").ToString() + Environment.NewLine;
                            }
                        }
                        catch { continue; }

                    }
                }
            }
            return buffer;
        }

        private string Parse_WebBrowser_RecentlyClosedTab(string extract_path)
        {
            string buffer = "--- Safari Recently Closed Tab ---\n";
            List<string> userlist = common_fn.Find_User(extract_path);

            foreach (string user in userlist)
            {
                buffer += user + "'s Recently Closed Tabs : " + Environment.NewLine;
                string plist_install = @"\Users\" + user + @"\Library\Safari\RecentlyClosedTabs.plist";
                FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
                if (plist_install_file.Exists)
                {
                    var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
                    NSArray root = (NSArray)rootDict1.ObjectForKey("ClosedTabOrWindowPersistentStates");
                    foreach (NSObject closed_item in root)
                    {
                        var objType = closed_item.GetType();
                        try
                        {
                            if (objType.Name == "NSDictionary")
                            {
                                // The URL and close date sit in a nested PersistentState
                                // dictionary; if that is absent, the cast yields null, the TabURL
                                // lookup throws into the catch, and the entry is skipped.
                                NSDictionary closed_file = (NSDictionary)((NSDictionary)closed_item).ObjectForKey("PersistentState");

                                buffer += "Closed URL : " + closed_file.ObjectForKey("TabURL").ToString() + Environment.NewLine;
                                buffer += "Date Closed : " + closed_file.ObjectForKey("DateClosed").ToString() + Environment.NewLine;

                                continue;
                            }
                        }
                        catch { continue; }

                    }
                }
            }
            return buffer;
        }

        /// <summary>
        /// Starts from null, which string concatenation treats as empty, so the first += yields
        /// just the bookmarks text. An exception from any section propagates, and no partial report
        /// is returned.
        /// </summary>
        public string Parse_WebBrowser(string extract_path)
        {
            string buffer = null;
            buffer += Parse_WebBrowser_Bookmarks(extract_path);
            buffer += Parse_WebBrowser_Downloads(extract_path);
            buffer += Parse_WebBrowser_Search(extract_path);
            buffer += Parse_WebBrowser_RecentlyClosedTab(extract_path);

            return buffer;
        }
    }
}
