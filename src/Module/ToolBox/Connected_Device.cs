/*
 * Reports paired Bluetooth devices, system CUPS printers and each user's last used printers from
 * an extracted macOS tree. Parse_ConnectedDevice calls the three parsers in that order and
 * separates their text with line breaks. A missing system plist replaces its section with a
 * one-line "not exist" message, while missing per-user plists are passed over silently. Entries
 * lacking a key are dropped by empty catch blocks. A missing top-level container or a
 * non-dictionary entry throws out of the whole call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Delimon.Win32.IO;
using System.Windows.Forms;
using Claunia.PropertyList;

namespace PlistForensicsAnalyzer_Winform.Module.ToolBox
{
    class Connected_Device
    {
        Common_Functions common_fn = new Common_Functions();
        private string Parse_BluetoothInfo(string extract_path)
        {
            string buffer = null;

            string plist_install = @"\Library\Preferences\com.apple.Bluetooth.plist";
            FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
            if (!plist_install_file.Exists)
            {
                return "com.apple.Bluetooth.plist not exist";
            }

            // Replace NULL string , because error with plist library
            byte[] data = System.IO.File.ReadAllBytes(extract_path + plist_install);

            // Only a text plist is cleaned, in memory, so the file inside the extracted image is
            // left as it is and a binary plist is parsed unchanged.
            string res = System.Text.Encoding.UTF8.GetString(data).Replace("\0", "");
            // A binary plist begins with the bplist magic, and its bytes are not valid UTF-8 text.
            // Re-encoding the decoded string would corrupt them, so only text plists get the
            // cleaned bytes.
            if (!res.StartsWith("bplist"))
            {
                data = System.Text.Encoding.UTF8.GetBytes(res);
            }

#pragma warning disable CS0618
            // The root must be a dictionary holding a DeviceCache dictionary; if DeviceCache is
            // absent, root is null and the foreach throws outside the try.
            var rootDict1 = (NSDictionary)PropertyListParser.Parse(data);
            NSDictionary root = (NSDictionary)rootDict1.ObjectForKey("DeviceCache");

            foreach (string child in root.Keys)
            {
                // This cast sits outside the try, so a DeviceCache value that is not a dictionary
                // ends the whole method with an exception.
                NSDictionary device = (NSDictionary)root.ObjectForKey(child);

                try
                {
                    string bluetooth_name = device.ObjectForKey("Name").ToString();
                    // Name and LastNameUpdate are both read before any line is written, so a
                    // device missing either is omitted whole.
                    string install_date = device.ObjectForKey("LastNameUpdate").ToString();
                    buffer += "Bluetooth Device Name : " + (string)bluetooth_name + Environment.NewLine;
                    buffer += "Last Name Update Time : " + (string)install_date + Environment.NewLine;
                    buffer += Environment.NewLine;
                }
                catch { }

            }

            // Stays null when no device yields both values; the caller then shows only the line
            // break it adds.
            return buffer;
        }

        private string Parse_CUPS_Printer(string extract_path)
        {
            string buffer = "--- Connected Printer ---" + Environment.NewLine;
            string plist_install = @"\Library\Preferences\org.cups.printers.plist";
            // The relative path is echoed under the heading, but if the file is missing this text
            // is discarded and only the message is returned.
            buffer += plist_install + Environment.NewLine;
            FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
            if (!plist_install_file.Exists)
            {
                return "org.cups.printers.plist not exist";
            }
            // The root of this plist must be an array of printer dictionaries; any other root type
            // makes the cast throw.
            var rootDict1 = (NSArray)PropertyListParser.Parse(extract_path + plist_install);

            foreach (NSObject child in rootDict1)
            {
                NSDictionary printer = (NSDictionary)child;

                try
                {
                    // All four keys are read before appending, so a printer lacking any of them is
                    // left out rather than half printed.
                    string PrinterInfo = printer.ObjectForKey("printer-info").ToString();
                    string PrinterLocation = printer.ObjectForKey("printer-location").ToString();
                    string PrinterModel = printer.ObjectForKey("printer-make-and-model").ToString();
                    string DeviceURI = printer.ObjectForKey("device-uri").ToString();
                    buffer += "Printer Info : " + PrinterInfo + Environment.NewLine;
                    buffer += "Location : " + PrinterLocation + Environment.NewLine;
                    buffer += "Model : " + PrinterModel + Environment.NewLine;
                    buffer += "Device URI : " + DeviceURI + Environment.NewLine;

                }
                catch { }
            }
            return buffer;
        }

        private string Parse_Pref_Printer(string extract_path)
        {
            string buffer = "--- Connected Printer ---" + Environment.NewLine;
            List<string> userList = common_fn.Find_User(extract_path);

            foreach (string user in userList)
            {
                string plist_install = @"\Users\" + user + @"\Library\Preferences\org.cups.PrintingPrefs.plist";
                // The path line is written for every user whether or not the file exists, under
                // the same heading text Parse_CUPS_Printer uses.
                buffer += plist_install + Environment.NewLine;
                FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
                if (plist_install_file.Exists)
                {
                    var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
                    // A file without LastUsedPrinters gives null here, and the foreach throws
                    // outside the try, ending the method.
                    NSArray lastUsedPrinters = (NSArray)rootDict1.ObjectForKey("LastUsedPrinters");

                    foreach (NSObject child in lastUsedPrinters)
                    {
                        NSDictionary printer = (NSDictionary)child;

                        try
                        {
                            // Both keys are read before anything is appended, so an entry missing
                            // one is left out whole.
                            string PrinterID = printer.ObjectForKey("PrinterID").ToString();
                            string Network = printer.ObjectForKey("Network").ToString();
                            buffer += "Printer ID : " + PrinterID + Environment.NewLine;
                            buffer += "Connected Network : " + Network + Environment.NewLine;
                            buffer += Environment.NewLine;
                        }
                        catch { }
                    }
                }
            }
            return buffer;
        }

        public string Parse_ConnectedDevice(string extract_path)
        {
            string buffer = null;

            buffer += Parse_BluetoothInfo(extract_path) + Environment.NewLine;
            buffer += Parse_CUPS_Printer(extract_path);
            buffer += System.Environment.NewLine; 
            buffer += Parse_Pref_Printer(extract_path);
            buffer += System.Environment.NewLine;

            return buffer;
        }

    }
}
