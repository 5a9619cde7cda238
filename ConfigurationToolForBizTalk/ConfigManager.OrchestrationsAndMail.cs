/*
 * Windows Forms event handlers that edit the tool's own settings file, whose folder and name come
 * from the ToolConfigPath and ConfigFileName keys of the running program's configuration. Two keys
 * hold comma-separated lists that mirror list boxes: TerminateMessages_ErrorDescription
 * (listofErrDes) and Ignorable_Orchestrations (IgnoredOrchList). Each handler opens the mapped
 * file afresh, rebuilds the keys it owns, saves, and then brings the list box in line, so nothing
 * is cached between clicks. The e-mail handler replaces the SMTP and report keys as one set from
 * the form's text boxes, and the remaining handlers reload pages, send a report, or toggle status
 * labels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Linq;
namespace ConfigurationToolForBizTalk {
    public partial class ConfigManager  : System.Windows.Forms.Form {
        
            //Removing Selected Errors From List
        private void button16_Click(object sender, EventArgs e)
        {
            // Showing the message does not end the handler; with nothing selected the inner loop
            // never runs, so no entry is dropped and the stored value is split and joined back
            // unchanged.
            if (listofErrDes.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select items to remove");
            }
            ArrayList toDrop = new ArrayList();
            ArrayList selected = new ArrayList();
            // These keys are read from the running program's own configuration; a missing key
            // makes the indexer return null and ToString throw.
            string configpath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string filepath = Path.Combine(configpath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap fileMap2 = new ExeConfigurationFileMap();
            fileMap2.ExeConfigFilename = filepath;
            System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap2, ConfigurationUserLevel.None);
            AppSettingsSection app = config.AppSettings;            
            // Settings[key] returns null for an absent key, so reading Value throws if the file
            // lacks this entry.
            string stored = config.AppSettings.Settings["TerminateMessages_ErrorDescription"].Value;
            ArrayList errDescriptions = new ArrayList();
            //Error List
            errDescriptions.AddRange(stored.Split(','));
           
            // Each stored entry is checked against each selected item, so an empty entry is queued
            // once per selected item. Example: stored "A,,B" with B selected splits to
            // ["A","","B"] and queues "" and "B".
            foreach (string entry in errDescriptions)
            {
                foreach (object item in listofErrDes.SelectedItems)
                {
                   if (entry == "" || entry == null)
                    {
                        toDrop.Add(entry);
                    }
                   if (entry == item.ToString())
                    {
                        toDrop.Add(entry);
                    }
                }
            }
            // ArrayList.Remove drops the first match only, so each queued copy removes one
            // occurrence; continuing the example, the list becomes ["A"] and joins to "A".
            foreach (object s in toDrop)
                errDescriptions.Remove(s);
            string joined = string.Join(",", Array.ConvertAll(errDescriptions.ToArray(), Convert.ToString));
            // The key is removed before Add because Add on an existing key appends the new value
            // after a comma instead of replacing it.
            app.Settings.Remove("TerminateMessages_ErrorDescription");
            app.Settings.Add("TerminateMessages_ErrorDescription", joined);
            config.Save(ConfigurationSaveMode.Modified);
            // Selected items are copied first so that removing from Items does not change
            // SelectedItems while it is being enumerated.
            foreach (object item in listofErrDes.SelectedItems)
            {
                selected.Add(item);
            }
            foreach (object item in selected)
            {
                listofErrDes.Items.Remove(item);
            }
                        
        }



        //Adding Orchestration To Ignore List 
        private void AddSelectedOrch_Click(object sender, EventArgs e)
        {
            if (orchList.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select items to Move");
                return;
            }
            // The move happens before the config is opened, so the saved value is rebuilt from
            // what IgnoredOrchList holds after the move.
            MoveListBoxItems(orchList, IgnoredOrchList);

            string configpath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string filepath = Path.Combine(configpath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap fileMap2 = new ExeConfigurationFileMap();
            fileMap2.ExeConfigFilename = filepath;
            System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap2, ConfigurationUserLevel.None);
            AppSettingsSection app = config.AppSettings;
            // Clearing the key means the AppendSetting calls rebuild it from the list box alone;
            // if the list is empty the key stays absent from the saved file.
            app.Settings.Remove("Ignorable_Orchestrations");
            
            // Items are cast to string here, so a non-string item would throw
            // InvalidCastException.
            foreach (string item in IgnoredOrchList.Items)
            {
                AppendSetting(app.Settings, "Ignorable_Orchestrations", item);
            }

            config.Save(ConfigurationSaveMode.Modified);

        }
        //Adding Orchestration To Ignore List
        private void AddAllOrch_Click(object sender, EventArgs e)
        {
            int i;
            // Selecting every item makes MoveListBoxItems treat the whole list as the selection.
            for (i = 0; i < orchList.Items.Count; i++)
                orchList.SetSelected(i, true);

            MoveListBoxItems(orchList, IgnoredOrchList);

            string configpath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string filepath = Path.Combine(configpath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap fileMap2 = new ExeConfigurationFileMap();
            fileMap2.ExeConfigFilename = filepath;
            System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap2, ConfigurationUserLevel.None);
            AppSettingsSection app = config.AppSettings;
            app.Settings.Remove("Ignorable_Orchestrations");

            foreach (string item in IgnoredOrchList.Items)
            {
                AppendSetting(app.Settings, "Ignorable_Orchestrations", item);
            }

            config.Save(ConfigurationSaveMode.Modified);
            // Clears any selection left in orchList once the move and save are done.
            for (i = 0; i < orchList.Items.Count; i++)
                orchList.SetSelected(i, false);
        }

        /// <summary>
        /// Removes every ignored orchestration by selecting all of IgnoredOrchList and then
        /// filtering the stored list like RemoveSelectedOrch_Click. Entries stored in the file but
        /// not shown in the list box survive: stored "X,Y,Z" with X and Y listed saves "Z".
        /// </summary>
        private void RemoveAllOrch_Click(object sender, EventArgs e)
        {
            int i;
            for (i = 0; i < IgnoredOrchList.Items.Count; i++)
                IgnoredOrchList.SetSelected(i, true);
           
           
            ArrayList toDrop = new ArrayList();
            ArrayList selected = new ArrayList();
            string configpath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string filepath = Path.Combine(configpath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap fileMap2 = new ExeConfigurationFileMap();
            fileMap2.ExeConfigFilename = filepath;
            System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap2, ConfigurationUserLevel.None);
            AppSettingsSection app = config.AppSettings;
            // The stored value is the source of truth here, not the list box, so names missing
            // from the box are kept.
            string ignored = config.AppSettings.Settings["Ignorable_Orchestrations"].Value;
            ArrayList orchNames = new ArrayList();
            orchNames.AddRange(ignored.Split(','));
            
            foreach (string name in orchNames)
            {
                foreach (object item in IgnoredOrchList.SelectedItems)
                {
                    if (name == "" || name == null)
                    {
                        toDrop.Add(name);
                    }
                    if (name == item.ToString())
                    {
                        toDrop.Add(name);
                    }
                }
            }
            foreach (object s in toDrop)
                orchNames.Remove(s);
            string joined = string.Join(",", Array.ConvertAll(orchNames.ToArray(), Convert.ToString));
            app.Settings.Remove("Ignorable_Orchestrations");
            app.Settings.Add("Ignorable_Orchestrations", joined);
            config.Save(ConfigurationSaveMode.Modified);
            foreach (object item in IgnoredOrchList.SelectedItems)
            {
                selected.Add(item);
            }
            foreach (object item in selected)
            {
                IgnoredOrchList.Items.Remove(item);
            }
                        
        }
        /// <summary>
        /// Removes the selected orchestrations from the stored Ignorable_Orchestrations list and
        /// then from IgnoredOrchList, using the same split, filter and rejoin steps as
        /// button16_Click.
        /// </summary>
        private void RemoveSelectedOrch_Click(object sender, EventArgs e)
        {
            // As in button16_Click, the handler carries on after the message, and with no
            // selection the value is rewritten unchanged.
            if (IgnoredOrchList.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select items to remove");
            }
            ArrayList toDrop = new ArrayList();
            ArrayList selected = new ArrayList();
            string configpath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string filepath = Path.Combine(configpath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap fileMap2 = new ExeConfigurationFileMap();
            fileMap2.ExeConfigFilename = filepath;
            System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap2, ConfigurationUserLevel.None);
            AppSettingsSection app = config.AppSettings;
            string ignored = config.AppSettings.Settings["Ignorable_Orchestrations"].Value;
            ArrayList orchNames = new ArrayList();
            orchNames.AddRange(ignored.Split(','));

            foreach (string name in orchNames)
            {
                foreach (object item in IgnoredOrchList.SelectedItems)
                {
                    if (name == "" || name == null)
                    {
                        toDrop.Add(name);
                    }
                    if (name == item.ToString())
                    {
                        toDrop.Add(name);
                    }
                }
            }
            foreach (object s in toDrop)
                orchNames.Remove(s);
            string joined = string.Join(",", Array.ConvertAll(orchNames.ToArray(), Convert.ToString));
            app.Settings.Remove("Ignorable_Orchestrations");
            app.Settings.Add("Ignorable_Orchestrations", joined);
            config.Save(ConfigurationSaveMode.Modified);
            foreach (object item in IgnoredOrchList.SelectedItems)
            {
                selected.Add(item);
            }
            foreach (object item in selected)
            {
                IgnoredOrchList.Items.Remove(item);
            }
        }


        // Refresh the list page 
        private void refreshOrchPage_Click(object sender, EventArgs e)
        {
            // Re-runs the form's load handler so the orchestration lists are repopulated.
            ConfigManager_Load(sender, e);
        }

        // E-Mail Data Saving
        private void button8_Click(object sender, EventArgs e)
        {
            //Save Email Data In Config File
            string configpath = ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            string filepath = Path.Combine(configpath, ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap fileMap2 = new ExeConfigurationFileMap();
            fileMap2.ExeConfigFilename = filepath;
            System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap2, ConfigurationUserLevel.None);
            AppSettingsSection app = config.AppSettings;
            // Indexing with Value throws if any of these keys is absent, so the file must already
            // contain them before saving succeeds.
            string _smtpsetting = config.AppSettings.Settings["SMTPServer"].Value;
            string _porsetting = config.AppSettings.Settings["PortNumber"].Value;
            string _frsetting = config.AppSettings.Settings["FromAddress"].Value;
            string _tosetting = config.AppSettings.Settings["ToAddress"].Value;
            string _ccsetting = config.AppSettings.Settings["CCAddress"].Value;
            string _subject = config.AppSettings.Settings["Subject"].Value;
            // All eight keys are removed and then re-added so that Add writes fresh values rather
            // than appending to existing ones.
            app.Settings.Remove("SMTPServer");
            app.Settings.Remove("PortNumber");
            app.Settings.Remove("FromAddress");
            app.Settings.Remove("PassWord");
            app.Settings.Remove("ToAddress");
            app.Settings.Remove("CCAddress");
            app.Settings.Remove("Subject");
            app.Settings.Remove("FullReport");
            // Values are saved as typed, with no format or range check on the port or addresses.
            app.Settings.Add("SMTPServer", smtp.Text);
            app.Settings.Add("PortNumber", port.Text);
            app.Settings.Add("FromAddress", frm.Text);
            // The password is written to the file encrypted, never as it was typed.
            app.Settings.Add("PassWord", ProtectPassword(password.Text));
            app.Settings.Add("ToAddress", to.Text);
            app.Settings.Add("CCAddress", cc.Text);
            app.Settings.Add("Subject", subj.Text);
            app.Settings.Add("FullReport", fullreport.Text);

            config.Save(ConfigurationSaveMode.Modified);
            // label46 confirms the save; button9_Click hides it again.
            label46.Visible = true;
            MessageBox.Show("Please Click On \"Send Test E-Mail\" To Verify SMTP Settings");
            
        }



        /// <summary>
        /// Sends the failure report through SendFailureReport and then shows label45 as
        /// confirmation.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            SendFailureReport();
            label45.Visible = true;
        }

        /// <summary>
        /// Hides both confirmation labels and re-runs the tab-change handler so the current tab's
        /// fields are reloaded.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            label46.Visible = false;
            label45.Visible = false;
            Tabs_SelectedIndexChanged(sender, e);
        }
        
       
        
        
        private void label51_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are disposed only when called with disposing true; the base form is
            // disposed in both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
                        
    }




}
