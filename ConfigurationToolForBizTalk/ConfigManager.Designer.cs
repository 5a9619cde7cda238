namespace ConfigurationToolForBizTalk
{
    partial class ConfigManager
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.hostConfig = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.hostList = new System.Windows.Forms.ListBox();
            this.MoveRight = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.MoveLeft = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.IgnoreListFromConfig = new System.Windows.Forms.ListBox();
            this.refreshHostpage = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label51 = new System.Windows.Forms.Label();
            this.restartHost = new System.Windows.Forms.ListBox();
            this.selHostStart = new System.Windows.Forms.Button();
            this.allHostStart = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.sndPortList = new System.Windows.Forms.ListBox();
            this.MoveToIgnoreSndPort = new System.Windows.Forms.Button();
            this.sndPort_AllIgnore = new System.Windows.Forms.Button();
            this.removeIgnoredSndPort = new System.Windows.Forms.Button();
            this.sndPort_AllConsider = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.IgnoredSndPort = new System.Windows.Forms.ListBox();
            this.refreshSndPortPage = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.rcvLocList = new System.Windows.Forms.ListBox();
            this.RcvLocToIgnoreList = new System.Windows.Forms.Button();
            this.RcvLoc_AllIgnore = new System.Windows.Forms.Button();
            this.RemoveRcvLocFromConfig = new System.Windows.Forms.Button();
            this.RcvLoc_AllConsider = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.AlreadyIgnoredRcvLoc = new System.Windows.Forms.ListBox();
            this.RefreshRcvLocPage = new System.Windows.Forms.Button();
            this.orchConfig = new System.Windows.Forms.TabPage();
            this.label47 = new System.Windows.Forms.Label();
            this.orchList = new System.Windows.Forms.ListBox();
            this.AddSelectedOrch = new System.Windows.Forms.Button();
            this.AddAllOrch = new System.Windows.Forms.Button();
            this.RemoveSelectedOrch = new System.Windows.Forms.Button();
            this.RemoveAllOrch = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.IgnoredOrchList = new System.Windows.Forms.ListBox();
            this.refreshOrchPage = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.label37 = new System.Windows.Forms.Label();
            this.smtp = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.port = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.frm = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.password = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.to = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cc = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.subj = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.fullreport = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.orchNameList = new System.Windows.Forms.ListBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ToBeAddedOrch = new System.Windows.Forms.ListBox();
            this.label12 = new System.Windows.Forms.Label();
            this.AlreadyAddedOrchName = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.saveOrchName = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.OrchNametxtbox = new System.Windows.Forms.TextBox();
            this.removeOrchName = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.orchNameTip = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.listOfPorts = new System.Windows.Forms.ListBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ToBeAddedOrchURL = new System.Windows.Forms.ListBox();
            this.label16 = new System.Windows.Forms.Label();
            this.AlreadyAddedURL = new System.Windows.Forms.ListBox();
            this.button2 = new System.Windows.Forms.Button();
            this.saveURL = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.sndPortName = new System.Windows.Forms.TextBox();
            this.button7 = new System.Windows.Forms.Button();
            this.refreshOrchURL = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.errDescInput = new System.Windows.Forms.TextBox();
            this.saveErrDesc = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.AlreadySavedErrDes = new System.Windows.Forms.ListBox();
            this.removeErrDesc = new System.Windows.Forms.Button();
            this.refreshErrDes = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.listOrchTerminate = new System.Windows.Forms.ListBox();
            this.label22 = new System.Windows.Forms.Label();
            this.ToBeTerminateOrch = new System.Windows.Forms.ListBox();
            this.label23 = new System.Windows.Forms.Label();
            this.AlreadyTerminateOrch = new System.Windows.Forms.ListBox();
            this.Move_TerOrch = new System.Windows.Forms.Button();
            this.save_TerOrch = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox_OrchNameToTerminate = new System.Windows.Forms.TextBox();
            this.remove_terOrch = new System.Windows.Forms.Button();
            this.refresh_terorch = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.label25 = new System.Windows.Forms.Label();
            this.list_sndPortName = new System.Windows.Forms.ListBox();
            this.label26 = new System.Windows.Forms.Label();
            this.TobeAdded_SndTerm = new System.Windows.Forms.ListBox();
            this.label27 = new System.Windows.Forms.Label();
            this.ListedSndPorts = new System.Windows.Forms.ListBox();
            this.button14 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.sndPortTextbox = new System.Windows.Forms.TextBox();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button17 = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.listofErrDes = new System.Windows.Forms.ListBox();
            this.button16 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.hostConfig.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.orchConfig.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.SuspendLayout();
            // 
            // hostConfig
            // 
            this.hostConfig.Controls.Add(this.tabPage1);
            this.hostConfig.Controls.Add(this.tabPage2);
            this.hostConfig.Controls.Add(this.tabPage3);
            this.hostConfig.Controls.Add(this.tabPage4);
            this.hostConfig.Controls.Add(this.orchConfig);
            this.hostConfig.Controls.Add(this.tabPage5);
            this.hostConfig.Controls.Add(this.tabPage9);
            this.hostConfig.Controls.Add(this.tabPage13);
            this.hostConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hostConfig.Location = new System.Drawing.Point(0, 0);
            this.hostConfig.Name = "hostConfig";
            this.hostConfig.SelectedIndex = 0;
            this.hostConfig.Size = new System.Drawing.Size(900, 600);
            this.hostConfig.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.refreshHostpage);
            this.tabPage1.Controls.Add(this.IgnoreListFromConfig);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.button10);
            this.tabPage1.Controls.Add(this.MoveLeft);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.MoveRight);
            this.tabPage1.Controls.Add(this.hostList);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(892, 574);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Host Instances";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Host Instances";
            // 
            // hostList
            // 
            this.hostList.FormattingEnabled = true;
            this.hostList.Location = new System.Drawing.Point(20, 40);
            this.hostList.Name = "hostList";
            this.hostList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.hostList.Size = new System.Drawing.Size(330, 420);
            this.hostList.TabIndex = 1;
            // 
            // MoveRight
            // 
            this.MoveRight.Location = new System.Drawing.Point(370, 100);
            this.MoveRight.Name = "MoveRight";
            this.MoveRight.Size = new System.Drawing.Size(150, 30);
            this.MoveRight.TabIndex = 2;
            this.MoveRight.Text = "Ignore Selected >";
            this.MoveRight.UseVisualStyleBackColor = true;
            this.MoveRight.Click += new System.EventHandler(this.MoveRight_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(370, 140);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(150, 30);
            this.button3.TabIndex = 3;
            this.button3.Text = "Ignore All >>";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // MoveLeft
            // 
            this.MoveLeft.Location = new System.Drawing.Point(370, 200);
            this.MoveLeft.Name = "MoveLeft";
            this.MoveLeft.Size = new System.Drawing.Size(150, 30);
            this.MoveLeft.TabIndex = 4;
            this.MoveLeft.Text = "< Remove Selected";
            this.MoveLeft.UseVisualStyleBackColor = true;
            this.MoveLeft.Click += new System.EventHandler(this.MoveLeft_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(370, 240);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(150, 30);
            this.button10.TabIndex = 5;
            this.button10.Text = "<< Remove All";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(540, 15);
            this.label3.Name = "label3";
            this.label3.TabIndex = 6;
            this.label3.Text = "Host Instances to Ignore";
            // 
            // IgnoreListFromConfig
            // 
            this.IgnoreListFromConfig.FormattingEnabled = true;
            this.IgnoreListFromConfig.Location = new System.Drawing.Point(540, 40);
            this.IgnoreListFromConfig.Name = "IgnoreListFromConfig";
            this.IgnoreListFromConfig.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.IgnoreListFromConfig.Size = new System.Drawing.Size(330, 420);
            this.IgnoreListFromConfig.TabIndex = 7;
            // 
            // refreshHostpage
            // 
            this.refreshHostpage.Location = new System.Drawing.Point(370, 430);
            this.refreshHostpage.Name = "refreshHostpage";
            this.refreshHostpage.Size = new System.Drawing.Size(150, 30);
            this.refreshHostpage.TabIndex = 8;
            this.refreshHostpage.Text = "Refresh";
            this.refreshHostpage.UseVisualStyleBackColor = true;
            this.refreshHostpage.Click += new System.EventHandler(this.refreshHostpage_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label53);
            this.tabPage2.Controls.Add(this.label52);
            this.tabPage2.Controls.Add(this.allHostStart);
            this.tabPage2.Controls.Add(this.selHostStart);
            this.tabPage2.Controls.Add(this.restartHost);
            this.tabPage2.Controls.Add(this.label51);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(892, 574);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Restart Host Instances";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(20, 15);
            this.label51.Name = "label51";
            this.label51.TabIndex = 0;
            this.label51.Text = "Host Instances";
            // 
            // restartHost
            // 
            this.restartHost.FormattingEnabled = true;
            this.restartHost.Location = new System.Drawing.Point(20, 40);
            this.restartHost.Name = "restartHost";
            this.restartHost.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.restartHost.Size = new System.Drawing.Size(330, 420);
            this.restartHost.TabIndex = 1;
            // 
            // selHostStart
            // 
            this.selHostStart.Location = new System.Drawing.Point(370, 100);
            this.selHostStart.Name = "selHostStart";
            this.selHostStart.Size = new System.Drawing.Size(200, 30);
            this.selHostStart.TabIndex = 2;
            this.selHostStart.Text = "Restart Selected";
            this.selHostStart.UseVisualStyleBackColor = true;
            this.selHostStart.Click += new System.EventHandler(this.selHostStart_Click);
            // 
            // allHostStart
            // 
            this.allHostStart.Location = new System.Drawing.Point(370, 140);
            this.allHostStart.Name = "allHostStart";
            this.allHostStart.Size = new System.Drawing.Size(200, 30);
            this.allHostStart.TabIndex = 3;
            this.allHostStart.Text = "Restart All";
            this.allHostStart.UseVisualStyleBackColor = true;
            this.allHostStart.Click += new System.EventHandler(this.allHostStart_Click);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(370, 200);
            this.label52.Name = "label52";
            this.label52.TabIndex = 4;
            this.label52.Text = "Stopped host instances are started.";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(370, 225);
            this.label53.Name = "label53";
            this.label53.TabIndex = 5;
            this.label53.Text = "Running host instances are stopped and started again.";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.refreshSndPortPage);
            this.tabPage3.Controls.Add(this.IgnoredSndPort);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.sndPort_AllConsider);
            this.tabPage3.Controls.Add(this.removeIgnoredSndPort);
            this.tabPage3.Controls.Add(this.sndPort_AllIgnore);
            this.tabPage3.Controls.Add(this.MoveToIgnoreSndPort);
            this.tabPage3.Controls.Add(this.sndPortList);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(892, 574);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Send Ports";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 15);
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "Send Ports";
            // 
            // sndPortList
            // 
            this.sndPortList.FormattingEnabled = true;
            this.sndPortList.Location = new System.Drawing.Point(20, 40);
            this.sndPortList.Name = "sndPortList";
            this.sndPortList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.sndPortList.Size = new System.Drawing.Size(330, 420);
            this.sndPortList.TabIndex = 1;
            // 
            // MoveToIgnoreSndPort
            // 
            this.MoveToIgnoreSndPort.Location = new System.Drawing.Point(370, 100);
            this.MoveToIgnoreSndPort.Name = "MoveToIgnoreSndPort";
            this.MoveToIgnoreSndPort.Size = new System.Drawing.Size(150, 30);
            this.MoveToIgnoreSndPort.TabIndex = 2;
            this.MoveToIgnoreSndPort.Text = "Ignore Selected >";
            this.MoveToIgnoreSndPort.UseVisualStyleBackColor = true;
            this.MoveToIgnoreSndPort.Click += new System.EventHandler(this.MoveToIgnoreSndPort_Click);
            // 
            // sndPort_AllIgnore
            // 
            this.sndPort_AllIgnore.Location = new System.Drawing.Point(370, 140);
            this.sndPort_AllIgnore.Name = "sndPort_AllIgnore";
            this.sndPort_AllIgnore.Size = new System.Drawing.Size(150, 30);
            this.sndPort_AllIgnore.TabIndex = 3;
            this.sndPort_AllIgnore.Text = "Ignore All >>";
            this.sndPort_AllIgnore.UseVisualStyleBackColor = true;
            this.sndPort_AllIgnore.Click += new System.EventHandler(this.sndPort_AllIgnore_Click);
            // 
            // removeIgnoredSndPort
            // 
            this.removeIgnoredSndPort.Location = new System.Drawing.Point(370, 200);
            this.removeIgnoredSndPort.Name = "removeIgnoredSndPort";
            this.removeIgnoredSndPort.Size = new System.Drawing.Size(150, 30);
            this.removeIgnoredSndPort.TabIndex = 4;
            this.removeIgnoredSndPort.Text = "< Remove Selected";
            this.removeIgnoredSndPort.UseVisualStyleBackColor = true;
            this.removeIgnoredSndPort.Click += new System.EventHandler(this.removeIgnoredSndPort_Click);
            // 
            // sndPort_AllConsider
            // 
            this.sndPort_AllConsider.Location = new System.Drawing.Point(370, 240);
            this.sndPort_AllConsider.Name = "sndPort_AllConsider";
            this.sndPort_AllConsider.Size = new System.Drawing.Size(150, 30);
            this.sndPort_AllConsider.TabIndex = 5;
            this.sndPort_AllConsider.Text = "<< Remove All";
            this.sndPort_AllConsider.UseVisualStyleBackColor = true;
            this.sndPort_AllConsider.Click += new System.EventHandler(this.sndPort_AllConsider_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(540, 15);
            this.label6.Name = "label6";
            this.label6.TabIndex = 6;
            this.label6.Text = "Send Ports to Ignore";
            // 
            // IgnoredSndPort
            // 
            this.IgnoredSndPort.FormattingEnabled = true;
            this.IgnoredSndPort.Location = new System.Drawing.Point(540, 40);
            this.IgnoredSndPort.Name = "IgnoredSndPort";
            this.IgnoredSndPort.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.IgnoredSndPort.Size = new System.Drawing.Size(330, 420);
            this.IgnoredSndPort.TabIndex = 7;
            // 
            // refreshSndPortPage
            // 
            this.refreshSndPortPage.Location = new System.Drawing.Point(370, 430);
            this.refreshSndPortPage.Name = "refreshSndPortPage";
            this.refreshSndPortPage.Size = new System.Drawing.Size(150, 30);
            this.refreshSndPortPage.TabIndex = 8;
            this.refreshSndPortPage.Text = "Refresh";
            this.refreshSndPortPage.UseVisualStyleBackColor = true;
            this.refreshSndPortPage.Click += new System.EventHandler(this.refreshSndPortPage_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.RefreshRcvLocPage);
            this.tabPage4.Controls.Add(this.AlreadyIgnoredRcvLoc);
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Controls.Add(this.RcvLoc_AllConsider);
            this.tabPage4.Controls.Add(this.RemoveRcvLocFromConfig);
            this.tabPage4.Controls.Add(this.RcvLoc_AllIgnore);
            this.tabPage4.Controls.Add(this.RcvLocToIgnoreList);
            this.tabPage4.Controls.Add(this.rcvLocList);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(892, 574);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Receive Locations";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 15);
            this.label7.Name = "label7";
            this.label7.TabIndex = 0;
            this.label7.Text = "Receive Locations";
            // 
            // rcvLocList
            // 
            this.rcvLocList.FormattingEnabled = true;
            this.rcvLocList.Location = new System.Drawing.Point(20, 40);
            this.rcvLocList.Name = "rcvLocList";
            this.rcvLocList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.rcvLocList.Size = new System.Drawing.Size(330, 420);
            this.rcvLocList.TabIndex = 1;
            // 
            // RcvLocToIgnoreList
            // 
            this.RcvLocToIgnoreList.Location = new System.Drawing.Point(370, 100);
            this.RcvLocToIgnoreList.Name = "RcvLocToIgnoreList";
            this.RcvLocToIgnoreList.Size = new System.Drawing.Size(150, 30);
            this.RcvLocToIgnoreList.TabIndex = 2;
            this.RcvLocToIgnoreList.Text = "Ignore Selected >";
            this.RcvLocToIgnoreList.UseVisualStyleBackColor = true;
            this.RcvLocToIgnoreList.Click += new System.EventHandler(this.RcvLocToIgnoreList_Click);
            // 
            // RcvLoc_AllIgnore
            // 
            this.RcvLoc_AllIgnore.Location = new System.Drawing.Point(370, 140);
            this.RcvLoc_AllIgnore.Name = "RcvLoc_AllIgnore";
            this.RcvLoc_AllIgnore.Size = new System.Drawing.Size(150, 30);
            this.RcvLoc_AllIgnore.TabIndex = 3;
            this.RcvLoc_AllIgnore.Text = "Ignore All >>";
            this.RcvLoc_AllIgnore.UseVisualStyleBackColor = true;
            this.RcvLoc_AllIgnore.Click += new System.EventHandler(this.RcvLoc_AllIgnore_Click);
            // 
            // RemoveRcvLocFromConfig
            // 
            this.RemoveRcvLocFromConfig.Location = new System.Drawing.Point(370, 200);
            this.RemoveRcvLocFromConfig.Name = "RemoveRcvLocFromConfig";
            this.RemoveRcvLocFromConfig.Size = new System.Drawing.Size(150, 30);
            this.RemoveRcvLocFromConfig.TabIndex = 4;
            this.RemoveRcvLocFromConfig.Text = "< Remove Selected";
            this.RemoveRcvLocFromConfig.UseVisualStyleBackColor = true;
            this.RemoveRcvLocFromConfig.Click += new System.EventHandler(this.RemoveRcvLocFromConfig_Click);
            // 
            // RcvLoc_AllConsider
            // 
            this.RcvLoc_AllConsider.Location = new System.Drawing.Point(370, 240);
            this.RcvLoc_AllConsider.Name = "RcvLoc_AllConsider";
            this.RcvLoc_AllConsider.Size = new System.Drawing.Size(150, 30);
            this.RcvLoc_AllConsider.TabIndex = 5;
            this.RcvLoc_AllConsider.Text = "<< Remove All";
            this.RcvLoc_AllConsider.UseVisualStyleBackColor = true;
            this.RcvLoc_AllConsider.Click += new System.EventHandler(this.RcvLoc_AllConsider_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(540, 15);
            this.label9.Name = "label9";
            this.label9.TabIndex = 6;
            this.label9.Text = "Receive Locations to Ignore";
            // 
            // AlreadyIgnoredRcvLoc
            // 
            this.AlreadyIgnoredRcvLoc.FormattingEnabled = true;
            this.AlreadyIgnoredRcvLoc.Location = new System.Drawing.Point(540, 40);
            this.AlreadyIgnoredRcvLoc.Name = "AlreadyIgnoredRcvLoc";
            this.AlreadyIgnoredRcvLoc.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.AlreadyIgnoredRcvLoc.Size = new System.Drawing.Size(330, 420);
            this.AlreadyIgnoredRcvLoc.TabIndex = 7;
            // 
            // RefreshRcvLocPage
            // 
            this.RefreshRcvLocPage.Location = new System.Drawing.Point(370, 430);
            this.RefreshRcvLocPage.Name = "RefreshRcvLocPage";
            this.RefreshRcvLocPage.Size = new System.Drawing.Size(150, 30);
            this.RefreshRcvLocPage.TabIndex = 8;
            this.RefreshRcvLocPage.Text = "Refresh";
            this.RefreshRcvLocPage.UseVisualStyleBackColor = true;
            this.RefreshRcvLocPage.Click += new System.EventHandler(this.RefreshRcvLocPage_Click);
            // 
            // orchConfig
            // 
            this.orchConfig.Controls.Add(this.refreshOrchPage);
            this.orchConfig.Controls.Add(this.IgnoredOrchList);
            this.orchConfig.Controls.Add(this.label48);
            this.orchConfig.Controls.Add(this.RemoveAllOrch);
            this.orchConfig.Controls.Add(this.RemoveSelectedOrch);
            this.orchConfig.Controls.Add(this.AddAllOrch);
            this.orchConfig.Controls.Add(this.AddSelectedOrch);
            this.orchConfig.Controls.Add(this.orchList);
            this.orchConfig.Controls.Add(this.label47);
            this.orchConfig.Location = new System.Drawing.Point(4, 22);
            this.orchConfig.Name = "orchConfig";
            this.orchConfig.Padding = new System.Windows.Forms.Padding(3);
            this.orchConfig.Size = new System.Drawing.Size(892, 574);
            this.orchConfig.TabIndex = 4;
            this.orchConfig.Text = "Orchestrations";
            this.orchConfig.UseVisualStyleBackColor = true;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(20, 15);
            this.label47.Name = "label47";
            this.label47.TabIndex = 0;
            this.label47.Text = "Orchestrations";
            // 
            // orchList
            // 
            this.orchList.FormattingEnabled = true;
            this.orchList.Location = new System.Drawing.Point(20, 40);
            this.orchList.Name = "orchList";
            this.orchList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.orchList.Size = new System.Drawing.Size(330, 420);
            this.orchList.TabIndex = 1;
            // 
            // AddSelectedOrch
            // 
            this.AddSelectedOrch.Location = new System.Drawing.Point(370, 100);
            this.AddSelectedOrch.Name = "AddSelectedOrch";
            this.AddSelectedOrch.Size = new System.Drawing.Size(150, 30);
            this.AddSelectedOrch.TabIndex = 2;
            this.AddSelectedOrch.Text = "Ignore Selected >";
            this.AddSelectedOrch.UseVisualStyleBackColor = true;
            this.AddSelectedOrch.Click += new System.EventHandler(this.AddSelectedOrch_Click);
            // 
            // AddAllOrch
            // 
            this.AddAllOrch.Location = new System.Drawing.Point(370, 140);
            this.AddAllOrch.Name = "AddAllOrch";
            this.AddAllOrch.Size = new System.Drawing.Size(150, 30);
            this.AddAllOrch.TabIndex = 3;
            this.AddAllOrch.Text = "Ignore All >>";
            this.AddAllOrch.UseVisualStyleBackColor = true;
            this.AddAllOrch.Click += new System.EventHandler(this.AddAllOrch_Click);
            // 
            // RemoveSelectedOrch
            // 
            this.RemoveSelectedOrch.Location = new System.Drawing.Point(370, 200);
            this.RemoveSelectedOrch.Name = "RemoveSelectedOrch";
            this.RemoveSelectedOrch.Size = new System.Drawing.Size(150, 30);
            this.RemoveSelectedOrch.TabIndex = 4;
            this.RemoveSelectedOrch.Text = "< Remove Selected";
            this.RemoveSelectedOrch.UseVisualStyleBackColor = true;
            this.RemoveSelectedOrch.Click += new System.EventHandler(this.RemoveSelectedOrch_Click);
            // 
            // RemoveAllOrch
            // 
            this.RemoveAllOrch.Location = new System.Drawing.Point(370, 240);
            this.RemoveAllOrch.Name = "RemoveAllOrch";
            this.RemoveAllOrch.Size = new System.Drawing.Size(150, 30);
            this.RemoveAllOrch.TabIndex = 5;
            this.RemoveAllOrch.Text = "<< Remove All";
            this.RemoveAllOrch.UseVisualStyleBackColor = true;
            this.RemoveAllOrch.Click += new System.EventHandler(this.RemoveAllOrch_Click);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(540, 15);
            this.label48.Name = "label48";
            this.label48.TabIndex = 6;
            this.label48.Text = "Orchestrations to Ignore";
            // 
            // IgnoredOrchList
            // 
            this.IgnoredOrchList.FormattingEnabled = true;
            this.IgnoredOrchList.Location = new System.Drawing.Point(540, 40);
            this.IgnoredOrchList.Name = "IgnoredOrchList";
            this.IgnoredOrchList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.IgnoredOrchList.Size = new System.Drawing.Size(330, 420);
            this.IgnoredOrchList.TabIndex = 7;
            // 
            // refreshOrchPage
            // 
            this.refreshOrchPage.Location = new System.Drawing.Point(370, 430);
            this.refreshOrchPage.Name = "refreshOrchPage";
            this.refreshOrchPage.Size = new System.Drawing.Size(150, 30);
            this.refreshOrchPage.TabIndex = 8;
            this.refreshOrchPage.Text = "Refresh";
            this.refreshOrchPage.UseVisualStyleBackColor = true;
            this.refreshOrchPage.Click += new System.EventHandler(this.refreshOrchPage_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tabControl1);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(892, 574);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "Resume Suspended Messages";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(886, 568);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.orchNameTip);
            this.tabPage6.Controls.Add(this.button4);
            this.tabPage6.Controls.Add(this.removeOrchName);
            this.tabPage6.Controls.Add(this.OrchNametxtbox);
            this.tabPage6.Controls.Add(this.label13);
            this.tabPage6.Controls.Add(this.saveOrchName);
            this.tabPage6.Controls.Add(this.button1);
            this.tabPage6.Controls.Add(this.AlreadyAddedOrchName);
            this.tabPage6.Controls.Add(this.label12);
            this.tabPage6.Controls.Add(this.ToBeAddedOrch);
            this.tabPage6.Controls.Add(this.label11);
            this.tabPage6.Controls.Add(this.orchNameList);
            this.tabPage6.Controls.Add(this.label10);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(878, 542);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "Orchestration Names";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 12);
            this.label10.Name = "label10";
            this.label10.TabIndex = 0;
            this.label10.Text = "Orchestrations";
            // 
            // orchNameList
            // 
            this.orchNameList.FormattingEnabled = true;
            this.orchNameList.Location = new System.Drawing.Point(15, 35);
            this.orchNameList.Name = "orchNameList";
            this.orchNameList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.orchNameList.Size = new System.Drawing.Size(230, 330);
            this.orchNameList.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(335, 12);
            this.label11.Name = "label11";
            this.label11.TabIndex = 2;
            this.label11.Text = "To Be Added (select one to save all)";
            // 
            // ToBeAddedOrch
            // 
            this.ToBeAddedOrch.FormattingEnabled = true;
            this.ToBeAddedOrch.Location = new System.Drawing.Point(335, 35);
            this.ToBeAddedOrch.Name = "ToBeAddedOrch";
            this.ToBeAddedOrch.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ToBeAddedOrch.Size = new System.Drawing.Size(230, 330);
            this.ToBeAddedOrch.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(665, 12);
            this.label12.Name = "label12";
            this.label12.TabIndex = 4;
            this.label12.Text = "Saved Orchestration Names";
            // 
            // AlreadyAddedOrchName
            // 
            this.AlreadyAddedOrchName.FormattingEnabled = true;
            this.AlreadyAddedOrchName.Location = new System.Drawing.Point(665, 35);
            this.AlreadyAddedOrchName.Name = "AlreadyAddedOrchName";
            this.AlreadyAddedOrchName.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.AlreadyAddedOrchName.Size = new System.Drawing.Size(200, 330);
            this.AlreadyAddedOrchName.TabIndex = 5;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(255, 170);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 30);
            this.button1.TabIndex = 6;
            this.button1.Text = "Add >";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // saveOrchName
            // 
            this.saveOrchName.Location = new System.Drawing.Point(575, 170);
            this.saveOrchName.Name = "saveOrchName";
            this.saveOrchName.Size = new System.Drawing.Size(80, 30);
            this.saveOrchName.TabIndex = 7;
            this.saveOrchName.Text = "Save >";
            this.saveOrchName.UseVisualStyleBackColor = true;
            this.saveOrchName.Click += new System.EventHandler(this.saveOrchName_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 385);
            this.label13.Name = "label13";
            this.label13.TabIndex = 8;
            this.label13.Text = "Or type an orchestration name to save";
            // 
            // OrchNametxtbox
            // 
            this.OrchNametxtbox.Location = new System.Drawing.Point(15, 408);
            this.OrchNametxtbox.Name = "OrchNametxtbox";
            this.OrchNametxtbox.Size = new System.Drawing.Size(550, 20);
            this.OrchNametxtbox.TabIndex = 9;
            // 
            // removeOrchName
            // 
            this.removeOrchName.Location = new System.Drawing.Point(665, 375);
            this.removeOrchName.Name = "removeOrchName";
            this.removeOrchName.Size = new System.Drawing.Size(200, 30);
            this.removeOrchName.TabIndex = 10;
            this.removeOrchName.Text = "Remove Selected";
            this.removeOrchName.UseVisualStyleBackColor = true;
            this.removeOrchName.Click += new System.EventHandler(this.removeOrchName_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(665, 415);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(200, 30);
            this.button4.TabIndex = 11;
            this.button4.Text = "Refresh";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // orchNameTip
            // 
            this.orchNameTip.Location = new System.Drawing.Point(575, 405);
            this.orchNameTip.Name = "orchNameTip";
            this.orchNameTip.Size = new System.Drawing.Size(80, 30);
            this.orchNameTip.TabIndex = 12;
            this.orchNameTip.Text = "Tip";
            this.orchNameTip.UseVisualStyleBackColor = true;
            this.orchNameTip.Click += new System.EventHandler(this.orchNameTip_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.refreshOrchURL);
            this.tabPage7.Controls.Add(this.button7);
            this.tabPage7.Controls.Add(this.sndPortName);
            this.tabPage7.Controls.Add(this.label17);
            this.tabPage7.Controls.Add(this.saveURL);
            this.tabPage7.Controls.Add(this.button2);
            this.tabPage7.Controls.Add(this.AlreadyAddedURL);
            this.tabPage7.Controls.Add(this.label16);
            this.tabPage7.Controls.Add(this.ToBeAddedOrchURL);
            this.tabPage7.Controls.Add(this.label15);
            this.tabPage7.Controls.Add(this.listOfPorts);
            this.tabPage7.Controls.Add(this.label14);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(878, 542);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "Send Ports";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 12);
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "Send Ports";
            // 
            // listOfPorts
            // 
            this.listOfPorts.FormattingEnabled = true;
            this.listOfPorts.Location = new System.Drawing.Point(15, 35);
            this.listOfPorts.Name = "listOfPorts";
            this.listOfPorts.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listOfPorts.Size = new System.Drawing.Size(230, 330);
            this.listOfPorts.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(335, 12);
            this.label15.Name = "label15";
            this.label15.TabIndex = 2;
            this.label15.Text = "To Be Added (select one to save all)";
            // 
            // ToBeAddedOrchURL
            // 
            this.ToBeAddedOrchURL.FormattingEnabled = true;
            this.ToBeAddedOrchURL.Location = new System.Drawing.Point(335, 35);
            this.ToBeAddedOrchURL.Name = "ToBeAddedOrchURL";
            this.ToBeAddedOrchURL.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ToBeAddedOrchURL.Size = new System.Drawing.Size(230, 330);
            this.ToBeAddedOrchURL.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(665, 12);
            this.label16.Name = "label16";
            this.label16.TabIndex = 4;
            this.label16.Text = "Saved Send Ports";
            // 
            // AlreadyAddedURL
            // 
            this.AlreadyAddedURL.FormattingEnabled = true;
            this.AlreadyAddedURL.Location = new System.Drawing.Point(665, 35);
            this.AlreadyAddedURL.Name = "AlreadyAddedURL";
            this.AlreadyAddedURL.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.AlreadyAddedURL.Size = new System.Drawing.Size(200, 330);
            this.AlreadyAddedURL.TabIndex = 5;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(255, 170);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(70, 30);
            this.button2.TabIndex = 6;
            this.button2.Text = "Add >";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // saveURL
            // 
            this.saveURL.Location = new System.Drawing.Point(575, 170);
            this.saveURL.Name = "saveURL";
            this.saveURL.Size = new System.Drawing.Size(80, 30);
            this.saveURL.TabIndex = 7;
            this.saveURL.Text = "Save >";
            this.saveURL.UseVisualStyleBackColor = true;
            this.saveURL.Click += new System.EventHandler(this.saveURL_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(15, 385);
            this.label17.Name = "label17";
            this.label17.TabIndex = 8;
            this.label17.Text = "Or type a send port name to save";
            // 
            // sndPortName
            // 
            this.sndPortName.Location = new System.Drawing.Point(15, 408);
            this.sndPortName.Name = "sndPortName";
            this.sndPortName.Size = new System.Drawing.Size(550, 20);
            this.sndPortName.TabIndex = 9;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(665, 375);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(200, 30);
            this.button7.TabIndex = 10;
            this.button7.Text = "Remove Selected";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // refreshOrchURL
            // 
            this.refreshOrchURL.Location = new System.Drawing.Point(665, 415);
            this.refreshOrchURL.Name = "refreshOrchURL";
            this.refreshOrchURL.Size = new System.Drawing.Size(200, 30);
            this.refreshOrchURL.TabIndex = 11;
            this.refreshOrchURL.Text = "Refresh";
            this.refreshOrchURL.UseVisualStyleBackColor = true;
            this.refreshOrchURL.Click += new System.EventHandler(this.refreshOrchURL_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.label20);
            this.tabPage8.Controls.Add(this.refreshErrDes);
            this.tabPage8.Controls.Add(this.removeErrDesc);
            this.tabPage8.Controls.Add(this.AlreadySavedErrDes);
            this.tabPage8.Controls.Add(this.label19);
            this.tabPage8.Controls.Add(this.saveErrDesc);
            this.tabPage8.Controls.Add(this.errDescInput);
            this.tabPage8.Controls.Add(this.label18);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(878, 542);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "Error Descriptions";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 12);
            this.label18.Name = "label18";
            this.label18.TabIndex = 0;
            this.label18.Text = "Error Description (or a part of it)";
            // 
            // errDescInput
            // 
            this.errDescInput.Location = new System.Drawing.Point(15, 35);
            this.errDescInput.Name = "errDescInput";
            this.errDescInput.Size = new System.Drawing.Size(550, 20);
            this.errDescInput.TabIndex = 1;
            // 
            // saveErrDesc
            // 
            this.saveErrDesc.Location = new System.Drawing.Point(575, 31);
            this.saveErrDesc.Name = "saveErrDesc";
            this.saveErrDesc.Size = new System.Drawing.Size(150, 28);
            this.saveErrDesc.TabIndex = 2;
            this.saveErrDesc.Text = "Save";
            this.saveErrDesc.UseVisualStyleBackColor = true;
            this.saveErrDesc.Click += new System.EventHandler(this.saveErrDesc_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(15, 75);
            this.label19.Name = "label19";
            this.label19.TabIndex = 3;
            this.label19.Text = "Saved Error Descriptions";
            // 
            // AlreadySavedErrDes
            // 
            this.AlreadySavedErrDes.FormattingEnabled = true;
            this.AlreadySavedErrDes.Location = new System.Drawing.Point(15, 98);
            this.AlreadySavedErrDes.Name = "AlreadySavedErrDes";
            this.AlreadySavedErrDes.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.AlreadySavedErrDes.Size = new System.Drawing.Size(550, 270);
            this.AlreadySavedErrDes.TabIndex = 4;
            // 
            // removeErrDesc
            // 
            this.removeErrDesc.Location = new System.Drawing.Point(575, 98);
            this.removeErrDesc.Name = "removeErrDesc";
            this.removeErrDesc.Size = new System.Drawing.Size(150, 30);
            this.removeErrDesc.TabIndex = 5;
            this.removeErrDesc.Text = "Remove Selected";
            this.removeErrDesc.UseVisualStyleBackColor = true;
            this.removeErrDesc.Click += new System.EventHandler(this.removeErrDesc_Click);
            // 
            // refreshErrDes
            // 
            this.refreshErrDes.Location = new System.Drawing.Point(575, 138);
            this.refreshErrDes.Name = "refreshErrDes";
            this.refreshErrDes.Size = new System.Drawing.Size(150, 30);
            this.refreshErrDes.TabIndex = 6;
            this.refreshErrDes.Text = "Refresh";
            this.refreshErrDes.UseVisualStyleBackColor = true;
            this.refreshErrDes.Click += new System.EventHandler(this.refreshErrDes_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(15, 385);
            this.label20.Name = "label20";
            this.label20.TabIndex = 7;
            this.label20.Text = "Suspended resumable orchestration instances whose error description contains a saved text are resumed.";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.tabControl2);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(892, 574);
            this.tabPage9.TabIndex = 6;
            this.tabPage9.Text = "Terminate Suspended Messages";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage10);
            this.tabControl2.Controls.Add(this.tabPage11);
            this.tabControl2.Controls.Add(this.tabPage12);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(886, 568);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.button5);
            this.tabPage10.Controls.Add(this.refresh_terorch);
            this.tabPage10.Controls.Add(this.remove_terOrch);
            this.tabPage10.Controls.Add(this.textBox_OrchNameToTerminate);
            this.tabPage10.Controls.Add(this.label24);
            this.tabPage10.Controls.Add(this.save_TerOrch);
            this.tabPage10.Controls.Add(this.Move_TerOrch);
            this.tabPage10.Controls.Add(this.AlreadyTerminateOrch);
            this.tabPage10.Controls.Add(this.label23);
            this.tabPage10.Controls.Add(this.ToBeTerminateOrch);
            this.tabPage10.Controls.Add(this.label22);
            this.tabPage10.Controls.Add(this.listOrchTerminate);
            this.tabPage10.Controls.Add(this.label21);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(878, 542);
            this.tabPage10.TabIndex = 0;
            this.tabPage10.Text = "Orchestration Names";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(15, 12);
            this.label21.Name = "label21";
            this.label21.TabIndex = 0;
            this.label21.Text = "Orchestrations";
            // 
            // listOrchTerminate
            // 
            this.listOrchTerminate.FormattingEnabled = true;
            this.listOrchTerminate.Location = new System.Drawing.Point(15, 35);
            this.listOrchTerminate.Name = "listOrchTerminate";
            this.listOrchTerminate.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listOrchTerminate.Size = new System.Drawing.Size(230, 330);
            this.listOrchTerminate.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(335, 12);
            this.label22.Name = "label22";
            this.label22.TabIndex = 2;
            this.label22.Text = "To Be Added (select one to save all)";
            // 
            // ToBeTerminateOrch
            // 
            this.ToBeTerminateOrch.FormattingEnabled = true;
            this.ToBeTerminateOrch.Location = new System.Drawing.Point(335, 35);
            this.ToBeTerminateOrch.Name = "ToBeTerminateOrch";
            this.ToBeTerminateOrch.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ToBeTerminateOrch.Size = new System.Drawing.Size(230, 330);
            this.ToBeTerminateOrch.TabIndex = 3;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(665, 12);
            this.label23.Name = "label23";
            this.label23.TabIndex = 4;
            this.label23.Text = "Saved Orchestration Names";
            // 
            // AlreadyTerminateOrch
            // 
            this.AlreadyTerminateOrch.FormattingEnabled = true;
            this.AlreadyTerminateOrch.Location = new System.Drawing.Point(665, 35);
            this.AlreadyTerminateOrch.Name = "AlreadyTerminateOrch";
            this.AlreadyTerminateOrch.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.AlreadyTerminateOrch.Size = new System.Drawing.Size(200, 330);
            this.AlreadyTerminateOrch.TabIndex = 5;
            // 
            // Move_TerOrch
            // 
            this.Move_TerOrch.Location = new System.Drawing.Point(255, 170);
            this.Move_TerOrch.Name = "Move_TerOrch";
            this.Move_TerOrch.Size = new System.Drawing.Size(70, 30);
            this.Move_TerOrch.TabIndex = 6;
            this.Move_TerOrch.Text = "Add >";
            this.Move_TerOrch.UseVisualStyleBackColor = true;
            this.Move_TerOrch.Click += new System.EventHandler(this.Move_TerOrch_Click);
            // 
            // save_TerOrch
            // 
            this.save_TerOrch.Location = new System.Drawing.Point(575, 170);
            this.save_TerOrch.Name = "save_TerOrch";
            this.save_TerOrch.Size = new System.Drawing.Size(80, 30);
            this.save_TerOrch.TabIndex = 7;
            this.save_TerOrch.Text = "Save >";
            this.save_TerOrch.UseVisualStyleBackColor = true;
            this.save_TerOrch.Click += new System.EventHandler(this.save_TerOrch_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(15, 385);
            this.label24.Name = "label24";
            this.label24.TabIndex = 8;
            this.label24.Text = "Or type an orchestration name to save";
            // 
            // textBox_OrchNameToTerminate
            // 
            this.textBox_OrchNameToTerminate.Location = new System.Drawing.Point(15, 408);
            this.textBox_OrchNameToTerminate.Name = "textBox_OrchNameToTerminate";
            this.textBox_OrchNameToTerminate.Size = new System.Drawing.Size(550, 20);
            this.textBox_OrchNameToTerminate.TabIndex = 9;
            // 
            // remove_terOrch
            // 
            this.remove_terOrch.Location = new System.Drawing.Point(665, 375);
            this.remove_terOrch.Name = "remove_terOrch";
            this.remove_terOrch.Size = new System.Drawing.Size(200, 30);
            this.remove_terOrch.TabIndex = 10;
            this.remove_terOrch.Text = "Remove Selected";
            this.remove_terOrch.UseVisualStyleBackColor = true;
            this.remove_terOrch.Click += new System.EventHandler(this.remove_terOrch_Click);
            // 
            // refresh_terorch
            // 
            this.refresh_terorch.Location = new System.Drawing.Point(665, 415);
            this.refresh_terorch.Name = "refresh_terorch";
            this.refresh_terorch.Size = new System.Drawing.Size(200, 30);
            this.refresh_terorch.TabIndex = 11;
            this.refresh_terorch.Text = "Refresh";
            this.refresh_terorch.UseVisualStyleBackColor = true;
            this.refresh_terorch.Click += new System.EventHandler(this.refresh_terorch_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(575, 405);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(80, 30);
            this.button5.TabIndex = 12;
            this.button5.Text = "Tip";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.button12);
            this.tabPage11.Controls.Add(this.button11);
            this.tabPage11.Controls.Add(this.sndPortTextbox);
            this.tabPage11.Controls.Add(this.label28);
            this.tabPage11.Controls.Add(this.button13);
            this.tabPage11.Controls.Add(this.button14);
            this.tabPage11.Controls.Add(this.ListedSndPorts);
            this.tabPage11.Controls.Add(this.label27);
            this.tabPage11.Controls.Add(this.TobeAdded_SndTerm);
            this.tabPage11.Controls.Add(this.label26);
            this.tabPage11.Controls.Add(this.list_sndPortName);
            this.tabPage11.Controls.Add(this.label25);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(878, 542);
            this.tabPage11.TabIndex = 1;
            this.tabPage11.Text = "Send Ports";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(15, 12);
            this.label25.Name = "label25";
            this.label25.TabIndex = 0;
            this.label25.Text = "Send Ports";
            // 
            // list_sndPortName
            // 
            this.list_sndPortName.FormattingEnabled = true;
            this.list_sndPortName.Location = new System.Drawing.Point(15, 35);
            this.list_sndPortName.Name = "list_sndPortName";
            this.list_sndPortName.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.list_sndPortName.Size = new System.Drawing.Size(230, 330);
            this.list_sndPortName.TabIndex = 1;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(335, 12);
            this.label26.Name = "label26";
            this.label26.TabIndex = 2;
            this.label26.Text = "To Be Added (select one to save all)";
            // 
            // TobeAdded_SndTerm
            // 
            this.TobeAdded_SndTerm.FormattingEnabled = true;
            this.TobeAdded_SndTerm.Location = new System.Drawing.Point(335, 35);
            this.TobeAdded_SndTerm.Name = "TobeAdded_SndTerm";
            this.TobeAdded_SndTerm.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.TobeAdded_SndTerm.Size = new System.Drawing.Size(230, 330);
            this.TobeAdded_SndTerm.TabIndex = 3;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(665, 12);
            this.label27.Name = "label27";
            this.label27.TabIndex = 4;
            this.label27.Text = "Saved Send Ports";
            // 
            // ListedSndPorts
            // 
            this.ListedSndPorts.FormattingEnabled = true;
            this.ListedSndPorts.Location = new System.Drawing.Point(665, 35);
            this.ListedSndPorts.Name = "ListedSndPorts";
            this.ListedSndPorts.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ListedSndPorts.Size = new System.Drawing.Size(200, 330);
            this.ListedSndPorts.TabIndex = 5;
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(255, 170);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(70, 30);
            this.button14.TabIndex = 6;
            this.button14.Text = "Add >";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(575, 170);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(80, 30);
            this.button13.TabIndex = 7;
            this.button13.Text = "Save >";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(15, 385);
            this.label28.Name = "label28";
            this.label28.TabIndex = 8;
            this.label28.Text = "Or type a send port name to save";
            // 
            // sndPortTextbox
            // 
            this.sndPortTextbox.Location = new System.Drawing.Point(15, 408);
            this.sndPortTextbox.Name = "sndPortTextbox";
            this.sndPortTextbox.Size = new System.Drawing.Size(550, 20);
            this.sndPortTextbox.TabIndex = 9;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(665, 375);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(200, 30);
            this.button11.TabIndex = 10;
            this.button11.Text = "Remove Selected";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(665, 415);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(200, 30);
            this.button12.TabIndex = 11;
            this.button12.Text = "Refresh";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.label32);
            this.tabPage12.Controls.Add(this.button15);
            this.tabPage12.Controls.Add(this.button16);
            this.tabPage12.Controls.Add(this.listofErrDes);
            this.tabPage12.Controls.Add(this.label31);
            this.tabPage12.Controls.Add(this.button17);
            this.tabPage12.Controls.Add(this.textBox3);
            this.tabPage12.Controls.Add(this.label29);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(878, 542);
            this.tabPage12.TabIndex = 2;
            this.tabPage12.Text = "Error Descriptions";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(15, 12);
            this.label29.Name = "label29";
            this.label29.TabIndex = 0;
            this.label29.Text = "Error Description (or a part of it)";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(15, 35);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(550, 20);
            this.textBox3.TabIndex = 1;
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(575, 31);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(150, 28);
            this.button17.TabIndex = 2;
            this.button17.Text = "Save";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(15, 75);
            this.label31.Name = "label31";
            this.label31.TabIndex = 3;
            this.label31.Text = "Saved Error Descriptions";
            // 
            // listofErrDes
            // 
            this.listofErrDes.FormattingEnabled = true;
            this.listofErrDes.Location = new System.Drawing.Point(15, 98);
            this.listofErrDes.Name = "listofErrDes";
            this.listofErrDes.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listofErrDes.Size = new System.Drawing.Size(550, 270);
            this.listofErrDes.TabIndex = 4;
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(575, 98);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(150, 30);
            this.button16.TabIndex = 5;
            this.button16.Text = "Remove Selected";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(575, 138);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(150, 30);
            this.button15.TabIndex = 6;
            this.button15.Text = "Refresh";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(15, 385);
            this.label32.Name = "label32";
            this.label32.TabIndex = 7;
            this.label32.Text = "Suspended non-resumable instances whose error description contains a saved text are terminated.";
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.label46);
            this.tabPage13.Controls.Add(this.label45);
            this.tabPage13.Controls.Add(this.button9);
            this.tabPage13.Controls.Add(this.button6);
            this.tabPage13.Controls.Add(this.button8);
            this.tabPage13.Controls.Add(this.label50);
            this.tabPage13.Controls.Add(this.label49);
            this.tabPage13.Controls.Add(this.fullreport);
            this.tabPage13.Controls.Add(this.label44);
            this.tabPage13.Controls.Add(this.subj);
            this.tabPage13.Controls.Add(this.label43);
            this.tabPage13.Controls.Add(this.cc);
            this.tabPage13.Controls.Add(this.label42);
            this.tabPage13.Controls.Add(this.to);
            this.tabPage13.Controls.Add(this.label41);
            this.tabPage13.Controls.Add(this.password);
            this.tabPage13.Controls.Add(this.label40);
            this.tabPage13.Controls.Add(this.frm);
            this.tabPage13.Controls.Add(this.label39);
            this.tabPage13.Controls.Add(this.port);
            this.tabPage13.Controls.Add(this.label38);
            this.tabPage13.Controls.Add(this.smtp);
            this.tabPage13.Controls.Add(this.label37);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(892, 574);
            this.tabPage13.TabIndex = 7;
            this.tabPage13.Text = "E-Mail Settings";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(20, 23);
            this.label37.Name = "label37";
            this.label37.TabIndex = 0;
            this.label37.Text = "SMTP Server";
            // 
            // smtp
            // 
            this.smtp.Location = new System.Drawing.Point(180, 20);
            this.smtp.Name = "smtp";
            this.smtp.Size = new System.Drawing.Size(300, 20);
            this.smtp.TabIndex = 1;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(20, 58);
            this.label38.Name = "label38";
            this.label38.TabIndex = 2;
            this.label38.Text = "Port Number";
            // 
            // port
            // 
            this.port.Location = new System.Drawing.Point(180, 55);
            this.port.Name = "port";
            this.port.Size = new System.Drawing.Size(300, 20);
            this.port.TabIndex = 3;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(20, 93);
            this.label39.Name = "label39";
            this.label39.TabIndex = 4;
            this.label39.Text = "From Address";
            // 
            // frm
            // 
            this.frm.Location = new System.Drawing.Point(180, 90);
            this.frm.Name = "frm";
            this.frm.Size = new System.Drawing.Size(300, 20);
            this.frm.TabIndex = 5;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(20, 128);
            this.label40.Name = "label40";
            this.label40.TabIndex = 6;
            this.label40.Text = "Password";
            // 
            // password
            // 
            this.password.Location = new System.Drawing.Point(180, 125);
            this.password.Name = "password";
            this.password.PasswordChar = '*';
            this.password.Size = new System.Drawing.Size(300, 20);
            this.password.TabIndex = 7;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(20, 163);
            this.label41.Name = "label41";
            this.label41.TabIndex = 8;
            this.label41.Text = "To Address";
            // 
            // to
            // 
            this.to.Location = new System.Drawing.Point(180, 160);
            this.to.Name = "to";
            this.to.Size = new System.Drawing.Size(300, 20);
            this.to.TabIndex = 9;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(20, 198);
            this.label42.Name = "label42";
            this.label42.TabIndex = 10;
            this.label42.Text = "CC Address";
            // 
            // cc
            // 
            this.cc.Location = new System.Drawing.Point(180, 195);
            this.cc.Name = "cc";
            this.cc.Size = new System.Drawing.Size(300, 20);
            this.cc.TabIndex = 11;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(20, 233);
            this.label43.Name = "label43";
            this.label43.TabIndex = 12;
            this.label43.Text = "Subject";
            // 
            // subj
            // 
            this.subj.Location = new System.Drawing.Point(180, 230);
            this.subj.Name = "subj";
            this.subj.Size = new System.Drawing.Size(300, 20);
            this.subj.TabIndex = 13;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(20, 268);
            this.label44.Name = "label44";
            this.label44.TabIndex = 14;
            this.label44.Text = "Full Report";
            // 
            // fullreport
            // 
            this.fullreport.FormattingEnabled = true;
            this.fullreport.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.fullreport.Location = new System.Drawing.Point(180, 265);
            this.fullreport.Name = "fullreport";
            this.fullreport.Size = new System.Drawing.Size(300, 21);
            this.fullreport.TabIndex = 15;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(500, 163);
            this.label49.Name = "label49";
            this.label49.TabIndex = 16;
            this.label49.Text = "Separate several addresses with commas.";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(500, 268);
            this.label50.Name = "label50";
            this.label50.TabIndex = 17;
            this.label50.Text = "Yes: the report also lists the healthy items.";
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(180, 320);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(100, 30);
            this.button8.TabIndex = 18;
            this.button8.Text = "Save";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(290, 320);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(130, 30);
            this.button6.TabIndex = 19;
            this.button6.Text = "Send Test E-Mail";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(430, 320);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(100, 30);
            this.button9.TabIndex = 20;
            this.button9.Text = "Reload";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(180, 365);
            this.label45.Name = "label45";
            this.label45.TabIndex = 21;
            this.label45.Text = "Test mail sent: see the console for the result.";
            this.label45.Visible = false;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(180, 390);
            this.label46.Name = "label46";
            this.label46.TabIndex = 22;
            this.label46.Text = "Saved. Now click \"Send Test E-Mail\" to check the settings.";
            this.label46.Visible = false;
            // 
            // ConfigManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.hostConfig);
            this.Name = "ConfigManager";
            this.Text = "Configuration Tool for BizTalk";
            this.Load += new System.EventHandler(this.ConfigManager_Load);
            this.hostConfig.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.orchConfig.ResumeLayout(false);
            this.orchConfig.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
