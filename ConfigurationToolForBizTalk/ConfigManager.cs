/*
 * A Windows Forms editor that lists BizTalk artifacts and the names saved against them. It reads
 * host instances, send ports, receive locations and orchestrations through WMI, using the scope
 * named in the tool's own appSettings, and shows beside each list the names stored as
 * comma-separated values in a second configuration file opened by path. The tool's appSettings
 * must supply BizTalkServer, ToolConfigPath and ConfigFileName, and the mapped file must hold
 * every key read here. Load fills the first lists; later tab switches re-read the send port, error
 * description and mail settings from the same file, and some of those tabs copy lists that load
 * filled. ProtectPassword and UnprotectPassword convert the mail password between its typed and
 * stored forms.
 */
namespace ConfigurationToolForBizTalk
{
    using System;
    using System.Configuration;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;
    using System.Management;
    using System.Windows.Forms;
    using System.ComponentModel;

    public partial class ConfigManager : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl hostConfig;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Filled on load with the HostName of each host instance whose HostType is 1. restartHost
        /// receives the same array.
        /// </summary>
        private System.Windows.Forms.ListBox hostList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button MoveRight;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Holds the names read from the Ignorable_HostInstance setting, with empty entries
        /// dropped.
        /// </summary>
        private System.Windows.Forms.ListBox IgnoreListFromConfig;
        private System.Windows.Forms.Button MoveLeft;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Every send port name the WMI query returns. The send port and URL tab later copies this
        /// list into listOfPorts, so that tab depends on load having run.
        /// </summary>
        private System.Windows.Forms.ListBox sndPortList;
        /// <summary>
        /// Holds the names read from the Ignorable_SendPorts setting.
        /// </summary>
        private System.Windows.Forms.ListBox IgnoredSndPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button MoveToIgnoreSndPort;
        private System.Windows.Forms.Button refreshHostpage;
        private System.Windows.Forms.Button removeIgnoredSndPort;
        private System.Windows.Forms.Button refreshSndPortPage;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button RemoveRcvLocFromConfig;
        private System.Windows.Forms.Button RefreshRcvLocPage;
        private System.Windows.Forms.Button RcvLocToIgnoreList;
        private System.Windows.Forms.ListBox rcvLocList;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Holds the names read from the Ignorable_ReceiveLocations setting.
        /// </summary>
        private System.Windows.Forms.ListBox AlreadyIgnoredRcvLoc;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button saveOrchName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Holds the names read from the ResumableMessages_OrchestrationName setting.
        /// </summary>
        private System.Windows.Forms.ListBox AlreadyAddedOrchName;
        private System.Windows.Forms.ListBox ToBeAddedOrch;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Holds orchestration names with the assembly name and all dots removed. Load copies its
        /// non-empty entries into orchList.
        /// </summary>
        private System.Windows.Forms.ListBox orchNameList;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button removeOrchName;
        private System.Windows.Forms.TextBox OrchNametxtbox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button orchNameTip;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button refreshOrchURL;
        private System.Windows.Forms.Button saveURL;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Rebuilt from the ResumableMessages_SendPort setting each time tabPage7 is selected.
        /// </summary>
        private System.Windows.Forms.ListBox AlreadyAddedURL;
        private System.Windows.Forms.ListBox ToBeAddedOrchURL;
        /// <summary>
        /// Cleared on every tabControl1 tab change. It is refilled from sndPortList only when
        /// tabPage7 is the selected tab.
        /// </summary>
        private System.Windows.Forms.ListBox listOfPorts;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox sndPortName;
        private System.Windows.Forms.TextBox errDescInput;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button saveErrDesc;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Rebuilt from the ResumableMessages_ErrorDescription setting each time tabPage8 is
        /// selected.
        /// </summary>
        private System.Windows.Forms.ListBox AlreadySavedErrDes;
        private System.Windows.Forms.Button refreshErrDes;
        private System.Windows.Forms.Button removeErrDesc;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox_OrchNameToTerminate;
        private System.Windows.Forms.Button remove_terOrch;
        private System.Windows.Forms.Button refresh_terorch;
        private System.Windows.Forms.Button save_TerOrch;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        /// <summary>
        /// Holds the names read from the TerminateMessages_OrchestrationName setting.
        /// </summary>
        private System.Windows.Forms.ListBox AlreadyTerminateOrch;
        private System.Windows.Forms.ListBox ToBeTerminateOrch;
        private System.Windows.Forms.Button Move_TerOrch;
        /// <summary>
        /// Filled on load by a second, separate orchestration query. Its names are trimmed the same
        /// way as those in orchNameList.
        /// </summary>
        private System.Windows.Forms.ListBox listOrchTerminate;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox sndPortTextbox;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ListBox ListedSndPorts;
        private System.Windows.Forms.ListBox TobeAdded_SndTerm;
        private System.Windows.Forms.ListBox list_sndPortName;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ListBox listofErrDes;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox smtp;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox port;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox to;
        private System.Windows.Forms.TextBox frm;
        private System.Windows.Forms.TextBox cc;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox subj;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button sndPort_AllConsider;
        private System.Windows.Forms.Button sndPort_AllIgnore;
        private System.Windows.Forms.Button RcvLoc_AllConsider;
        private System.Windows.Forms.Button RcvLoc_AllIgnore;
        private System.Windows.Forms.TabPage orchConfig;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Button refreshOrchPage;
        private System.Windows.Forms.Button RemoveAllOrch;
        private System.Windows.Forms.Button AddAllOrch;
        private System.Windows.Forms.Button RemoveSelectedOrch;
        private System.Windows.Forms.Button AddSelectedOrch;
        /// <summary>
        /// Holds the names read from the Ignorable_Orchestrations setting.
        /// </summary>
        private System.Windows.Forms.ListBox IgnoredOrchList;
        private System.Windows.Forms.ListBox orchList;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.ListBox listBox3;
        private System.Windows.Forms.ListBox listBox4;
        private System.Windows.Forms.Label label30;
        /// <summary>
        /// Receives the decoded PassWord setting when the mail tab opens.
        /// </summary>
        private System.Windows.Forms.TextBox password;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.ComboBox fullreport;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        /// <summary>
        /// Holds the same host names as hostList, taken from the same array on load.
        /// </summary>
        private System.Windows.Forms.ListBox restartHost;
        private System.Windows.Forms.Button allHostStart;
        private System.Windows.Forms.Button selHostStart;

