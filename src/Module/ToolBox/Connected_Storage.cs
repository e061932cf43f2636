/*
 * Lists the storage volume names that each user's Finder and sidebar preferences remember.
 * Parse_StorageInfo joins the Finder section and then the sidebar section. Each section writes a
 * heading per user, so a user whose plist or container key is absent gets only that heading.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Delimon.Win32.IO;
using System.Windows.Forms;
using Claunia.PropertyList;



namespace PlistForensicsAnalyzer_Winform.Module.ToolBox
{
    class Connected_Storage
    {
        Common_Functions common_fn = new Common_Functions();

        private string Parse_FinderVolume(string extract_path)
        {
            string buffer = "--- Finder Volume ---\n";
            List<string> userList = common_fn.Find_User(extract_path);
            foreach (string user in userList)
            {
                buffer += user + " Finder Volume : " + Environment.NewLine;
                string plist_install = @"\Users\" + user + @"\Library\Preferences\com.apple.finder.plist";
                FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
                if (plist_install_file.Exists)
                {
                    // The plist root must be a dictionary; otherwise this cast throws and the
                    // section is lost.
                    var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
                    // If this key is absent, the user has no volumes to list.
                    NSDictionary rootFXDesktopVolumePositions = (NSDictionary)rootDict1.ObjectForKey("FXDesktopVolumePositions");
                    if (rootFXDesktopVolumePositions == null)
                    {
                        continue;
                    }

                    // The volume names are this dictionary's keys; the values stored under them
                    // are not read.
                    foreach (string volumeName in rootFXDesktopVolumePositions.Keys)
                    {
                        string test = volumeName;

                        // Encodes and decodes as UTF-8, so names that are not ASCII stay as they are.
                        byte[] bytearr = common_fn.StringToByte(test);
                        test = Encoding.UTF8.GetString(bytearr);
                        buffer += test + Environment.NewLine;
                    }

                }

            }
            return buffer;
        }

        private string Parse_SidebarVolume(string extract_path)
        {
            string buffer = "--- Sidebar Volume ---\n";
            List<string> userList = common_fn.Find_User(extract_path);
            foreach (string user in userList)
            {
                buffer += user + " Sidebar Volume : " + Environment.NewLine;
                string plist_install = @"\Users\" + user + @"\Library\Preferences\com.apple.sidebarlists.plist";
                FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
                if (plist_install_file.Exists)
                {
                    var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
                    NSDictionary rootSystemitems = (NSDictionary)rootDict1.ObjectForKey("systemitems");
                    if (rootSystemitems == null)
                    {
                        continue;
                    }

                    // If systemitems lacks VolumesList, this is null and the foreach below throws;
                    // this method has no try, so one malformed file ends the whole section.
                    NSArray rootVolumesList = (NSArray)rootSystemitems.ObjectForKey("VolumesList");

                    foreach (NSDictionary volumeName in rootVolumesList)
                    {
                        // Each entry must be a dictionary with a Name; an entry failing either
                        // check throws out of the method, losing the text built so far.
                        string sidebarVolume = volumeName.ObjectForKey("Name").ToString();
                        buffer += sidebarVolume + Environment.NewLine;
                    }
                }

            }
            return buffer;
        }

        public string Parse_StorageInfo(string extract_path)
        {
            string buffer = null;

            // Starts from null, which concatenation treats as empty; an exception in either
            // section propagates to the caller.
            buffer += Parse_FinderVolume(extract_path); 
            buffer += Parse_SidebarVolume(extract_path);

            return buffer;
        }

    }
}
