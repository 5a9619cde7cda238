/*
 * Handles the settings tabs of the ConfigManager form. Most handlers open a separate configuration
 * file, located through the ToolConfigPath and ConfigFileName settings of the running
 * application's own config, and read or rewrite comma-separated appSettings values in it. Three
 * pairs of list boxes (hosts, send ports, receive locations) move names into an ignore box. Each
 * move rebuilds the matching Ignorable_* value from the whole box and saves it. Each removal
 * splits the stored value, drops the selected names and empty entries, saves the rest, and then
 * updates the box. The same file also feeds the terminate tab lists and the SMTP settings used by
 * SendFailureReport, while the host restart handlers act on host instances found through a WMI
 * query.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.Configuration;

namespace ConfigurationToolForBizTalk
{
    public partial class ConfigManager : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the list boxes of whichever terminate tab has just become selected; any other tab
        /// leaves everything as it was. Each branch rereads the mapped file, so values saved by
        /// other handlers since the last switch show up.
        /// </summary>
        private void TerminateTabs_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            // tabPage11 gets two lists: the non-empty names currently in sndPortList, and the send
            // port names stored under TerminateMessages_SendPort.
            if (tabControl2.SelectedTab == tabPage11)
            {
                
                // Cleared first so that switching back to this tab repeatedly does not add the
                // same names again.
                list_sndPortName.Items.Clear();
                var all_SndPorts = new List<string>();
                // Empty names are skipped, so the picker only offers names that actually have
                // text.
                foreach (string snd in sndPortList.Items)
                {
                    if (!string.IsNullOrEmpty(snd))
                    {
                        all_SndPorts.Add(snd);
                    }
                }
                list_sndPortName.Items.AddRange(all_SndPorts.ToArray());

                // Also cleared before refilling, so the box shows only what the file holds now.
                ListedSndPorts.Items.Clear();

                //Listing Terminating SendPorts
                int count = 0;
                // ToolConfigPath and ConfigFileName come from the application's own config;
                // combined, they name the separate file that holds the tool's settings. A missing
                // key there makes ToString throw before the file is opened.
                string exePath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
                string file = Path.Combine(exePath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
                ExeConfigurationFileMap map1 = new ExeConfigurationFileMap();
                map1.ExeConfigFilename = file;

                // ConfigurationUserLevel.None opens the mapped file itself, with no per-user
                // configuration layered on top.
                Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map1, ConfigurationUserLevel.None);

                // The value is a comma-separated list. A missing key makes Settings return null,
                // and .Value then throws.
                string nameOfSndPortsTerminator = configuration.AppSettings.Settings["TerminateMessages_SendPort"].Value;

                String[] substringsofSndPortsTerminator = nameOfSndPortsTerminator.Split(',');


                // Sized to the split result so it can hold every non-empty piece. The loop below
                // packs those pieces at the front and leaves the tail null. Example: "A,,B,"
                // splits into A, "", B, "" and packs to A, B, null, null.
                String[] fromSndPortsTerminator = new String[substringsofSndPortsTerminator.Length];

                foreach (String substring in substringsofSndPortsTerminator)
                {
                    if (substring.Length > 0)
                    {
                        fromSndPortsTerminator[count] = substring;
                        count++;
                    }
                }
                // This pass drops the null tail left by the packing, so "A,,B," ends up as just A
                // and B in the list box.
                var fromSndPortsTerminatorList = new List<string>();
                foreach (string val in fromSndPortsTerminator)
                {
                    if (!string.IsNullOrEmpty(val))
                    {
                        fromSndPortsTerminatorList.Add(val);
                    }

                }
                ListedSndPorts.Items.AddRange(fromSndPortsTerminatorList.ToArray());


            }
            else if (tabControl2.SelectedTab == tabPage12)
            {
                
                // tabPage12 lists the stored error descriptions in the same way. The split is on
                // every comma, so a description that itself contains a comma shows as several
                // entries.
                listofErrDes.Items.Clear();
                //Listing on Error Descriptions
                int count = 0;
                string exePath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
                string file = Path.Combine(exePath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
                ExeConfigurationFileMap map1 = new ExeConfigurationFileMap();
                map1.ExeConfigFilename = file;

                Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map1, ConfigurationUserLevel.None);

                string ErrDes = configuration.AppSettings.Settings["TerminateMessages_ErrorDescription"].Value;

                String[] substringsofErrDes = ErrDes.Split(',');


                String[] fromErrDes = new String[substringsofErrDes.Length];

                foreach (String substring in substringsofErrDes)
                {
                    if (substring.Length > 0)
                    {
                        fromErrDes[count] = substring;
                        count++;
                    }
                }
                var listError = new List<string>();
                foreach (string val in fromErrDes)
                {
                    if (!string.IsNullOrEmpty(val))
                    {
                        listError.Add(val);
                    }

                }
                listofErrDes.Items.AddRange(listError.ToArray());
            }
        }

        /// <summary>
        /// Builds and sends one mail from the SMTP settings in the mapped file and reports the
        /// outcome on the console. Any exception is caught and printed rather than propagated,
        /// including a missing key or a non-numeric PortNumber. The method is static, so it uses no
        /// form state.
        /// </summary>
        public static void SendFailureReport()
        {
            try
            {


                string exePath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
                string file = Path.Combine(exePath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
                ExeConfigurationFileMap map1 = new ExeConfigurationFileMap();
                map1.ExeConfigFilename = file;

                Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map1, ConfigurationUserLevel.None);
                string SMTPServer = configuration.AppSettings.Settings["SMTPServer"].Value;
                string portnumber = configuration.AppSettings.Settings["PortNumber"].Value;
                string FromAddress = configuration.AppSettings.Settings["FromAddress"].Value;
                string ToAddress = configuration.AppSettings.Settings["ToAddress"].Value;
                string CCAddress = configuration.AppSettings.Settings["CCAddress"].Value;
                string Subject = configuration.AppSettings.Settings["Subject"].Value;
                // The stored PassWord value goes through UnprotectPassword before use. An empty
                // result selects default credentials further down.
                string PassWord = UnprotectPassword(configuration.AppSettings.Settings["PassWord"].Value);


                System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient(SMTPServer);
                System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();

                // An empty PortNumber keeps SmtpClient's default port. int.Parse throws on
                // non-numeric text, which lands in the catch below.
                if (portnumber.Length > 0)
                { smtpClient.Port = int.Parse(portnumber); }


                // Each non-empty entry overwrites mail.From, so when two addresses are listed, the
                // message is sent from the second one.
                string[] from1 = FromAddress.Split(',');
                foreach (string fromAD in from1)
                {
                    if (fromAD.Length > 0)
                    { mail.From = new System.Net.Mail.MailAddress(fromAD); }
                }
                // Every non-empty entry becomes its own To recipient. CC below works the same way,
                // and an empty CCAddress adds no copies.
                string[] to1 = ToAddress.Split(',');
                foreach (string toAD in to1)
                {
                    if (toAD.Length > 0)
                    { mail.To.Add(toAD); }
                }
                string[] cc1 = CCAddress.Split(',');
                foreach (string ccAD in cc1)
                {
                    if (ccAD.Length > 0)
                    { mail.CC.Add(ccAD); }
                }

                mail.Subject = Subject;
                mail.Body = "Test Mail";

                // A non-empty password gives explicit credentials whose user name is the
                // FromAddress setting exactly as stored. Otherwise the client sends with the
                // default credentials of the running process.
                if(PassWord.Length > 0)
                {
                    smtpClient.Credentials = new System.Net.NetworkCredential(FromAddress,PassWord);
                }
                else
                {
                    smtpClient.UseDefaultCredentials = true;
                }
                
                // Send blocks until the server accepts or rejects the message. ReadLine then waits
                // for Enter so the console result stays visible.
                smtpClient.Send(mail);
                Console.WriteLine("Mail Sent Succesfully");
                Console.ReadLine();
            }
            catch (Exception e)
            {
                Console.WriteLine("Mail Sending Failed" + e.Message);
                Console.ReadLine();
            }


        }

        private void hostList_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }



        private void label2_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Moves the selected hosts into the ignore box, then rewrites Ignorable_HostInstance from
        /// that box's full contents, so the stored value mirrors the box rather than just the moved
        /// items. With nothing selected it returns early and leaves the file untouched.
        /// </summary>
        private void MoveRight_Click(object sender, System.EventArgs e)
        {
            if (hostList.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select items to move");
                return;
            }
            MoveListBoxItems(hostList, IgnoreListFromConfig);
            string exePath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string file = Path.Combine(exePath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap map1 = new ExeConfigurationFileMap();
            map1.ExeConfigFilename = file;

            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map1, ConfigurationUserLevel.None);
            var hostInstanceList = configuration.AppSettings;
            // The key is removed before the rebuild so appending does not repeat names already
            // stored. If the ignore box is empty, the loop adds nothing and the key is left out of
            // the saved file.
            hostInstanceList.Settings.Remove("Ignorable_HostInstance");

            foreach (string ignoreList in IgnoreListFromConfig.Items)
            {
                // AppendSetting on an existing key appends the value
                // comma-separated, so after the Remove above this loop rebuilds the setting as
                // "a,b,c" from the list box contents in display order.
                AppendSetting(hostInstanceList.Settings, "Ignorable_HostInstance", ignoreList);
            }
            // Nothing reaches the mapped file before this call. Modified writes back only the
            // sections that changed.
            configuration.Save(ConfigurationSaveMode.Modified);
        }

        private void button3_Click(object sender, System.EventArgs e)
        {

        }

        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void pageReLoad_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Removes the selected names first from the stored Ignorable_HostInstance value and then
        /// from the list box. The stored value is filtered on its own rather than rebuilt from the
        /// box, so names held in the file but not selected stay stored.
        /// </summary>
        private void MoveLeft_Click(object sender, System.EventArgs e)
        {
            if (IgnoreListFromConfig.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select items to Remove");
            }

            // EntriesToRemove collects the entries to drop from the stored list; ItemsToRemove
            // collects the list box items to drop afterwards.
            ArrayList EntriesToRemove = new ArrayList();
            ArrayList ItemsToRemove = new ArrayList();

            string exePath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string file = Path.Combine(exePath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap map1 = new ExeConfigurationFileMap();
            map1.ExeConfigFilename = file;

            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map1, ConfigurationUserLevel.None);
            var ignoredList = configuration.AppSettings;
            // Split keeps empty pieces, so a value like "A,,B" or one with a trailing comma yields
            // empty entries that the loop below also drops.
            string IgnoreList = configuration.AppSettings.Settings["Ignorable_HostInstance"].Value;
            ArrayList AlreadyIgnoredList = new ArrayList();
            AlreadyIgnoredList.AddRange(IgnoreList.Split(','));

            // Each stored entry is compared with each selected item. An empty entry is queued once
            // per selected item, and a name once per equal item. With nothing selected the inner
            // loop never runs, so the value is saved unchanged. Example: stored "A,,B" with B
            // selected queues "" and "B", leaving just A.
            foreach (string alreadyIgnoredEntries in AlreadyIgnoredList)
            {
                foreach (var item in IgnoreListFromConfig.SelectedItems)
                {
                    if (alreadyIgnoredEntries == "" || alreadyIgnoredEntries == null)
                    {
                        EntriesToRemove.Add(alreadyIgnoredEntries);
                    }
                    if (alreadyIgnoredEntries == item.ToString())
                    {
                        EntriesToRemove.Add(alreadyIgnoredEntries);
                    }
                }
            }

            foreach (var entry in EntriesToRemove)
            {
                // ArrayList.Remove drops only the first equal element per call. An entry queued
                // twice therefore removes two copies if two exist, and a queued entry with no copy
                // left does nothing.
                AlreadyIgnoredList.Remove(entry);
            }
            // ConvertAll turns the object array back into strings for Join. An empty remainder
            // gives an empty string, and that is saved as the key's value.
            string newValue = string.Join(",", System.Array.ConvertAll(AlreadyIgnoredList.ToArray(), System.Convert.ToString));
            // Remove comes before Add because Add on an existing key appends the new value after a
            // comma instead of replacing the old one.
            ignoredList.Settings.Remove("Ignorable_HostInstance");
            ignoredList.Settings.Add("Ignorable_HostInstance", newValue);
            configuration.Save(ConfigurationSaveMode.Modified);


            // Selected items are copied out first because removing from Items while enumerating
            // SelectedItems would change the collection under the enumerator.
            foreach (var item in IgnoreListFromConfig.SelectedItems)
            {
                ItemsToRemove.Add(item);
            }
            foreach (var item in ItemsToRemove)
            {
                IgnoreListFromConfig.Items.Remove(item);

            }

        }

        /// <summary>
        /// Empties the ignore box, then reruns the form's load handler with this click's sender and
        /// arguments. Whatever that handler adds becomes the box's new contents.
        /// </summary>
        private void refreshHostpage_Click(object sender, System.EventArgs e)
        {
            IgnoreListFromConfig.Items.Clear();
            ConfigManager_Load(sender, e);
        }

        /// <summary>
        /// Ignore-all for hosts: it selects every hostList item so MoveListBoxItems takes them all,
        /// then rewrites Ignorable_HostInstance from the ignore box as MoveRight_Click does. Unlike
        /// MoveRight_Click, it has no early return and runs even when hostList is empty.
        /// </summary>
        private void button3_Click_1(object sender, System.EventArgs e)
        {
            for (int i = 0; i < hostList.Items.Count; i++)
            {
                hostList.SetSelected(i, true);

            }

            MoveListBoxItems(hostList, IgnoreListFromConfig);
            string exePath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string file = Path.Combine(exePath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap map1 = new ExeConfigurationFileMap();
            map1.ExeConfigFilename = file;

            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map1, ConfigurationUserLevel.None);
            var hostInstanceList = configuration.AppSettings;
            hostInstanceList.Settings.Remove("Ignorable_HostInstance");

            foreach (string ignoreList in IgnoreListFromConfig.Items)
            {
                // Same comma-joining behaviour of AppendSetting as in MoveRight_Click: each item extends the
                // single Ignorable_HostInstance value, so three items give "a,b,c".
                AppendSetting(hostInstanceList.Settings, "Ignorable_HostInstance", ignoreList);
            }
            configuration.Save(ConfigurationSaveMode.Modified);

            // Clears the selection set above on any items still left in hostList.
            for (int i = 0; i < hostList.Items.Count; i++)
            {
                hostList.SetSelected(i, false);
            }
        }

        /// <summary>
        /// Consider-all for hosts: it selects every ignored item and then runs the same
        /// filter-and-save steps as MoveLeft_Click. The stored value loses every name listed in the
        /// box plus any empty entries, and the box ends empty. When the box is already empty
        /// nothing is selected, so the value is rewritten unchanged.
        /// </summary>
        private void button10_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < IgnoreListFromConfig.Items.Count; i++)
            {
                IgnoreListFromConfig.SetSelected(i, true);

            }
            ArrayList EntriesToRemove = new ArrayList();
            ArrayList ItemsToRemove = new ArrayList();

            string exePath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string file = Path.Combine(exePath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap map1 = new ExeConfigurationFileMap();
            map1.ExeConfigFilename = file;

            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map1, ConfigurationUserLevel.None);
            var ignoredList = configuration.AppSettings;
            string IgnoreList = configuration.AppSettings.Settings["Ignorable_HostInstance"].Value;
            ArrayList AlreadyIgnoredList = new ArrayList();
            AlreadyIgnoredList.AddRange(IgnoreList.Split(','));

            foreach (string alreadyIgnoredEntries in AlreadyIgnoredList)
            {
                foreach (var item in IgnoreListFromConfig.SelectedItems)
                {
                    if (alreadyIgnoredEntries == "" || alreadyIgnoredEntries == null)
                    {
                        EntriesToRemove.Add(alreadyIgnoredEntries);
                    }
                    if (alreadyIgnoredEntries == item.ToString())
                    {
                        EntriesToRemove.Add(alreadyIgnoredEntries);
                    }
                }
            }

            foreach (var entry in EntriesToRemove)
            {
                AlreadyIgnoredList.Remove(entry);
            }
            string newValue = string.Join(",", System.Array.ConvertAll(AlreadyIgnoredList.ToArray(), System.Convert.ToString));
            ignoredList.Settings.Remove("Ignorable_HostInstance");
            ignoredList.Settings.Add("Ignorable_HostInstance", newValue);
            configuration.Save(ConfigurationSaveMode.Modified);


            foreach (var item in IgnoreListFromConfig.SelectedItems)
            {
                ItemsToRemove.Add(item);
            }
            foreach (var item in ItemsToRemove)
            {
                IgnoreListFromConfig.Items.Remove(item);

            }
        }

        private void restartHost_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Selecting every restartHost item only changes what the box shows. The loop below works
        /// from the WMI query, not from the selection, so every instance the query returns is
        /// started or restarted, whether listed in the box or not.
        /// </summary>
        private void allHostStart_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < restartHost.Items.Count; i++)
            {
                restartHost.SetSelected(i, true);

            }

            try
            {
                // ReturnImmediately = false makes Get collect the complete result set before
                // enumeration. The management scope comes from the BizTalkServer setting of the
                // application's own config, not from the mapped file.
                EnumerationOptions options = new EnumerationOptions();
                options.ReturnImmediately = false;

                ManagementObjectSearcher myObjectSearcher = new ManagementObjectSearcher
                    (ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_HostInstance where HostType=1",options); 

                foreach (ManagementObject myHostInstance in myObjectSearcher.Get())
                {
                    // ServiceState "1" is treated as needing only Start; any other state gets Stop
                    // then Start, so running instances are restarted. A failure is shown and the
                    // next instance is restarted all the same.
                    try
                    {
                        if (myHostInstance["ServiceState"].ToString() == "1")
                        {
                            myHostInstance.InvokeMethod("Start", null);

                        }
                        else
                        {
                            myHostInstance.InvokeMethod("Stop", null);
                            myHostInstance.InvokeMethod("Start", null);
                        }
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show("Failure while starting HostInstance " + myHostInstance["HostName"] + " - " + e1.Message);
                    }
                }
                // Reached unless the query itself failed.
                restartHost.ClearSelected();

            }
            catch (Exception e1)
            {
                // Reached only when building the searcher or running the query fails. In that case
                // the selection made above stays set.
                MessageBox.Show("Failure while starting HostInstances - " + e1.Message);
            }
        }

        /// <summary>
        /// Restarts only instances whose HostName exactly equals a selected restartHost entry, with
        /// a case-sensitive comparison. With nothing selected, the message is shown and the handler
        /// carries on, but no name can match, so no instance is touched.
        /// </summary>
        private void selHostStart_Click(object sender, System.EventArgs e)
        {
            if (restartHost.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please Select Host Instance To Re-Start");
            }


            try
            {
                EnumerationOptions options = new EnumerationOptions();
                options.ReturnImmediately = false;

                ManagementObjectSearcher myObjectSearcher = new ManagementObjectSearcher
                    (ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_HostInstance where HostType=1",options); 
                foreach (ManagementObject myHostInstance in myObjectSearcher.Get())
                {
                    // Every queried instance is checked against every selected name. An instance
                    // is acted on once for each selected entry equal to its HostName.
                    foreach (string restartHostName in restartHost.SelectedItems)
                    {
                        if (myHostInstance["HostName"].ToString() == restartHostName)
                        {
                            try
                            {
                                if (myHostInstance["ServiceState"].ToString() == "1")
                                {
                                    myHostInstance.InvokeMethod("Start", null);

                                }
                                else
                                {
                                    myHostInstance.InvokeMethod("Stop", null);
                                    myHostInstance.InvokeMethod("Start", null);
                                }
                            }
                            catch (Exception e1)
                            {
                                MessageBox.Show("Failure while starting HostInstance " + restartHostName + " - " + e1.Message);
                            }
                        }
                    }
                }
                // Per-instance errors are caught inside the loop, so the selection is cleared even
                // when some restarts failed.
                restartHost.ClearSelected();

            }
            catch (Exception e1)
            {
                MessageBox.Show("Failure while starting HostInstances - " + e1.Message);
            }
        }

        private void label6_Click(object sender, System.EventArgs e)
        {

        }

        private void label5_Click(object sender, System.EventArgs e)
        {

        }

        private void IgnoredSndPort_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void sndPortList_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Send port counterpart of MoveRight_Click: it moves the selected ports into
        /// IgnoredSndPort and saves that box's full contents as the Ignorable_SendPorts value.
        /// </summary>
        private void MoveToIgnoreSndPort_Click(object sender, System.EventArgs e)
        {
            if (sndPortList.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select items to Move");
                return;
            }
            MoveListBoxItems(sndPortList, IgnoredSndPort);
            string exePath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string file = Path.Combine(exePath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap map1 = new ExeConfigurationFileMap();
            map1.ExeConfigFilename = file;

            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map1, ConfigurationUserLevel.None);
            var portList = configuration.AppSettings;
            // Removed before the append loop so the rebuilt value does not repeat stored names. If
            // IgnoredSndPort is empty, the key stays absent in the saved file.
            portList.Settings.Remove("Ignorable_SendPorts");

            foreach (string ignoreList in IgnoredSndPort.Items)
            {
                // AppendSetting on a key that already exists appends with a comma, so the whole
                // IgnoredSndPort list is written as one comma-separated Ignorable_SendPorts value.
                AppendSetting(portList.Settings, "Ignorable_SendPorts", ignoreList);
            }
            configuration.Save(ConfigurationSaveMode.Modified);
        }

        private void button2_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Same filter-and-save steps as MoveLeft_Click, applied to the Ignorable_SendPorts value
        /// and the IgnoredSndPort box. The file is saved before the box changes, so an exception
        /// from Save leaves the box as it was.
        /// </summary>
        private void removeIgnoredSndPort_Click(object sender, System.EventArgs e)
        {
            if (IgnoredSndPort.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select items to remove");
            }

            ArrayList EntriesToRemove = new ArrayList();
            ArrayList ItemsToRemove = new ArrayList();

            string exePath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string file = Path.Combine(exePath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap map1 = new ExeConfigurationFileMap();
            map1.ExeConfigFilename = file;

            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map1, ConfigurationUserLevel.None);
            var ignoredList = configuration.AppSettings;
            // A missing Ignorable_SendPorts key makes .Value throw here, before either the file or
            // the box has changed.
            string IgnoreList = configuration.AppSettings.Settings["Ignorable_SendPorts"].Value;
            ArrayList AlreadyIgnoredList = new ArrayList();
            AlreadyIgnoredList.AddRange(IgnoreList.Split(','));

            foreach (string alreadyIgnoredEntries in AlreadyIgnoredList)
            {
                foreach (var item in IgnoredSndPort.SelectedItems)
                {
                    if (alreadyIgnoredEntries == "" || alreadyIgnoredEntries == null)
                    {
                        EntriesToRemove.Add(alreadyIgnoredEntries);
                    }
                    if (alreadyIgnoredEntries == item.ToString())
                    {
                        EntriesToRemove.Add(alreadyIgnoredEntries);
                    }
                }
            }

            foreach (var entry in EntriesToRemove)
            {
                AlreadyIgnoredList.Remove(entry);
            }
            string newValue = string.Join(",", System.Array.ConvertAll(AlreadyIgnoredList.ToArray(), System.Convert.ToString));
            ignoredList.Settings.Remove("Ignorable_SendPorts");
            ignoredList.Settings.Add("Ignorable_SendPorts", newValue);
            configuration.Save(ConfigurationSaveMode.Modified);


            foreach (var item in IgnoredSndPort.SelectedItems)
            {
                ItemsToRemove.Add(item);
            }
            foreach (var item in ItemsToRemove)
            {
                IgnoredSndPort.Items.Remove(item);

            }

        }

        /// <summary>
        /// Empties IgnoredSndPort and reruns the form's load handler, as the host refresh does.
        /// </summary>
        private void refreshSndPortPage_Click(object sender, System.EventArgs e)
        {
            IgnoredSndPort.Items.Clear();
            ConfigManager_Load(sender, e);
        }

        /// <summary>
        /// Ignore-all for send ports: it selects everything in sndPortList, moves it, and rebuilds
        /// Ignorable_SendPorts from the whole IgnoredSndPort box, including ports that were already
        /// ignored.
        /// </summary>
        private void sndPort_AllIgnore_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < sndPortList.Items.Count; i++)
            {
                sndPortList.SetSelected(i, true);

            }
            MoveListBoxItems(sndPortList, IgnoredSndPort);
            string exePath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string file = Path.Combine(exePath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap map1 = new ExeConfigurationFileMap();
            map1.ExeConfigFilename = file;

            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map1, ConfigurationUserLevel.None);
            var portList = configuration.AppSettings;
            portList.Settings.Remove("Ignorable_SendPorts");

            foreach (string ignoreList in IgnoredSndPort.Items)
            {
                AppendSetting(portList.Settings, "Ignorable_SendPorts", ignoreList);
            }
            configuration.Save(ConfigurationSaveMode.Modified);

            // Clears the selection set above on any items still left in sndPortList.
            for (int i = 0; i < sndPortList.Items.Count; i++)
            {
                sndPortList.SetSelected(i, false);
            }
        }

        /// <summary>
        /// Consider-all for send ports: it selects every IgnoredSndPort item, strips those names
        /// and any empty entries from Ignorable_SendPorts, saves, and empties the box.
        /// </summary>
        private void sndPort_AllConsider_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < IgnoredSndPort.Items.Count; i++)
            {
                IgnoredSndPort.SetSelected(i, true);

            }
            ArrayList EntriesToRemove = new ArrayList();
            ArrayList ItemsToRemove = new ArrayList();

            string exePath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string file = Path.Combine(exePath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap map1 = new ExeConfigurationFileMap();
            map1.ExeConfigFilename = file;

            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map1, ConfigurationUserLevel.None);
            var ignoredList = configuration.AppSettings;
            string IgnoreList = configuration.AppSettings.Settings["Ignorable_SendPorts"].Value;
            ArrayList AlreadyIgnoredList = new ArrayList();
            AlreadyIgnoredList.AddRange(IgnoreList.Split(','));

            foreach (string alreadyIgnoredEntries in AlreadyIgnoredList)
            {
                foreach (var item in IgnoredSndPort.SelectedItems)
                {
                    if (alreadyIgnoredEntries == "" || alreadyIgnoredEntries == null)
                    {
                        EntriesToRemove.Add(alreadyIgnoredEntries);
                    }
                    if (alreadyIgnoredEntries == item.ToString())
                    {
                        EntriesToRemove.Add(alreadyIgnoredEntries);
                    }
                }
            }

            foreach (var entry in EntriesToRemove)
            {
                AlreadyIgnoredList.Remove(entry);
            }
            string newValue = string.Join(",", System.Array.ConvertAll(AlreadyIgnoredList.ToArray(), System.Convert.ToString));
            ignoredList.Settings.Remove("Ignorable_SendPorts");
            ignoredList.Settings.Add("Ignorable_SendPorts", newValue);
            configuration.Save(ConfigurationSaveMode.Modified);


            foreach (var item in IgnoredSndPort.SelectedItems)
            {
                ItemsToRemove.Add(item);
            }
            foreach (var item in ItemsToRemove)
            {
                IgnoredSndPort.Items.Remove(item);

            }
        }

        private void rcvLocList_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Receive location counterpart of the move handlers, stored under
        /// Ignorable_ReceiveLocations. The early return leaves the file untouched when nothing is
        /// selected.
        /// </summary>
        private void RcvLocToIgnoreList_Click(object sender, System.EventArgs e)
        {
            if (rcvLocList.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select items to Move");
                return;
            }
            MoveListBoxItems(rcvLocList, AlreadyIgnoredRcvLoc);
            string exePath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string file = Path.Combine(exePath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap map1 = new ExeConfigurationFileMap();
            map1.ExeConfigFilename = file;

            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map1, ConfigurationUserLevel.None);
            var portList = configuration.AppSettings;
            // Removed first so the append loop rebuilds the value from the box alone rather than
            // extending the old one.
            portList.Settings.Remove("Ignorable_ReceiveLocations");

            foreach (string ignoreList in AlreadyIgnoredRcvLoc.Items)
            {
                AppendSetting(portList.Settings, "Ignorable_ReceiveLocations", ignoreList);
            }
            configuration.Save(ConfigurationSaveMode.Modified);
        }

        private void SaveRcvLoc_Click(object sender, System.EventArgs e)
        {

        }

        private void AlreadyIgnoredRcvLoc_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Empties AlreadyIgnoredRcvLoc and reruns the form's load handler, like the other refresh
        /// buttons.
        /// </summary>
        private void RefreshRcvLocPage_Click(object sender, System.EventArgs e)
        {
            AlreadyIgnoredRcvLoc.Items.Clear();
            ConfigManager_Load(sender, e);
        }

        /// <summary>
        /// Filter-and-save as in MoveLeft_Click, applied to Ignorable_ReceiveLocations and
        /// AlreadyIgnoredRcvLoc. Matching uses each selected item's ToString, so a stored name must
        /// equal the displayed text exactly; for example, a stored name with a trailing space does
        /// not match and stays stored.
        /// </summary>
        private void RemoveRcvLocFromConfig_Click(object sender, System.EventArgs e)
        {
            if (AlreadyIgnoredRcvLoc.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select items to remove");
            }

            ArrayList EntriesToRemove = new ArrayList();
            ArrayList ItemsToRemove = new ArrayList();

            string exePath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string file = Path.Combine(exePath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap map1 = new ExeConfigurationFileMap();
            map1.ExeConfigFilename = file;

            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map1, ConfigurationUserLevel.None);
            var ignoredList = configuration.AppSettings;
            string IgnoreList = configuration.AppSettings.Settings["Ignorable_ReceiveLocations"].Value;
            ArrayList AlreadyIgnoredList = new ArrayList();
            AlreadyIgnoredList.AddRange(IgnoreList.Split(','));

            foreach (string alreadyIgnoredEntries in AlreadyIgnoredList)
            {
                foreach (var item in AlreadyIgnoredRcvLoc.SelectedItems)
                {
                    if (alreadyIgnoredEntries == "" || alreadyIgnoredEntries == null)
                    {
                        EntriesToRemove.Add(alreadyIgnoredEntries);
                    }
                    if (alreadyIgnoredEntries == item.ToString())
                    {
                        EntriesToRemove.Add(alreadyIgnoredEntries);
                    }
                }
            }

            foreach (var entry in EntriesToRemove)
            {
                AlreadyIgnoredList.Remove(entry);
            }
            // Whatever survives the filter is joined back with commas in its original order, so
            // "A,,B,C" with B selected is saved as "A,C".
            string newValue = string.Join(",", System.Array.ConvertAll(AlreadyIgnoredList.ToArray(), System.Convert.ToString));
            ignoredList.Settings.Remove("Ignorable_ReceiveLocations");
            ignoredList.Settings.Add("Ignorable_ReceiveLocations", newValue);
            configuration.Save(ConfigurationSaveMode.Modified);


            foreach (var item in AlreadyIgnoredRcvLoc.SelectedItems)
            {
                ItemsToRemove.Add(item);
            }
            foreach (var item in ItemsToRemove)
            {
                AlreadyIgnoredRcvLoc.Items.Remove(item);

            }
        }

        /// <summary>
        /// Ignore-all for receive locations: after selecting and moving every rcvLocList item, it
        /// rebuilds the stored value from the whole AlreadyIgnoredRcvLoc box, including locations
        /// that were already ignored.
        /// </summary>
        private void RcvLoc_AllIgnore_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < rcvLocList.Items.Count; i++)
            {
                rcvLocList.SetSelected(i, true);

            }
            MoveListBoxItems(rcvLocList, AlreadyIgnoredRcvLoc);
            string exePath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string file = Path.Combine(exePath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap map1 = new ExeConfigurationFileMap();
            map1.ExeConfigFilename = file;

            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map1, ConfigurationUserLevel.None);
            var portList = configuration.AppSettings;
            portList.Settings.Remove("Ignorable_ReceiveLocations");

            foreach (string ignoreList in AlreadyIgnoredRcvLoc.Items)
            {
                AppendSetting(portList.Settings, "Ignorable_ReceiveLocations", ignoreList);
            }
            configuration.Save(ConfigurationSaveMode.Modified);

            // Clears the selection set above on any items still left in rcvLocList.
            for (int i = 0; i < rcvLocList.Items.Count; i++)
            {
                rcvLocList.SetSelected(i, false);
            }
        }
    }
}