        /// <summary>
        /// Constructor. Initializes the form.
        /// </summary>
        public ConfigManager()
        {
            // InitializeComponent and all three handler subscriptions share one try block. An
            // exception in any of them skips the subscriptions that follow it, and the constructor
            // still returns a form that may be only partly built.
            try
            {
                InitializeComponent();
                // Tab changes drive the later refreshes. hostConfig fills the mail tab,
                // tabControl1 fills the resume lists and tabControl2 gets its own handler; none of
                // these run during load.
                hostConfig.SelectedIndexChanged += new EventHandler(this.Tabs_SelectedIndexChanged);
                tabControl1.SelectedIndexChanged += new EventHandler(this.ResumeTabs_SelectedIndexChanged);
                tabControl2.SelectedIndexChanged += new EventHandler(this.TerminateTabs_SelectedIndexChanged);
            }
            catch (Exception)
            {
                // The exception itself is discarded, so the user sees only this fixed text,
                // whatever the cause.
                MessageBox.Show("Please Ensure that the Config File for this tool has correct Path to the Execution Application Config File. Read the Installation Document for more details");
            }
        }

        /// <summary>
        /// Loads Host Instances, SendPort and ReceiveLocations during load Event
        /// Also Deserializes the Ignorable hostinstances from the config file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigManager_Load(object sender, System.EventArgs e)
        {
            // Both host lists are cleared first, so running load again replaces their entries
            // instead of adding them a second time.
            hostList.Items.Clear();
            restartHost.Items.Clear();
            int i = 0;
            // To Add list of Host Instances
            EnumerationOptions options = new EnumerationOptions();
            // With ReturnImmediately set to false, each Get call blocks until the query completes.
            // Get is called once for Count and again for the foreach, so the query runs twice: the
            // array is sized by the first run and filled by the second.
            options.ReturnImmediately = false;
            // The BizTalkServer setting is used as the WMI scope path. Every query in this method
            // uses the same scope, so that setting must name a reachable management namespace.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_HostInstance where HostType=1", options);
            int count = searcher.Get().Count;
            string[] arrHostNames = new string[count];
            foreach (ManagementObject oHostInstance in searcher.Get())
            {
                // i advances once per instance, so names keep the order in which WMI enumerates
                // them; they are not sorted.
                arrHostNames[i] = oHostInstance["HostName"].ToString();
                i++;
            }
            // The same array goes into both list boxes, so hostList and restartHost always show
            // identical host names after load.
            hostList.Items.AddRange(arrHostNames);
            restartHost.Items.AddRange(arrHostNames);

            // Clearing the Ignore list, before actually adding the previously deserialized ignore list
            IgnoreListFromConfig.Items.Clear();

            // To Read/Deserialize the Existing ConfigFile                  
            string hostLocation = System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
            // The file path is ToolConfigPath joined with ConfigFileName. For example, "tooldir"
            // and "app.config" give "tooldir\app.config"; if ConfigFileName is a rooted path,
            // Path.Combine returns that path alone.
            string hostPath = System.IO.Path.Combine(hostLocation, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());
            ExeConfigurationFileMap hostMap = new ExeConfigurationFileMap();
            hostMap.ExeConfigFilename = hostPath;
            // ConfigurationUserLevel.None opens only the mapped file, with no per-user files
            // layered on top. Each section of this method opens that file afresh rather than
            // sharing one Configuration object.
            Configuration hostExeConfig = ConfigurationManager.OpenMappedExeConfiguration(hostMap, ConfigurationUserLevel.None);
            // The value is read directly from the indexer. The key must therefore exist in the
            // file; if it is missing, the indexer yields null and reading Value throws.
            string dataInConfig = hostExeConfig.AppSettings.Settings["Ignorable_HostInstance"].Value;

                string[] data = null;
                // Worked example: "HostA,,HostB," splits into "HostA", "", "HostB" and "". An
                // empty setting splits into a single "", so the list ends up empty.
                data = dataInConfig.Split(',');
                // aux has one slot per piece, and j packs the non-empty pieces at the front. For
                // "HostA,,HostB," that gives "HostA", "HostB", null, null.
                string[] aux = new string[data.Length];
                int j = 0;
                foreach (string item in data)
                {
                    if (item.Length > 0)
                    {
                        aux[j] = item;
                        j++;
                    }
                }
                System.Collections.Generic.List<System.String> list =
                    new System.Collections.Generic.List<System.String>();
                // This second pass drops the null slots left at the end of aux. A whitespace-only
                // entry such as " " survives both passes, because its Length is not zero.
                foreach (string item in aux)
                {
                    if (!string.IsNullOrEmpty(item))
                        list.Add(item);
                }
                // Entries are shown as stored. Nothing checks them against hostList, so a saved
                // name for a host that no longer exists still appears.
                IgnoreListFromConfig.Items.AddRange(list.ToArray());

                // To Add List of SendPorts
                sndPortList.Items.Clear();
                // This send port section repeats the host pattern with its own counter. It queries
                // every send port, with no filter.
                int i2 = 0;
                EnumerationOptions option = new EnumerationOptions();
                option.ReturnImmediately = false;
                ManagementObjectSearcher search = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_SendPort", option);
                // As with hosts, Count and the foreach each call Get, so this query also runs
                // twice.
                int Count = search.Get().Count;
                string[] arr = new string[Count];
                foreach (ManagementObject OSendPort in search.Get())
                {
                    arr[i2] = OSendPort["Name"].ToString();
                    i2++;
                }
                sndPortList.Items.AddRange(arr);

                // Clearing the Ignore list, before actually adding the previously deserialized ignore list
                IgnoredSndPort.Items.Clear();

                // To Read/Deserialize the Existing ConfigFile                  
                int i3 = 0;
                string toLocation = System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
                string ToPath = System.IO.Path.Combine(toLocation, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());
                ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                map.ExeConfigFilename = ToPath;
                Configuration exeConfig = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
                // The mapped configuration is saved before any of its settings is read or changed
                // in this method.
                exeConfig.Save(ConfigurationSaveMode.Modified);

                // The Ignorable_SendPorts key must exist in the file, or reading Value throws and
                // the rest of the lists stay unfilled.
                string dataInConfig_sndPorts = exeConfig.AppSettings.Settings["Ignorable_SendPorts"].Value;
                string[] data_sndPorts = null;
                data_sndPorts = dataInConfig_sndPorts.Split(',');
                string[] aux_sndPorts = new string[data_sndPorts.Length];
                foreach (string item in data_sndPorts)
                {
                    if (item.Length > 0)
                    {
                        // i3 packs the non-empty pieces at the front of aux_sndPorts, as j does
                        // for hosts.
                        aux_sndPorts[i3] = item;
                        i3++;
                    }
                }
                System.Collections.Generic.List<System.String> list_sndPorts =
                    new System.Collections.Generic.List<System.String>();
                foreach (string item in aux_sndPorts)
                {
                    if (!string.IsNullOrEmpty(item))
                        list_sndPorts.Add(item);
                }
                IgnoredSndPort.Items.AddRange(list_sndPorts.ToArray());

                // To Add List of receiveLocations
                rcvLocList.Items.Clear();
                // Receive locations follow the same pattern: names from a WMI query, then the
                // saved ignore list from the file.
                int i4 = 0;
                EnumerationOptions option_rc = new EnumerationOptions();
                option_rc.ReturnImmediately = false;
                ManagementObjectSearcher search_rc = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_ReceiveLocation", option_rc);
                int Count_rc = search_rc.Get().Count;
                string[] arr_rc = new string[Count_rc];
                foreach (ManagementObject OReceiveLocation in search_rc.Get())
                {
                    arr_rc[i4] = OReceiveLocation["Name"].ToString();
                    i4++;
                }
                rcvLocList.Items.AddRange(arr_rc);

                // Clearing the Ignore list, before actually adding the previously deserialized ignore list
                AlreadyIgnoredRcvLoc.Items.Clear();

                // To Read/Deserialize the Existing ConfigFile                  
                int i5 = 0;
                string location = System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
                string Path = System.IO.Path.Combine(location, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());
                ExeConfigurationFileMap map2 = new ExeConfigurationFileMap();
                map2.ExeConfigFilename = Path;
                Configuration exeConfig2 = ConfigurationManager.OpenMappedExeConfiguration(map2, ConfigurationUserLevel.None);

                // The Ignorable_ReceiveLocations key must exist in the file; it is split and
                // filtered exactly like the host list.
                string dataInConfig_rcvLoc = exeConfig2.AppSettings.Settings["Ignorable_ReceiveLocations"].Value;
                string[] data_rcvLoc = null;
                data_rcvLoc = dataInConfig_rcvLoc.Split(',');
                string[] aux_rcvLoc = new string[data_rcvLoc.Length];
                foreach (string item in data_rcvLoc)
                {
                    if (item.Length > 0)
                    {
                        aux_rcvLoc[i5] = item;
                        i5++;
                    }
                }
                System.Collections.Generic.List<System.String> list_rcvLoc =
                    new System.Collections.Generic.List<System.String>();
                foreach (string item in aux_rcvLoc)
                {
                    if (!string.IsNullOrEmpty(item))
                        list_rcvLoc.Add(item);
                }
                AlreadyIgnoredRcvLoc.Items.AddRange(list_rcvLoc.ToArray());

                // To Add List of OrchestrationNames
                orchNameList.Items.Clear();
                int i6 = 0;
                EnumerationOptions option_Or = new EnumerationOptions();
                option_Or.ReturnImmediately = false;
                // Both Name and AssemblyName are read from each orchestration, and both must be
                // present on every returned object.
                ManagementObjectSearcher search_Or = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_Orchestration", option_Or);
                int Count_Or = search_Or.Get().Count;
                string[] arr_Or = new string[Count_Or];
                // arrAssemblyName holds each orchestration's assembly name at the same index as its
                // name, so the two arrays must be filled together.
                string[] arrAssemblyName = new string[Count_Or];
                foreach (ManagementObject OOrchestration in search_Or.Get())
                {
                    arr_Or[i6] = OOrchestration["Name"].ToString();
                    arrAssemblyName[i6] = OOrchestration["AssemblyName"].ToString();
                    // Worked example: Name "Sample.Orders.Process" with AssemblyName
                    // "Sample.Orders" becomes ".Process", and the next line makes it "Process".
                    // Replace removes every occurrence of the assembly text, not only the leading
                    // one.
                    arr_Or[i6] = arr_Or[i6].Replace(arrAssemblyName[i6], "");
                    // Every remaining dot is removed, so inner dots disappear too. Name "X.Y.Z"
                    // with AssemblyName "X" becomes ".Y.Z" and then "YZ".
                    arr_Or[i6] = arr_Or[i6].Replace(".", "");
                    i6++;
                }
                // An orchestration whose name equals its assembly name becomes an empty string
                // here and is still added to this list.
                orchNameList.Items.AddRange(arr_Or);

                // Clearing the Ignore list, before actually adding the previously deserialized ignore list
                AlreadyAddedOrchName.Items.Clear();

                // To Read/Deserialize the Existing ConfigFile                  
                int i7 = 0;
                string location_Or = System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
                string Path_Or = System.IO.Path.Combine(location_Or, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());
                ExeConfigurationFileMap map2_Or = new ExeConfigurationFileMap();
                map2_Or.ExeConfigFilename = Path_Or;
                Configuration exeConfig2_Or = ConfigurationManager.OpenMappedExeConfiguration(map2_Or, ConfigurationUserLevel.None);

                // The saved names are shown as stored; they are not compared with the trimmed
                // names in orchNameList.
                string dataInConfig_Or = exeConfig2_Or.AppSettings.Settings["ResumableMessages_OrchestrationName"].Value;
                string[] data_Or = null;
                data_Or = dataInConfig_Or.Split(',');
                string[] aux_Or = new string[data_Or.Length];
                foreach (string item in data_Or)
                {
                    if (item.Length > 0)
                    {
                        aux_Or[i7] = item;
                        i7++;
                    }
                }
                System.Collections.Generic.List<System.String> list_Or =
                    new System.Collections.Generic.List<System.String>();
                foreach (string item in aux_Or)
                {
                    if (!string.IsNullOrEmpty(item))
                        list_Or.Add(item);
                }
                AlreadyAddedOrchName.Items.AddRange(list_Or.ToArray());
    

                // To Add List of Orchestraations for Termination Process
                listOrchTerminate.Items.Clear();
                // This second orchestration query runs independently with its own count, so it
                // repeats the two WMI round trips of the previous section.
                int i8 = 0;
                EnumerationOptions option_Or1 = new EnumerationOptions();
                option_Or1.ReturnImmediately = false;
                ManagementObjectSearcher search_Or1 = new ManagementObjectSearcher(ConfigurationManager.AppSettings["BizTalkServer"].ToString(), "Select * from MSBTS_Orchestration", option_Or1);
                int Count_Or1 = search_Or1.Get().Count;
                string[] arrTer_Or = new string[Count_Or1];
                string[] arrAssemblyNameTer_Or = new string[Count_Or1];
                foreach (ManagementObject OOrchestration in search_Or1.Get())
                {
                    arrTer_Or[i8] = OOrchestration["Name"].ToString();
                    arrAssemblyNameTer_Or[i8] = OOrchestration["AssemblyName"].ToString();
                    arrTer_Or[i8] = arrTer_Or[i8].Replace(arrAssemblyNameTer_Or[i8], "");
                    // Trimmed in the same two steps as orchNameList, so both lists show the same
                    // forms of each name.
                    arrTer_Or[i8] = arrTer_Or[i8].Replace(".", "");
                    i8++;
                }
                listOrchTerminate.Items.AddRange(arrTer_Or);

                // Clearing the Termination Ignore list, before actually adding the previously deserialized ignore list
                AlreadyTerminateOrch.Items.Clear();

                // To Read/Deserialize the Existing ConfigFile                  
                int i9 = 0;
                string location_Ter = System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
                string Path_Ter = System.IO.Path.Combine(location_Ter, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());
                ExeConfigurationFileMap map2_Ter = new ExeConfigurationFileMap();
                map2_Ter.ExeConfigFilename = Path_Ter;
                Configuration exeConfig2_Ter = ConfigurationManager.OpenMappedExeConfiguration(map2_Ter, ConfigurationUserLevel.None);

                // The TerminateMessages_OrchestrationName key must exist in the file; it is parsed
                // like the other saved lists.
                string dataInConfig_Ter = exeConfig2_Ter.AppSettings.Settings["TerminateMessages_OrchestrationName"].Value;
                string[] data_Ter = null;
                data_Ter = dataInConfig_Ter.Split(',');
                string[] aux_Ter = new string[data_Ter.Length];
                foreach (string item in data_Ter)
                {
                    if (item.Length > 0)
                    {
                        aux_Ter[i9] = item;
                        i9++;
                    }
                }
                System.Collections.Generic.List<System.String> list_Ter =
                    new System.Collections.Generic.List<System.String>();
                foreach (string item in aux_Ter)
                {
                    if (!string.IsNullOrEmpty(item))
                        list_Ter.Add(item);
                }
                AlreadyTerminateOrch.Items.AddRange(list_Ter.ToArray());

                // To Add List of Orchestraations to Ignore
                orchList.Items.Clear();
                // orchList is copied from orchNameList rather than queried again, so the
                // orchestration section above must run first.
                System.Collections.Generic.List<System.String> listOrch =
                    new System.Collections.Generic.List<System.String>();
                // Each item is cast to string by the foreach. This works because only string
                // arrays were added to orchNameList.
                foreach (string item in orchNameList.Items)
                {
                    // Empty names are skipped here. An orchestration named "A.B" in assembly "A.B"
                    // appears as an empty item in orchNameList but not in orchList.
                    if (!string.IsNullOrEmpty(item))
                        listOrch.Add(item);
                }
                orchList.Items.AddRange(listOrch.ToArray());

                // Clearing the orchestration Ignore list, before actually adding the previously deserialized ignore list
                IgnoredOrchList.Items.Clear();

                // To Read/Deserialize the Existing ConfigFile                  
                int i10 = 0;
                string toLoc = System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
                string toPath = System.IO.Path.Combine(toLoc, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());
                ExeConfigurationFileMap tMap = new ExeConfigurationFileMap();
                tMap.ExeConfigFilename = toPath;
                Configuration tExeConfig = ConfigurationManager.OpenMappedExeConfiguration(tMap, ConfigurationUserLevel.None);

                // The Ignorable_Orchestrations key must exist in the file; it is split and
                // filtered like the other ignore lists.
                string data_Orch = tExeConfig.AppSettings.Settings["Ignorable_Orchestrations"].Value;
                string[] aux_data = data_Orch.Split(',');
                string[] arrData_Orch = new string[aux_data.Length];
                foreach (string item in aux_data)
                {
                    if (item.Length > 0)
                    {
                        arrData_Orch[i10] = item;
                        i10++;
                    }
                }
                System.Collections.Generic.List<System.String> listData_Orch =
                    new System.Collections.Generic.List<System.String>();
                foreach (string item in arrData_Orch)
                {
                    if (!string.IsNullOrEmpty(item))
                        listData_Orch.Add(item);
                }
                IgnoredOrchList.Items.AddRange(listData_Orch.ToArray());        
                    
            }

