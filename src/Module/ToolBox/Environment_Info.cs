/*
 * Reports the system time zone and locale from .GlobalPreferences.plist, plus each user's login
 * items. Parse_EnvironmentInfo runs timezone, locale and login items in that order, adding a line
 * break after each. Timezone and locale parse the same plist separately, so a missing file yields
 * the same "not exist" line for both.
 */
using System;
using System.Collections.Generic;
using Delimon.Win32.IO;
using System.Windows.Forms;
using Claunia.PropertyList;

namespace PlistForensicsAnalyzer_Winform.Module.ToolBox
{
    class Environment_Info
    {
        Common_Functions common_fn = new Common_Functions();

        private string Parse_TimezoneInfo(string extract_path)
        {
            string buffer = "--- Timezone ---\n";
            string plist_install = @"\Library\Preferences\.GlobalPreferences.plist";

            buffer += plist_install + Environment.NewLine;

            FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
            if (!plist_install_file.Exists)
            {
                // Returning here drops the heading and path already put in buffer.
                return ".GlobalPreferences.plist not exist";
            }

            var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
            // If the selected_city dictionary is absent, the three values are left empty.
            NSDictionary root = (NSDictionary)rootDict1.ObjectForKey("com.apple.preferences.timezone.selected_city");

            // The ?. covers only a missing selected_city dictionary; one lacking TimeZoneName,
            // Longitude or Latitude still passes null to ToString and throws out of the method.
            string timezone = root?.ObjectForKey("TimeZoneName").ToString();
            string Longitude = root?.ObjectForKey("Longitude").ToString();
            string Latitude = root?.ObjectForKey("Latitude").ToString();
            buffer += "Timzezone Name : " + timezone + Environment.NewLine;
            buffer += "Longitude : " + Longitude + Environment.NewLine;
            buffer += "Latitude : " + Latitude + Environment.NewLine;
            buffer += Environment.NewLine;
            return buffer;


        }

        private string Parse_LocaleInfo(string extract_path)
        {
            string buffer = "--- Set Language ---\n";
            string plist_install = @"\Library\Preferences\.GlobalPreferences.plist";

            buffer += plist_install + Environment.NewLine;

            FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
            if (!plist_install_file.Exists)
            {
                return ".GlobalPreferences.plist not exist";
            }

            var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
            // There is no null check or try here, so a plist without AppleLocale throws to the
            // caller; the value is written on its own line without a label.
            string locale = rootDict1.ObjectForKey("AppleLocale").ToString();

            buffer += locale + Environment.NewLine;
            buffer += Environment.NewLine;
            return buffer;
            

        }

        /// <summary>
        /// Relies on the SessionItems/CustomListItems layout; a user's file without SessionItems
        /// lists no items.
        /// </summary>
        private string Parse_LoginItem(string extract_path)
        {
            string buffer = "--- Autostart Items ---\n";
            List<string> userList = common_fn.Find_User(extract_path);

            foreach (string user in userList)
            {
                string plist_install = @"\Users\" + user + @"\Library\Preferences\com.apple.loginitems.plist";
                // The path line is written for each user before the existence check, so users
                // without the file still appear.
                buffer += plist_install + Environment.NewLine;
                FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
                if (plist_install_file.Exists)
                {
                    var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
                    NSDictionary root = (NSDictionary)rootDict1.ObjectForKey("SessionItems");
                    if (root == null)
                    {
                        continue;
                    }
                    // If SessionItems has no CustomListItems, this is null and the foreach throws
                    // outside the try, ending the section.
                    NSArray root_list = (NSArray)root.ObjectForKey("CustomListItems");

                    foreach (NSDictionary child in root_list)
                    {
                        try
                        {
                            // An item without a Name is skipped by the catch; each listed item is
                            // followed by a blank line.
                            string autostart_item = child.ObjectForKey("Name").ToString();
                            buffer += autostart_item + Environment.NewLine;
                            buffer += Environment.NewLine;
                        }
                        catch { }
                    }
                }
            }
            return buffer;
        }

        public string Parse_EnvironmentInfo(string extract_path)
        {
            string buffer = null;

            // An exception from any of the three sections propagates, and nothing is returned.
            buffer += Parse_TimezoneInfo(extract_path) + Environment.NewLine;
            buffer += Parse_LocaleInfo(extract_path) + Environment.NewLine;
            buffer += Parse_LoginItem(extract_path) + Environment.NewLine;

            return buffer;
        }

    }
}
