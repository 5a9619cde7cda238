namespace ConfigurationToolForBizTalk
{
    partial class ConfigManager
    {
        /// <summary>
        /// Handles removing every ignored receive location. It selects every entry in
        /// AlreadyIgnoredRcvLoc first, so the removal below clears every listed value from
        /// 'Ignorable_ReceiveLocations'.
        /// </summary>
        private void RcvLoc_AllConsider_Click(object sender, System.EventArgs e)
        {
            // Select all items in Box
            int i;
            // Selecting every index makes SelectedItems equal to Items, so the matching loop
            // treats each listed value as one to remove.
            for (i = 0; i < AlreadyIgnoredRcvLoc.Items.Count; i++)
            {
                AlreadyIgnoredRcvLoc.SetSelected(i, true);
            }

            // Variable to store the config values to be removed
            System.Collections.ArrayList EntriesToRemove = new System.Collections.ArrayList();

            // Variable to store the tobe removed items in Box
            System.Collections.ArrayList RemovedItems = new System.Collections.ArrayList();

            // Get Config Path from App.Config of this tool
            string toolConfigPath =
            System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();

            //Combine it with a configuration file name to get complete config file location
            string biztalkconfigFile = System.IO.Path.Combine(
            toolConfigPath, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());

            // Map the external config to a new ExeConfigurationFileMap object
            // Assign the config file location to this new ExeConfigurationFileMap Object
            System.Configuration.ExeConfigurationFileMap fileMap =
                new System.Configuration.ExeConfigurationFileMap();
            // Each handler opens the external file again, so it works on the file as it is on disk
            // now and not on a copy cached when the form loaded.
            fileMap.ExeConfigFilename = biztalkconfigFile;

            // Get the Configuration from this ExeconfigurationFileMap Object
            System.Configuration.Configuration config =
                System.Configuration.ConfigurationManager.OpenMappedExeConfiguration
                                        (fileMap, System.Configuration.ConfigurationUserLevel.None);

            // Changes made through configApp are written by config.Save below. Both refer to the
            // appSettings section of the same opened file.
            System.Configuration.AppSettingsSection configApp =
                                                config.AppSettings;

            // Get the key 'Ignorable_ReceiveLocations' in the Configfile
            string CurrentRcvLoc = config.AppSettings.Settings
                                                ["Ignorable_ReceiveLocations"].Value;
            // The key must already exist in the external file. If it does not, the indexer returns
            // null and reading .Value throws before anything is changed.
            System.Collections.ArrayList tobeArrayList = new System.Collections.ArrayList();
            // Splitting keeps empty pieces. For example, "A,,B" gives "A", "", "B", so empty
            // entries left by earlier edits can be found and dropped here.
            tobeArrayList.AddRange(CurrentRcvLoc.Split(','));

            // Matches are collected first and removed afterwards, because removing from
            // tobeArrayList while the foreach runs over it would throw.
            foreach (string str in tobeArrayList)
            {
                // When nothing is selected, this inner loop never runs. In that case nothing is
                // collected, not even the empty entries.
                foreach (object item in AlreadyIgnoredRcvLoc.SelectedItems)
                {
                    // An empty piece is added once for each selected item. That is enough for
                    // every repeated Remove below to find an empty occurrence.
                    if (str == "" || str == null)
                    {
                        EntriesToRemove.Add(str);
                    }

                    // The comparison is exact and case-sensitive. A value that differs only in
                    // spaces or case around a comma stays in the file.
                    if (str == item.ToString())
                    {
                        EntriesToRemove.Add(str);
                    }
                }
            }

            // ArrayList.Remove drops only the first equal element per call. Each collected copy
            // therefore removes one occurrence, and duplicated values are removed as often as they
            // were matched.
            foreach (object item in EntriesToRemove)
            {
                // Removing a value that is no longer present is ignored, so extra collected copies
                // do no harm.
                tobeArrayList.Remove(item);
            }

            {
                // Rebuilds the stored value from what is left. For example, "A,,B,C" with "B"
                // selected becomes "A,C".
                string sent = string.Join(
                  ",", System.Array.ConvertAll(tobeArrayList.ToArray(), System.Convert.ToString));

                //Remove the key and the corresponding value
                configApp.Settings.Remove("Ignorable_ReceiveLocations");

                // Add the updated value against the key again
                configApp.Settings.Add(
                  "Ignorable_ReceiveLocations", sent);
                // Removing the key and adding it again replaces the value. Calling Add on a key
                // that still exists would append to the old value after a comma.
                config.Save(System.Configuration.ConfigurationSaveMode.Modified);

                // Selected items are copied first, because SelectedItems changes as entries are
                // removed from Items.
                foreach (object item in AlreadyIgnoredRcvLoc.SelectedItems)
                {
                    // Store all the tobe removed items to the variable 'RemovedItems'
                    RemovedItems.Add(item);
                }

                // Remove all the elements from the RemovedItems present in
                // AlreadyIgnoredRcvLoc,which after the deletion
                // AlreadyIgnoredRcvLoc would have only the new updated config value
                foreach (object item in RemovedItems)
                {
                    // Only the list box is trimmed here. The values left in it are not reread from
                    // the file.
                    AlreadyIgnoredRcvLoc.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Intentionally empty handler. The list is only read when the move button is clicked.
        /// </summary>
        private void orchNameList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// Moves the chosen orchestration names into ToBeAddedOrch through MoveListBoxItems.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // The warning does not return, so MoveListBoxItems is still called with an empty
            // selection.
            if (orchNameList.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please select items in the box");
            }

            // Call Function to move items from 'orchNameList' to 'ToBeAddedOrch'
            MoveListBoxItems(orchNameList, ToBeAddedOrch);
        }

        /// <summary>
        /// Appends orchestration names to 'ResumableMessages_OrchestrationName' and then lists the
        /// saved value in AlreadyAddedOrchName.
        /// </summary>
        private void saveOrchName_Click(object sender, System.EventArgs e)
        {
            if (ToBeAddedOrch.SelectedItems.Count == 0 && string.IsNullOrEmpty(OrchNametxtbox.Text))
            {
                System.Windows.Forms.MessageBox.Show("Please add items to save");
                return;
            }

            // Get Config Path from App.Config of this tool
            string toolConfigPath =
            System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();

            //Combine it with a configuration file name to get complete config file location
            string biztalkconfigFile = System.IO.Path.Combine(
            toolConfigPath, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());

            // Map the external config to a new ExeConfigurationFileMap object
            // Assign the config file location to this new ExeConfigurationFileMap Object
            System.Configuration.ExeConfigurationFileMap fileMap =
                        new System.Configuration.ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = biztalkconfigFile;

            // Get the Configuration from this ExeconfigurationFileMap Object
            System.Configuration.Configuration config =
                System.Configuration.ConfigurationManager.OpenMappedExeConfiguration
                    (fileMap, System.Configuration.ConfigurationUserLevel.None);
            
            System.Configuration.AppSettingsSection configApp =
                                        config.AppSettings;


            // A selection in ToBeAddedOrch only acts as a trigger. Every item in the box is added,
            // whether it is selected or not.
            if (ToBeAddedOrch.SelectedItems.Count != 0)
            {
                // Get All items from 'ToBeAddedOrch'
                foreach (string item in ToBeAddedOrch.Items)
                {
                    // Add all of them to the 'AppSettings'
                    AppendSetting(configApp.Settings, "ResumableMessages_OrchestrationName", item);
                }
            }

            if (!string.IsNullOrEmpty(OrchNametxtbox.Text))
            {
                // Typed text is appended as it is. A comma in it becomes a separator, so it is
                // saved as several entries.
                AppendSetting(configApp.Settings, "ResumableMessages_OrchestrationName", OrchNametxtbox.Text);
            }

            // Save the changes to the external config file
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);

            // Clear 'AlreadyAddedOrchName' Box before getting the current config
            AlreadyAddedOrchName.Items.Clear();

            // i counts the non-empty pieces written to valOrch. It never exceeds x.Length, so the
            // array cannot overflow.
            int i = 0;

            // Get the updated Value
            string newKeyValueOrch = config.AppSettings.Settings["ResumableMessages_OrchestrationName"].Value;

            // Leading, doubled or trailing commas produce empty pieces. For example, ",A,,B" gives
            // "", "A", "", "B".
            string[] x = newKeyValueOrch.Split(',');

            // Sized for the worst case. The unused tail stays null, so ",A,,B" fills "A", "B",
            // null, null.
            string[] valOrch = new string[x.Length];

            foreach (string inputString in x)
            {
                if (inputString.Length > 0)
                {
                    valOrch[i] = inputString;
                    i = i + 1;
                }
            }

            System.Collections.Generic.List<string> newValue = new System.Collections.Generic.List<string>();

            // Drops the null tail left in valOrch, so only real entries reach the list box.
            foreach (string s in valOrch)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    newValue.Add(s);
                }
            }

            // Add all the value separated by comma to 'AlreadyAddedOrchName' Box
            AlreadyAddedOrchName.Items.AddRange(newValue.ToArray());
        }

        /// <summary>
        /// Refresh for the resume-orchestration tab. It clears pending input and reloads the lists
        /// through ConfigManager_Load.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            OrchNametxtbox.Clear();
            ToBeAddedOrch.Items.Clear();
            ConfigManager_Load(sender, e);
        }

        /// <summary>
        /// Removes the selected names from 'ResumableMessages_OrchestrationName'. Empty entries are
        /// also cleaned out, but only when something is selected.
        /// </summary>
        private void removeOrchName_Click(object sender, System.EventArgs e)
        {
            // Warn if there is no item selected in 'AlreadyAddedOrchName' Box
            if (AlreadyAddedOrchName.SelectedItems.Count == 0)
            {
                // The handler continues after the warning. With no selection it still saves the
                // key back, which rewrites the value without changing its entries.
                System.Windows.Forms.MessageBox.Show("Please select items to remove");
            }

            // Variable to store the config values to be removed
            System.Collections.ArrayList EntriesToRemove = new System.Collections.ArrayList();

            // Variable to store the tobe removed items in Box
            System.Collections.ArrayList RemovedItems = new System.Collections.ArrayList();

            // Get Config Path from App.Config of this tool
            string toolConfigPath =
            System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();

            //Combine it with a configuration file name to get complete config file location
            string biztalkconfigFile = System.IO.Path.Combine(
            toolConfigPath, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());

            // Map the external config to a new ExeConfigurationFileMap object
            // Assign the config file location to this new ExeConfigurationFileMap Object
            System.Configuration.ExeConfigurationFileMap fileMap =
                new System.Configuration.ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = biztalkconfigFile;

            // Get the Configuration from this ExeconfigurationFileMap Object
            System.Configuration.Configuration config =
                System.Configuration.ConfigurationManager.OpenMappedExeConfiguration
                                        (fileMap, System.Configuration.ConfigurationUserLevel.None);

            System.Configuration.AppSettingsSection configApp =
                                                config.AppSettings;

            // Get the key 'ResumableMessages_OrchestrationName' in the Configfile
            string CurrentOrchNames = config.AppSettings.Settings
                                                ["ResumableMessages_OrchestrationName"].Value;
            // The key must exist, or reading .Value throws. The same split, collect and remove
            // steps as the receive-location removal follow.
            System.Collections.ArrayList tobeArrayList = new System.Collections.ArrayList();
            tobeArrayList.AddRange(CurrentOrchNames.Split(','));

            // Matches are collected into EntriesToRemove and removed later, so the list being
            // enumerated is never modified during the loop.
            foreach (string str in tobeArrayList)
            {
                foreach (object item in AlreadyAddedOrchName.SelectedItems)
                {
                    // Adds the empty piece once per selected item, so repeated empty entries are
                    // removed by the Remove calls below.
                    if (str == "" || str == null)
                    {
                        EntriesToRemove.Add(str);
                    }

                    // The match is exact, case-sensitive and includes any spaces.
                    if (str == item.ToString())
                    {
                        EntriesToRemove.Add(str);
                    }
                }
            }

            // Each Remove call drops one occurrence, so a value listed twice needs two collected
            // copies to disappear entirely.
            foreach (object item in EntriesToRemove)
            {
                tobeArrayList.Remove(item);
            }

            {
                // For example, "X,Y,,Z" with "Y" selected becomes "X,Z".
                string sent = string.Join(
                  ",", System.Array.ConvertAll(tobeArrayList.ToArray(), System.Convert.ToString));

                //Remove the key and the corresponding value
                configApp.Settings.Remove("ResumableMessages_OrchestrationName");

                // Add the updated value against the key again
                configApp.Settings.Add(
                  "ResumableMessages_OrchestrationName", sent);
                // The key was removed and added again first, so this saves a replaced value and
                // not an appended one.
                config.Save(System.Configuration.ConfigurationSaveMode.Modified);

                // Selected items are copied before removal, because SelectedItems shrinks as Items
                // changes.
                foreach (object item in AlreadyAddedOrchName.SelectedItems)
                {
                    // Store all the tobe removed items to the variable 'RemovedItems'
                    RemovedItems.Add(item);
                }

                // Remove all the elements from the RemovedItems present in
                // AlreadyAddedOrchName,which after the deletion
                // AlreadyAddedOrchName would have only the new updated config value
                foreach (object item in RemovedItems)
                {
                    AlreadyAddedOrchName.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Shows input guidance only. Nothing is checked or changed.
        /// </summary>
        private void orchNameTip_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(
                "Please Note that the Orchestration Name to be entered would be only the service name." + System.Environment.NewLine +
                "For Example :-" + System.Environment.NewLine +
                "If the Name value of Orchestration is 'Microsoft.BizTalk.Edi.RoutingOrchestration.BatchRoutingService'" + System.Environment.NewLine +
                "If the Assembly value of Orchestration is 'Microsoft.BizTalk.Edi.RoutingOrchestration, Version=3.0.1.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35'" + System.Environment.NewLine +
                "Then Your ServiceName for Orchestration is Name Value - Assembly Value i.e. 'BatchRoutingService'");
        }

        private void listOfPorts_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            
        }

        private void ToBeAddedOrchURL_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// Moves the chosen send ports into ToBeAddedOrchURL. The warning does not prevent the move
        /// call.
        /// </summary>
        private void button2_Click_1(object sender, System.EventArgs e)
        {
            if (listOfPorts.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please select items in the box");
            }

            // Call Function to move items from 'listOfPorts' to 'ToBeAddedOrchURL'
            MoveListBoxItems(listOfPorts, ToBeAddedOrchURL);
        }

        /// <summary>
        /// Appends send ports to 'ResumableMessages_SendPort'. It works like the orchestration
        /// save: the selection is only a trigger and every staged item is added.
        /// </summary>
        private void saveURL_Click(object sender, System.EventArgs e)
        {
            if (ToBeAddedOrchURL.SelectedItems.Count == 0 && string.IsNullOrEmpty(sndPortName.Text))
            {
                System.Windows.Forms.MessageBox.Show("Please add items to save");
                return;
            }

            // Get Config Path from App.Config of this tool
            string toolConfigPath =
            System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();

            //Combine it with a configuration file name to get complete config file location
            string biztalkconfigFile = System.IO.Path.Combine(
            toolConfigPath, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());

            // Map the external config to a new ExeConfigurationFileMap object
            // Assign the config file location to this new ExeConfigurationFileMap Object
            System.Configuration.ExeConfigurationFileMap fileMap =
                        new System.Configuration.ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = biztalkconfigFile;

            // Get the Configuration from this ExeconfigurationFileMap Object
            System.Configuration.Configuration config =
                System.Configuration.ConfigurationManager.OpenMappedExeConfiguration
                    (fileMap, System.Configuration.ConfigurationUserLevel.None);

            System.Configuration.AppSettingsSection configApp =
                                        config.AppSettings;

            // Nothing is taken from the list box unless at least one of its items is selected,
            // even if it holds items.
            if (ToBeAddedOrchURL.SelectedItems.Count != 0)
            {
                // Get All items from 'ToBeAddedOrchURL'
                foreach (string item in ToBeAddedOrchURL.Items)
                {
                    // Add all of them to the 'AppSettings'
                    AppendSetting(configApp.Settings, "ResumableMessages_SendPort", item);
                }
            }

            if (!string.IsNullOrEmpty(sndPortName.Text))
            {
                // A comma in the typed text splits it into separate entries when the value is read
                // back.
                AppendSetting(configApp.Settings, "ResumableMessages_SendPort", sndPortName.Text);
            }

            // Save the changes to the external config file
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);

            // Clear 'AlreadyAddedURL' Box before getting the current config
            AlreadyAddedURL.Items.Clear();

            int i = 0;

            // Get the updated Value
            string newKeyValueURL = config.AppSettings.Settings["ResumableMessages_SendPort"].Value;

            string[] x = newKeyValueURL.Split(',');

            // Holds the compacted non-empty pieces. The null tail is filtered out below.
            string[] valURL = new string[x.Length];

            foreach (string inputString in x)
            {
                if (inputString.Length > 0)
                {
                    valURL[i] = inputString;
                    i = i + 1;
                }
            }

            System.Collections.Generic.List<string> newValue = new System.Collections.Generic.List<string>();

            foreach (string s in valURL)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    newValue.Add(s);
                }
            }

            // Add all the value separated by comma to 'AlreadyAddedURL' Box
            AlreadyAddedURL.Items.AddRange(newValue.ToArray());
        }

        /// <summary>
        /// Clears the staged send ports and reloads the tab's lists through
        /// ResumeTabs_SelectedIndexChanged.
        /// </summary>
        private void refreshOrchURL_Click(object sender, System.EventArgs e)
        {
            ToBeAddedOrchURL.Items.Clear();
            ResumeTabs_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Removes the selected send ports from 'ResumableMessages_SendPort'.
        /// </summary>
        private void button7_Click(object sender, System.EventArgs e)
        {
            // Warn if there is no item selected in 'AlreadyAddedURL' Box
            if (AlreadyAddedURL.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please select items to remove");
            }

            // Variable to store the config values to be removed
            System.Collections.ArrayList EntriesToRemove = new System.Collections.ArrayList();

            // Variable to store the tobe removed items in Box
            System.Collections.ArrayList RemovedItems = new System.Collections.ArrayList();

            // Get Config Path from App.Config of this tool
            string toolConfigPath =
            System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();

            //Combine it with a configuration file name to get complete config file location
            string biztalkconfigFile = System.IO.Path.Combine(
            toolConfigPath, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());

            // Map the external config to a new ExeConfigurationFileMap object
            // Assign the config file location to this new ExeConfigurationFileMap Object
            System.Configuration.ExeConfigurationFileMap fileMap =
                new System.Configuration.ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = biztalkconfigFile;

            // Get the Configuration from this ExeconfigurationFileMap Object
            System.Configuration.Configuration config =
                System.Configuration.ConfigurationManager.OpenMappedExeConfiguration
                                        (fileMap, System.Configuration.ConfigurationUserLevel.None);

            System.Configuration.AppSettingsSection configApp =
                                                config.AppSettings;

            // Get the key 'ResumableMessages_SendPort' in the Configfile
            string CurrentSendPorts = config.AppSettings.Settings
                                                ["ResumableMessages_SendPort"].Value;
            // The key must exist, or reading .Value throws.
            System.Collections.ArrayList tobeArrayList = new System.Collections.ArrayList();
            tobeArrayList.AddRange(CurrentSendPorts.Split(','));

            foreach (string str in tobeArrayList)
            {
                foreach (object item in AlreadyAddedURL.SelectedItems)
                {
                    // Empty pieces are collected only while some item is selected, once per
                    // selected item.
                    if (str == "" || str == null)
                    {
                        EntriesToRemove.Add(str);
                    }

                    if (str == item.ToString())
                    {
                        EntriesToRemove.Add(str);
                    }
                }
            }

            foreach (object item in EntriesToRemove)
            {
                tobeArrayList.Remove(item);
            }

            {
                // Rejoins the remaining entries. If all of them are removed, the key is saved with
                // an empty value.
                string sent = string.Join(
                  ",", System.Array.ConvertAll(tobeArrayList.ToArray(), System.Convert.ToString));

                //Remove the key and the corresponding value
                configApp.Settings.Remove("ResumableMessages_SendPort");

                // Add the updated value against the key again
                configApp.Settings.Add(
                  "ResumableMessages_SendPort", sent);
                // Save happens before the list box is trimmed, so a failed save leaves the list
                // box unchanged.
                config.Save(System.Configuration.ConfigurationSaveMode.Modified);

                foreach (object item in AlreadyAddedURL.SelectedItems)
                {
                    // Store all the tobe removed items to the variable 'RemovedItems'
                    RemovedItems.Add(item);
                }

                // Remove all the elements from the RemovedItems present in
                // AlreadyAddedURL,which after the deletion
                // AlreadyAddedURL would have only the new updated config value
                foreach (object item in RemovedItems)
                {
                    AlreadyAddedURL.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Appends the typed error description to 'ResumableMessages_ErrorDescription'.
        /// </summary>
        private void saveErrDesc_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(errDescInput.Text))
            {
                System.Windows.Forms.MessageBox.Show("Please Input the Error Description");
                return;
            }

            // Get Config Path from App.Config of this tool
            string toolConfigPath =
            System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();

            //Combine it with a configuration file name to get complete config file location
            string biztalkconfigFile = System.IO.Path.Combine(
            toolConfigPath, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());

            // Map the external config to a new ExeConfigurationFileMap object
            // Assign the config file location to this new ExeConfigurationFileMap Object
            System.Configuration.ExeConfigurationFileMap fileMap =
                        new System.Configuration.ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = biztalkconfigFile;

            // Get the Configuration from this ExeconfigurationFileMap Object
            System.Configuration.Configuration config =
                System.Configuration.ConfigurationManager.OpenMappedExeConfiguration
                    (fileMap, System.Configuration.ConfigurationUserLevel.None);

            System.Configuration.AppSettingsSection configApp =
                                        config.AppSettings;

            if (!string.IsNullOrEmpty(errDescInput.Text))
            {
                // A description that contains commas is stored as several entries, because the
                // value is split on ',' when read.
                AppendSetting(configApp.Settings, "ResumableMessages_ErrorDescription", errDescInput.Text);
            }

            // Save the changes to the external config file
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);

            // Clear 'AlreadySavedErrDes' Box before getting the current config
            AlreadySavedErrDes.Items.Clear();

            int i = 0;

            // If nothing was added and the key is absent, this read throws.
            string newKeyValueErrDesc = config.AppSettings.Settings["ResumableMessages_ErrorDescription"].Value;

            string[] x = newKeyValueErrDesc.Split(',');

            string[] valErrDesc = new string[x.Length];

            foreach (string inputString in x)
            {
                if (inputString.Length > 0)
                {
                    valErrDesc[i] = inputString;
                    i = i + 1;
                }
            }

            System.Collections.Generic.List<string> newValue = new System.Collections.Generic.List<string>();

            foreach (string s in valErrDesc)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    newValue.Add(s);
                }
            }

            // Add all the value separated by comma to 'AlreadySavedErrDes' Box
            AlreadySavedErrDes.Items.AddRange(newValue.ToArray());
        }

        /// <summary>
        /// Clears the input and reloads the lists through ConfigManager_Load.
        /// </summary>
        private void refreshErrDes_Click(object sender, System.EventArgs e)
        {
            errDescInput.Clear();
            ConfigManager_Load(sender, e);
        }

        /// <summary>
        /// Removes the selected descriptions from 'ResumableMessages_ErrorDescription'.
        /// </summary>
        private void removeErrDesc_Click(object sender, System.EventArgs e)
        {
            // Warn if there is no item selected in 'AlreadySavedErrDes' Box
            if (AlreadySavedErrDes.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please select items to remove");
            }

            // Variable to store the config values to be removed
            System.Collections.ArrayList EntriesToRemove = new System.Collections.ArrayList();

            // Variable to store the tobe removed items in Box
            System.Collections.ArrayList RemovedItems = new System.Collections.ArrayList();

            // Get Config Path from App.Config of this tool
            string toolConfigPath =
            System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();

            //Combine it with a configuration file name to get complete config file location
            string biztalkconfigFile = System.IO.Path.Combine(
            toolConfigPath, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());

            // Map the external config to a new ExeConfigurationFileMap object
            // Assign the config file location to this new ExeConfigurationFileMap Object
            System.Configuration.ExeConfigurationFileMap fileMap =
                new System.Configuration.ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = biztalkconfigFile;

            // Get the Configuration from this ExeconfigurationFileMap Object
            System.Configuration.Configuration config =
                System.Configuration.ConfigurationManager.OpenMappedExeConfiguration
                                        (fileMap, System.Configuration.ConfigurationUserLevel.None);

            System.Configuration.AppSettingsSection configApp =
                                                config.AppSettings;

            // Get the key 'ResumableMessages_ErrorDescription' in the Configfile
            string CurrentErrDesc = config.AppSettings.Settings
                                                ["ResumableMessages_ErrorDescription"].Value;
            // The key must exist before this read.
            System.Collections.ArrayList tobeArrayList = new System.Collections.ArrayList();
            tobeArrayList.AddRange(CurrentErrDesc.Split(','));

            foreach (string str in tobeArrayList)
            {
                foreach (object item in AlreadySavedErrDes.SelectedItems)
                {
                    if (str == "" || str == null)
                    {
                        EntriesToRemove.Add(str);
                    }

                    if (str == item.ToString())
                    {
                        EntriesToRemove.Add(str);
                    }
                }
            }

            foreach (object item in EntriesToRemove)
            {
                tobeArrayList.Remove(item);
            }

            {
                // Keeps the order of the remaining entries.
                string sent = string.Join(
                  ",", System.Array.ConvertAll(tobeArrayList.ToArray(), System.Convert.ToString));

                //Remove the key and the corresponding value
                configApp.Settings.Remove("ResumableMessages_ErrorDescription");

                // Add the updated value against the key again
                configApp.Settings.Add(
                  "ResumableMessages_ErrorDescription", sent);
                // The value was replaced by removing the key and adding it again, so it is not
                // appended to the old value.
                config.Save(System.Configuration.ConfigurationSaveMode.Modified);

                foreach (object item in AlreadySavedErrDes.SelectedItems)
                {
                    // Store all the tobe removed items to the variable 'RemovedItems'
                    RemovedItems.Add(item);
                }

                // Remove all the elements from the RemovedItems present in
                // AlreadySavedErrDes,which after the deletion
                // AlreadySavedErrDes would have only the new updated config value
                foreach (object item in RemovedItems)
                {
                    AlreadySavedErrDes.Items.Remove(item);
                }
            }
        }

        private void listOrchTerminate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Moves the chosen orchestrations into ToBeTerminateOrch. No selection check is made here.
        /// </summary>
        private void Move_TerOrch_Click(object sender, System.EventArgs e)
        {
            MoveListBoxItems(listOrchTerminate, ToBeTerminateOrch);
        }

        /// <summary>
        /// Appends orchestration names to 'TerminateMessages_OrchestrationName' and lists the saved
        /// value.
        /// </summary>
        private void save_TerOrch_Click(object sender, System.EventArgs e)
        {
            if (ToBeTerminateOrch.SelectedItems.Count == 0 && string.IsNullOrEmpty(textBox_OrchNameToTerminate.Text))
            {
                System.Windows.Forms.MessageBox.Show("Please add items to save");
                return;
            }

            // Get Config Path from App.Config of this tool
            string toolConfigPath =
            System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();

            //Combine it with a configuration file name to get complete config file location
            string biztalkconfigFile = System.IO.Path.Combine(
            toolConfigPath, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());

            // Map the external config to a new ExeConfigurationFileMap object
            // Assign the config file location to this new ExeConfigurationFileMap Object
            System.Configuration.ExeConfigurationFileMap fileMap =
                        new System.Configuration.ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = biztalkconfigFile;

            // Get the Configuration from this ExeconfigurationFileMap Object
            System.Configuration.Configuration config =
                System.Configuration.ConfigurationManager.OpenMappedExeConfiguration
                    (fileMap, System.Configuration.ConfigurationUserLevel.None);

            System.Configuration.AppSettingsSection configApp =
                                        config.AppSettings;

            // If any item is selected, every staged item is saved, not only the selected ones.
            if (ToBeTerminateOrch.SelectedItems.Count != 0)
            {
                // Get All items from 'ToBeTerminateOrch'
                foreach (string item in ToBeTerminateOrch.Items)
                {
                    // Add all of them to the 'AppSettings'
                    AppendSetting(configApp.Settings, "TerminateMessages_OrchestrationName", item);
                }
            }

            if (!string.IsNullOrEmpty(textBox_OrchNameToTerminate.Text))
            {
                AppendSetting(configApp.Settings, "TerminateMessages_OrchestrationName", textBox_OrchNameToTerminate.Text);
            }

            // Save the changes to the external config file
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);

            // Clear 'AlreadyTerminateOrch' Box before getting the current config
            AlreadyTerminateOrch.Items.Clear();

            int i = 0;

            // Get the updated Value
            string newKeyValueOrch = config.AppSettings.Settings["TerminateMessages_OrchestrationName"].Value;

            string[] x = newKeyValueOrch.Split(',');

            // Values are compacted here, and the null tail is filtered out below.
            string[] valOrch = new string[x.Length];

            foreach (string inputString in x)
            {
                if (inputString.Length > 0)
                {
                    valOrch[i] = inputString;
                    i = i + 1;
                }
            }

            System.Collections.Generic.List<string> newValue = new System.Collections.Generic.List<string>();

            foreach (string s in valOrch)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    newValue.Add(s);
                }
            }
                        
            // Add all the value separated by comma to 'AlreadyTerminateOrch' Box
            AlreadyTerminateOrch.Items.AddRange(newValue.ToArray());
        }

        /// <summary>
        /// Clears the pending input and reloads the lists through ConfigManager_Load.
        /// </summary>
        private void refresh_terorch_Click(object sender, System.EventArgs e)
        {
            textBox_OrchNameToTerminate.Clear();
            ToBeTerminateOrch.Items.Clear();
            ConfigManager_Load(sender, e);
        }

        /// <summary>
        /// Removes the selected names from 'TerminateMessages_OrchestrationName'.
        /// </summary>
        private void remove_terOrch_Click(object sender, System.EventArgs e)
        {
            // Warn if there is no item selected in 'AlreadyTerminateOrch' Box
            if (AlreadyTerminateOrch.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please select items to remove");
            }

            // Variable to store the config values to be removed
            System.Collections.ArrayList EntriesToRemove = new System.Collections.ArrayList();

            // Variable to store the tobe removed items in Box
            System.Collections.ArrayList RemovedItems = new System.Collections.ArrayList();

            // Get Config Path from App.Config of this tool
            string toolConfigPath =
            System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();

            //Combine it with a configuration file name to get complete config file location
            string biztalkconfigFile = System.IO.Path.Combine(
            toolConfigPath, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());

            // Map the external config to a new ExeConfigurationFileMap object
            // Assign the config file location to this new ExeConfigurationFileMap Object
            System.Configuration.ExeConfigurationFileMap fileMap =
                new System.Configuration.ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = biztalkconfigFile;

            // Get the Configuration from this ExeconfigurationFileMap Object
            System.Configuration.Configuration config =
                System.Configuration.ConfigurationManager.OpenMappedExeConfiguration
                                        (fileMap, System.Configuration.ConfigurationUserLevel.None);

            System.Configuration.AppSettingsSection configApp =
                                                config.AppSettings;

            // Get the key 'TerminateMessages_OrchestrationName' in the Configfile
            string CurrentOrchNames = config.AppSettings.Settings
                                                ["TerminateMessages_OrchestrationName"].Value;
            // The key must exist, or reading .Value throws.
            System.Collections.ArrayList tobeArrayList = new System.Collections.ArrayList();
            tobeArrayList.AddRange(CurrentOrchNames.Split(','));

            foreach (string str in tobeArrayList)
            {
                foreach (object item in AlreadyTerminateOrch.SelectedItems)
                {
                    // Collects empty pieces once per selected item, so that they are removed.
                    if (str == "" || str == null)
                    {
                        EntriesToRemove.Add(str);
                    }

                    if (str == item.ToString())
                    {
                        EntriesToRemove.Add(str);
                    }
                }
            }

            foreach (object item in EntriesToRemove)
            {
                tobeArrayList.Remove(item);
            }

            {
                // For example, "P,Q" with both selected becomes an empty value.
                string sent = string.Join(
                  ",", System.Array.ConvertAll(tobeArrayList.ToArray(), System.Convert.ToString));

                //Remove the key and the corresponding value
                configApp.Settings.Remove("TerminateMessages_OrchestrationName");

                // Add the updated value against the key again
                configApp.Settings.Add(
                  "TerminateMessages_OrchestrationName", sent);
                config.Save(System.Configuration.ConfigurationSaveMode.Modified);

                foreach (object item in AlreadyTerminateOrch.SelectedItems)
                {
                    // Store all the tobe removed items to the variable 'RemovedItems'
                    RemovedItems.Add(item);
                }

                // Remove all the elements from the RemovedItems present in
                // AlreadyTerminateOrch,which after the deletion
                // AlreadyTerminateOrch would have only the new updated config value
                foreach (object item in RemovedItems)
                {
                    AlreadyTerminateOrch.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// Shows the same orchestration-name guidance as orchNameTip_Click.
        /// </summary>
        private void button5_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(
                "Please Note that the Orchestration Name to be entered would be only the service name." + System.Environment.NewLine +
                "For Example :-" + System.Environment.NewLine +
                "If the Name value of Orchestration is 'Microsoft.BizTalk.Edi.RoutingOrchestration.BatchRoutingService'" + System.Environment.NewLine +
                "If the Assembly value of Orchestration is 'Microsoft.BizTalk.Edi.RoutingOrchestration, Version=3.0.1.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35'" + System.Environment.NewLine +
                "Then Your ServiceName for Orchestration is Name Value - Assembly Value i.e. 'BatchRoutingService'");
        }

        private void list_sndPortName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// Moves the chosen send ports into TobeAdded_SndTerm. No selection check is made here.
        /// </summary>
        private void button14_Click(object sender, System.EventArgs e)
        {
            // Call Function to move items from 'list_sndPortName' to 'TobeAdded_SndTerm'
            MoveListBoxItems(list_sndPortName, TobeAdded_SndTerm);
        }

        /// <summary>
        /// Appends send ports to 'TerminateMessages_SendPort' and lists the saved value in
        /// ListedSndPorts.
        /// </summary>
        private void button13_Click(object sender, System.EventArgs e)
        {
            if (TobeAdded_SndTerm.SelectedItems.Count == 0 && string.IsNullOrEmpty(sndPortTextbox.Text))
            {
                System.Windows.Forms.MessageBox.Show("Please add items to save");
                return;
            }

            // Get Config Path from App.Config of this tool
            string toolConfigPath =
            System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();

            //Combine it with a configuration file name to get complete config file location
            string biztalkconfigFile = System.IO.Path.Combine(
            toolConfigPath, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());

            // Map the external config to a new ExeConfigurationFileMap object
            // Assign the config file location to this new ExeConfigurationFileMap Object
            System.Configuration.ExeConfigurationFileMap fileMap =
                        new System.Configuration.ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = biztalkconfigFile;

            // Get the Configuration from this ExeconfigurationFileMap Object
            System.Configuration.Configuration config =
                System.Configuration.ConfigurationManager.OpenMappedExeConfiguration
                    (fileMap, System.Configuration.ConfigurationUserLevel.None);

            System.Configuration.AppSettingsSection configApp =
                                        config.AppSettings;

            // A selection triggers the save of every staged item.
            if (TobeAdded_SndTerm.SelectedItems.Count != 0)
            {
                // Get All items from 'TobeAdded_SndTerm'
                foreach (string item in TobeAdded_SndTerm.Items)
                {
                    // Add all of them to the 'AppSettings'
                    AppendSetting(configApp.Settings, "TerminateMessages_SendPort", item);
                }
            }

            if (!string.IsNullOrEmpty(sndPortTextbox.Text))
            {
                AppendSetting(configApp.Settings, "TerminateMessages_SendPort", sndPortTextbox.Text);
            }

            // Save the changes to the external config file
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);

            // Clear 'ListedSndPorts' Box before getting the current config
            ListedSndPorts.Items.Clear();

            int i = 0;

            // Get the updated Value
            string newKeyValueTermPort = config.AppSettings.Settings["TerminateMessages_SendPort"].Value;

            string[] x = newKeyValueTermPort.Split(',');

            // Holds the compacted non-empty pieces, with a null tail.
            string[] valTermPort = new string[x.Length];

            foreach (string inputString in x)
            {
                if (inputString.Length > 0)
                {
                    valTermPort[i] = inputString;
                    i = i + 1;
                }
            }

            System.Collections.Generic.List<string> newValue = new System.Collections.Generic.List<string>();

            foreach (string s in valTermPort)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    newValue.Add(s);
                }
            }

            // Add all the value separated by comma to 'ListedSndPorts' Box
            ListedSndPorts.Items.AddRange(newValue.ToArray());
        }

        /// <summary>
        /// Clears the pending send-port input and reloads the tab through
        /// TerminateTabs_SelectedIndexChanged.
        /// </summary>
        private void button12_Click(object sender, System.EventArgs e)
        {
            sndPortTextbox.Clear();
            TobeAdded_SndTerm.Items.Clear();
            TerminateTabs_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Removes the selected ports from 'TerminateMessages_SendPort'.
        /// </summary>
        private void button11_Click(object sender, System.EventArgs e)
        {
            // Warn if there is no item selected in 'ListedSndPorts' Box
            if (ListedSndPorts.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please select items to remove");
            }

            // Variable to store the config values to be removed
            System.Collections.ArrayList EntriesToRemove = new System.Collections.ArrayList();

            // Variable to store the tobe removed items in Box
            System.Collections.ArrayList RemovedItems = new System.Collections.ArrayList();

            // Get Config Path from App.Config of this tool
            string toolConfigPath =
            System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();

            //Combine it with a configuration file name to get complete config file location
            string biztalkconfigFile = System.IO.Path.Combine(
            toolConfigPath, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());

            // Map the external config to a new ExeConfigurationFileMap object
            // Assign the config file location to this new ExeConfigurationFileMap Object
            System.Configuration.ExeConfigurationFileMap fileMap =
                new System.Configuration.ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = biztalkconfigFile;

            // Get the Configuration from this ExeconfigurationFileMap Object
            System.Configuration.Configuration config =
                System.Configuration.ConfigurationManager.OpenMappedExeConfiguration
                                        (fileMap, System.Configuration.ConfigurationUserLevel.None);

            System.Configuration.AppSettingsSection configApp =
                                                config.AppSettings;

            // Get the key 'TerminateMessages_SendPort' in the Configfile
            string CurrentSendPorts = config.AppSettings.Settings
                                                ["TerminateMessages_SendPort"].Value;
            // The key must exist before .Value is read.
            System.Collections.ArrayList tobeArrayList = new System.Collections.ArrayList();
            tobeArrayList.AddRange(CurrentSendPorts.Split(','));

            foreach (string str in tobeArrayList)
            {
                foreach (object item in ListedSndPorts.SelectedItems)
                {
                    // Empty pieces are collected only while items are selected.
                    if (str == "" || str == null)
                    {
                        EntriesToRemove.Add(str);
                    }

                    if (str == item.ToString())
                    {
                        EntriesToRemove.Add(str);
                    }
                }
            }

            foreach (object item in EntriesToRemove)
            {
                tobeArrayList.Remove(item);
            }

            {
                string sent = string.Join(
                  ",", System.Array.ConvertAll(tobeArrayList.ToArray(), System.Convert.ToString));

                //Remove the key and the corresponding value
                configApp.Settings.Remove("TerminateMessages_SendPort");

                // Add the updated value against the key again
                configApp.Settings.Add(
                  "TerminateMessages_SendPort", sent);
                // Save happens before ListedSndPorts is trimmed.
                config.Save(System.Configuration.ConfigurationSaveMode.Modified);

                foreach (object item in ListedSndPorts.SelectedItems)
                {
                    // Store all the tobe removed items to the variable 'RemovedItems'
                    RemovedItems.Add(item);
                }

                // Remove all the elements from the RemovedItems present in
                // ListedSndPorts,which after the deletion
                // ListedSndPorts would have only the new updated config value
                foreach (object item in RemovedItems)
                {
                    ListedSndPorts.Items.Remove(item);
                }
            }
        }

        private void textBox3_TextChanged(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// Appends the typed error description to 'TerminateMessages_ErrorDescription'.
        /// </summary>
        private void button17_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(textBox3.Text))
            {
                System.Windows.Forms.MessageBox.Show("Please Input the Error Description");
                return;
            }

            // Get Config Path from App.Config of this tool
            string toolConfigPath =
            System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();

            //Combine it with a configuration file name to get complete config file location
            string biztalkconfigFile = System.IO.Path.Combine(
            toolConfigPath, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());

            // Map the external config to a new ExeConfigurationFileMap object
            // Assign the config file location to this new ExeConfigurationFileMap Object
            System.Configuration.ExeConfigurationFileMap fileMap =
                        new System.Configuration.ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = biztalkconfigFile;

            // Get the Configuration from this ExeconfigurationFileMap Object
            System.Configuration.Configuration config =
                System.Configuration.ConfigurationManager.OpenMappedExeConfiguration
                    (fileMap, System.Configuration.ConfigurationUserLevel.None);

            System.Configuration.AppSettingsSection configApp =
                                        config.AppSettings;

            if (!string.IsNullOrEmpty(textBox3.Text))
            {
                AppendSetting(configApp.Settings, "TerminateMessages_ErrorDescription", textBox3.Text);
            }

            // Save the changes to the external config file
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);

            // Clear 'listofErrDes' Box before getting the current config
            listofErrDes.Items.Clear();

            int i = 0;

            // If nothing was added and the key is absent, this read throws.
            string newKeyValueDescr = config.AppSettings.Settings["TerminateMessages_ErrorDescription"].Value;

            string[] x = newKeyValueDescr.Split(',');

            // Sized to the number of pieces. Unused slots stay null and are skipped below.
            string[] valDescr = new string[x.Length];

            foreach (string inputString in x)
            {
                if (inputString.Length > 0)
                {
                    valDescr[i] = inputString;
                    i = i + 1;
                }
            }

            System.Collections.Generic.List<string> newValue = new System.Collections.Generic.List<string>();

            foreach (string s in valDescr)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    newValue.Add(s);
                }
            }

            // Add all the value separated by comma to 'listofErrDes' Box
            listofErrDes.Items.AddRange(newValue.ToArray());
        }

        /// <summary>
        /// Clears the description input and reloads the tab through
        /// TerminateTabs_SelectedIndexChanged.
        /// </summary>
        private void button15_Click(object sender, System.EventArgs e)
        {
            textBox3.Clear();

            TerminateTabs_SelectedIndexChanged(sender, e);
        }
    }
}
