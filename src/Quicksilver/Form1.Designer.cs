namespace Quicksilver
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonOpenFile = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelFileSaved = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.HeroPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxMenuName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.myTextBoxLevel = new Quicksilver.MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownExp = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownExpnextlevel = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.trackBarLevelProgress = new System.Windows.Forms.TrackBar();
            this.labelLevelProgress = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label7 = new System.Windows.Forms.Label();
            this.myTextBoxHP = new Quicksilver.MyTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.myTextBoxBaseHP = new Quicksilver.MyTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.myTextBoxMaxHP = new Quicksilver.MyTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.myTextBoxMP = new Quicksilver.MyTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.myTextBoxBaseMP = new Quicksilver.MyTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.myTextBoxMaxMP = new Quicksilver.MyTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.myTextBoxKills = new Quicksilver.MyTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDownStr = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDownVit = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownMag = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDownSpir = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.numericUpDownDext = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.numericUpDownLuck = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.numericUpDownSourcesStr = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.numericUpDownSourcesVit = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.numericUpDownSourcesMag = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.numericUpDownSourcesSpir = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.numericUpDownSourcesDext = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.numericUpDownSourcesLuck = new System.Windows.Forms.NumericUpDown();
            this.checkBoxBR = new System.Windows.Forms.CheckBox();
            this.checkBoxF = new System.Windows.Forms.CheckBox();
            this.checkBoxS = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.myTextBoxLimitlevel = new Quicksilver.MyTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.userControlLimitBar1 = new Quicksilver.UserControlLimitBar();
            this.label28 = new System.Windows.Forms.Label();
            this.myTextBoxLimit11 = new Quicksilver.MyTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.myTextBoxLimit21 = new Quicksilver.MyTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.myTextBoxLimit31 = new Quicksilver.MyTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.labelbuf = new System.Windows.Forms.Label();
            this.checkBoxL11 = new System.Windows.Forms.CheckBox();
            this.checkBoxL12 = new System.Windows.Forms.CheckBox();
            this.checkBoxL13 = new System.Windows.Forms.CheckBox();
            this.checkBoxL21 = new System.Windows.Forms.CheckBox();
            this.checkBoxL22 = new System.Windows.Forms.CheckBox();
            this.checkBoxL23 = new System.Windows.Forms.CheckBox();
            this.checkBoxL31 = new System.Windows.Forms.CheckBox();
            this.checkBoxL32 = new System.Windows.Forms.CheckBox();
            this.checkBoxL33 = new System.Windows.Forms.CheckBox();
            this.checkBoxL41 = new System.Windows.Forms.CheckBox();
            this.checkBoxL42 = new System.Windows.Forms.CheckBox();
            this.checkBoxL43 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.comboBoxWeapons = new System.Windows.Forms.ComboBox();
            this.WeaponInfoLabel = new System.Windows.Forms.Label();
            this.userControlMaterias1 = new Quicksilver.UserControlMaterias();
            this.label33 = new System.Windows.Forms.Label();
            this.comboBoxArmor = new System.Windows.Forms.ComboBox();
            this.ArmorInfoLabel = new System.Windows.Forms.Label();
            this.userControlMaterias2 = new Quicksilver.UserControlMaterias();
            this.label34 = new System.Windows.Forms.Label();
            this.comboBoxAccessory = new System.Windows.Forms.ComboBox();
            this.AccessoryInfoLabel = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.comboBoxCharacterID = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.comboBoxMateria = new System.Windows.Forms.ComboBox();
            this.MateriaInfoLabel = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.userControlNumUpDown1 = new Quicksilver.UserControlNumUpDown();
            this.labelbufES = new System.Windows.Forms.Label();
            this.checkBoxES1 = new System.Windows.Forms.CheckBox();
            this.checkBoxES2 = new System.Windows.Forms.CheckBox();
            this.checkBoxES3 = new System.Windows.Forms.CheckBox();
            this.checkBoxES4 = new System.Windows.Forms.CheckBox();
            this.checkBoxES5 = new System.Windows.Forms.CheckBox();
            this.checkBoxES6 = new System.Windows.Forms.CheckBox();
            this.checkBoxES7 = new System.Windows.Forms.CheckBox();
            this.checkBoxES8 = new System.Windows.Forms.CheckBox();
            this.checkBoxES9 = new System.Windows.Forms.CheckBox();
            this.checkBoxES10 = new System.Windows.Forms.CheckBox();
            this.checkBoxES11 = new System.Windows.Forms.CheckBox();
            this.checkBoxES12 = new System.Windows.Forms.CheckBox();
            this.checkBoxES13 = new System.Windows.Forms.CheckBox();
            this.checkBoxES14 = new System.Windows.Forms.CheckBox();
            this.checkBoxES15 = new System.Windows.Forms.CheckBox();
            this.checkBoxES16 = new System.Windows.Forms.CheckBox();
            this.checkBoxES17 = new System.Windows.Forms.CheckBox();
            this.checkBoxES18 = new System.Windows.Forms.CheckBox();
            this.checkBoxES19 = new System.Windows.Forms.CheckBox();
            this.checkBoxES20 = new System.Windows.Forms.CheckBox();
            this.checkBoxES21 = new System.Windows.Forms.CheckBox();
            this.checkBoxES22 = new System.Windows.Forms.CheckBox();
            this.checkBoxES23 = new System.Windows.Forms.CheckBox();
            this.checkBoxES24 = new System.Windows.Forms.CheckBox();
            this.AlltoMaster = new System.Windows.Forms.Button();
            this.Allto0 = new System.Windows.Forms.Button();
            this.RemoveAll = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpnextlevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLevelProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLuck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourcesStr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourcesVit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourcesMag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourcesSpir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourcesDext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourcesLuck)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOpenFile
            // 
            this.buttonOpenFile.Location = new System.Drawing.Point(8, 8);
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.buttonOpenFile.Size = new System.Drawing.Size(90, 25);
            this.buttonOpenFile.Text = "Open File";
            this.buttonOpenFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new System.Drawing.Point(104, 8);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 25);
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelFileSaved
            // 
            this.labelFileSaved.AutoSize = true;
            this.labelFileSaved.Location = new System.Drawing.Point(204, 13);
            this.labelFileSaved.Name = "labelFileSaved";
            this.labelFileSaved.Text = "";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(940, 13);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "About";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // HeroPanel
            // 
            this.HeroPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HeroPanel.Location = new System.Drawing.Point(8, 40);
            this.HeroPanel.Name = "HeroPanel";
            this.HeroPanel.Size = new System.Drawing.Size(968, 58);
            // 
            // groupBox1
            // 
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(8, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(494, 596);
            this.groupBox1.Text = "Hero";
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxMenuName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.myTextBoxLevel);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.numericUpDownExp);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.numericUpDownExpnextlevel);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.trackBarLevelProgress);
            this.groupBox1.Controls.Add(this.labelLevelProgress);
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.myTextBoxHP);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.myTextBoxBaseHP);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.myTextBoxMaxHP);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.myTextBoxMP);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.myTextBoxBaseMP);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.myTextBoxMaxMP);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.myTextBoxKills);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.numericUpDownStr);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.numericUpDownVit);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.numericUpDownMag);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.numericUpDownSpir);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.numericUpDownDext);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.numericUpDownLuck);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.numericUpDownSourcesStr);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.numericUpDownSourcesVit);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.numericUpDownSourcesMag);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.numericUpDownSourcesSpir);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.numericUpDownSourcesDext);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.numericUpDownSourcesLuck);
            this.groupBox1.Controls.Add(this.checkBoxBR);
            this.groupBox1.Controls.Add(this.checkBoxF);
            this.groupBox1.Controls.Add(this.checkBoxS);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.myTextBoxLimitlevel);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.userControlLimitBar1);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.myTextBoxLimit11);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.myTextBoxLimit21);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.myTextBoxLimit31);
            this.groupBox1.Controls.Add(this.panel1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.MaxLength = 11;
            this.textBoxName.Location = new System.Drawing.Point(110, 22);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(120, 20);
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 51);
            this.label2.Name = "label2";
            this.label2.Text = "Menu name";
            // 
            // textBoxMenuName
            // 
            this.textBoxMenuName.MaxLength = 10;
            this.textBoxMenuName.Location = new System.Drawing.Point(110, 48);
            this.textBoxMenuName.Name = "textBoxMenuName";
            this.textBoxMenuName.Size = new System.Drawing.Size(120, 20);
            this.textBoxMenuName.TextChanged += new System.EventHandler(this.textBoxMenuName_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 77);
            this.label3.Name = "label3";
            this.label3.Text = "Level";
            // 
            // myTextBoxLevel
            // 
            this.myTextBoxLevel.Location = new System.Drawing.Point(110, 74);
            this.myTextBoxLevel.Name = "myTextBoxLevel";
            this.myTextBoxLevel.Size = new System.Drawing.Size(70, 20);
            this.myTextBoxLevel.TextChanged += new System.EventHandler(this.textBoxLevel_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 103);
            this.label4.Name = "label4";
            this.label4.Text = "Exp";
            // 
            // numericUpDownExp
            // 
            this.numericUpDownExp.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownExp.Location = new System.Drawing.Point(110, 100);
            this.numericUpDownExp.Name = "numericUpDownExp";
            this.numericUpDownExp.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownExp.ValueChanged += new System.EventHandler(this.numericUpDownExp_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 129);
            this.label5.Name = "label5";
            this.label5.Text = "Exp to next level";
            // 
            // numericUpDownExpnextlevel
            // 
            this.numericUpDownExpnextlevel.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownExpnextlevel.Location = new System.Drawing.Point(110, 126);
            this.numericUpDownExpnextlevel.Name = "numericUpDownExpnextlevel";
            this.numericUpDownExpnextlevel.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownExpnextlevel.ValueChanged += new System.EventHandler(this.numericUpDownExpnextlevel_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 155);
            this.label6.Name = "label6";
            this.label6.Text = "Level progress";
            // 
            // trackBarLevelProgress
            // 
            this.trackBarLevelProgress.AutoSize = false;
            this.trackBarLevelProgress.Maximum = 255;
            this.trackBarLevelProgress.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarLevelProgress.Location = new System.Drawing.Point(105, 152);
            this.trackBarLevelProgress.Name = "trackBarLevelProgress";
            this.trackBarLevelProgress.Size = new System.Drawing.Size(120, 30);
            this.trackBarLevelProgress.Scroll += new System.EventHandler(this.trackBarLevelProgress_Scroll);
            // 
            // labelLevelProgress
            // 
            this.labelLevelProgress.AutoSize = true;
            this.labelLevelProgress.Location = new System.Drawing.Point(230, 155);
            this.labelLevelProgress.Name = "labelLevelProgress";
            this.labelLevelProgress.Text = "0";
            // 
            // progressBar1
            // 
            this.progressBar1.Maximum = 255;
            this.progressBar1.Location = new System.Drawing.Point(110, 182);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(120, 12);
            this.progressBar1.Click += new System.EventHandler(this.progressBar1_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 205);
            this.label7.Name = "label7";
            this.label7.Text = "HP";
            // 
            // myTextBoxHP
            // 
            this.myTextBoxHP.Location = new System.Drawing.Point(110, 202);
            this.myTextBoxHP.Name = "myTextBoxHP";
            this.myTextBoxHP.Size = new System.Drawing.Size(70, 20);
            this.myTextBoxHP.TextChanged += new System.EventHandler(this.textBoxHP_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 231);
            this.label8.Name = "label8";
            this.label8.Text = "Base HP";
            // 
            // myTextBoxBaseHP
            // 
            this.myTextBoxBaseHP.Location = new System.Drawing.Point(110, 228);
            this.myTextBoxBaseHP.Name = "myTextBoxBaseHP";
            this.myTextBoxBaseHP.Size = new System.Drawing.Size(70, 20);
            this.myTextBoxBaseHP.TextChanged += new System.EventHandler(this.textBoxBaseHP_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 257);
            this.label9.Name = "label9";
            this.label9.Text = "Max HP";
            // 
            // myTextBoxMaxHP
            // 
            this.myTextBoxMaxHP.Location = new System.Drawing.Point(110, 254);
            this.myTextBoxMaxHP.Name = "myTextBoxMaxHP";
            this.myTextBoxMaxHP.Size = new System.Drawing.Size(70, 20);
            this.myTextBoxMaxHP.TextChanged += new System.EventHandler(this.textBoxMaxHP_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 283);
            this.label10.Name = "label10";
            this.label10.Text = "MP";
            // 
            // myTextBoxMP
            // 
            this.myTextBoxMP.Location = new System.Drawing.Point(110, 280);
            this.myTextBoxMP.Name = "myTextBoxMP";
            this.myTextBoxMP.Size = new System.Drawing.Size(70, 20);
            this.myTextBoxMP.TextChanged += new System.EventHandler(this.textBoxMP_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 309);
            this.label11.Name = "label11";
            this.label11.Text = "Base MP";
            // 
            // myTextBoxBaseMP
            // 
            this.myTextBoxBaseMP.Location = new System.Drawing.Point(110, 306);
            this.myTextBoxBaseMP.Name = "myTextBoxBaseMP";
            this.myTextBoxBaseMP.Size = new System.Drawing.Size(70, 20);
            this.myTextBoxBaseMP.TextChanged += new System.EventHandler(this.textBoxBaseMP_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 335);
            this.label12.Name = "label12";
            this.label12.Text = "Max MP";
            // 
            // myTextBoxMaxMP
            // 
            this.myTextBoxMaxMP.Location = new System.Drawing.Point(110, 332);
            this.myTextBoxMaxMP.Name = "myTextBoxMaxMP";
            this.myTextBoxMaxMP.Size = new System.Drawing.Size(70, 20);
            this.myTextBoxMaxMP.TextChanged += new System.EventHandler(this.textBoxMaxMP_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 361);
            this.label13.Name = "label13";
            this.label13.Text = "Kills";
            // 
            // myTextBoxKills
            // 
            this.myTextBoxKills.Location = new System.Drawing.Point(110, 358);
            this.myTextBoxKills.Name = "myTextBoxKills";
            this.myTextBoxKills.Size = new System.Drawing.Size(70, 20);
            this.myTextBoxKills.TextChanged += new System.EventHandler(this.textBoxKills_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(250, 25);
            this.label14.Name = "label14";
            this.label14.Text = "Strength";
            // 
            // numericUpDownStr
            // 
            this.numericUpDownStr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownStr.Location = new System.Drawing.Point(370, 22);
            this.numericUpDownStr.Name = "numericUpDownStr";
            this.numericUpDownStr.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownStr.ValueChanged += new System.EventHandler(this.numericUpDownStr_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(250, 51);
            this.label15.Name = "label15";
            this.label15.Text = "Vitality";
            // 
            // numericUpDownVit
            // 
            this.numericUpDownVit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownVit.Location = new System.Drawing.Point(370, 48);
            this.numericUpDownVit.Name = "numericUpDownVit";
            this.numericUpDownVit.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownVit.ValueChanged += new System.EventHandler(this.numericUpDownVit_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(250, 77);
            this.label16.Name = "label16";
            this.label16.Text = "Magic";
            // 
            // numericUpDownMag
            // 
            this.numericUpDownMag.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownMag.Location = new System.Drawing.Point(370, 74);
            this.numericUpDownMag.Name = "numericUpDownMag";
            this.numericUpDownMag.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownMag.ValueChanged += new System.EventHandler(this.numericUpDownMag_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(250, 103);
            this.label17.Name = "label17";
            this.label17.Text = "Spirit";
            // 
            // numericUpDownSpir
            // 
            this.numericUpDownSpir.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownSpir.Location = new System.Drawing.Point(370, 100);
            this.numericUpDownSpir.Name = "numericUpDownSpir";
            this.numericUpDownSpir.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownSpir.ValueChanged += new System.EventHandler(this.numericUpDownSpir_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(250, 129);
            this.label18.Name = "label18";
            this.label18.Text = "Dexterity";
            // 
            // numericUpDownDext
            // 
            this.numericUpDownDext.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownDext.Location = new System.Drawing.Point(370, 126);
            this.numericUpDownDext.Name = "numericUpDownDext";
            this.numericUpDownDext.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownDext.ValueChanged += new System.EventHandler(this.numericUpDownDext_ValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(250, 155);
            this.label19.Name = "label19";
            this.label19.Text = "Luck";
            // 
            // numericUpDownLuck
            // 
            this.numericUpDownLuck.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownLuck.Location = new System.Drawing.Point(370, 152);
            this.numericUpDownLuck.Name = "numericUpDownLuck";
            this.numericUpDownLuck.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownLuck.ValueChanged += new System.EventHandler(this.numericUpDownLuck_ValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(250, 181);
            this.label20.Name = "label20";
            this.label20.Text = "Strength sources";
            // 
            // numericUpDownSourcesStr
            // 
            this.numericUpDownSourcesStr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownSourcesStr.Location = new System.Drawing.Point(370, 178);
            this.numericUpDownSourcesStr.Name = "numericUpDownSourcesStr";
            this.numericUpDownSourcesStr.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownSourcesStr.ValueChanged += new System.EventHandler(this.numericUpDownSourcesStr_ValueChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(250, 207);
            this.label21.Name = "label21";
            this.label21.Text = "Vitality sources";
            // 
            // numericUpDownSourcesVit
            // 
            this.numericUpDownSourcesVit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownSourcesVit.Location = new System.Drawing.Point(370, 204);
            this.numericUpDownSourcesVit.Name = "numericUpDownSourcesVit";
            this.numericUpDownSourcesVit.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownSourcesVit.ValueChanged += new System.EventHandler(this.numericUpDownSourcesVit_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(250, 233);
            this.label22.Name = "label22";
            this.label22.Text = "Magic sources";
            // 
            // numericUpDownSourcesMag
            // 
            this.numericUpDownSourcesMag.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownSourcesMag.Location = new System.Drawing.Point(370, 230);
            this.numericUpDownSourcesMag.Name = "numericUpDownSourcesMag";
            this.numericUpDownSourcesMag.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownSourcesMag.ValueChanged += new System.EventHandler(this.numericUpDownSourcesMag_ValueChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(250, 259);
            this.label23.Name = "label23";
            this.label23.Text = "Spirit sources";
            // 
            // numericUpDownSourcesSpir
            // 
            this.numericUpDownSourcesSpir.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownSourcesSpir.Location = new System.Drawing.Point(370, 256);
            this.numericUpDownSourcesSpir.Name = "numericUpDownSourcesSpir";
            this.numericUpDownSourcesSpir.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownSourcesSpir.ValueChanged += new System.EventHandler(this.numericUpDownSourcesSpir_ValueChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(250, 285);
            this.label24.Name = "label24";
            this.label24.Text = "Dexterity sources";
            // 
            // numericUpDownSourcesDext
            // 
            this.numericUpDownSourcesDext.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownSourcesDext.Location = new System.Drawing.Point(370, 282);
            this.numericUpDownSourcesDext.Name = "numericUpDownSourcesDext";
            this.numericUpDownSourcesDext.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownSourcesDext.ValueChanged += new System.EventHandler(this.numericUpDownSourcesDext_ValueChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(250, 311);
            this.label25.Name = "label25";
            this.label25.Text = "Luck sources";
            // 
            // numericUpDownSourcesLuck
            // 
            this.numericUpDownSourcesLuck.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownSourcesLuck.Location = new System.Drawing.Point(370, 308);
            this.numericUpDownSourcesLuck.Name = "numericUpDownSourcesLuck";
            this.numericUpDownSourcesLuck.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownSourcesLuck.ValueChanged += new System.EventHandler(this.numericUpDownSourcesLuck_ValueChanged);
            // 
            // checkBoxBR
            // 
            this.checkBoxBR.AutoSize = true;
            this.checkBoxBR.Location = new System.Drawing.Point(250, 338);
            this.checkBoxBR.Name = "checkBoxBR";
            this.checkBoxBR.Text = "Back row";
            this.checkBoxBR.CheckedChanged += new System.EventHandler(this.checkBoxBR_CheckedChanged);
            // 
            // checkBoxF
            // 
            this.checkBoxF.AutoSize = true;
            this.checkBoxF.Location = new System.Drawing.Point(250, 362);
            this.checkBoxF.Name = "checkBoxF";
            this.checkBoxF.Text = "Fury";
            this.checkBoxF.CheckedChanged += new System.EventHandler(this.checkBoxF_CheckedChanged);
            // 
            // checkBoxS
            // 
            this.checkBoxS.AutoSize = true;
            this.checkBoxS.Location = new System.Drawing.Point(340, 362);
            this.checkBoxS.Name = "checkBoxS";
            this.checkBoxS.Text = "Sadness";
            this.checkBoxS.CheckedChanged += new System.EventHandler(this.checkBoxS_CheckedChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 401);
            this.label26.Name = "label26";
            this.label26.Text = "Limit level";
            // 
            // myTextBoxLimitlevel
            // 
            this.myTextBoxLimitlevel.Location = new System.Drawing.Point(110, 398);
            this.myTextBoxLimitlevel.Name = "myTextBoxLimitlevel";
            this.myTextBoxLimitlevel.Size = new System.Drawing.Size(40, 20);
            this.myTextBoxLimitlevel.TextChanged += new System.EventHandler(this.textBoxLimitlevel_TextChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(160, 401);
            this.label27.Name = "label27";
            this.label27.Text = "Limit bar";
            // 
            // userControlLimitBar1
            // 
            this.userControlLimitBar1.MaxValue = 255;
            this.userControlLimitBar1.Location = new System.Drawing.Point(215, 394);
            this.userControlLimitBar1.Name = "userControlLimitBar1";
            this.userControlLimitBar1.Size = new System.Drawing.Size(268, 42);
            this.userControlLimitBar1.valueChanged += new Quicksilver.UserControlLimitBar.MethodContainer(this.userControlLimitBar1_valueChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 441);
            this.label28.Name = "label28";
            this.label28.Text = "Limit uses 1";
            // 
            // myTextBoxLimit11
            // 
            this.myTextBoxLimit11.Location = new System.Drawing.Point(110, 438);
            this.myTextBoxLimit11.Name = "myTextBoxLimit11";
            this.myTextBoxLimit11.Size = new System.Drawing.Size(50, 20);
            this.myTextBoxLimit11.TextChanged += new System.EventHandler(this.textBoxLimit11_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(165, 441);
            this.label29.Name = "label29";
            this.label29.Text = "Limit uses 2";
            // 
            // myTextBoxLimit21
            // 
            this.myTextBoxLimit21.Location = new System.Drawing.Point(240, 438);
            this.myTextBoxLimit21.Name = "myTextBoxLimit21";
            this.myTextBoxLimit21.Size = new System.Drawing.Size(50, 20);
            this.myTextBoxLimit21.TextChanged += new System.EventHandler(this.textBoxLimit21_TextChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(300, 441);
            this.label30.Name = "label30";
            this.label30.Text = "Limit uses 3";
            // 
            // myTextBoxLimit31
            // 
            this.myTextBoxLimit31.Location = new System.Drawing.Point(375, 438);
            this.myTextBoxLimit31.Name = "myTextBoxLimit31";
            this.myTextBoxLimit31.Size = new System.Drawing.Size(50, 20);
            this.myTextBoxLimit31.TextChanged += new System.EventHandler(this.textBoxLimit31_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Enabled = false;
            this.panel1.Location = new System.Drawing.Point(6, 468);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(482, 96);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.labelbuf);
            this.panel1.Controls.Add(this.checkBoxL11);
            this.panel1.Controls.Add(this.checkBoxL12);
            this.panel1.Controls.Add(this.checkBoxL13);
            this.panel1.Controls.Add(this.checkBoxL21);
            this.panel1.Controls.Add(this.checkBoxL22);
            this.panel1.Controls.Add(this.checkBoxL23);
            this.panel1.Controls.Add(this.checkBoxL31);
            this.panel1.Controls.Add(this.checkBoxL32);
            this.panel1.Controls.Add(this.checkBoxL33);
            this.panel1.Controls.Add(this.checkBoxL41);
            this.panel1.Controls.Add(this.checkBoxL42);
            this.panel1.Controls.Add(this.checkBoxL43);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(4, 4);
            this.label31.Name = "label31";
            this.label31.Text = "Learned limits";
            // 
            // labelbuf
            // 
            this.labelbuf.AutoSize = true;
            this.labelbuf.Location = new System.Drawing.Point(100, 4);
            this.labelbuf.Name = "labelbuf";
            this.labelbuf.Text = "0000";
            // 
            // checkBoxL11
            // 
            this.checkBoxL11.AutoSize = true;
            this.checkBoxL11.Tag = 1;
            this.checkBoxL11.Location = new System.Drawing.Point(4, 24);
            this.checkBoxL11.Name = "checkBoxL11";
            this.checkBoxL11.Text = "Limit 1-1";
            this.checkBoxL11.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
            // 
            // checkBoxL12
            // 
            this.checkBoxL12.AutoSize = true;
            this.checkBoxL12.Tag = 2;
            this.checkBoxL12.Location = new System.Drawing.Point(4, 46);
            this.checkBoxL12.Name = "checkBoxL12";
            this.checkBoxL12.Text = "Limit 1-2";
            this.checkBoxL12.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
            // 
            // checkBoxL13
            // 
            this.checkBoxL13.AutoSize = true;
            this.checkBoxL13.Tag = 4;
            this.checkBoxL13.Location = new System.Drawing.Point(4, 68);
            this.checkBoxL13.Name = "checkBoxL13";
            this.checkBoxL13.Text = "Limit 1-3";
            this.checkBoxL13.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
            // 
            // checkBoxL21
            // 
            this.checkBoxL21.AutoSize = true;
            this.checkBoxL21.Tag = 8;
            this.checkBoxL21.Location = new System.Drawing.Point(122, 24);
            this.checkBoxL21.Name = "checkBoxL21";
            this.checkBoxL21.Text = "Limit 2-1";
            this.checkBoxL21.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
            // 
            // checkBoxL22
            // 
            this.checkBoxL22.AutoSize = true;
            this.checkBoxL22.Tag = 16;
            this.checkBoxL22.Location = new System.Drawing.Point(122, 46);
            this.checkBoxL22.Name = "checkBoxL22";
            this.checkBoxL22.Text = "Limit 2-2";
            this.checkBoxL22.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
            // 
            // checkBoxL23
            // 
            this.checkBoxL23.AutoSize = true;
            this.checkBoxL23.Tag = 32;
            this.checkBoxL23.Location = new System.Drawing.Point(122, 68);
            this.checkBoxL23.Name = "checkBoxL23";
            this.checkBoxL23.Text = "Limit 2-3";
            this.checkBoxL23.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
            // 
            // checkBoxL31
            // 
            this.checkBoxL31.AutoSize = true;
            this.checkBoxL31.Tag = 64;
            this.checkBoxL31.Location = new System.Drawing.Point(240, 24);
            this.checkBoxL31.Name = "checkBoxL31";
            this.checkBoxL31.Text = "Limit 3-1";
            this.checkBoxL31.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
            // 
            // checkBoxL32
            // 
            this.checkBoxL32.AutoSize = true;
            this.checkBoxL32.Tag = 128;
            this.checkBoxL32.Location = new System.Drawing.Point(240, 46);
            this.checkBoxL32.Name = "checkBoxL32";
            this.checkBoxL32.Text = "Limit 3-2";
            this.checkBoxL32.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
            // 
            // checkBoxL33
            // 
            this.checkBoxL33.AutoSize = true;
            this.checkBoxL33.Tag = 256;
            this.checkBoxL33.Location = new System.Drawing.Point(240, 68);
            this.checkBoxL33.Name = "checkBoxL33";
            this.checkBoxL33.Text = "Limit 3-3";
            this.checkBoxL33.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
            // 
            // checkBoxL41
            // 
            this.checkBoxL41.AutoSize = true;
            this.checkBoxL41.Tag = 512;
            this.checkBoxL41.Location = new System.Drawing.Point(358, 24);
            this.checkBoxL41.Name = "checkBoxL41";
            this.checkBoxL41.Text = "Limit 4-1";
            this.checkBoxL41.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
            // 
            // checkBoxL42
            // 
            this.checkBoxL42.AutoSize = true;
            this.checkBoxL42.Tag = 1024;
            this.checkBoxL42.Location = new System.Drawing.Point(358, 46);
            this.checkBoxL42.Name = "checkBoxL42";
            this.checkBoxL42.Text = "Limit 4-2";
            this.checkBoxL42.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
            // 
            // checkBoxL43
            // 
            this.checkBoxL43.AutoSize = true;
            this.checkBoxL43.Tag = 2048;
            this.checkBoxL43.Location = new System.Drawing.Point(358, 68);
            this.checkBoxL43.Name = "checkBoxL43";
            this.checkBoxL43.Text = "Limit 4-3";
            this.checkBoxL43.CheckedChanged += new System.EventHandler(this.checkBoxLimits_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(508, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(468, 596);
            this.groupBox2.Text = "Equipment and materia";
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.comboBoxWeapons);
            this.groupBox2.Controls.Add(this.WeaponInfoLabel);
            this.groupBox2.Controls.Add(this.userControlMaterias1);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.comboBoxArmor);
            this.groupBox2.Controls.Add(this.ArmorInfoLabel);
            this.groupBox2.Controls.Add(this.userControlMaterias2);
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Controls.Add(this.comboBoxAccessory);
            this.groupBox2.Controls.Add(this.AccessoryInfoLabel);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.comboBoxCharacterID);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.comboBoxMateria);
            this.groupBox2.Controls.Add(this.MateriaInfoLabel);
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.userControlNumUpDown1);
            this.groupBox2.Controls.Add(this.labelbufES);
            this.groupBox2.Controls.Add(this.checkBoxES1);
            this.groupBox2.Controls.Add(this.checkBoxES2);
            this.groupBox2.Controls.Add(this.checkBoxES3);
            this.groupBox2.Controls.Add(this.checkBoxES4);
            this.groupBox2.Controls.Add(this.checkBoxES5);
            this.groupBox2.Controls.Add(this.checkBoxES6);
            this.groupBox2.Controls.Add(this.checkBoxES7);
            this.groupBox2.Controls.Add(this.checkBoxES8);
            this.groupBox2.Controls.Add(this.checkBoxES9);
            this.groupBox2.Controls.Add(this.checkBoxES10);
            this.groupBox2.Controls.Add(this.checkBoxES11);
            this.groupBox2.Controls.Add(this.checkBoxES12);
            this.groupBox2.Controls.Add(this.checkBoxES13);
            this.groupBox2.Controls.Add(this.checkBoxES14);
            this.groupBox2.Controls.Add(this.checkBoxES15);
            this.groupBox2.Controls.Add(this.checkBoxES16);
            this.groupBox2.Controls.Add(this.checkBoxES17);
            this.groupBox2.Controls.Add(this.checkBoxES18);
            this.groupBox2.Controls.Add(this.checkBoxES19);
            this.groupBox2.Controls.Add(this.checkBoxES20);
            this.groupBox2.Controls.Add(this.checkBoxES21);
            this.groupBox2.Controls.Add(this.checkBoxES22);
            this.groupBox2.Controls.Add(this.checkBoxES23);
            this.groupBox2.Controls.Add(this.checkBoxES24);
            this.groupBox2.Controls.Add(this.AlltoMaster);
            this.groupBox2.Controls.Add(this.Allto0);
            this.groupBox2.Controls.Add(this.RemoveAll);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 25);
            this.label32.Name = "label32";
            this.label32.Text = "Weapon";
            // 
            // comboBoxWeapons
            // 
            this.comboBoxWeapons.FormattingEnabled = true;
            this.comboBoxWeapons.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeapons.Location = new System.Drawing.Point(90, 22);
            this.comboBoxWeapons.Name = "comboBoxWeapons";
            this.comboBoxWeapons.Size = new System.Drawing.Size(170, 21);
            this.comboBoxWeapons.SelectedIndexChanged += new System.EventHandler(this.comboBoxWeapons_SelectedIndexChanged);
            // 
            // WeaponInfoLabel
            // 
            this.WeaponInfoLabel.AutoSize = true;
            this.WeaponInfoLabel.Location = new System.Drawing.Point(268, 25);
            this.WeaponInfoLabel.Name = "WeaponInfoLabel";
            this.WeaponInfoLabel.Text = "";
            // 
            // userControlMaterias1
            // 
            this.userControlMaterias1.Location = new System.Drawing.Point(90, 48);
            this.userControlMaterias1.Name = "userControlMaterias1";
            this.userControlMaterias1.Size = new System.Drawing.Size(288, 33);
            this.userControlMaterias1.slotClicked += new Quicksilver.UserControlMaterias.MethodContainer(this.userControlMaterias_slotClicked);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 91);
            this.label33.Name = "label33";
            this.label33.Text = "Armor";
            // 
            // comboBoxArmor
            // 
            this.comboBoxArmor.FormattingEnabled = true;
            this.comboBoxArmor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxArmor.Location = new System.Drawing.Point(90, 88);
            this.comboBoxArmor.Name = "comboBoxArmor";
            this.comboBoxArmor.Size = new System.Drawing.Size(170, 21);
            this.comboBoxArmor.SelectedIndexChanged += new System.EventHandler(this.comboBoxArmor_SelectedIndexChanged);
            // 
            // ArmorInfoLabel
            // 
            this.ArmorInfoLabel.AutoSize = true;
            this.ArmorInfoLabel.Location = new System.Drawing.Point(268, 91);
            this.ArmorInfoLabel.Name = "ArmorInfoLabel";
            this.ArmorInfoLabel.Text = "";
            // 
            // userControlMaterias2
            // 
            this.userControlMaterias2.Location = new System.Drawing.Point(90, 114);
            this.userControlMaterias2.Name = "userControlMaterias2";
            this.userControlMaterias2.Size = new System.Drawing.Size(288, 33);
            this.userControlMaterias2.slotClicked += new Quicksilver.UserControlMaterias.MethodContainer(this.userControlMaterias_slotClicked);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 157);
            this.label34.Name = "label34";
            this.label34.Text = "Accessory";
            // 
            // comboBoxAccessory
            // 
            this.comboBoxAccessory.FormattingEnabled = true;
            this.comboBoxAccessory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAccessory.Location = new System.Drawing.Point(90, 154);
            this.comboBoxAccessory.Name = "comboBoxAccessory";
            this.comboBoxAccessory.Size = new System.Drawing.Size(170, 21);
            this.comboBoxAccessory.SelectedIndexChanged += new System.EventHandler(this.comboBoxAccessory_SelectedIndexChanged);
            // 
            // AccessoryInfoLabel
            // 
            this.AccessoryInfoLabel.AutoSize = true;
            this.AccessoryInfoLabel.Location = new System.Drawing.Point(268, 157);
            this.AccessoryInfoLabel.Name = "AccessoryInfoLabel";
            this.AccessoryInfoLabel.Text = "";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 183);
            this.label35.Name = "label35";
            this.label35.Text = "Character ID";
            // 
            // comboBoxCharacterID
            // 
            this.comboBoxCharacterID.FormattingEnabled = true;
            this.comboBoxCharacterID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCharacterID.Location = new System.Drawing.Point(90, 180);
            this.comboBoxCharacterID.Name = "comboBoxCharacterID";
            this.comboBoxCharacterID.Size = new System.Drawing.Size(170, 21);
            this.comboBoxCharacterID.SelectedIndexChanged += new System.EventHandler(this.comboBoxCharacterID_SelectedIndexChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 217);
            this.label36.Name = "label36";
            this.label36.Text = "Materia";
            // 
            // comboBoxMateria
            // 
            this.comboBoxMateria.FormattingEnabled = true;
            this.comboBoxMateria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMateria.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxMateria.ItemHeight = 23;
            this.comboBoxMateria.Location = new System.Drawing.Point(90, 214);
            this.comboBoxMateria.Name = "comboBoxMateria";
            this.comboBoxMateria.Size = new System.Drawing.Size(170, 21);
            this.comboBoxMateria.SelectedIndexChanged += new System.EventHandler(this.comboBoxMateria_SelectedIndexChanged);
            this.comboBoxMateria.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxMateria_DrawItem);
            // 
            // MateriaInfoLabel
            // 
            this.MateriaInfoLabel.AutoSize = true;
            this.MateriaInfoLabel.Location = new System.Drawing.Point(268, 217);
            this.MateriaInfoLabel.Name = "MateriaInfoLabel";
            this.MateriaInfoLabel.Text = "";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 251);
            this.label37.Name = "label37";
            this.label37.Text = "AP";
            // 
            // userControlNumUpDown1
            // 
            this.userControlNumUpDown1.Location = new System.Drawing.Point(87, 246);
            this.userControlNumUpDown1.Name = "userControlNumUpDown1";
            this.userControlNumUpDown1.Size = new System.Drawing.Size(106, 26);
            this.userControlNumUpDown1.valueChanged += new Quicksilver.UserControlNumUpDown.MethodContainer(this.userControlNumUpDown1_valueChanged);
            // 
            // labelbufES
            // 
            this.labelbufES.AutoSize = true;
            this.labelbufES.Location = new System.Drawing.Point(200, 251);
            this.labelbufES.Name = "labelbufES";
            this.labelbufES.Text = "000000";
            // 
            // checkBoxES1
            // 
            this.checkBoxES1.AutoSize = true;
            this.checkBoxES1.Tag = 1;
            this.checkBoxES1.Location = new System.Drawing.Point(10, 278);
            this.checkBoxES1.Name = "checkBoxES1";
            this.checkBoxES1.Text = "+/- 1";
            this.checkBoxES1.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES2
            // 
            this.checkBoxES2.AutoSize = true;
            this.checkBoxES2.Tag = 2;
            this.checkBoxES2.Location = new System.Drawing.Point(10, 300);
            this.checkBoxES2.Name = "checkBoxES2";
            this.checkBoxES2.Text = "+/- 2";
            this.checkBoxES2.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES3
            // 
            this.checkBoxES3.AutoSize = true;
            this.checkBoxES3.Tag = 4;
            this.checkBoxES3.Location = new System.Drawing.Point(10, 322);
            this.checkBoxES3.Name = "checkBoxES3";
            this.checkBoxES3.Text = "+/- 4";
            this.checkBoxES3.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES4
            // 
            this.checkBoxES4.AutoSize = true;
            this.checkBoxES4.Tag = 8;
            this.checkBoxES4.Location = new System.Drawing.Point(10, 344);
            this.checkBoxES4.Name = "checkBoxES4";
            this.checkBoxES4.Text = "+/- 8";
            this.checkBoxES4.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES5
            // 
            this.checkBoxES5.AutoSize = true;
            this.checkBoxES5.Tag = 16;
            this.checkBoxES5.Location = new System.Drawing.Point(10, 366);
            this.checkBoxES5.Name = "checkBoxES5";
            this.checkBoxES5.Text = "+/- 16";
            this.checkBoxES5.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES6
            // 
            this.checkBoxES6.AutoSize = true;
            this.checkBoxES6.Tag = 32;
            this.checkBoxES6.Location = new System.Drawing.Point(10, 388);
            this.checkBoxES6.Name = "checkBoxES6";
            this.checkBoxES6.Text = "+/- 32";
            this.checkBoxES6.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES7
            // 
            this.checkBoxES7.AutoSize = true;
            this.checkBoxES7.Tag = 64;
            this.checkBoxES7.Location = new System.Drawing.Point(10, 410);
            this.checkBoxES7.Name = "checkBoxES7";
            this.checkBoxES7.Text = "+/- 64";
            this.checkBoxES7.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES8
            // 
            this.checkBoxES8.AutoSize = true;
            this.checkBoxES8.Tag = 128;
            this.checkBoxES8.Location = new System.Drawing.Point(10, 432);
            this.checkBoxES8.Name = "checkBoxES8";
            this.checkBoxES8.Text = "+/- 128";
            this.checkBoxES8.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES9
            // 
            this.checkBoxES9.AutoSize = true;
            this.checkBoxES9.Tag = 256;
            this.checkBoxES9.Location = new System.Drawing.Point(160, 278);
            this.checkBoxES9.Name = "checkBoxES9";
            this.checkBoxES9.Text = "+/- 256";
            this.checkBoxES9.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES10
            // 
            this.checkBoxES10.AutoSize = true;
            this.checkBoxES10.Tag = 512;
            this.checkBoxES10.Location = new System.Drawing.Point(160, 300);
            this.checkBoxES10.Name = "checkBoxES10";
            this.checkBoxES10.Text = "+/- 512";
            this.checkBoxES10.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES11
            // 
            this.checkBoxES11.AutoSize = true;
            this.checkBoxES11.Tag = 1024;
            this.checkBoxES11.Location = new System.Drawing.Point(160, 322);
            this.checkBoxES11.Name = "checkBoxES11";
            this.checkBoxES11.Text = "+/- 1024";
            this.checkBoxES11.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES12
            // 
            this.checkBoxES12.AutoSize = true;
            this.checkBoxES12.Tag = 2048;
            this.checkBoxES12.Location = new System.Drawing.Point(160, 344);
            this.checkBoxES12.Name = "checkBoxES12";
            this.checkBoxES12.Text = "+/- 2048";
            this.checkBoxES12.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES13
            // 
            this.checkBoxES13.AutoSize = true;
            this.checkBoxES13.Tag = 4096;
            this.checkBoxES13.Location = new System.Drawing.Point(160, 366);
            this.checkBoxES13.Name = "checkBoxES13";
            this.checkBoxES13.Text = "+/- 4096";
            this.checkBoxES13.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES14
            // 
            this.checkBoxES14.AutoSize = true;
            this.checkBoxES14.Tag = 8192;
            this.checkBoxES14.Location = new System.Drawing.Point(160, 388);
            this.checkBoxES14.Name = "checkBoxES14";
            this.checkBoxES14.Text = "+/- 8192";
            this.checkBoxES14.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES15
            // 
            this.checkBoxES15.AutoSize = true;
            this.checkBoxES15.Tag = 16384;
            this.checkBoxES15.Location = new System.Drawing.Point(160, 410);
            this.checkBoxES15.Name = "checkBoxES15";
            this.checkBoxES15.Text = "+/- 16384";
            this.checkBoxES15.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES16
            // 
            this.checkBoxES16.AutoSize = true;
            this.checkBoxES16.Tag = 32768;
            this.checkBoxES16.Location = new System.Drawing.Point(160, 432);
            this.checkBoxES16.Name = "checkBoxES16";
            this.checkBoxES16.Text = "+/- 32768";
            this.checkBoxES16.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES17
            // 
            this.checkBoxES17.AutoSize = true;
            this.checkBoxES17.Tag = 65536;
            this.checkBoxES17.Location = new System.Drawing.Point(310, 278);
            this.checkBoxES17.Name = "checkBoxES17";
            this.checkBoxES17.Text = "+/- 65536";
            this.checkBoxES17.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES18
            // 
            this.checkBoxES18.AutoSize = true;
            this.checkBoxES18.Tag = 131072;
            this.checkBoxES18.Location = new System.Drawing.Point(310, 300);
            this.checkBoxES18.Name = "checkBoxES18";
            this.checkBoxES18.Text = "+/- 131072";
            this.checkBoxES18.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES19
            // 
            this.checkBoxES19.AutoSize = true;
            this.checkBoxES19.Tag = 262144;
            this.checkBoxES19.Location = new System.Drawing.Point(310, 322);
            this.checkBoxES19.Name = "checkBoxES19";
            this.checkBoxES19.Text = "+/- 262144";
            this.checkBoxES19.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES20
            // 
            this.checkBoxES20.AutoSize = true;
            this.checkBoxES20.Tag = 524288;
            this.checkBoxES20.Location = new System.Drawing.Point(310, 344);
            this.checkBoxES20.Name = "checkBoxES20";
            this.checkBoxES20.Text = "+/- 524288";
            this.checkBoxES20.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES21
            // 
            this.checkBoxES21.AutoSize = true;
            this.checkBoxES21.Tag = 1048576;
            this.checkBoxES21.Location = new System.Drawing.Point(310, 366);
            this.checkBoxES21.Name = "checkBoxES21";
            this.checkBoxES21.Text = "+/- 1048576";
            this.checkBoxES21.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES22
            // 
            this.checkBoxES22.AutoSize = true;
            this.checkBoxES22.Tag = 2097152;
            this.checkBoxES22.Location = new System.Drawing.Point(310, 388);
            this.checkBoxES22.Name = "checkBoxES22";
            this.checkBoxES22.Text = "+/- 2097152";
            this.checkBoxES22.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES23
            // 
            this.checkBoxES23.AutoSize = true;
            this.checkBoxES23.Tag = 4194304;
            this.checkBoxES23.Location = new System.Drawing.Point(310, 410);
            this.checkBoxES23.Name = "checkBoxES23";
            this.checkBoxES23.Text = "+/- 4194304";
            this.checkBoxES23.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // checkBoxES24
            // 
            this.checkBoxES24.AutoSize = true;
            this.checkBoxES24.Tag = 8388608;
            this.checkBoxES24.Location = new System.Drawing.Point(310, 432);
            this.checkBoxES24.Name = "checkBoxES24";
            this.checkBoxES24.Text = "+/- 8388608";
            this.checkBoxES24.CheckedChanged += new System.EventHandler(this.checkBoxES_CheckedChanged);
            // 
            // AlltoMaster
            // 
            this.AlltoMaster.Location = new System.Drawing.Point(10, 464);
            this.AlltoMaster.Name = "AlltoMaster";
            this.AlltoMaster.Size = new System.Drawing.Size(110, 25);
            this.AlltoMaster.Text = "All to Master";
            this.AlltoMaster.Click += new System.EventHandler(this.AlltoMaster_Click);
            // 
            // Allto0
            // 
            this.Allto0.Location = new System.Drawing.Point(126, 464);
            this.Allto0.Name = "Allto0";
            this.Allto0.Size = new System.Drawing.Size(110, 25);
            this.Allto0.Text = "All to 0";
            this.Allto0.Click += new System.EventHandler(this.Allto0_Click);
            // 
            // RemoveAll
            // 
            this.RemoveAll.Location = new System.Drawing.Point(242, 464);
            this.RemoveAll.Name = "RemoveAll";
            this.RemoveAll.Size = new System.Drawing.Size(110, 25);
            this.RemoveAll.Text = "Remove All";
            this.RemoveAll.Click += new System.EventHandler(this.RemoveAll_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 708);
            this.Controls.Add(this.buttonOpenFile);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelFileSaved);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.HeroPanel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quicksilver save editor";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpnextlevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLevelProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLuck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourcesStr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourcesVit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourcesMag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourcesSpir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourcesDext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSourcesLuck)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonOpenFile;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelFileSaved;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.FlowLayoutPanel HeroPanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxMenuName;
        private System.Windows.Forms.Label label3;
        private Quicksilver.MyTextBox myTextBoxLevel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownExp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownExpnextlevel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TrackBar trackBarLevelProgress;
        private System.Windows.Forms.Label labelLevelProgress;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label7;
        private Quicksilver.MyTextBox myTextBoxHP;
        private System.Windows.Forms.Label label8;
        private Quicksilver.MyTextBox myTextBoxBaseHP;
        private System.Windows.Forms.Label label9;
        private Quicksilver.MyTextBox myTextBoxMaxHP;
        private System.Windows.Forms.Label label10;
        private Quicksilver.MyTextBox myTextBoxMP;
        private System.Windows.Forms.Label label11;
        private Quicksilver.MyTextBox myTextBoxBaseMP;
        private System.Windows.Forms.Label label12;
        private Quicksilver.MyTextBox myTextBoxMaxMP;
        private System.Windows.Forms.Label label13;
        private Quicksilver.MyTextBox myTextBoxKills;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDownStr;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numericUpDownVit;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numericUpDownMag;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numericUpDownSpir;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown numericUpDownDext;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown numericUpDownLuck;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown numericUpDownSourcesStr;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown numericUpDownSourcesVit;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown numericUpDownSourcesMag;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown numericUpDownSourcesSpir;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numericUpDownSourcesDext;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown numericUpDownSourcesLuck;
        private System.Windows.Forms.CheckBox checkBoxBR;
        private System.Windows.Forms.CheckBox checkBoxF;
        private System.Windows.Forms.CheckBox checkBoxS;
        private System.Windows.Forms.Label label26;
        private Quicksilver.MyTextBox myTextBoxLimitlevel;
        private System.Windows.Forms.Label label27;
        private Quicksilver.UserControlLimitBar userControlLimitBar1;
        private System.Windows.Forms.Label label28;
        private Quicksilver.MyTextBox myTextBoxLimit11;
        private System.Windows.Forms.Label label29;
        private Quicksilver.MyTextBox myTextBoxLimit21;
        private System.Windows.Forms.Label label30;
        private Quicksilver.MyTextBox myTextBoxLimit31;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label labelbuf;
        private System.Windows.Forms.CheckBox checkBoxL11;
        private System.Windows.Forms.CheckBox checkBoxL12;
        private System.Windows.Forms.CheckBox checkBoxL13;
        private System.Windows.Forms.CheckBox checkBoxL21;
        private System.Windows.Forms.CheckBox checkBoxL22;
        private System.Windows.Forms.CheckBox checkBoxL23;
        private System.Windows.Forms.CheckBox checkBoxL31;
        private System.Windows.Forms.CheckBox checkBoxL32;
        private System.Windows.Forms.CheckBox checkBoxL33;
        private System.Windows.Forms.CheckBox checkBoxL41;
        private System.Windows.Forms.CheckBox checkBoxL42;
        private System.Windows.Forms.CheckBox checkBoxL43;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox comboBoxWeapons;
        private System.Windows.Forms.Label WeaponInfoLabel;
        private Quicksilver.UserControlMaterias userControlMaterias1;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox comboBoxArmor;
        private System.Windows.Forms.Label ArmorInfoLabel;
        private Quicksilver.UserControlMaterias userControlMaterias2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox comboBoxAccessory;
        private System.Windows.Forms.Label AccessoryInfoLabel;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox comboBoxCharacterID;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox comboBoxMateria;
        private System.Windows.Forms.Label MateriaInfoLabel;
        private System.Windows.Forms.Label label37;
        private Quicksilver.UserControlNumUpDown userControlNumUpDown1;
        private System.Windows.Forms.Label labelbufES;
        private System.Windows.Forms.CheckBox checkBoxES1;
        private System.Windows.Forms.CheckBox checkBoxES2;
        private System.Windows.Forms.CheckBox checkBoxES3;
        private System.Windows.Forms.CheckBox checkBoxES4;
        private System.Windows.Forms.CheckBox checkBoxES5;
        private System.Windows.Forms.CheckBox checkBoxES6;
        private System.Windows.Forms.CheckBox checkBoxES7;
        private System.Windows.Forms.CheckBox checkBoxES8;
        private System.Windows.Forms.CheckBox checkBoxES9;
        private System.Windows.Forms.CheckBox checkBoxES10;
        private System.Windows.Forms.CheckBox checkBoxES11;
        private System.Windows.Forms.CheckBox checkBoxES12;
        private System.Windows.Forms.CheckBox checkBoxES13;
        private System.Windows.Forms.CheckBox checkBoxES14;
        private System.Windows.Forms.CheckBox checkBoxES15;
        private System.Windows.Forms.CheckBox checkBoxES16;
        private System.Windows.Forms.CheckBox checkBoxES17;
        private System.Windows.Forms.CheckBox checkBoxES18;
        private System.Windows.Forms.CheckBox checkBoxES19;
        private System.Windows.Forms.CheckBox checkBoxES20;
        private System.Windows.Forms.CheckBox checkBoxES21;
        private System.Windows.Forms.CheckBox checkBoxES22;
        private System.Windows.Forms.CheckBox checkBoxES23;
        private System.Windows.Forms.CheckBox checkBoxES24;
        private System.Windows.Forms.Button AlltoMaster;
        private System.Windows.Forms.Button Allto0;
        private System.Windows.Forms.Button RemoveAll;
    }
}
