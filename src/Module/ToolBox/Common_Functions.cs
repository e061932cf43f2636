/*
 * Shared helpers for the ToolBox parsers: UTF-8 encoding of a string, and listing the user folder
 * names under an extracted tree's Users directory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Delimon.Win32.IO;
using System.Windows.Forms;

using Claunia.PropertyList;


namespace PlistForensicsAnalyzer_Winform.Module.ToolBox
{
    class Common_Functions
    {
        public byte[] StringToByte(string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }

        public List<string> Find_User(string extract_path)
        {
            List<string> userList = new List<string>();
            foreach (string item in Directory.GetDirectories(extract_path + @"\Users"))
            {
                // Keeps the last backslash-separated segment, e.g. X:\img\Users\Shared becomes
                // Shared.
                string target = item.Split('\\').Last();
                userList.Add(target);
            }
            return userList;
        }
    }
}
