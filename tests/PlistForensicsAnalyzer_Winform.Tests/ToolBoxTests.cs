/*
 * Writes one shared image holding every plist the ToolBox reports read, then presses each report
 * button through TestImage.Report and checks the text shown. ToolBoxImage builds the fixture once
 * for the whole class; each loop gets two good entries, and several also get an incomplete entry
 * between them. Shows puts each user name in place of {u} and asserts that every piece appears in
 * the report. Tests that need a different layout write their own fresh TestImage. Expected texts
 * use "\n" where the reports write Environment.NewLine, so exact matches hold where that newline
 * is "\n".
 */
namespace PlistForensicsAnalyzer_Winform.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using Claunia.PropertyList;
    using PlistForensicsAnalyzer_Winform.Module.ToolBox;
    using Xunit;
    using static TestImage;

    /// <summary>
    /// An image with the plists that each ToolBox report reads, for two users; each loop has two
    /// entries, and some have an entry without its keys between them.
    /// </summary>
    public class ToolBoxImage : TestImage
    {
        /// <summary>
        /// Every per-user plist below is written once under each of these names, and Shows checks
        /// each {u} text once per name.
        /// </summary>
        public static readonly string[] Users = { "alice", "bob" };

        /// <summary>The plist items that make entries 1 and 2 of a loop.</summary>
        public static string Two(Func<int, string> entry) => entry(1) + entry(2);

        /// <summary>
        /// System-wide plists come first, then the same per-user set for each name. Each user name
        /// is folded into that user's values, so one user's lines cannot satisfy the check for the
        /// other.
        /// </summary>
        public ToolBoxImage()
        {
            // These four keys and the two loginwindow values on the next line are the entire input
            // of the identification report, whose test compares its text exactly.
            this.Plist("/System/Library/CoreServices/SystemVersion.plist", D("ProductBuildVersion", "19H15", "ProductCopyright", "1983-2020 Apple Inc.", "ProductName", "Mac OS X", "ProductVersion", "10.15.7"));
            this.Plist("/Library/Preferences/com.apple.loginwindow.plist", D("lastUser", "Restart", "lastUserName", "alice"));
            // d2 has a Name but no LastNameUpdate, which makes it the incomplete device between
            // two good ones. Its name must stay out of the report.
            this.Plist("/Library/Preferences/com.apple.Bluetooth.plist", D("DeviceCache", D("d1", D("Name", "Mouse", "LastNameUpdate", "t1"), "d2", D("Name", "No Date"), "d3", D("Name", "AirPods", "LastNameUpdate", "t3"))));
            // Two printers built through Two, so entries 1 and 2 differ only in their suffix
            // digit.
            this.Plist("/Library/Preferences/org.cups.printers.plist", A(Two(i => D("printer-info", "P" + i, "printer-location", "L" + i, "printer-make-and-model", "M" + i, "device-uri", "ipp://p" + i))));
            this.Plist("/Library/Preferences/.GlobalPreferences.plist", D("com.apple.preferences.timezone.selected_city", D("TimeZoneName", "Asia/Seoul", "Longitude", "126.98", "Latitude", "37.57"), "AppleLocale", "ko_KR"));
            // The middle destination has only a volume name. The first destination has two
            // snapshot dates and the last has one, so both a multi-line and a single-line snapshot
            // list are exercised.
            this.Plist("/Library/Preferences/com.apple.TimeMachine.plist", D("Destinations", A(D("LastKnownVolumeName", "TM", "DestinationID", "ID1", "SnapshotDates", A("s1", "s2")), D("LastKnownVolumeName", "Broken Disk"), D("LastKnownVolumeName", "NAS", "DestinationID", "ID2", "SnapshotDates", A("s3")))));
            // The last character of each data value is picked from "ef" by entry number, giving
            // the two interfaces distinct addresses.
            this.Plist("/Library/Preferences/SystemConfiguration/NetworkInterfaces.plist", D("Interfaces", A(Two(i => D("BSD Name", "en" + i, "IOPathMatch", "IOService:/en" + i, "IOMACAddress", "<data>ABorPE1" + "ef"[i - 1] + "</data>", "SCNetworkInterfaceType", "Ethernet")))));
            // One service uses DHCP and one uses Manual with an address array, and both are
            // expected in the order written.
            this.Plist("/Library/Preferences/SystemConfiguration/preferences.plist", D("NetworkServices", D("s1", D("UserDefinedName", "Wi-Fi", "IPv4", D("ConfigMethod", "DHCP")), "s2", D("UserDefinedName", "LAN", "IPv4", D("ConfigMethod", "Manual", "Addresses", A("a1"))))));
            // n2 lacks LastConnected and must be left out of the wireless list.
            this.Plist("/Library/Preferences/SystemConfiguration/com.apple.airport.preferences.plist", D("KnownNetworks", D("n1", D("SSIDString", "Home", "LastConnected", "c1"), "n2", D("SSIDString", "NoTime"), "n3", D("SSIDString", "Cafe", "LastConnected", "c3"))));
            // Four installs. The second lacks displayVersion and drops out of both install
            // reports. The third, from "installer", appears only in the full list. The first and
            // fourth use the two process names the store filter accepts.
            this.Plist("/Library/Receipts/InstallHistory.plist", A(D("displayName", "Xcode", "displayVersion", "12.0", "date", "i1", "processName", "App Store"), D("displayName", "NoVersion", "date", "i2", "processName", "App Store"), D("displayName", "Office", "displayVersion", "16.4", "date", "i3", "processName", "installer"), D("displayName", "Pages", "displayVersion", "10.2", "date", "i4", "processName", "storedownloadd")));
            foreach (string u in Users)
            {
                string library = "/Users/" + u + "/Library/";
                this.Plist(library + "Preferences/org.cups.PrintingPrefs.plist", D("LastUsedPrinters", A(Two(i => D("PrinterID", u + "P" + i, "Network", u + "N" + i)))));
                this.Plist(library + "Preferences/com.apple.loginitems.plist", D("SessionItems", D("CustomListItems", A(Two(i => D("Name", u + "-login" + i))))));
                // The middle recent item has a URL but no Name, so the expected text shows doc1
                // directly followed by doc2.
                this.Plist(library + "Preferences/com.apple.recentitems.plist", D("RecentDocuments", D("CustomListItems", A(D("Name", u + "-doc1"), D("URL", "no-name"), D("Name", u + "-doc2")))));
                // Finder volume names are the dictionary's own keys, one of them containing a
                // non-ASCII letter, each paired with an empty dictionary.
                this.Plist(library + "Preferences/com.apple.finder.plist", D("FXDesktopVolumePositions", D(u + "-Clé USB", D(), u + "-SD", D())));
                this.Plist(library + "Preferences/com.apple.sidebarlists.plist", D("systemitems", D("VolumesList", A(Two(i => D("Name", u + "-vol" + i))))));
                // Nested Children arrays. The first bookmark has no ReadingList and is expected
                // with empty Added Date and Preview Text; the next two carry both values.
                this.Plist(library + "Safari/Bookmarks.plist", D("Children", A(D("Children", A(D("URLString", u + "-plain"), Two(i => D("URLString", u + "-url" + i, "ReadingList", D("DateAdded", "b" + i, "PreviewText", "v" + i))))))));
                this.Plist(library + "Safari/Downloads.plist", D("DownloadHistory", A(Two(i => D("DownloadEntryPath", u + "-file" + i, "DownloadEntryURL", "u" + i, "DownloadEntryDateFinishedKey", "f" + i)))));
                this.Plist(library + "Safari/SearchDescriptions.plist", D("WebsiteSpecificSearchDescriptions", A(Two(i => D("SourcePageURLString", u + "-page" + i, "SearchURLTemplateStringFromForm", "q" + i, "DateAdded", "a" + i)))));
                this.Plist(library + "Safari/RecentlyClosedTabs.plist", D("ClosedTabOrWindowPersistentStates", A(Two(i => D("PersistentState", D("TabURL", u + "-tab" + i, "DateClosed", "x" + i))))));
                // Keyword x has only a display name and must be skipped, while saf and te are
                // complete.
                this.Plist(library + "Application Support/com.apple.spotlight.Shortcuts", D("saf", D("DISPLAY_NAME", u + "-Safari", "URL", "/s", "LAST_USED", "l1"), "x", D("DISPLAY_NAME", "NoUrl"), "te", D("DISPLAY_NAME", u + "-Terminal", "URL", "/t", "LAST_USED", "l2")));
            }
        }
    }

    /// <summary>
    /// xUnit's class fixture hands one ToolBoxImage to every test in the class, so the image is
    /// written once, and the tests here only read it.
    /// </summary>
    public class ToolBoxTests : IClassFixture<ToolBoxImage>
    {
        private readonly ToolBoxImage image;

        public ToolBoxTests(ToolBoxImage image) => this.image = image;

        /// <summary>Asserts that the report holds each text, for each user where it names {u}, and returns it.</summary>
        private string Shows(string handler, params string[] texts)
        {
            // Each call opens, clicks and disposes a fresh MainWindow through Report, then returns
            // the ToolBox text.
            string report = this.image.Report(handler);
            foreach (string text in texts)
            {
                // A text without {u} is checked once per user with the same value. A text such as
                // "{u}-doc1" is checked with each user name substituted in turn.
                foreach (string u in ToolBoxImage.Users)
                {
                    Assert.Contains(text.Replace("{u}", u), report);
                }
            }
            return report;
        }

        /// <summary>
        /// This is an exact comparison: the headers and lines are joined with "\n", and there is no
        /// blank line between the two sections.
        /// </summary>
        [Fact]
        public void IdentificationShowsTheSystemVersionAndLastUser() =>
            Assert.Equal(
                "--- OS Information ---\nProductBuildVersion : 19H15\nProductCopyright : 1983-2020 Apple Inc.\nProductName : Mac OS X\nProductVersion : 10.15.7\n" +
                "--- User Information ---\nLast Login User : alice\nLast User Action : Restart\n",
                this.image.Report("button_Identification_Click"));

        /// <summary>
        /// Interpolated strings escape the placeholder as {{u}}, so for i = 1, "Printer ID :
        /// {{u}}P{i}" becomes "Printer ID : {u}P1" before Shows inserts each user name. The
        /// per-user printer lines are expected right after the backslash path line.
        /// </summary>
        [Fact]
        public void ConnectedDeviceShowsBluetoothAndPrinters() => this.Shows(
            "button_Connected_Device_Click",
            "Bluetooth Device Name : Mouse\nLast Name Update Time : t1\n\n",
            "Bluetooth Device Name : AirPods\nLast Name Update Time : t3\n\n",
            ToolBoxImage.Two(i => $"Printer Info : P{i}\nLocation : L{i}\nModel : M{i}\nDevice URI : ipp://p{i}\n"),
            "\\Users\\{u}\\Library\\Preferences\\org.cups.PrintingPrefs.plist\n" + ToolBoxImage.Two(i => $"Printer ID : {{u}}P{i}\nConnected Network : {{u}}N{i}\n\n"));

        /// <summary>
        /// The locale and each user's login items are expected under a backslash path line, with a
        /// blank line after each login item.
        /// </summary>
        [Fact]
        public void EnvironmentShowsTimezoneLocaleAndLoginItems() => this.Shows(
            "button_Environment_Click",
            "Timzezone Name : Asia/Seoul\nLongitude : 126.98\nLatitude : 37.57\n",
            "--- Set Language ---\n\\Library\\Preferences\\.GlobalPreferences.plist\nko_KR\n",
            "\\Users\\{u}\\Library\\Preferences\\com.apple.loginitems.plist\n{u}-login1\n\n{u}-login2\n\n");

        /// <summary>
        /// The first piece begins at the section header, which fixes the first destination as the
        /// one listed first. Its snapshot lines come before the blank line that closes it.
        /// </summary>
        [Fact]
        public void BackupShowsEachDestinationWithItsSnapshots() => this.Shows(
            "button_Backup_Click",
            "--- Time Machine Backup ---\nBackup Volume Name : TM\nDestination ID : ID1\nSnapshot Date : s1\nSnapshot Date : s2\n\n",
            "Backup Volume Name : NAS\nDestination ID : ID2\nSnapshot Date : s3\n\n");

        /// <summary>
        /// The address line is expected as hex pairs, each followed by a space, and the two
        /// wireless entries are checked separately because the incomplete one sits between them.
        /// </summary>
        [Fact]
        public void NetworkShowsInterfacesServicesAndWifi() => this.Shows(
            "button_NetworkInfo_Click",
            ToolBoxImage.Two(i => $"BSD Name : en{i}\nInterface Type : Ethernet\nIOPathMatch : IOService:/en{i}\nMac Address : 00 1A 2B 3C 4D 5{"EF"[i - 1]} \n\n"),
            "Device Name : Wi-Fi\nDevice Config Type : DHCP\n\nDevice Name : LAN\nDevice Config Type : Manual\n\n",
            "SSID Name : Home\nLast Connected Time : c1\n\n",
            "SSID Name : Cafe\nLast Connected Time : c3\n\n");

        /// <summary>
        /// The third and fourth installs are checked as one piece, so they must appear adjacent
        /// with nothing between them.
        /// </summary>
        [Fact]
        public void ApplicationShowsEveryInstall() => this.Shows(
            "button_Application_Click",
            "Application Name : Xcode\nVersion : 12.0\nInstall Date : i1\nInstall Process : App Store\n\n",
            "Application Name : Office\nVersion : 16.4\nInstall Date : i3\nInstall Process : installer\n\n" +
            "Application Name : Pages\nVersion : 10.2\nInstall Date : i4\nInstall Process : storedownloadd\n\n");

        /// <summary>
        /// The header line ends with a space before the newline, and the two documents must be
        /// adjacent.
        /// </summary>
        [Fact]
        public void AccessedContentsShowsEachUsersRecentDocuments() => this.Shows(
            "button_AccessedContents_Click",
            "{u}'s Recent Documents : \n{u}-doc1\n{u}-doc2\n");

        /// <summary>
        /// Both lists come from each user's own plists, so each user's volumes are expected under
        /// that user's name.
        /// </summary>
        [Fact]
        public void ConnectedStorageShowsFinderAndSidebarVolumes() => this.Shows(
            "button_ConnectedStorage_Click",
            "{u} Finder Volume : \n{u}-Clé USB\n{u}-SD\n",
            "{u} Sidebar Volume : \n{u}-vol1\n{u}-vol2\n");

        /// <summary>
        /// The four per-user lists are checked separately. Each piece starts at its header, so each
        /// list's first entry must follow directly after it.
        /// </summary>
        [Fact]
        public void BuiltinWebShowsSafariBookmarksDownloadsSearchesAndClosedTabs() => this.Shows(
            "button_BuiltinWeb_Click",
            "{u}'s Safari Bookmarks : \nBookmark URL : {u}-plain\nAdded Date : \nPreview Text : \n" + ToolBoxImage.Two(i => $"Bookmark URL : {{u}}-url{i}\nAdded Date : b{i}\nPreview Text : v{i}\n"),
            "{u}'s Safari Downloaded File : \n" + ToolBoxImage.Two(i => $"Download File : {{u}}-file{i}\nDownload URL : u{i}\nDownload Finished : f{i}\n"),
            "{u}'s Safari Search Keyword : \n" + ToolBoxImage.Two(i => $"Search URL : {{u}}-page{i}\nSearch URL : q{i}\nSearch Date : a{i}\n"),
            "{u}'s Recently Closed Tabs : \n" + ToolBoxImage.Two(i => $"Closed URL : {{u}}-tab{i}\nDate Closed : x{i}\n"));

        /// <summary>
        /// Shows returns the report, so the same text is also checked for the absence of the entry
        /// made by "installer".
        /// </summary>
        [Fact]
        public void BuiltinAppstoreShowsOnlyAppStoreInstalls() => Assert.DoesNotContain("Office", this.Shows(
            "button_BuiltinAppstore_Click",
            "App Store Application : Xcode\nVersion : 12.0\nInstall Date : i1\n\n",
            "App Store Application : Pages\nVersion : 10.2\nInstall Date : i4\n\n"));

        /// <summary>
        /// The two complete shortcuts are checked as separate pieces, since the skipped keyword
        /// sits between them in the file.
        /// </summary>
        [Fact]
        public void BuiltinSearchShowsEachUsersSpotlightShortcuts() => this.Shows(
            "button_BuiltinSearch_Click",
            "{u}'s Spotlight Search : \nSearch Keyword : saf\nSelected Item : {u}-Safari\nItem Path : /s\nLast Used : l1\n\n",
            "Search Keyword : te\nSelected Item : {u}-Terminal\nItem Path : /t\nLast Used : l2\n\n");

        /// <summary>
        /// The same one-device plist is read once as XML and once as binary, and the file must be
        /// unchanged after each report.
        /// </summary>
        [Fact]
        public void ConnectedDeviceReadsXmlAndBinaryBluetoothPlistsAndLeavesThemAsTheyAre()
        {
            using (TestImage image = new TestImage())
            {
                // An empty Users folder lets the per-user part of the report run, since Find_User
                // throws when the folder is missing.
                Directory.CreateDirectory(image.Root + "/Users");
                image.Plist("/Library/Preferences/com.apple.Bluetooth.plist", D("DeviceCache", D("d1", D("Name", "Jürgen's Mouse", "LastNameUpdate", "t1"))));
                string path = image.Root + "/Library/Preferences/com.apple.Bluetooth.plist";
                byte[] xml = File.ReadAllBytes(path);
                // The second form is the parsed XML rewritten by the library's binary writer, so
                // both readers see identical content with a non-ASCII name.
                foreach (byte[] plist in new[] { xml, BinaryPropertyListWriter.WriteToArray(PropertyListParser.Parse(xml)) })
                {
                    File.WriteAllBytes(path, plist);
                    Assert.StartsWith("Bluetooth Device Name : Jürgen's Mouse\nLast Name Update Time : t1\n", image.Report("button_Connected_Device_Click"));
                    // A byte-for-byte match shows that producing the report did not rewrite the
                    // plist.
                    Assert.Equal(plist, File.ReadAllBytes(path));
                }
            }
        }

        /// <summary>
        /// A single user whose three plists are empty dictionaries, plus a global plist holding
        /// only AppleLocale.
        /// </summary>
        [Fact]
        public void PlistsWithoutAnOptionalDictionaryDoNotStopTheReport()
        {
            using (TestImage image = new TestImage())
            {
                image.Plist("/Library/Preferences/.GlobalPreferences.plist", D("AppleLocale", "en_US"));
                foreach (string plist in new[] { "com.apple.finder", "com.apple.sidebarlists", "com.apple.loginitems" })
                {
                    // Writing these files creates the only user folder, and each plist lacks every
                    // key the sections look up.
                    image.Plist("/Users/carol/Library/Preferences/" + plist + ".plist", D());
                }

                // Each section still prints its header and the user line, with no entries under
                // either.
                Assert.Equal("--- Finder Volume ---\ncarol Finder Volume : \n--- Sidebar Volume ---\ncarol Sidebar Volume : \n", image.Report("button_ConnectedStorage_Click"));
                Assert.Equal(
                    "--- Timezone ---\n\\Library\\Preferences\\.GlobalPreferences.plist\nTimzezone Name : \nLongitude : \nLatitude : \n\n\n" +
                    "--- Set Language ---\n\\Library\\Preferences\\.GlobalPreferences.plist\nen_US\n\n\n" +
                    "--- Autostart Items ---\n\\Users\\carol\\Library\\Preferences\\com.apple.loginitems.plist\n\n",
                    image.Report("button_Environment_Click"));
            }
        }

        /// <summary>
        /// Uses the shared image, where each of these names belongs to the entry that lacks its
        /// other keys.
        /// </summary>
        [Fact]
        public void EntriesWithoutTheirKeysAreLeftOut()
        {
            Assert.DoesNotContain("No Date", this.image.Report("button_Connected_Device_Click"));
            Assert.DoesNotContain("Broken Disk", this.image.Report("button_Backup_Click"));
            Assert.DoesNotContain("NoTime", this.image.Report("button_NetworkInfo_Click"));
            Assert.DoesNotContain("NoVersion", this.image.Report("button_Application_Click"));
            Assert.DoesNotContain("NoVersion", this.image.Report("button_BuiltinAppstore_Click"));
            Assert.DoesNotContain("NoUrl", this.image.Report("button_BuiltinSearch_Click"));
        }

        [Fact]
        public void MissingPlistsSayTheyDoNotExistAndFindUserNeedsUsers()
        {
            using (TestImage empty = new TestImage())
            {
                // With no Users folder, Find_User throws. Creating the folder lets the per-user
                // sections run on an otherwise empty image.
                Assert.Throws<DirectoryNotFoundException>(() => new Common_Functions().Find_User(empty.Root));
                Directory.CreateDirectory(empty.Root + "/Users");
                // Each missing file yields only its message on one line, with no section header.
                Assert.Equal("SystemVersion.plist not exist\ncom.apple.loginwindow.plist not exist\n", empty.Report("button_Identification_Click"));
                Assert.StartsWith("com.apple.Bluetooth.plist not exist\norg.cups.printers.plist not exist\n", empty.Report("button_Connected_Device_Click"));
                Assert.StartsWith(".GlobalPreferences.plist not exist\n.GlobalPreferences.plist not exist\n", empty.Report("button_Environment_Click"));
                Assert.Equal("com.apple.TimeMachine.plist not exist\n", empty.Report("button_Backup_Click"));
                // The network report is expected to end after its last message, with no trailing
                // newline.
                Assert.Equal("NetworkInterfaces.plist not exist\npreferences.plist not exist\ncom.apple.airport.preferences.plist not exist", empty.Report("button_NetworkInfo_Click"));
                // Both install reports return only the missing-file message, followed by the
                // newline their public wrappers append.
                Assert.Equal("InstallHistory.plist not exist\n", empty.Report("button_Application_Click"));
                Assert.Equal("InstallHistory.plist not exist\n", empty.Report("button_BuiltinAppstore_Click"));
            }
        }
    }
}