        /// <summary>
        /// Helper Function to Move Items from ListBox to anotherListBox
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        private void MoveListBoxItems(ListBox source, ListBox destination)
        {
            // Selected items are copied, never removed from the source, which keeps listing every
            // item. An item the destination already holds is not added again, and with no
            // selection nothing happens.
            ListBox.SelectedObjectCollection selectedItems = source.SelectedItems;

            // Each selected item is looked up with Contains, which uses Equals. Strings compare by
            // value, so an "X" already in the destination stops a second "X" from being added.
            foreach (object item in selectedItems)
            {
                if (!destination.Items.Contains(item))
                    destination.Items.Add(item);
            }
        }

        /// <summary>
        /// Adds the key when it is absent, otherwise appends ","+value to its value, as
        /// KeyValueConfigurationCollection.Add does on the .NET Framework. Mono's Add replaces the
        /// value instead, so the saves that build a list item by item call this on both runtimes.
        /// </summary>
        private static void AppendSetting(KeyValueConfigurationCollection settings, string key, string value)
        {
            // Worked example: if the key is absent, appending "B" creates it with value "B". If it
            // holds "A", it becomes "A,B". An empty value would add a trailing comma, which the
            // load parsing later drops.
            if (settings[key] == null)
                settings.Add(key, value);
            else
                settings[key].Value += "," + value;
        }

