/*
 * Reads the destination list from the system backup preferences plist. For each destination it
 * writes the volume name, the ID and one line per snapshot date, then a blank line.
 * Parse_Timemachine wraps the section built by Parse_Destinations and appends a newline.
 */
using System;
using Delimon.Win32.IO;
using System.Windows.Forms;
using Claunia.PropertyList;

namespace PlistForensicsAnalyzer_Winform.Module.ToolBox
{
    /// <summary>
    /// Reports the Time Machine backup destinations and their snapshot dates.
    /// </summary>
    class Backup_Info
    {
        Common_Functions common_fn = new Common_Functions();

        private string Parse_Destinations(string extract_path)
        {
            string buffer = "--- Time Machine Backup ---\n";
            string plist_install = @"\Library\Preferences\com.apple.TimeMachine.plist";

            FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
            if (!plist_install_file.Exists)
            {
                // On a missing file only this message is returned, with no header, and the wrapper
                // adds a newline after it.
                return "com.apple.TimeMachine.plist not exist";
            }

            var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
            // Destinations must hold an array. This lookup sits outside the try, so a plist
            // without it ends the method with an exception rather than skipping.
            NSArray root = (NSArray)rootDict1.ObjectForKey("Destinations");

            // Destinations without LastKnownVolumeName, DestinationID or SnapshotDates are
            // skipped by the empty catch.
            foreach (NSObject child in root)
            {
                try
                {
                    NSDictionary destination = (NSDictionary)child;
                    string volume_name = destination.ObjectForKey("LastKnownVolumeName").ToString();
                    string destination_id = destination.ObjectForKey("DestinationID").ToString();
                    NSArray snapshot_dates = (NSArray)destination.ObjectForKey("SnapshotDates");
                    // Snapshot lines are gathered first and written after the name and ID, so a
                    // destination with no SnapshotDates throws before any of its lines reach the
                    // buffer. A destination with dates s1 and s2 yields two Snapshot Date lines.
                    string snapshot_lines = null;
                    foreach (NSObject snapshot_date in snapshot_dates)
                    {
                        snapshot_lines += "Snapshot Date : " + snapshot_date.ToString() + Environment.NewLine;
                    }

                    buffer += "Backup Volume Name : " + volume_name + Environment.NewLine;
                    buffer += "Destination ID : " + destination_id + Environment.NewLine;
                    // The newline after the snapshot lines leaves a blank line between
                    // destinations.
                    buffer += snapshot_lines + Environment.NewLine;
                }
                catch { }
            }
            return buffer;
        }

        public string Parse_Timemachine(string extract_path)
        {
            string buffer = null;

            buffer += Parse_Destinations(extract_path) + Environment.NewLine;

            return buffer;
        }

    }
}
