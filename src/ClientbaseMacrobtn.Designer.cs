namespace mousehelper7
{
    partial class ClientbaseMacrobtn
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tabControl1 = new TabControl();
            tabPage_main = new TabPage();
            tabPage_config = new TabPage();
            tabPage_login = new TabPage();
            clientbasenametxt = new TextBox();
            getclientbutton1 = new Button();
            listBox3 = new ListBox();
            delclientbutton3 = new Button();
            clientsresizebutton3 = new Button();
            TestCapturebutton2 = new Button();
            pictogglebutton6 = new Button();
            total_recall_comboBox1 = new ComboBox();
            load_total_button6 = new Button();
            totalrecallbutton3 = new Button();
            totalrecallstartindextextBox8 = new TextBox();
            clientplaylabel15 = new Label();
            currentclickindextextBox8 = new TextBox();
            listBox1 = new ListBox();
            listBox2 = new ListBox();
            richTextBox1 = new RichTextBox();
            autohuntpatterneditbutton3 = new Button();
            MacroEditbutton3 = new Button();
            imagepicktestbutton3 = new Button();
            SchedulePanelbutton4 = new Button();
            adpictureBox1 = new PictureBox();
            adchangebutton2 = new Button();
            upgradebutton2 = new Button();
            emailtxt = new TextBox();
            cellltextBox11 = new TextBox();
            realipaddrtxt = new TextBox();
            activetimelabel25 = new Label();
            Activatebutton2 = new Button();
            buyingwebbutton3 = new Button();
            activateddevicemanagerbutton6 = new Button();
            dllcheckbutton3 = new Button();
            loginpage_dllcheck_richTextBox5 = new RichTextBox();
            imagesquaresensingpanel2 = new Panel();
            imagesquaresensingclosebutton1 = new Button();
            pictureboxbutton2 = new Button();
            pichalfsizecheckBox3 = new CheckBox();
            labelcolorr = new Label();
            labelcolorg = new Label();
            labelcolorb = new Label();
            labelcolora = new Label();
            pictureBox2 = new PictureBox();
            labelmousex = new Label();
            labelmousey = new Label();
            targetxlabel16 = new Label();
            targetylabel17 = new Label();
            colordepthcomboBox1 = new ComboBox();
            targetRmintextbox = new TextBox();
            targetRmaxtextbox = new TextBox();
            targetGmixtextbox = new TextBox();
            targetGmaxtextbox = new TextBox();
            targetBmintextbox = new TextBox();
            targetBmaxtextbox = new TextBox();
            patternpanel1 = new Panel();
            patternclosebutton1 = new Button();
            patternpictureBox3 = new PictureBox();
            targetcolorbutton2 = new Button();
            notpickbutton3 = new Button();
            resourcecolorbutton3 = new Button();
            enemycolorbutton4 = new Button();
            deletecolorbutton2 = new Button();
            ClearPatternbutton2 = new Button();
            testpatternbutton2 = new Button();
            ptsavebutton2 = new Button();
            ptloadbutton3 = new Button();
            button2 = new Button();
            multipletextBox10 = new TextBox();
            patternpercenttextBox10 = new TextBox();
            autohuntpattternmodecheckBox3 = new CheckBox();
            targetconfirmtextBox10 = new TextBox();
            testpatternaxistextBox10 = new TextBox();
            integritytextBox10 = new TextBox();
            TargetColorlistBox4 = new ListBox();
            macroconfigpanel1 = new Panel();
            macroconfigclosebutton1 = new Button();
            attackmacrotextBox = new TextBox();
            acheckbutton6 = new Button();
            harvestmacrotextBox = new TextBox();
            hcheckbutton7 = new Button();
            movesteptxt = new TextBox();
            mousespeedtxt = new TextBox();
            clicktimestxt = new TextBox();
            loopintervaltxt = new TextBox();
            schedulepanel1 = new Panel();
            scheduleclosebutton1 = new Button();
            scheduleloadbutton3 = new Button();
            macrolistBox4 = new ListBox();
            scheduleslistBox4 = new ListBox();
            ScheduleSteplistBox4 = new ListBox();
            scheduletextBox10 = new TextBox();
            tabControl1.SuspendLayout();
            tabPage_main.SuspendLayout();
            tabPage_config.SuspendLayout();
            tabPage_login.SuspendLayout();
            imagesquaresensingpanel2.SuspendLayout();
            patternpanel1.SuspendLayout();
            macroconfigpanel1.SuspendLayout();
            schedulepanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)adpictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)patternpictureBox3).BeginInit();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage_main);
            tabControl1.Controls.Add(tabPage_config);
            tabControl1.Controls.Add(tabPage_login);
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.Size = new Size(800, 600);
            tabControl1.TabIndex = 0;
            // 
            // tabPage_main
            // 
            tabPage_main.Controls.Add(clientbasenametxt);
            tabPage_main.Controls.Add(getclientbutton1);
            tabPage_main.Controls.Add(listBox3);
            tabPage_main.Controls.Add(delclientbutton3);
            tabPage_main.Controls.Add(clientsresizebutton3);
            tabPage_main.Controls.Add(TestCapturebutton2);
            tabPage_main.Controls.Add(pictogglebutton6);
            tabPage_main.Controls.Add(total_recall_comboBox1);
            tabPage_main.Controls.Add(load_total_button6);
            tabPage_main.Controls.Add(totalrecallbutton3);
            tabPage_main.Controls.Add(totalrecallstartindextextBox8);
            tabPage_main.Controls.Add(clientplaylabel15);
            tabPage_main.Controls.Add(currentclickindextextBox8);
            tabPage_main.Controls.Add(listBox1);
            tabPage_main.Controls.Add(listBox2);
            tabPage_main.Controls.Add(richTextBox1);
            tabPage_main.Controls.Add(autohuntpatterneditbutton3);
            tabPage_main.Controls.Add(MacroEditbutton3);
            tabPage_main.Controls.Add(imagepicktestbutton3);
            tabPage_main.Controls.Add(SchedulePanelbutton4);
            tabPage_main.Controls.Add(adpictureBox1);
            tabPage_main.Controls.Add(adchangebutton2);
            tabPage_main.Controls.Add(upgradebutton2);
            tabPage_main.Location = new Point(4, 24);
            tabPage_main.Name = "tabPage_main";
            tabPage_main.Size = new Size(792, 572);
            tabPage_main.TabIndex = 0;
            tabPage_main.UseVisualStyleBackColor = true;
            tabPage_main.Text = "Clients";
            // 
            // tabPage_config
            // 
            tabPage_config.Location = new Point(4, 24);
            tabPage_config.Name = "tabPage_config";
            tabPage_config.Size = new Size(792, 572);
            tabPage_config.TabIndex = 1;
            tabPage_config.UseVisualStyleBackColor = true;
            tabPage_config.Text = "Config";
            // 
            // tabPage_login
            // 
            tabPage_login.Controls.Add(emailtxt);
            tabPage_login.Controls.Add(cellltextBox11);
            tabPage_login.Controls.Add(realipaddrtxt);
            tabPage_login.Controls.Add(activetimelabel25);
            tabPage_login.Controls.Add(Activatebutton2);
            tabPage_login.Controls.Add(buyingwebbutton3);
            tabPage_login.Controls.Add(activateddevicemanagerbutton6);
            tabPage_login.Controls.Add(dllcheckbutton3);
            tabPage_login.Controls.Add(loginpage_dllcheck_richTextBox5);
            tabPage_login.Location = new Point(4, 24);
            tabPage_login.Name = "tabPage_login";
            tabPage_login.Size = new Size(792, 572);
            tabPage_login.TabIndex = 2;
            tabPage_login.UseVisualStyleBackColor = true;
            tabPage_login.Text = "Login";
            // 
            // clientbasenametxt
            // 
            clientbasenametxt.Location = new Point(10, 10);
            clientbasenametxt.Name = "clientbasenametxt";
            clientbasenametxt.Size = new Size(150, 23);
            clientbasenametxt.TabIndex = 0;
            // 
            // getclientbutton1
            // 
            getclientbutton1.Location = new Point(165, 10);
            getclientbutton1.Name = "getclientbutton1";
            getclientbutton1.Size = new Size(80, 23);
            getclientbutton1.TabIndex = 1;
            getclientbutton1.Text = "get client";
            getclientbutton1.UseVisualStyleBackColor = true;
            getclientbutton1.Click += getclientbutton1_Click;
            // 
            // listBox3
            // 
            listBox3.Location = new Point(10, 40);
            listBox3.Name = "listBox3";
            listBox3.Size = new Size(235, 94);
            listBox3.TabIndex = 2;
            listBox3.ItemHeight = 15;
            listBox3.MouseDoubleClick += listBox3_MouseDoubleClick_1;
            // 
            // delclientbutton3
            // 
            delclientbutton3.Location = new Point(10, 140);
            delclientbutton3.Name = "delclientbutton3";
            delclientbutton3.Size = new Size(75, 23);
            delclientbutton3.TabIndex = 3;
            delclientbutton3.Text = "delete";
            delclientbutton3.UseVisualStyleBackColor = true;
            delclientbutton3.Click += delclientbutton3_Click;
            // 
            // clientsresizebutton3
            // 
            clientsresizebutton3.Location = new Point(90, 140);
            clientsresizebutton3.Name = "clientsresizebutton3";
            clientsresizebutton3.Size = new Size(75, 23);
            clientsresizebutton3.TabIndex = 4;
            clientsresizebutton3.Text = "resize";
            clientsresizebutton3.UseVisualStyleBackColor = true;
            clientsresizebutton3.Click += clientsresizebutton3_Click;
            // 
            // TestCapturebutton2
            // 
            TestCapturebutton2.Location = new Point(170, 140);
            TestCapturebutton2.Name = "TestCapturebutton2";
            TestCapturebutton2.Size = new Size(75, 23);
            TestCapturebutton2.TabIndex = 5;
            TestCapturebutton2.Text = "capture";
            TestCapturebutton2.UseVisualStyleBackColor = true;
            TestCapturebutton2.Click += TestCapturebutton2_Click;
            // 
            // pictogglebutton6
            // 
            pictogglebutton6.Location = new Point(10, 170);
            pictogglebutton6.Name = "pictogglebutton6";
            pictogglebutton6.Size = new Size(155, 23);
            pictogglebutton6.TabIndex = 6;
            pictogglebutton6.Text = "show/hide capture";
            pictogglebutton6.UseVisualStyleBackColor = true;
            pictogglebutton6.Click += pictogglebutton6_Click;
            // 
            // total_recall_comboBox1
            // 
            total_recall_comboBox1.Location = new Point(260, 10);
            total_recall_comboBox1.Name = "total_recall_comboBox1";
            total_recall_comboBox1.Size = new Size(150, 23);
            total_recall_comboBox1.TabIndex = 7;
            total_recall_comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // load_total_button6
            // 
            load_total_button6.Location = new Point(415, 10);
            load_total_button6.Name = "load_total_button6";
            load_total_button6.Size = new Size(80, 23);
            load_total_button6.TabIndex = 8;
            load_total_button6.Text = "folders";
            load_total_button6.UseVisualStyleBackColor = true;
            load_total_button6.Click += load_total_button6_Click;
            // 
            // totalrecallbutton3
            // 
            totalrecallbutton3.Location = new Point(500, 10);
            totalrecallbutton3.Name = "totalrecallbutton3";
            totalrecallbutton3.Size = new Size(85, 23);
            totalrecallbutton3.TabIndex = 9;
            totalrecallbutton3.Text = "total recall";
            totalrecallbutton3.UseVisualStyleBackColor = true;
            totalrecallbutton3.Click += totalrecallbutton3_Click;
            // 
            // totalrecallstartindextextBox8
            // 
            totalrecallstartindextextBox8.Location = new Point(260, 40);
            totalrecallstartindextextBox8.Name = "totalrecallstartindextextBox8";
            totalrecallstartindextextBox8.Size = new Size(50, 23);
            totalrecallstartindextextBox8.TabIndex = 10;
            totalrecallstartindextextBox8.Text = "0";
            // 
            // clientplaylabel15
            // 
            clientplaylabel15.Location = new Point(315, 43);
            clientplaylabel15.Name = "clientplaylabel15";
            clientplaylabel15.Size = new Size(20, 15);
            clientplaylabel15.TabIndex = 11;
            clientplaylabel15.Text = "○";
            // 
            // currentclickindextextBox8
            // 
            currentclickindextextBox8.Location = new Point(340, 40);
            currentclickindextextBox8.Name = "currentclickindextextBox8";
            currentclickindextextBox8.Size = new Size(245, 23);
            currentclickindextextBox8.TabIndex = 12;
            // 
            // listBox1
            // 
            listBox1.Location = new Point(260, 70);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(160, 94);
            listBox1.TabIndex = 13;
            listBox1.ItemHeight = 15;
            // 
            // listBox2
            // 
            listBox2.Location = new Point(425, 70);
            listBox2.Name = "listBox2";
            listBox2.Size = new Size(160, 94);
            listBox2.TabIndex = 14;
            listBox2.ItemHeight = 15;
            // 
            // richTextBox1
            // 
            richTextBox1.Location = new Point(10, 200);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new Size(575, 360);
            richTextBox1.TabIndex = 15;
            richTextBox1.Text = "";
            // 
            // autohuntpatterneditbutton3
            // 
            autohuntpatterneditbutton3.Location = new Point(600, 10);
            autohuntpatterneditbutton3.Name = "autohuntpatterneditbutton3";
            autohuntpatterneditbutton3.Size = new Size(180, 23);
            autohuntpatterneditbutton3.TabIndex = 16;
            autohuntpatterneditbutton3.Text = "pattern editor";
            autohuntpatterneditbutton3.UseVisualStyleBackColor = true;
            autohuntpatterneditbutton3.Click += autohuntpatterneditbutton3_Click;
            // 
            // MacroEditbutton3
            // 
            MacroEditbutton3.Location = new Point(600, 40);
            MacroEditbutton3.Name = "MacroEditbutton3";
            MacroEditbutton3.Size = new Size(180, 23);
            MacroEditbutton3.TabIndex = 17;
            MacroEditbutton3.Text = "macro config";
            MacroEditbutton3.UseVisualStyleBackColor = true;
            MacroEditbutton3.Click += MacroEditbutton3_Click;
            // 
            // imagepicktestbutton3
            // 
            imagepicktestbutton3.Location = new Point(600, 70);
            imagepicktestbutton3.Name = "imagepicktestbutton3";
            imagepicktestbutton3.Size = new Size(180, 23);
            imagepicktestbutton3.TabIndex = 18;
            imagepicktestbutton3.Text = "colour pick";
            imagepicktestbutton3.UseVisualStyleBackColor = true;
            imagepicktestbutton3.Click += imagepicktestbutton3_Click;
            // 
            // SchedulePanelbutton4
            // 
            SchedulePanelbutton4.Location = new Point(600, 100);
            SchedulePanelbutton4.Name = "SchedulePanelbutton4";
            SchedulePanelbutton4.Size = new Size(180, 23);
            SchedulePanelbutton4.TabIndex = 19;
            SchedulePanelbutton4.Text = "schedule";
            SchedulePanelbutton4.UseVisualStyleBackColor = true;
            SchedulePanelbutton4.Click += SchedulePanelbutton4_Click;
            // 
            // adpictureBox1
            // 
            adpictureBox1.Location = new Point(600, 140);
            adpictureBox1.Name = "adpictureBox1";
            adpictureBox1.Size = new Size(180, 120);
            adpictureBox1.TabIndex = 20;
            adpictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            adpictureBox1.TabStop = false;
            adpictureBox1.Click += adpictureBox1_Click;
            // 
            // adchangebutton2
            // 
            adchangebutton2.Location = new Point(600, 270);
            adchangebutton2.Name = "adchangebutton2";
            adchangebutton2.Size = new Size(180, 23);
            adchangebutton2.TabIndex = 21;
            adchangebutton2.Text = "ad change";
            adchangebutton2.UseVisualStyleBackColor = true;
            adchangebutton2.Click += adchangebutton2_Click;
            // 
            // upgradebutton2
            // 
            upgradebutton2.Location = new Point(600, 300);
            upgradebutton2.Name = "upgradebutton2";
            upgradebutton2.Size = new Size(180, 23);
            upgradebutton2.TabIndex = 22;
            upgradebutton2.Text = "upgrade";
            upgradebutton2.UseVisualStyleBackColor = true;
            upgradebutton2.Click += upgradebutton2_Click;
            // 
            // emailtxt
            // 
            emailtxt.Location = new Point(10, 10);
            emailtxt.Name = "emailtxt";
            emailtxt.Size = new Size(200, 23);
            emailtxt.TabIndex = 0;
            // 
            // cellltextBox11
            // 
            cellltextBox11.Location = new Point(10, 40);
            cellltextBox11.Name = "cellltextBox11";
            cellltextBox11.Size = new Size(200, 23);
            cellltextBox11.TabIndex = 1;
            // 
            // realipaddrtxt
            // 
            realipaddrtxt.Location = new Point(10, 70);
            realipaddrtxt.Name = "realipaddrtxt";
            realipaddrtxt.Size = new Size(200, 23);
            realipaddrtxt.TabIndex = 2;
            realipaddrtxt.Text = "realip";
            // 
            // activetimelabel25
            // 
            activetimelabel25.Location = new Point(10, 103);
            activetimelabel25.Name = "activetimelabel25";
            activetimelabel25.Size = new Size(200, 15);
            activetimelabel25.TabIndex = 3;
            activetimelabel25.Text = "0";
            // 
            // Activatebutton2
            // 
            Activatebutton2.Location = new Point(220, 10);
            Activatebutton2.Name = "Activatebutton2";
            Activatebutton2.Size = new Size(120, 23);
            Activatebutton2.TabIndex = 4;
            Activatebutton2.Text = "Activate";
            Activatebutton2.UseVisualStyleBackColor = true;
            Activatebutton2.Click += Activatebutton2_Click;
            // 
            // buyingwebbutton3
            // 
            buyingwebbutton3.Location = new Point(220, 40);
            buyingwebbutton3.Name = "buyingwebbutton3";
            buyingwebbutton3.Size = new Size(120, 23);
            buyingwebbutton3.TabIndex = 5;
            buyingwebbutton3.Text = "purchase";
            buyingwebbutton3.UseVisualStyleBackColor = true;
            buyingwebbutton3.Click += buyingwebbutton3_Click;
            // 
            // activateddevicemanagerbutton6
            // 
            activateddevicemanagerbutton6.Location = new Point(220, 70);
            activateddevicemanagerbutton6.Name = "activateddevicemanagerbutton6";
            activateddevicemanagerbutton6.Size = new Size(120, 23);
            activateddevicemanagerbutton6.TabIndex = 6;
            activateddevicemanagerbutton6.Text = "device";
            activateddevicemanagerbutton6.UseVisualStyleBackColor = true;
            activateddevicemanagerbutton6.Click += activateddevicemanagerbutton6_Click;
            // 
            // dllcheckbutton3
            // 
            dllcheckbutton3.Location = new Point(220, 100);
            dllcheckbutton3.Name = "dllcheckbutton3";
            dllcheckbutton3.Size = new Size(120, 23);
            dllcheckbutton3.TabIndex = 7;
            dllcheckbutton3.Text = "DLL check";
            dllcheckbutton3.UseVisualStyleBackColor = true;
            dllcheckbutton3.Click += dllcheckbutton3_Click;
            // 
            // loginpage_dllcheck_richTextBox5
            // 
            loginpage_dllcheck_richTextBox5.Location = new Point(10, 130);
            loginpage_dllcheck_richTextBox5.Name = "loginpage_dllcheck_richTextBox5";
            loginpage_dllcheck_richTextBox5.Size = new Size(770, 430);
            loginpage_dllcheck_richTextBox5.TabIndex = 8;
            loginpage_dllcheck_richTextBox5.Text = "";
            // 
            // imagesquaresensingpanel2
            // 
            imagesquaresensingpanel2.Controls.Add(imagesquaresensingclosebutton1);
            imagesquaresensingpanel2.Controls.Add(pictureboxbutton2);
            imagesquaresensingpanel2.Controls.Add(pichalfsizecheckBox3);
            imagesquaresensingpanel2.Controls.Add(labelcolorr);
            imagesquaresensingpanel2.Controls.Add(labelcolorg);
            imagesquaresensingpanel2.Controls.Add(labelcolorb);
            imagesquaresensingpanel2.Controls.Add(labelcolora);
            imagesquaresensingpanel2.Controls.Add(pictureBox2);
            imagesquaresensingpanel2.Controls.Add(labelmousex);
            imagesquaresensingpanel2.Controls.Add(labelmousey);
            imagesquaresensingpanel2.Controls.Add(targetxlabel16);
            imagesquaresensingpanel2.Controls.Add(targetylabel17);
            imagesquaresensingpanel2.Controls.Add(colordepthcomboBox1);
            imagesquaresensingpanel2.Controls.Add(targetRmintextbox);
            imagesquaresensingpanel2.Controls.Add(targetRmaxtextbox);
            imagesquaresensingpanel2.Controls.Add(targetGmixtextbox);
            imagesquaresensingpanel2.Controls.Add(targetGmaxtextbox);
            imagesquaresensingpanel2.Controls.Add(targetBmintextbox);
            imagesquaresensingpanel2.Controls.Add(targetBmaxtextbox);
            imagesquaresensingpanel2.Location = new Point(10, 70);
            imagesquaresensingpanel2.Name = "imagesquaresensingpanel2";
            imagesquaresensingpanel2.Size = new Size(330, 200);
            imagesquaresensingpanel2.TabIndex = 1;
            imagesquaresensingpanel2.BorderStyle = BorderStyle.FixedSingle;
            imagesquaresensingpanel2.Visible = false;
            // 
            // imagesquaresensingclosebutton1
            // 
            imagesquaresensingclosebutton1.Location = new Point(300, 3);
            imagesquaresensingclosebutton1.Name = "imagesquaresensingclosebutton1";
            imagesquaresensingclosebutton1.Size = new Size(25, 23);
            imagesquaresensingclosebutton1.TabIndex = 0;
            imagesquaresensingclosebutton1.Text = "X";
            imagesquaresensingclosebutton1.UseVisualStyleBackColor = true;
            imagesquaresensingclosebutton1.Click += PanelsVisible_Click;
            // 
            // pictureboxbutton2
            // 
            pictureboxbutton2.Location = new Point(5, 5);
            pictureboxbutton2.Name = "pictureboxbutton2";
            pictureboxbutton2.Size = new Size(130, 23);
            pictureboxbutton2.TabIndex = 1;
            pictureboxbutton2.Text = "show/hide capture";
            pictureboxbutton2.UseVisualStyleBackColor = true;
            pictureboxbutton2.Click += pictureboxbutton2_Click;
            // 
            // pichalfsizecheckBox3
            // 
            pichalfsizecheckBox3.Location = new Point(145, 7);
            pichalfsizecheckBox3.Name = "pichalfsizecheckBox3";
            pichalfsizecheckBox3.Size = new Size(90, 19);
            pichalfsizecheckBox3.TabIndex = 2;
            pichalfsizecheckBox3.Text = "half size";
            // 
            // labelcolorr
            // 
            labelcolorr.Location = new Point(5, 40);
            labelcolorr.Name = "labelcolorr";
            labelcolorr.Size = new Size(40, 15);
            labelcolorr.TabIndex = 3;
            labelcolorr.Text = "0";
            // 
            // labelcolorg
            // 
            labelcolorg.Location = new Point(50, 40);
            labelcolorg.Name = "labelcolorg";
            labelcolorg.Size = new Size(40, 15);
            labelcolorg.TabIndex = 4;
            labelcolorg.Text = "0";
            // 
            // labelcolorb
            // 
            labelcolorb.Location = new Point(95, 40);
            labelcolorb.Name = "labelcolorb";
            labelcolorb.Size = new Size(40, 15);
            labelcolorb.TabIndex = 5;
            labelcolorb.Text = "0";
            // 
            // labelcolora
            // 
            labelcolora.Location = new Point(140, 40);
            labelcolora.Name = "labelcolora";
            labelcolora.Size = new Size(40, 15);
            labelcolora.TabIndex = 6;
            labelcolora.Text = "0";
            // 
            // pictureBox2
            // 
            pictureBox2.Location = new Point(190, 35);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(30, 30);
            pictureBox2.TabIndex = 7;
            pictureBox2.TabStop = false;
            // 
            // labelmousex
            // 
            labelmousex.Location = new Point(5, 75);
            labelmousex.Name = "labelmousex";
            labelmousex.Size = new Size(40, 15);
            labelmousex.TabIndex = 8;
            labelmousex.Text = "0";
            // 
            // labelmousey
            // 
            labelmousey.Location = new Point(50, 75);
            labelmousey.Name = "labelmousey";
            labelmousey.Size = new Size(40, 15);
            labelmousey.TabIndex = 9;
            labelmousey.Text = "0";
            // 
            // targetxlabel16
            // 
            targetxlabel16.Location = new Point(95, 75);
            targetxlabel16.Name = "targetxlabel16";
            targetxlabel16.Size = new Size(40, 15);
            targetxlabel16.TabIndex = 10;
            targetxlabel16.Text = "0";
            // 
            // targetylabel17
            // 
            targetylabel17.Location = new Point(140, 75);
            targetylabel17.Name = "targetylabel17";
            targetylabel17.Size = new Size(40, 15);
            targetylabel17.TabIndex = 11;
            targetylabel17.Text = "0";
            // 
            // colordepthcomboBox1
            // 
            colordepthcomboBox1.Location = new Point(190, 72);
            colordepthcomboBox1.Name = "colordepthcomboBox1";
            colordepthcomboBox1.Items.AddRange(new object[] { "5", "10", "20", "30" });
            colordepthcomboBox1.Size = new Size(60, 23);
            colordepthcomboBox1.TabIndex = 12;
            colordepthcomboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // targetRmintextbox
            // 
            targetRmintextbox.Location = new Point(5, 105);
            targetRmintextbox.Name = "targetRmintextbox";
            targetRmintextbox.Size = new Size(50, 23);
            targetRmintextbox.TabIndex = 13;
            targetRmintextbox.TextChanged += targetRmintextbox_TextChanged;
            // 
            // targetRmaxtextbox
            // 
            targetRmaxtextbox.Location = new Point(60, 105);
            targetRmaxtextbox.Name = "targetRmaxtextbox";
            targetRmaxtextbox.Size = new Size(50, 23);
            targetRmaxtextbox.TabIndex = 14;
            targetRmaxtextbox.TextChanged += targetRmaxtextbox_TextChanged;
            // 
            // targetGmixtextbox
            // 
            targetGmixtextbox.Location = new Point(5, 134);
            targetGmixtextbox.Name = "targetGmixtextbox";
            targetGmixtextbox.Size = new Size(50, 23);
            targetGmixtextbox.TabIndex = 15;
            targetGmixtextbox.TextChanged += targetGmixtextbox_TextChanged;
            // 
            // targetGmaxtextbox
            // 
            targetGmaxtextbox.Location = new Point(60, 134);
            targetGmaxtextbox.Name = "targetGmaxtextbox";
            targetGmaxtextbox.Size = new Size(50, 23);
            targetGmaxtextbox.TabIndex = 16;
            targetGmaxtextbox.TextChanged += targetGmaxtextbox_TextChanged;
            // 
            // targetBmintextbox
            // 
            targetBmintextbox.Location = new Point(5, 163);
            targetBmintextbox.Name = "targetBmintextbox";
            targetBmintextbox.Size = new Size(50, 23);
            targetBmintextbox.TabIndex = 17;
            targetBmintextbox.TextChanged += targetBmintextbox_TextChanged;
            // 
            // targetBmaxtextbox
            // 
            targetBmaxtextbox.Location = new Point(60, 163);
            targetBmaxtextbox.Name = "targetBmaxtextbox";
            targetBmaxtextbox.Size = new Size(50, 23);
            targetBmaxtextbox.TabIndex = 18;
            targetBmaxtextbox.TextChanged += targetBmaxtextbox_TextChanged;
            // 
            // patternpanel1
            // 
            patternpanel1.Controls.Add(patternclosebutton1);
            patternpanel1.Controls.Add(patternpictureBox3);
            patternpanel1.Controls.Add(targetcolorbutton2);
            patternpanel1.Controls.Add(notpickbutton3);
            patternpanel1.Controls.Add(resourcecolorbutton3);
            patternpanel1.Controls.Add(enemycolorbutton4);
            patternpanel1.Controls.Add(deletecolorbutton2);
            patternpanel1.Controls.Add(ClearPatternbutton2);
            patternpanel1.Controls.Add(testpatternbutton2);
            patternpanel1.Controls.Add(ptsavebutton2);
            patternpanel1.Controls.Add(ptloadbutton3);
            patternpanel1.Controls.Add(button2);
            patternpanel1.Controls.Add(multipletextBox10);
            patternpanel1.Controls.Add(patternpercenttextBox10);
            patternpanel1.Controls.Add(autohuntpattternmodecheckBox3);
            patternpanel1.Controls.Add(targetconfirmtextBox10);
            patternpanel1.Controls.Add(testpatternaxistextBox10);
            patternpanel1.Controls.Add(integritytextBox10);
            patternpanel1.Controls.Add(TargetColorlistBox4);
            patternpanel1.Location = new Point(10, 50);
            patternpanel1.Name = "patternpanel1";
            patternpanel1.Size = new Size(560, 420);
            patternpanel1.TabIndex = 2;
            patternpanel1.BorderStyle = BorderStyle.FixedSingle;
            patternpanel1.Visible = false;
            // 
            // patternclosebutton1
            // 
            patternclosebutton1.Location = new Point(530, 3);
            patternclosebutton1.Name = "patternclosebutton1";
            patternclosebutton1.Size = new Size(25, 23);
            patternclosebutton1.TabIndex = 0;
            patternclosebutton1.Text = "X";
            patternclosebutton1.UseVisualStyleBackColor = true;
            patternclosebutton1.Click += PanelsVisible_Click;
            // 
            // patternpictureBox3
            // 
            patternpictureBox3.Location = new Point(5, 5);
            patternpictureBox3.Name = "patternpictureBox3";
            patternpictureBox3.Size = new Size(300, 300);
            patternpictureBox3.TabIndex = 1;
            patternpictureBox3.TabStop = false;
            patternpictureBox3.MouseDown += patternpictureBox3_MouseDown;
            patternpictureBox3.MouseMove += patternpictureBox3_MouseMove;
            patternpictureBox3.MouseUp += patternpictureBox3_MouseUp;
            // 
            // targetcolorbutton2
            // 
            targetcolorbutton2.Location = new Point(315, 30);
            targetcolorbutton2.Name = "targetcolorbutton2";
            targetcolorbutton2.Size = new Size(100, 23);
            targetcolorbutton2.TabIndex = 2;
            targetcolorbutton2.Text = "pick colour";
            targetcolorbutton2.UseVisualStyleBackColor = true;
            targetcolorbutton2.Click += targetcolorbutton2_Click;
            // 
            // notpickbutton3
            // 
            notpickbutton3.Location = new Point(420, 30);
            notpickbutton3.Name = "notpickbutton3";
            notpickbutton3.Size = new Size(100, 23);
            notpickbutton3.TabIndex = 3;
            notpickbutton3.Text = "≠ not ○";
            notpickbutton3.UseVisualStyleBackColor = true;
            notpickbutton3.Click += notpickbutton3_Click;
            // 
            // resourcecolorbutton3
            // 
            resourcecolorbutton3.Location = new Point(315, 59);
            resourcecolorbutton3.Name = "resourcecolorbutton3";
            resourcecolorbutton3.Size = new Size(100, 23);
            resourcecolorbutton3.TabIndex = 4;
            resourcecolorbutton3.Text = "save resource";
            resourcecolorbutton3.UseVisualStyleBackColor = true;
            resourcecolorbutton3.Click += resourcecolorbutton3_Click;
            // 
            // enemycolorbutton4
            // 
            enemycolorbutton4.Location = new Point(420, 59);
            enemycolorbutton4.Name = "enemycolorbutton4";
            enemycolorbutton4.Size = new Size(100, 23);
            enemycolorbutton4.TabIndex = 5;
            enemycolorbutton4.Text = "save enemy";
            enemycolorbutton4.UseVisualStyleBackColor = true;
            enemycolorbutton4.Click += enemycolorbutton4_Click;
            // 
            // deletecolorbutton2
            // 
            deletecolorbutton2.Location = new Point(315, 88);
            deletecolorbutton2.Name = "deletecolorbutton2";
            deletecolorbutton2.Size = new Size(100, 23);
            deletecolorbutton2.TabIndex = 6;
            deletecolorbutton2.Text = "delete";
            deletecolorbutton2.UseVisualStyleBackColor = true;
            deletecolorbutton2.Click += deletecolorbutton2_Click;
            // 
            // ClearPatternbutton2
            // 
            ClearPatternbutton2.Location = new Point(420, 88);
            ClearPatternbutton2.Name = "ClearPatternbutton2";
            ClearPatternbutton2.Size = new Size(100, 23);
            ClearPatternbutton2.TabIndex = 7;
            ClearPatternbutton2.Text = "clear";
            ClearPatternbutton2.UseVisualStyleBackColor = true;
            ClearPatternbutton2.Click += ClearPatternbutton2_Click;
            // 
            // testpatternbutton2
            // 
            testpatternbutton2.Location = new Point(315, 117);
            testpatternbutton2.Name = "testpatternbutton2";
            testpatternbutton2.Size = new Size(100, 23);
            testpatternbutton2.TabIndex = 8;
            testpatternbutton2.Text = "test pattern";
            testpatternbutton2.UseVisualStyleBackColor = true;
            testpatternbutton2.Click += testpatternbutton2_Click;
            // 
            // ptsavebutton2
            // 
            ptsavebutton2.Location = new Point(420, 117);
            ptsavebutton2.Name = "ptsavebutton2";
            ptsavebutton2.Size = new Size(100, 23);
            ptsavebutton2.TabIndex = 9;
            ptsavebutton2.Text = "save";
            ptsavebutton2.UseVisualStyleBackColor = true;
            ptsavebutton2.Click += ptsavebutton2_Click;
            // 
            // ptloadbutton3
            // 
            ptloadbutton3.Location = new Point(315, 146);
            ptloadbutton3.Name = "ptloadbutton3";
            ptloadbutton3.Size = new Size(100, 23);
            ptloadbutton3.TabIndex = 10;
            ptloadbutton3.Text = "load";
            ptloadbutton3.UseVisualStyleBackColor = true;
            ptloadbutton3.Click += ptloadbutton3_Click;
            // 
            // button2
            // 
            button2.Location = new Point(420, 146);
            button2.Name = "button2";
            button2.Size = new Size(100, 23);
            button2.TabIndex = 11;
            button2.Text = "counts";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // multipletextBox10
            // 
            multipletextBox10.Location = new Point(315, 180);
            multipletextBox10.Name = "multipletextBox10";
            multipletextBox10.Size = new Size(50, 23);
            multipletextBox10.TabIndex = 12;
            multipletextBox10.Text = "10";
            // 
            // patternpercenttextBox10
            // 
            patternpercenttextBox10.Location = new Point(370, 180);
            patternpercenttextBox10.Name = "patternpercenttextBox10";
            patternpercenttextBox10.Size = new Size(50, 23);
            patternpercenttextBox10.TabIndex = 13;
            patternpercenttextBox10.Text = "0.8";
            // 
            // autohuntpattternmodecheckBox3
            // 
            autohuntpattternmodecheckBox3.Location = new Point(425, 182);
            autohuntpattternmodecheckBox3.Name = "autohuntpattternmodecheckBox3";
            autohuntpattternmodecheckBox3.Size = new Size(110, 19);
            autohuntpattternmodecheckBox3.TabIndex = 14;
            autohuntpattternmodecheckBox3.Text = "pattern mode";
            // 
            // targetconfirmtextBox10
            // 
            targetconfirmtextBox10.Location = new Point(315, 210);
            targetconfirmtextBox10.Name = "targetconfirmtextBox10";
            targetconfirmtextBox10.Size = new Size(205, 23);
            targetconfirmtextBox10.TabIndex = 15;
            // 
            // testpatternaxistextBox10
            // 
            testpatternaxistextBox10.Location = new Point(315, 239);
            testpatternaxistextBox10.Name = "testpatternaxistextBox10";
            testpatternaxistextBox10.Size = new Size(205, 23);
            testpatternaxistextBox10.TabIndex = 16;
            // 
            // integritytextBox10
            // 
            integritytextBox10.Location = new Point(315, 268);
            integritytextBox10.Name = "integritytextBox10";
            integritytextBox10.Size = new Size(205, 23);
            integritytextBox10.TabIndex = 17;
            // 
            // TargetColorlistBox4
            // 
            TargetColorlistBox4.Location = new Point(5, 310);
            TargetColorlistBox4.Name = "TargetColorlistBox4";
            TargetColorlistBox4.Size = new Size(515, 94);
            TargetColorlistBox4.TabIndex = 18;
            TargetColorlistBox4.ItemHeight = 15;
            TargetColorlistBox4.SelectedIndexChanged += TargetColorlistBox4_SelectedIndexChanged;
            // 
            // macroconfigpanel1
            // 
            macroconfigpanel1.Controls.Add(macroconfigclosebutton1);
            macroconfigpanel1.Controls.Add(attackmacrotextBox);
            macroconfigpanel1.Controls.Add(acheckbutton6);
            macroconfigpanel1.Controls.Add(harvestmacrotextBox);
            macroconfigpanel1.Controls.Add(hcheckbutton7);
            macroconfigpanel1.Controls.Add(movesteptxt);
            macroconfigpanel1.Controls.Add(mousespeedtxt);
            macroconfigpanel1.Controls.Add(clicktimestxt);
            macroconfigpanel1.Controls.Add(loopintervaltxt);
            macroconfigpanel1.Location = new Point(350, 70);
            macroconfigpanel1.Name = "macroconfigpanel1";
            macroconfigpanel1.Size = new Size(330, 150);
            macroconfigpanel1.TabIndex = 3;
            macroconfigpanel1.BorderStyle = BorderStyle.FixedSingle;
            macroconfigpanel1.Visible = false;
            // 
            // macroconfigclosebutton1
            // 
            macroconfigclosebutton1.Location = new Point(300, 3);
            macroconfigclosebutton1.Name = "macroconfigclosebutton1";
            macroconfigclosebutton1.Size = new Size(25, 23);
            macroconfigclosebutton1.TabIndex = 0;
            macroconfigclosebutton1.Text = "X";
            macroconfigclosebutton1.UseVisualStyleBackColor = true;
            macroconfigclosebutton1.Click += PanelsVisible_Click;
            // 
            // attackmacrotextBox
            // 
            attackmacrotextBox.Location = new Point(5, 5);
            attackmacrotextBox.Name = "attackmacrotextBox";
            attackmacrotextBox.Size = new Size(205, 23);
            attackmacrotextBox.TabIndex = 1;
            attackmacrotextBox.ReadOnly = true;
            attackmacrotextBox.MouseDoubleClick += attackmacrotextBox_MouseDoubleClick;
            // 
            // acheckbutton6
            // 
            acheckbutton6.Location = new Point(215, 5);
            acheckbutton6.Name = "acheckbutton6";
            acheckbutton6.Size = new Size(75, 23);
            acheckbutton6.TabIndex = 2;
            acheckbutton6.Text = "attack";
            acheckbutton6.UseVisualStyleBackColor = true;
            acheckbutton6.Click += acheckbutton6_Click;
            // 
            // harvestmacrotextBox
            // 
            harvestmacrotextBox.Location = new Point(5, 34);
            harvestmacrotextBox.Name = "harvestmacrotextBox";
            harvestmacrotextBox.Size = new Size(205, 23);
            harvestmacrotextBox.TabIndex = 3;
            harvestmacrotextBox.ReadOnly = true;
            harvestmacrotextBox.MouseDoubleClick += harvestmacrotextBox_MouseDoubleClick;
            // 
            // hcheckbutton7
            // 
            hcheckbutton7.Location = new Point(215, 34);
            hcheckbutton7.Name = "hcheckbutton7";
            hcheckbutton7.Size = new Size(75, 23);
            hcheckbutton7.TabIndex = 4;
            hcheckbutton7.Text = "harvest";
            hcheckbutton7.UseVisualStyleBackColor = true;
            hcheckbutton7.Click += hcheckbutton7_Click;
            // 
            // movesteptxt
            // 
            movesteptxt.Location = new Point(5, 70);
            movesteptxt.Name = "movesteptxt";
            movesteptxt.Size = new Size(50, 23);
            movesteptxt.TabIndex = 5;
            movesteptxt.Text = "1";
            // 
            // mousespeedtxt
            // 
            mousespeedtxt.Location = new Point(60, 70);
            mousespeedtxt.Name = "mousespeedtxt";
            mousespeedtxt.Size = new Size(50, 23);
            mousespeedtxt.TabIndex = 6;
            mousespeedtxt.Text = "1";
            // 
            // clicktimestxt
            // 
            clicktimestxt.Location = new Point(115, 70);
            clicktimestxt.Name = "clicktimestxt";
            clicktimestxt.Size = new Size(50, 23);
            clicktimestxt.TabIndex = 7;
            clicktimestxt.Text = "1";
            // 
            // loopintervaltxt
            // 
            loopintervaltxt.Location = new Point(170, 70);
            loopintervaltxt.Name = "loopintervaltxt";
            loopintervaltxt.Size = new Size(50, 23);
            loopintervaltxt.TabIndex = 8;
            loopintervaltxt.Text = "0";
            // 
            // schedulepanel1
            // 
            schedulepanel1.Controls.Add(scheduleclosebutton1);
            schedulepanel1.Controls.Add(scheduleloadbutton3);
            schedulepanel1.Controls.Add(macrolistBox4);
            schedulepanel1.Controls.Add(scheduleslistBox4);
            schedulepanel1.Controls.Add(ScheduleSteplistBox4);
            schedulepanel1.Controls.Add(scheduletextBox10);
            schedulepanel1.Location = new Point(10, 70);
            schedulepanel1.Name = "schedulepanel1";
            schedulepanel1.Size = new Size(560, 250);
            schedulepanel1.TabIndex = 4;
            schedulepanel1.BorderStyle = BorderStyle.FixedSingle;
            schedulepanel1.Visible = false;
            // 
            // scheduleclosebutton1
            // 
            scheduleclosebutton1.Location = new Point(530, 3);
            scheduleclosebutton1.Name = "scheduleclosebutton1";
            scheduleclosebutton1.Size = new Size(25, 23);
            scheduleclosebutton1.TabIndex = 0;
            scheduleclosebutton1.Text = "X";
            scheduleclosebutton1.UseVisualStyleBackColor = true;
            scheduleclosebutton1.Click += PanelsVisible_Click;
            // 
            // scheduleloadbutton3
            // 
            scheduleloadbutton3.Location = new Point(5, 5);
            scheduleloadbutton3.Name = "scheduleloadbutton3";
            scheduleloadbutton3.Size = new Size(75, 23);
            scheduleloadbutton3.TabIndex = 1;
            scheduleloadbutton3.Text = "load";
            scheduleloadbutton3.UseVisualStyleBackColor = true;
            scheduleloadbutton3.Click += scheduleloadbutton3_Click;
            // 
            // macrolistBox4
            // 
            macrolistBox4.Location = new Point(5, 35);
            macrolistBox4.Name = "macrolistBox4";
            macrolistBox4.Size = new Size(170, 184);
            macrolistBox4.TabIndex = 2;
            macrolistBox4.ItemHeight = 15;
            // 
            // scheduleslistBox4
            // 
            scheduleslistBox4.Location = new Point(180, 35);
            scheduleslistBox4.Name = "scheduleslistBox4";
            scheduleslistBox4.Size = new Size(170, 184);
            scheduleslistBox4.TabIndex = 3;
            scheduleslistBox4.ItemHeight = 15;
            // 
            // ScheduleSteplistBox4
            // 
            ScheduleSteplistBox4.Location = new Point(355, 35);
            ScheduleSteplistBox4.Name = "ScheduleSteplistBox4";
            ScheduleSteplistBox4.Size = new Size(170, 154);
            ScheduleSteplistBox4.TabIndex = 4;
            ScheduleSteplistBox4.ItemHeight = 15;
            ScheduleSteplistBox4.SelectedIndexChanged += ScheduleSteplistBox4_SelectedIndexChanged;
            // 
            // scheduletextBox10
            // 
            scheduletextBox10.Location = new Point(355, 196);
            scheduletextBox10.Name = "scheduletextBox10";
            scheduletextBox10.Size = new Size(170, 23);
            scheduletextBox10.TabIndex = 5;
            scheduletextBox10.KeyDown += textBox10_KeyDown;
            // 
            // ClientbaseMacrobtn
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 600);
            Controls.Add(schedulepanel1);
            Controls.Add(macroconfigpanel1);
            Controls.Add(patternpanel1);
            Controls.Add(imagesquaresensingpanel2);
            Controls.Add(tabControl1);
            Name = "ClientbaseMacrobtn";
            Text = "Mouse Helper 7 ";
            Load += ClientbaseMacrobtn_Load;
            ((System.ComponentModel.ISupportInitialize)patternpictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)adpictureBox1).EndInit();
            tabControl1.ResumeLayout(false);
            tabPage_main.ResumeLayout(false);
            tabPage_main.PerformLayout();
            tabPage_config.ResumeLayout(false);
            tabPage_config.PerformLayout();
            tabPage_login.ResumeLayout(false);
            tabPage_login.PerformLayout();
            imagesquaresensingpanel2.ResumeLayout(false);
            imagesquaresensingpanel2.PerformLayout();
            patternpanel1.ResumeLayout(false);
            patternpanel1.PerformLayout();
            macroconfigpanel1.ResumeLayout(false);
            macroconfigpanel1.PerformLayout();
            schedulepanel1.ResumeLayout(false);
            schedulepanel1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        private TabControl tabControl1;
        private TabPage tabPage_main;
        private TabPage tabPage_config;
        private TabPage tabPage_login;
        private TextBox clientbasenametxt;
        private Button getclientbutton1;
        private ListBox listBox3;
        private Button delclientbutton3;
        private Button clientsresizebutton3;
        private Button TestCapturebutton2;
        private Button pictogglebutton6;
        private ComboBox total_recall_comboBox1;
        private Button load_total_button6;
        private Button totalrecallbutton3;
        private TextBox totalrecallstartindextextBox8;
        private Label clientplaylabel15;
        private TextBox currentclickindextextBox8;
        private ListBox listBox1;
        private ListBox listBox2;
        private RichTextBox richTextBox1;
        private Button autohuntpatterneditbutton3;
        private Button MacroEditbutton3;
        private Button imagepicktestbutton3;
        private Button SchedulePanelbutton4;
        public PictureBox adpictureBox1;
        private Button adchangebutton2;
        private Button upgradebutton2;
        public TextBox emailtxt;
        public TextBox cellltextBox11;
        public TextBox realipaddrtxt;
        public Label activetimelabel25;
        private Button Activatebutton2;
        private Button buyingwebbutton3;
        private Button activateddevicemanagerbutton6;
        private Button dllcheckbutton3;
        private RichTextBox loginpage_dllcheck_richTextBox5;
        private Panel imagesquaresensingpanel2;
        private Button imagesquaresensingclosebutton1;
        private Button pictureboxbutton2;
        private CheckBox pichalfsizecheckBox3;
        private Label labelcolorr;
        private Label labelcolorg;
        private Label labelcolorb;
        private Label labelcolora;
        private PictureBox pictureBox2;
        private Label labelmousex;
        private Label labelmousey;
        private Label targetxlabel16;
        private Label targetylabel17;
        private ComboBox colordepthcomboBox1;
        private TextBox targetRmintextbox;
        private TextBox targetRmaxtextbox;
        private TextBox targetGmixtextbox;
        private TextBox targetGmaxtextbox;
        private TextBox targetBmintextbox;
        private TextBox targetBmaxtextbox;
        private Panel patternpanel1;
        private Button patternclosebutton1;
        private PictureBox patternpictureBox3;
        private Button targetcolorbutton2;
        private Button notpickbutton3;
        private Button resourcecolorbutton3;
        private Button enemycolorbutton4;
        private Button deletecolorbutton2;
        private Button ClearPatternbutton2;
        private Button testpatternbutton2;
        private Button ptsavebutton2;
        private Button ptloadbutton3;
        private Button button2;
        private TextBox multipletextBox10;
        private TextBox patternpercenttextBox10;
        private CheckBox autohuntpattternmodecheckBox3;
        private TextBox targetconfirmtextBox10;
        private TextBox testpatternaxistextBox10;
        private TextBox integritytextBox10;
        private ListBox TargetColorlistBox4;
        private Panel macroconfigpanel1;
        private Button macroconfigclosebutton1;
        private TextBox attackmacrotextBox;
        private Button acheckbutton6;
        private TextBox harvestmacrotextBox;
        private Button hcheckbutton7;
        private TextBox movesteptxt;
        private TextBox mousespeedtxt;
        private TextBox clicktimestxt;
        private TextBox loopintervaltxt;
        private Panel schedulepanel1;
        private Button scheduleclosebutton1;
        private Button scheduleloadbutton3;
        private ListBox macrolistBox4;
        private ListBox scheduleslistBox4;
        private ListBox ScheduleSteplistBox4;
        private TextBox scheduletextBox10;
    }
}