        /// <summary>
        /// The password as BizTool's settings file keeps it: encrypted with DPAPI for this machine,
        /// so that BizTool reads it back under any account here, and Base64-encoded. An empty
        /// password stays empty, which still means the logged-on user's credentials.
        /// </summary>
        private static string ProtectPassword(string password)
        {
            // An empty password skips encryption, because Protect on zero bytes would still
            // produce a non-empty blob.
            if (password.Length == 0)
                return password;
            // The password is encoded as UTF-8 bytes, protected with no extra entropy in
            // LocalMachine scope, then turned into Base64 text so it can be stored as a setting
            // value. UnprotectPassword must use the same entropy and scope.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.LocalMachine));
        }

        /// <summary>
        /// The password that ProtectPassword stored. A value that is not such a one, typed into
        /// the file by hand, is taken as the plain password.
        /// </summary>
        private static string UnprotectPassword(string stored)
        {
            try
            {
                // This undoes ProtectPassword's steps in reverse order: Base64 decoding, Unprotect
                // with null entropy in LocalMachine scope, then UTF-8 decoding.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.LocalMachine));
            }
            catch (Exception)
            {
                // Any failure returns the stored text unchanged. For example, "pass1" has five
                // characters, which is not a valid Base64 length, so FromBase64String throws and
                // "pass1" is returned. A value protected on another machine also fails to
                // unprotect and comes back as its Base64 text.
                return stored;
            }
        }

