/*
 * Drives the ConfigManager window through ToolWindow, which reads the window's private controls by
 * field name. ToolWindow selects tab pages, picks list items, types text and clicks buttons,
 * closing any message box that a click opens. After each action the tests read BizTool.exe.config
 * back through Workspace.Get. Some tests then run BizTool, to check that what was saved changes
 * what the tool does to the store. A nested page is reached by selecting the outer tab page before
 * the inner one.
 */
namespace BizTalkTools.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Xunit;

    /// <summary>
    /// The configuration tool's window on a copy of the sample store: tabs selected, items picked
    /// and buttons clicked as a user would, then BizTool's settings file and the store read back.
    /// </summary>
    public class ConfigManagerTests
    {
        /// <summary>
        /// Hosts in the order the host lists show them; BizTalkServerIsolatedHost is in the store
        /// but is left out of these lists.
        /// </summary>
        private static readonly string[] Hosts = { "BizTalkServerApplication", "ProcessingHost", "TrackingHost" };
        private static readonly string[] Orchestrations = { "ProcessOrder", "ValidateOrder", "CreateInvoice", "SendReminder", "Reconcile" };

        /// <summary>
        /// Each list of store items is filled when the window loads or when its tab is shown, and
        /// each list read from a setting drops empty entries.
        /// </summary>
        [Fact]
        public void WindowListsTheStoreAndEachStoredListWithoutEmptyEntries()
        {
            using (Workspace work = new Workspace())
            {
                string[] keys = { "Ignorable_HostInstance", "Ignorable_SendPorts", "Ignorable_ReceiveLocations", "Ignorable_Orchestrations",
                    "ResumableMessages_OrchestrationName", "ResumableMessages_SendPort", "ResumableMessages_ErrorDescription",
                    "TerminateMessages_OrchestrationName", "TerminateMessages_SendPort", "TerminateMessages_ErrorDescription" };
                foreach (string key in keys)
                    work.Set(key, ",A " + key + ",," + key + " B,");

                using (ToolWindow tool = new ToolWindow(work))
                {
                    Assert.Equal(Hosts, tool.Items("hostList"));
                    Assert.Equal(Hosts, tool.Items("restartHost"));
                    Assert.Equal(new[] { "SP_Orders_File", "SP_Invoices_FTP", "SP_Archive_SQL", "SP_Notify_SMTP" }, tool.Items("sndPortList"));
                    Assert.Equal(new[] { "RL_Orders_File", "RL_Invoices_FTP", "RL_Payments_HTTP", "RL_Nightly_Schedule" }, tool.Items("rcvLocList"));
                    Assert.Equal(Orchestrations, tool.Items("orchNameList"));
                    Assert.Equal(Orchestrations, tool.Items("orchList"));
                    Assert.Equal(Orchestrations, tool.Items("listOrchTerminate"));

                    // The outer tabPage5 is selected before its inner tabPage7, so listOfPorts is
                    // compared after its page has been shown.
                    tool.Select("tabPage5");
                    tool.Select("tabPage7");
                    Assert.Equal(tool.Items("sndPortList"), tool.Items("listOfPorts"));
                    tool.Select("tabPage8");
                    tool.Select("tabPage9");
                    tool.Select("tabPage11");
                    Assert.Equal(tool.Items("sndPortList"), tool.Items("list_sndPortName"));
                    tool.Select("tabPage12");
                    // These lists pair by index with keys, so lists[i] must show the two entries
                    // of setting keys[i].
                    string[] lists = { "IgnoreListFromConfig", "IgnoredSndPort", "AlreadyIgnoredRcvLoc", "IgnoredOrchList",
                        "AlreadyAddedOrchName", "AlreadyAddedURL", "AlreadySavedErrDes",
                        "AlreadyTerminateOrch", "ListedSndPorts", "listofErrDes" };
                    for (int i = 0; i < keys.Length; i++)
                        Assert.Equal(new[] { "A " + keys[i], keys[i] + " B" }, tool.Items(lists[i]));
                }
            }
        }

        /// <summary>
        /// Each ignore list: two items ignored, which BizTool then leaves as they are; one removed;
        /// all removed; all ignored.
        /// </summary>
        [Theory]
        [InlineData("tabPage1 hostList IgnoreListFromConfig MoveRight MoveLeft button10 button3 Ignorable_HostInstance", "ProcessingHost", "TrackingHost")]
        [InlineData("tabPage3 sndPortList IgnoredSndPort MoveToIgnoreSndPort removeIgnoredSndPort sndPort_AllConsider sndPort_AllIgnore Ignorable_SendPorts", "SP_Invoices_FTP", "SP_Archive_SQL")]
        [InlineData("tabPage4 rcvLocList AlreadyIgnoredRcvLoc RcvLocToIgnoreList RemoveRcvLocFromConfig RcvLoc_AllConsider RcvLoc_AllIgnore Ignorable_ReceiveLocations", "RL_Invoices_FTP", "RL_Payments_HTTP")]
        [InlineData("orchConfig orchList IgnoredOrchList AddSelectedOrch RemoveSelectedOrch RemoveAllOrch AddAllOrch Ignorable_Orchestrations", "ValidateOrder", "CreateInvoice")]
        public void IgnoreListFollowsTheButtons(string controls, string first, string second)
        {
            // Eight names separated by spaces: the tab page, the list of all items, the ignored
            // list, then the buttons to ignore the picked items, remove the picked items, remove
            // all and ignore all, then the settings key.
            string[] c = controls.Split(' ');
            string page = c[0], all = c[1], ignored = c[2], ignoreSelected = c[3], removeSelected = c[4], removeAll = c[5], ignoreAll = c[6], key = c[7];
            using (Workspace work = new Workspace())
            using (ToolWindow tool = new ToolWindow(work))
            {
                tool.Select(page);
                // Each item's whole stored element is kept as text, so any attribute that BizTool
                // changed would show up in the comparison after the run.
                string[] before = { work.Stored(first).ToString(), work.Stored(second).ToString() };

                tool.Pick(all, first, second);
                tool.Click(ignoreSelected);
                // Ignoring saves the picked items joined by commas, in the order they were picked.
                Assert.Equal(first + "," + second, work.Get(key));
                work.RunBizTool();
                Assert.Equal(before, new[] { work.Stored(first).ToString(), work.Stored(second).ToString() });

                tool.Pick(ignored, first);
                tool.Click(removeSelected);
                // Removing one item leaves the other one in both the setting and the ignored list.
                Assert.Equal(second, work.Get(key));
                Assert.Equal(new[] { second }, tool.Items(ignored));

                tool.Click(removeAll);
                // With all items removed, the key stays in the file with an empty value.
                Assert.Equal("", work.Get(key));
                Assert.Empty(tool.Items(ignored));

                tool.Click(ignoreAll);
                // Ignoring all writes every item of the full list, in its order, joined by commas.
                Assert.Equal(string.Join(",", tool.Items(all)), work.Get(key));
            }
        }

        /// <summary>
        /// selHostStart acts on the picked host instances and allHostStart on each listed one; a
        /// failed start shows a message box, and the remaining hosts are still started.
        /// </summary>
        [Fact]
        public void RestartStartsStoppedHostInstancesAndRestartsRunningOnes()
        {
            using (Workspace work = new Workspace())
            using (ToolWindow tool = new ToolWindow(work))
            {
                tool.Select("tabPage2");
                tool.Pick("restartHost", "ProcessingHost");
                tool.Click("selHostStart");
                // The picked ProcessingHost reaches ServiceState 4, while TrackingHost, which was
                // not picked, keeps 1.
                Assert.Equal("4", work.Stored("ProcessingHost", "ServiceState"));
                Assert.Equal("1", work.Stored("TrackingHost", "ServiceState"));

                tool.Click("allHostStart");
                foreach (string host in Hosts)
                    Assert.Equal("4", work.Stored(host, "ServiceState"));
                // The isolated host is not in restartHost, so it stays at 1 even after all hosts
                // are started.
                Assert.Equal("1", work.Stored("BizTalkServerIsolatedHost", "ServiceState"));
            }

            using (Workspace work = new Workspace())
            using (ToolWindow tool = new ToolWindow(work))
            {
                // A host instance that fails to start is shown, and the next one is started all the same.
                work.Store("ProcessingHost", "IsDisabled", "true");
                tool.Select("tabPage2");
                // Click returns how many message boxes it closed: here one, for the failed
                // ProcessingHost.
                Assert.Equal(1, tool.Click("allHostStart"));
                Assert.Equal("4", work.Stored("TrackingHost", "ServiceState"));

                // TrackingHost is set back to 1, so the start of the picked hosts has work to do
                // for it.
                work.Store("TrackingHost", "ServiceState", "1");
                tool.Pick("restartHost", "ProcessingHost", "TrackingHost");
                Assert.Equal(1, tool.Click("selHostStart"));
                Assert.Equal("4", work.Stored("TrackingHost", "ServiceState"));
                // ProcessingHost stays at 1 because its start still fails.
                Assert.Equal("1", work.Stored("ProcessingHost", "ServiceState"));
            }
        }

        /// <summary>
        /// Each list of a resume or terminate page, stored as "Old": a picked item and a typed one
        /// are saved after it, then "Old" is removed. BizTool then acts on the saved entries.
        /// </summary>
        [Theory]
        [InlineData("tabPage5",
            "tabPage6 orchNameList button1 ToBeAddedOrch OrchNametxtbox saveOrchName AlreadyAddedOrchName removeOrchName ResumableMessages_OrchestrationName ValidateOrder",
            "tabPage7 listOfPorts button2 ToBeAddedOrchURL sndPortName saveURL AlreadyAddedURL button7 ResumableMessages_SendPort SP_Invoices_FTP",
            "tabPage8 errDescInput saveErrDesc AlreadySavedErrDes removeErrDesc ResumableMessages_ErrorDescription cannot|write",
            "0001 0002 0003 0004")]
        [InlineData("tabPage9",
            "tabPage10 listOrchTerminate Move_TerOrch ToBeTerminateOrch textBox_OrchNameToTerminate save_TerOrch AlreadyTerminateOrch remove_terOrch TerminateMessages_OrchestrationName CreateInvoice",
            "tabPage11 list_sndPortName button14 TobeAdded_SndTerm sndPortTextbox button13 ListedSndPorts button11 TerminateMessages_SendPort SP_Archive_SQL",
            "tabPage12 textBox3 button17 listofErrDes button16 TerminateMessages_ErrorDescription Routing|failure",
            "0005 0006 0007")]
        public void SuspendedMessageListsAreSavedAddedToAndRemoved(string page, string orchestrations, string sendPorts, string errors, string acted)
        {
            // Each string for orchestrations or send ports holds ten names: c[0] inner tab, c[1]
            // source list, c[2] move button, c[3] list to be added, c[4] text box, c[5] save
            // button, c[6] saved list, c[7] remove button, c[8] settings key and c[9] the item
            // picked.
            using (Workspace work = new Workspace())
            using (ToolWindow tool = new ToolWindow(work))
            {
                tool.Select(page);
                foreach (string controls in new[] { orchestrations, sendPorts })
                {
                    string[] c = controls.Split(' ');
                    // The key starts with the single entry Old, so the save has to append after
                    // what is already stored.
                    work.Set(c[8], "Old");
                    tool.Select(c[0]);
                    tool.Pick(c[1], c[9]);
                    tool.Click(c[2]);
                    // The moved item is picked again in the list to be added; with Typed in the
                    // text box, the save appends both after Old.
                    tool.Pick(c[3], c[9]);
                    tool.Type(c[4], "Typed");
                    tool.Click(c[5]);
                    // For ValidateOrder on the resume page, this reads "Old,ValidateOrder,Typed".
                    Assert.Equal("Old," + c[9] + ",Typed", work.Get(c[8]));
                    Assert.Equal(new[] { "Old", c[9], "Typed" }, tool.Items(c[6]));

                    tool.Pick(c[6], "Old");
                    // Removing Old leaves the saved item and Typed, in that order.
                    tool.Click(c[7]);
                    Assert.Equal(c[9] + ",Typed", work.Get(c[8]));
                }

                // Seven names: e[0] inner tab, e[1] text box, e[2] save button, e[3] saved list,
                // e[4] remove button, e[5] key and e[6] the error text. The text has "|" in place
                // of each space because the InlineData strings are split on spaces.
                string[] e = errors.Split(' ');
                string error = e[6].Replace('|', ' ');
                work.Set(e[5], "Old");
                tool.Select(e[0]);
                // Each save appends the text box's content as one entry, so the two saves add two
                // entries.
                tool.Type(e[1], error);
                tool.Click(e[2]);
                tool.Type(e[1], "Typed");
                tool.Click(e[2]);
                Assert.Equal("Old," + error + ",Typed", work.Get(e[5]));
                tool.Pick(e[3], "Old");
                tool.Click(e[4]);
                Assert.Equal(error + ",Typed", work.Get(e[5]));
                Assert.Equal(new[] { error, "Typed" }, tool.Items(e[3]));

                // After the run, each listed instance has either left the store, as a terminate
                // does, or is at ServiceStatus 2, as a resume leaves it.
                work.RunBizTool();
                foreach (string instance in acted.Split(' '))
                    Assert.True(work.Stored(instance) == null || work.Stored(instance, "ServiceStatus") == "2", instance);
            }
        }

        /// <summary>
        /// A save with nothing to save and an ignore with nothing selected only warn: BizTool's
        /// settings file keeps every setting with its value, and BizTool still runs on it.
        /// </summary>
        [Fact]
        public void WarningsLeaveEverySettingInTheFile()
        {
            using (Workspace work = new Workspace())
            {
                // Reads each add element under appSettings as key=value, in file order, so a
                // changed value or a lost key would show up in the comparison.
                Func<string[]> settings = () => XDocument.Load(Path.Combine(work.Folder, "BizTool.exe.config"))
                    .Descendants("appSettings").Elements("add").Select(a => (string)a.Attribute("key") + "=" + (string)a.Attribute("value")).ToArray();
                string[] before = settings();
                // The sample file has nineteen settings, so the later comparisons cover a known
                // set.
                Assert.Equal(19, before.Length);
                using (ToolWindow tool = new ToolWindow(work))
                {
                    tool.Select("tabPage5");
                    tool.Select("tabPage8");
                    // Saving with an empty error text box gives only a warning and writes nothing.
                    tool.Click("saveErrDesc");
                    Assert.Equal(before, settings());

                    tool.Select("tabPage1");
                    // MoveRight here, and AddSelectedOrch below, are clicked with nothing picked.
                    tool.Click("MoveRight");
                    Assert.Equal(before, settings());

                    tool.Select("orchConfig");
                    tool.Click("AddSelectedOrch");
                    Assert.Equal(before, settings());
                }
                // BizTool runs on the unchanged file and starts what is down.
                Assert.Contains("started successfully", work.RunBizTool());
            }
        }

        [Fact]
        public void MailTabLoadsSavesAndSendsTestMail()
        {
            // The mail tab's fields load from the settings and save back under their keys; the
            // password is kept encrypted, and a test mail goes to the local server.
            using (Workspace work = new Workspace())
            using (SmtpServer smtp = new SmtpServer())
            {
                work.Set("PortNumber", smtp.Port.ToString());
                using (ToolWindow tool = new ToolWindow(work))
                {
                    tool.Select("tabPage13");
                    // These are the sample settings' own values, apart from the port set just
                    // above.
                    Assert.Equal("127.0.0.1", tool.Get<TextBox>("smtp").Text);
                    Assert.Equal(smtp.Port.ToString(), tool.Get<TextBox>("port").Text);
                    Assert.Equal("biztool@localhost", tool.Get<TextBox>("frm").Text);
                    Assert.Equal("Yes", tool.Get<ComboBox>("fullreport").Text);

                    tool.Type("to", "ops@localhost,admin@localhost");
                    tool.Type("cc", "cc@localhost");
                    tool.Type("subj", "Test Subject");
                    tool.Type("password", "secret");
                    tool.Type("fullreport", "No");
                    // button8 saves every field of the tab.
                    tool.Click("button8");
                    // boxes and keys pair by index: the text in boxes[i] must match the saved
                    // value of keys[i].
                    string[] boxes = { "smtp", "port", "frm", "to", "cc", "subj", "fullreport" };
                    string[] keys = { "SMTPServer", "PortNumber", "FromAddress", "ToAddress", "CCAddress", "Subject", "FullReport" };
                    for (int i = 0; i < keys.Length; i++)
                        Assert.Equal(tool.Get<Control>(boxes[i]).Text, work.Get(keys[i]));
                    // The password is kept encrypted, and the tab shows it again as typed.
                    Assert.DoesNotContain("secret", work.Get("PassWord"));
                    // The box is cleared, then the tab is left and selected again, which shows
                    // that the password is loaded again from the file and decrypted.
                    tool.Type("password", "");
                    tool.Select("tabPage1");
                    tool.Select("tabPage13");
                    Assert.Equal("secret", tool.Get<TextBox>("password").Text);

                    // button6 sends the test mail; ToolWindow gives the console an empty input, so
                    // the tool's wait after sending ends at once.
                    tool.Click("button6");
                    string mail = smtp.Messages().Single();
                    Assert.Contains("Subject: Test Subject", mail);
                    Assert.Contains("Test Mail", mail);
                    // The server records the envelope recipients in X-RcptTo: both To addresses,
                    // then the CC address.
                    Assert.Contains("X-RcptTo: ops@localhost, admin@localhost, cc@localhost", mail);
                }
            }
        }
    }
}
