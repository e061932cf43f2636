/*
 * Reports network interfaces, configured network services and remembered Wi-Fi networks from
 * SystemConfiguration plists. Parse_NetworkInfo concatenates the three sections in that order.
 * Only the Wi-Fi parser guards individual entries; in the interface and service parsers, any
 * missing key or unexpected type throws out of Parse_NetworkInfo. A missing file is reported by a
 * "not exist" line in place of its section.
 */
using System;
using Delimon.Win32.IO;
using System.Windows.Forms;

using Claunia.PropertyList;

namespace PlistForensicsAnalyzer_Winform.Module.ToolBox
{
    class Network_Info
    {
        Common_Functions common_fn = new Common_Functions();

        private string Parse_Network_Interface(string extract_path)
        {
            string buffer = "--- Network Interface Info ---\n";
            string plist_install = @"\Library\Preferences\SystemConfiguration\NetworkInterfaces.plist";

            FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
            if (!plist_install_file.Exists)
            {
                return "NetworkInterfaces.plist not exist" + Environment.NewLine;
            }

            var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);
            NSArray root = (NSArray)rootDict1.ObjectForKey("Interfaces");
            // Each interface entry must be a dictionary with BSD Name, IOPathMatch, IOMACAddress
            // and SCNetworkInterfaceType; none of them is treated as optional.
            foreach (NSDictionary child in root)
            {
                string network_device_name = child.ObjectForKey("BSD Name").ToString();
                string network_match_iopath = child.ObjectForKey("IOPathMatch").ToString();
                NSData network_match_mac_data = (NSData)child.ObjectForKey("IOMACAddress");
                string network_match_type = child.ObjectForKey("SCNetworkInterfaceType").ToString();

                string network_match_mac = null;
                // Formats the first six bytes as two uppercase hex digits plus a space each, e.g.
                // bytes 0A 1B 2C 3D 4E 5F give "0A 1B 2C 3D 4E 5F " with a trailing space. Data
                // shorter than six bytes throws, and longer data is cut to six.
                for(int i = 0; i < 6; i++)
                {
                    network_match_mac += string.Format("{0:X2}", network_match_mac_data.Bytes[i]);
                    network_match_mac += " ";
                }

                buffer += "BSD Name : " + network_device_name + Environment.NewLine;
                buffer += "Interface Type : " + network_match_type + Environment.NewLine;
                buffer += "IOPathMatch : " + network_match_iopath + Environment.NewLine;
                buffer += "Mac Address : " + network_match_mac + Environment.NewLine;
                buffer += Environment.NewLine;
            }
            return buffer;

        }

        private string Parse_Network_Address(string extract_path)
        {
            string buffer = null;
            string plist_install = @"\Library\Preferences\SystemConfiguration\preferences.plist";

            FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
            if (!plist_install_file.Exists)
            {
                return "preferences.plist not exist" + Environment.NewLine;
            }

            var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);

            NSDictionary networkServices = (NSDictionary)rootDict1.ObjectForKey("NetworkServices");

            // Each service must have UserDefinedName and an IPv4 dictionary with ConfigMethod; a
            // service without IPv4 makes the next lookup throw and ends the section.
            foreach (string key in networkServices.Keys)
            {

                NSDictionary device = (NSDictionary)networkServices.ObjectForKey(key.ToString());
                string DefinedName = device.ObjectForKey("UserDefinedName").ToString();
                NSDictionary IPv4 = (NSDictionary)device.ObjectForKey("IPv4");
                string ConfigMethod = IPv4.ObjectForKey("ConfigMethod").ToString();
                if (ConfigMethod == "Manual")
                {
                    NSArray Addresses = (NSArray)IPv4.ObjectForKey("Addresses");
                    foreach (NSObject child in Addresses)
                    {
                        child.ToString();
                    }
                }
                buffer += "Device Name : " + DefinedName + Environment.NewLine;
                buffer += "Device Config Type : " + ConfigMethod.ToString() + Environment.NewLine;
                buffer += Environment.NewLine;

            }
            // Stays null when NetworkServices has no entries.
            return buffer;
        }

        private string Parse_WIFI_Info(string extract_path)
        {
            string buffer = null;
            string plist_install = @"\Library\Preferences\SystemConfiguration\com.apple.airport.preferences.plist";

            FileInfo plist_install_file = new FileInfo(extract_path + plist_install);
            if (!plist_install_file.Exists)
            {
                return "com.apple.airport.preferences.plist not exist";
            }

            var rootDict1 = (NSDictionary)PropertyListParser.Parse(extract_path + plist_install);

            // A plist without KnownNetworks gives null here, and the foreach throws outside the
            // try.
            NSDictionary KnownNetworks = (NSDictionary)rootDict1.ObjectForKey("KnownNetworks");

            foreach (string key in KnownNetworks.Keys)
            {
                try
                {
                    // All lookups sit inside the try, so a network lacking SSIDString or
                    // LastConnected is dropped without affecting the rest; the dictionary keys
                    // themselves are not printed.
                    NSDictionary network = (NSDictionary)KnownNetworks.ObjectForKey(key);
                    string WiFiNetwork_Name = network.ObjectForKey("SSIDString").ToString();
                    string WiFiNetwork_Last_Connect_Time = network.ObjectForKey("LastConnected").ToString();

                    buffer += "SSID Name : " + WiFiNetwork_Name + Environment.NewLine;
                    buffer += "Last Connected Time : " + WiFiNetwork_Last_Connect_Time + Environment.NewLine;
                    buffer += Environment.NewLine;
                }
                catch { }
            }
            return buffer;
        }

        public string Parse_NetworkInfo(string extract_path)
        {
            string buffer = null;

            // The "not exist" messages of the first two sections end with a line break and the
            // Wi-Fi one does not, so the first two texts stay separated from what follows when
            // joined.
            buffer += Parse_Network_Interface(extract_path) + Parse_Network_Address(extract_path) + Parse_WIFI_Info(extract_path);

            return buffer;
        }

    }

}