        /// <summary>
        /// Helper Function which Handles the Mail Tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tabs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only selecting the mail tab does anything here. The settings are read again on every
            // such selection, so values saved since the last visit appear.
            if (this.hostConfig.SelectedTab == this.tabPage13)
            {
                string toLocation = System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
                string ToPath = System.IO.Path.Combine(toLocation, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());
                ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                map.ExeConfigFilename = ToPath;
                Configuration exeConfig = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);

                // Each box is set only when its stored value is non-empty, so an empty setting
                // leaves whatever the box already shows. Every key read here must exist in the
                // file.
                if (exeConfig.AppSettings.Settings["SMTPServer"].Value.Length > 0)
                {
                    smtp.Text = exeConfig.AppSettings.Settings["SMTPServer"].Value;
                }
                if (exeConfig.AppSettings.Settings["PortNumber"].Value.Length > 0)
                {
                    this.port.Text = exeConfig.AppSettings.Settings["PortNumber"].Value;
                }
                if (exeConfig.AppSettings.Settings["FromAddress"].Value.Length > 0)
                {
                    this.frm.Text = exeConfig.AppSettings.Settings["FromAddress"].Value;
                }
                // The password is decrypted from the config file and placed into the text box.
                if (exeConfig.AppSettings.Settings["PassWord"].Value.Length > 0)
                {
                    // The value goes through UnprotectPassword, so a plain password typed into the
                    // file by hand is shown as written.
                    this.password.Text = UnprotectPassword(exeConfig.AppSettings.Settings["PassWord"].Value);
                }
               
                if (exeConfig.AppSettings.Settings["ToAddress"].Value.Length > 0)
                {
                    this.to.Text = exeConfig.AppSettings.Settings["ToAddress"].Value;
                }
                if (exeConfig.AppSettings.Settings["CCAddress"].Value.Length > 0)
                {
                    this.cc.Text = exeConfig.AppSettings.Settings["CCAddress"].Value;
                }
                if (exeConfig.AppSettings.Settings["Subject"].Value.Length > 0)
                {
                    this.subj.Text = exeConfig.AppSettings.Settings["Subject"].Value;
                }
                if (exeConfig.AppSettings.Settings["FullReport"].Value.Length > 0)
                {
                    // The stored value is assigned to the combo box's Text, not chosen through
                    // SelectedItem.
                    this.fullreport.Text = exeConfig.AppSettings.Settings["FullReport"].Value;
                }
            }
        }

        /// <summary>
        /// Helper Function which Handles the SendPort, ReceiveLocation, OrchestrationName, ErrorDescription Tabs for Resumbale Page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResumeTabs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // listOfPorts is cleared before the tab check. Every tabControl1 change therefore
            // empties it, and only tabPage7 fills it again.
            listOfPorts.Items.Clear();

            //Clear the SendPort & Url tab before adding the contents for the Send Port & Url Tab
            if (this.tabControl1.SelectedTab == this.tabPage7)
            {
                // Adding the Send Ports to the listOfPorts
                System.Collections.Generic.List<System.String> list_one =
                       new System.Collections.Generic.List<System.String>();
                // The send port names come from sndPortList as load filled it, not from a fresh
                // WMI query. Empty entries are skipped.
                foreach (string item in sndPortList.Items)
                {
                    if (!string.IsNullOrEmpty(item))
                        list_one.Add(item);
                }
                listOfPorts.Items.AddRange(list_one.ToArray());

                // To Add List of SendPorts for Resume Process
                AlreadyAddedURL.Items.Clear();

                // To Read/Deserialize the Existing ConfigFile                  
                int URLItemIndex = 0;
                string URLResumePath = System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
                string URLPath = System.IO.Path.Combine(URLResumePath, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());
                ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                map.ExeConfigFilename = URLPath;
                Configuration exeConfig2 = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);

                // AlreadyAddedURL is rebuilt from the file on each visit, so entries placed in it
                // but not saved are replaced by what the file holds.
                string dataInConfig = exeConfig2.AppSettings.Settings["ResumableMessages_SendPort"].Value;
                string[] data = null;
                data = dataInConfig.Split(',');
                string[] aux = new string[data.Length];
                foreach (string item in data)
                {
                    if (item.Length > 0)
                    {
                        // URLItemIndex packs the non-empty pieces at the front of aux. The null
                        // slots left behind are dropped by the next loop.
                        aux[URLItemIndex] = item;
                        URLItemIndex++;
                    }
                }
                System.Collections.Generic.List<System.String> list =
                    new System.Collections.Generic.List<System.String>();
                foreach (string item in aux)
                {
                    if (!string.IsNullOrEmpty(item))
                        list.Add(item);
                }
                AlreadyAddedURL.Items.AddRange(list.ToArray());
            }

            //Clear the Error Description tab before adding the contents for the Error Description Tab

            if (this.tabControl1.SelectedTab == this.tabPage8)
            {
                // The saved list is cleared first so that re-reading the file on each visit to
                // tabPage8 does not pile up duplicates.
                AlreadySavedErrDes.Items.Clear();

                // To Read/Deserialize the Existing ConfigFile                  
                int ErrDescriptionItemIndex = 0;
                string ErrDescriptionResumePath = System.Configuration.ConfigurationManager.AppSettings["ToolConfigPath"].ToString();
                string ErrDescriptionPath = System.IO.Path.Combine(ErrDescriptionResumePath, System.Configuration.ConfigurationManager.AppSettings["ConfigFileName"].ToString());
                ExeConfigurationFileMap errMap = new ExeConfigurationFileMap();
                errMap.ExeConfigFilename = ErrDescriptionPath;
                Configuration errExeConfig = ConfigurationManager.OpenMappedExeConfiguration(errMap, ConfigurationUserLevel.None);

                // The stored value is split on every comma. A saved description containing a
                // comma, such as "Timeout, retry", comes back as the two items "Timeout" and "
                // retry".
                string dataInErrConfig = errExeConfig.AppSettings.Settings["ResumableMessages_ErrorDescription"].Value;
                string[] errData = null;
                errData = dataInErrConfig.Split(',');
                string[] errAux = new string[errData.Length];
                foreach (string item in errData)
                {
                    if (item.Length > 0)
                    {
                        errAux[ErrDescriptionItemIndex] = item;
                        ErrDescriptionItemIndex++;
                    }
                }
                System.Collections.Generic.List<System.String> list =
                    new System.Collections.Generic.List<System.String>();
                foreach (string item in errAux)
                {
                    if (!string.IsNullOrEmpty(item))
                        list.Add(item);
                }
                // Entries are shown in stored order; empty pieces were dropped by the two passes
                // above.
                AlreadySavedErrDes.Items.AddRange(list.ToArray());
            }
        }
    }
}
