/*
 * Builds and positions the main window's menus, toolbars, inputs and charts, and wires their
 * events.
 */
namespace Calrilio.ESP.Calculator
{
    partial class MainForm
    {
        /// <summary>
        /// Each hidden input or label sits at the same spot as its visible loc-prefixed
        /// counterpart.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сохранитьPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.previewToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pageSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideChartTitleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.roundHeadTo50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.motorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asyncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pmmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.единицыИзмренияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imperialUnitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siUnitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.настройкаЕдиницИзмеренияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.russianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShaftPowerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pdfToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.zoomUndoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripStatusXY = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxStage = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelSerie = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelSerieDiameter = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownStagesQty = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.locPumpHead = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPumpHead = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.labelNominalHead = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownHz = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.numericUpDownSpins = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.locDencity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDencity = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.locQ = new System.Windows.Forms.Label();
            this.labelQ = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.locCalculatedQ = new System.Windows.Forms.Label();
            this.labelQCalculated = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.labelPowerNom = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.labelPowerCurrent = new System.Windows.Forms.Label();
            this.labelMaxPower = new System.Windows.Forms.Label();
            this.labelPowerMax = new System.Windows.Forms.Label();
            this.labelAllowedPower = new System.Windows.Forms.Label();
            this.labelPowerAllowed = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBoxShaft = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxSigma = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.locShaftDiam = new System.Windows.Forms.Label();
            this.labelShaftDiam = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.locShaftPower = new System.Windows.Forms.Label();
            this.labelShaftPower = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.zedGraphControl2 = new ZedGraph.ZedGraphControl();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDownMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownStep = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMinSpin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaxSpin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownStepSpin = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStagesQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locPumpHead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPumpHead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locDencity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDencity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSpin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepSpin)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.menuStrip1);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox5);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox6);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Size = new System.Drawing.Size(1180, 690);
            this.splitContainer1.SplitterDistance = 320;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.сохранитьPDFToolStripMenuItem,
            this.SaveToolStripMenuItem,
            this.toolStripSeparator1,
            this.previewToolStripMenu,
            this.pageSetupToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // сохранитьPDFToolStripMenuItem
            // 
            resources.ApplyResources(this.сохранитьPDFToolStripMenuItem, "сохранитьPDFToolStripMenuItem");
            this.сохранитьPDFToolStripMenuItem.Name = "сохранитьPDFToolStripMenuItem";
            this.сохранитьPDFToolStripMenuItem.Click += new System.EventHandler(this.СохранитьPDFToolStripMenuItemClick);
            // 
            // SaveToolStripMenuItem
            // 
            resources.ApplyResources(this.SaveToolStripMenuItem, "SaveToolStripMenuItem");
            this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
            this.SaveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItemClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // previewToolStripMenu
            // 
            resources.ApplyResources(this.previewToolStripMenu, "previewToolStripMenu");
            this.previewToolStripMenu.Name = "previewToolStripMenu";
            this.previewToolStripMenu.Click += new System.EventHandler(this.PreviewToolStripMenuClick);
            // 
            // pageSetupToolStripMenuItem
            // 
            resources.ApplyResources(this.pageSetupToolStripMenuItem, "pageSetupToolStripMenuItem");
            this.pageSetupToolStripMenuItem.Name = "pageSetupToolStripMenuItem";
            this.pageSetupToolStripMenuItem.Click += new System.EventHandler(this.PageSetupToolStripMenuItemClick);
            // 
            // printToolStripMenuItem
            // 
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.PrintToolStripMenuItemClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItemClick);
            // 
            // editToolStripMenuItem1
            // 
            this.editToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem1,
            this.toolStripSeparator3,
            this.legendToolStripMenuItem,
            this.hideChartTitleToolStripMenuItem,
            this.roundHeadTo50ToolStripMenuItem});
            resources.ApplyResources(this.editToolStripMenuItem1, "editToolStripMenuItem1");
            this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
            // 
            // copyToolStripMenuItem1
            // 
            resources.ApplyResources(this.copyToolStripMenuItem1, "copyToolStripMenuItem1");
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.CopyToolStripMenuItem1Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // legendToolStripMenuItem
            // 
            resources.ApplyResources(this.legendToolStripMenuItem, "legendToolStripMenuItem");
            this.legendToolStripMenuItem.CheckOnClick = true;
            this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
            this.legendToolStripMenuItem.Click += new System.EventHandler(this.legendToolStripMenuItem_Click);
            this.legendToolStripMenuItem.CheckedChanged += new System.EventHandler(this.legendToolStripMenuItem_CheckedChanged);
            // 
            // hideChartTitleToolStripMenuItem
            // 
            resources.ApplyResources(this.hideChartTitleToolStripMenuItem, "hideChartTitleToolStripMenuItem");
            this.hideChartTitleToolStripMenuItem.Name = "hideChartTitleToolStripMenuItem";
            this.hideChartTitleToolStripMenuItem.Click += new System.EventHandler(this.hideChartTitleToolStripMenuItem_Click);
            // 
            // roundHeadTo50ToolStripMenuItem
            // 
            resources.ApplyResources(this.roundHeadTo50ToolStripMenuItem, "roundHeadTo50ToolStripMenuItem");
            this.roundHeadTo50ToolStripMenuItem.Name = "roundHeadTo50ToolStripMenuItem";
            this.roundHeadTo50ToolStripMenuItem.Click += new System.EventHandler(this.RoundHeadTo50ToolStripMenuItemClick);
            // 
            // motorToolStripMenuItem
            // 
            this.motorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.asyncToolStripMenuItem,
            this.pmmToolStripMenuItem});
            resources.ApplyResources(this.motorToolStripMenuItem, "motorToolStripMenuItem");
            this.motorToolStripMenuItem.Name = "motorToolStripMenuItem";
            // 
            // asyncToolStripMenuItem
            // 
            resources.ApplyResources(this.asyncToolStripMenuItem, "asyncToolStripMenuItem");
            this.asyncToolStripMenuItem.Name = "asyncToolStripMenuItem";
            this.asyncToolStripMenuItem.Click += new System.EventHandler(this.Асинхронный2910При50ГцToolStripMenuItemClick);
            // 
            // pmmToolStripMenuItem
            // 
            resources.ApplyResources(this.pmmToolStripMenuItem, "pmmToolStripMenuItem");
            this.pmmToolStripMenuItem.Name = "pmmToolStripMenuItem";
            this.pmmToolStripMenuItem.Click += new System.EventHandler(this.Вентильный3000ОбПри50ГцToolStripMenuItemClick);
            // 
            // единицыИзмренияToolStripMenuItem
            // 
            this.единицыИзмренияToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imperialUnitsToolStripMenuItem,
            this.siUnitsToolStripMenuItem,
            this.toolStripSeparator4,
            this.настройкаЕдиницИзмеренияToolStripMenuItem});
            resources.ApplyResources(this.единицыИзмренияToolStripMenuItem, "единицыИзмренияToolStripMenuItem");
            this.единицыИзмренияToolStripMenuItem.Name = "единицыИзмренияToolStripMenuItem";
            this.единицыИзмренияToolStripMenuItem.DropDownOpened += new System.EventHandler(this.ЕдиницыИзмренияToolStripMenuItemDropDownOpened);
            // 
            // imperialUnitsToolStripMenuItem
            // 
            resources.ApplyResources(this.imperialUnitsToolStripMenuItem, "imperialUnitsToolStripMenuItem");
            this.imperialUnitsToolStripMenuItem.Name = "imperialUnitsToolStripMenuItem";
            this.imperialUnitsToolStripMenuItem.Click += new System.EventHandler(this.imperialUnitsToolStripMenuItemClick);
            // 
            // siUnitsToolStripMenuItem
            // 
            resources.ApplyResources(this.siUnitsToolStripMenuItem, "siUnitsToolStripMenuItem");
            this.siUnitsToolStripMenuItem.Name = "siUnitsToolStripMenuItem";
            this.siUnitsToolStripMenuItem.Click += new System.EventHandler(this.СИметрыМ3КВтToolStripMenuItemClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // настройкаЕдиницИзмеренияToolStripMenuItem
            // 
            resources.ApplyResources(this.настройкаЕдиницИзмеренияToolStripMenuItem, "настройкаЕдиницИзмеренияToolStripMenuItem");
            this.настройкаЕдиницИзмеренияToolStripMenuItem.Name = "настройкаЕдиницИзмеренияToolStripMenuItem";
            this.настройкаЕдиницИзмеренияToolStripMenuItem.Click += new System.EventHandler(this.настройкаЕдиницИзмеренияToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.russianToolStripMenuItem});
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            // 
            // englishToolStripMenuItem
            // 
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.EnglishToolStripMenuItemClick);
            // 
            // russianToolStripMenuItem
            // 
            resources.ApplyResources(this.russianToolStripMenuItem, "russianToolStripMenuItem");
            this.russianToolStripMenuItem.Name = "russianToolStripMenuItem";
            this.russianToolStripMenuItem.Click += new System.EventHandler(this.RussianToolStripMenuItemClick);
            // 
            // stageToolStripMenuItem
            // 
            this.stageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShaftPowerToolStripMenuItem});
            resources.ApplyResources(this.stageToolStripMenuItem, "stageToolStripMenuItem");
            this.stageToolStripMenuItem.Name = "stageToolStripMenuItem";
            // 
            // ShaftPowerToolStripMenuItem
            // 
            resources.ApplyResources(this.ShaftPowerToolStripMenuItem, "ShaftPowerToolStripMenuItem");
            this.ShaftPowerToolStripMenuItem.Name = "ShaftPowerToolStripMenuItem";
            this.ShaftPowerToolStripMenuItem.Click += new System.EventHandler(this.МощностьВаловToolStripMenuItemClick);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.toolStripSeparator5,
            this.aboutToolStripMenuItem});
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            // 
            // helpToolStripMenuItem1
            // 
            resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.HelpToolStripMenuItem1Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItemClick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem1,
            this.motorToolStripMenuItem,
            this.единицыИзмренияToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.stageToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            // 
            // saveToolStripButton
            // 
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new System.EventHandler(this.SaveToolStripButtonClick);
            // 
            // printToolStripButton
            // 
            resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Click += new System.EventHandler(this.PrintToolStripButtonClick);
            // 
            // copyToolStripButton
            // 
            resources.ApplyResources(this.copyToolStripButton, "copyToolStripButton");
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Click += new System.EventHandler(this.CopyToolStripButtonClick);
            // 
            // pdfToolStripButton
            // 
            resources.ApplyResources(this.pdfToolStripButton, "pdfToolStripButton");
            this.pdfToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pdfToolStripButton.Name = "pdfToolStripButton";
            this.pdfToolStripButton.Click += new System.EventHandler(this.PdfToolStripButtonClick);
            // 
            // zoomUndoToolStripButton
            // 
            resources.ApplyResources(this.zoomUndoToolStripButton, "zoomUndoToolStripButton");
            this.zoomUndoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.zoomUndoToolStripButton.Name = "zoomUndoToolStripButton";
            this.zoomUndoToolStripButton.Click += new System.EventHandler(this.ZoomUndoToolStripButtonClick);
            // 
            // helpToolStripButton
            // 
            resources.ApplyResources(this.helpToolStripButton, "helpToolStripButton");
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Click += new System.EventHandler(this.HelpToolStripButtonClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripButton,
            this.printToolStripButton,
            this.copyToolStripButton,
            this.pdfToolStripButton,
            this.zoomUndoToolStripButton,
            this.helpToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripStatusXY
            // 
            this.toolStripStatusXY.Spring = true;
            this.toolStripStatusXY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusXY.Name = "toolStripStatusXY";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusXY,
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Size = new System.Drawing.Size(70, 17);
            this.label1.Name = "label1";
            // 
            // comboBoxStage
            // 
            this.comboBoxStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStage.FormattingEnabled = true;
            this.comboBoxStage.Location = new System.Drawing.Point(80, 19);
            this.comboBoxStage.Size = new System.Drawing.Size(210, 21);
            this.comboBoxStage.Name = "comboBoxStage";
            this.comboBoxStage.SelectedIndexChanged += new System.EventHandler(this.comboBoxStage_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Location = new System.Drawing.Point(6, 48);
            this.label3.Size = new System.Drawing.Size(70, 17);
            this.label3.Name = "label3";
            // 
            // labelSerie
            // 
            this.labelSerie.Location = new System.Drawing.Point(80, 48);
            this.labelSerie.Size = new System.Drawing.Size(210, 17);
            this.labelSerie.Name = "labelSerie";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Location = new System.Drawing.Point(6, 70);
            this.label2.Size = new System.Drawing.Size(190, 17);
            this.label2.Name = "label2";
            // 
            // labelSerieDiameter
            // 
            this.labelSerieDiameter.Location = new System.Drawing.Point(205, 70);
            this.labelSerieDiameter.Size = new System.Drawing.Size(85, 17);
            this.labelSerieDiameter.Name = "labelSerieDiameter";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBoxStage);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.labelSerie);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.labelSerieDiameter);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Size = new System.Drawing.Size(296, 94);
            this.groupBox1.TabStop = false;
            this.groupBox1.Name = "groupBox1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Location = new System.Drawing.Point(6, 22);
            this.label7.Size = new System.Drawing.Size(190, 17);
            this.label7.Name = "label7";
            // 
            // numericUpDownStagesQty
            // 
            this.numericUpDownStagesQty.Location = new System.Drawing.Point(205, 19);
            this.numericUpDownStagesQty.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownStagesQty.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownStagesQty.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownStagesQty.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownStagesQty.Name = "numericUpDownStagesQty";
            this.numericUpDownStagesQty.ValueChanged += new System.EventHandler(this.NumericUpDownStagesQtyValueChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Location = new System.Drawing.Point(6, 48);
            this.label5.Size = new System.Drawing.Size(190, 17);
            this.label5.Name = "label5";
            // 
            // locPumpHead
            // 
            this.locPumpHead.Location = new System.Drawing.Point(205, 45);
            this.locPumpHead.Size = new System.Drawing.Size(85, 20);
            this.locPumpHead.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.locPumpHead.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.locPumpHead.Name = "locPumpHead";
            this.locPumpHead.ValueChanged += new System.EventHandler(this.LocPumpHeadValueChanged);
            // 
            // numericUpDownPumpHead
            // 
            this.numericUpDownPumpHead.Location = new System.Drawing.Point(205, 45);
            this.numericUpDownPumpHead.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownPumpHead.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownPumpHead.Visible = false;
            this.numericUpDownPumpHead.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownPumpHead.Name = "numericUpDownPumpHead";
            this.numericUpDownPumpHead.ValueChanged += new System.EventHandler(this.NumericUpDownPumpHeadValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Location = new System.Drawing.Point(6, 72);
            this.label6.Size = new System.Drawing.Size(190, 17);
            this.label6.Name = "label6";
            // 
            // labelNominalHead
            // 
            this.labelNominalHead.Location = new System.Drawing.Point(205, 72);
            this.labelNominalHead.Size = new System.Drawing.Size(85, 17);
            this.labelNominalHead.Name = "labelNominalHead";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Location = new System.Drawing.Point(6, 94);
            this.button2.Size = new System.Drawing.Size(284, 23);
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Name = "button2";
            this.button2.Click += new System.EventHandler(this.CalculateSectionsClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.numericUpDownStagesQty);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.locPumpHead);
            this.groupBox2.Controls.Add(this.numericUpDownPumpHead);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.labelNominalHead);
            this.groupBox2.Controls.Add(this.button2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Location = new System.Drawing.Point(3, 100);
            this.groupBox2.Size = new System.Drawing.Size(296, 124);
            this.groupBox2.TabStop = false;
            this.groupBox2.Name = "groupBox2";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Location = new System.Drawing.Point(6, 22);
            this.label8.Size = new System.Drawing.Size(190, 17);
            this.label8.Name = "label8";
            // 
            // numericUpDownHz
            // 
            this.numericUpDownHz.Location = new System.Drawing.Point(205, 19);
            this.numericUpDownHz.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownHz.DecimalPlaces = 1;
            this.numericUpDownHz.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numericUpDownHz.Minimum = new decimal(new int[] {
            35,
            0,
            0,
            0});
            this.numericUpDownHz.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownHz.Name = "numericUpDownHz";
            this.numericUpDownHz.ValueChanged += new System.EventHandler(this.NumericUpDownHzValueChanged);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Location = new System.Drawing.Point(6, 48);
            this.label21.Size = new System.Drawing.Size(190, 17);
            this.label21.Name = "label21";
            // 
            // numericUpDownSpins
            // 
            this.numericUpDownSpins.Location = new System.Drawing.Point(205, 45);
            this.numericUpDownSpins.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownSpins.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDownSpins.Value = new decimal(new int[] {
            2910,
            0,
            0,
            0});
            this.numericUpDownSpins.Name = "numericUpDownSpins";
            this.numericUpDownSpins.ValueChanged += new System.EventHandler(this.NumericUpDownSpinsValueChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Location = new System.Drawing.Point(6, 74);
            this.label10.Size = new System.Drawing.Size(190, 17);
            this.label10.Name = "label10";
            // 
            // locDencity
            // 
            this.locDencity.Location = new System.Drawing.Point(205, 71);
            this.locDencity.Size = new System.Drawing.Size(85, 20);
            this.locDencity.DecimalPlaces = 1;
            this.locDencity.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.locDencity.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.locDencity.Name = "locDencity";
            this.locDencity.ValueChanged += new System.EventHandler(this.LocDencityValueChanged);
            // 
            // numericUpDownDencity
            // 
            this.numericUpDownDencity.Location = new System.Drawing.Point(205, 71);
            this.numericUpDownDencity.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownDencity.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownDencity.Minimum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDownDencity.Visible = false;
            this.numericUpDownDencity.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownDencity.Name = "numericUpDownDencity";
            this.numericUpDownDencity.ValueChanged += new System.EventHandler(this.NumericUpDownDencityValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.numericUpDownHz);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.numericUpDownSpins);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.locDencity);
            this.groupBox3.Controls.Add(this.numericUpDownDencity);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Location = new System.Drawing.Point(3, 230);
            this.groupBox3.Size = new System.Drawing.Size(296, 100);
            this.groupBox3.TabStop = false;
            this.groupBox3.Name = "groupBox3";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Location = new System.Drawing.Point(6, 18);
            this.label9.Size = new System.Drawing.Size(190, 17);
            this.label9.Name = "label9";
            // 
            // locQ
            // 
            this.locQ.Location = new System.Drawing.Point(205, 18);
            this.locQ.Size = new System.Drawing.Size(85, 17);
            this.locQ.Name = "locQ";
            // 
            // labelQ
            // 
            this.labelQ.Location = new System.Drawing.Point(205, 18);
            this.labelQ.Size = new System.Drawing.Size(85, 17);
            this.labelQ.Visible = false;
            this.labelQ.Name = "labelQ";
            this.labelQ.TextChanged += new System.EventHandler(this.LabelQTextChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Location = new System.Drawing.Point(6, 38);
            this.label11.Size = new System.Drawing.Size(190, 17);
            this.label11.Name = "label11";
            // 
            // locCalculatedQ
            // 
            this.locCalculatedQ.Location = new System.Drawing.Point(205, 38);
            this.locCalculatedQ.Size = new System.Drawing.Size(85, 17);
            this.locCalculatedQ.Name = "locCalculatedQ";
            // 
            // labelQCalculated
            // 
            this.labelQCalculated.Location = new System.Drawing.Point(205, 38);
            this.labelQCalculated.Size = new System.Drawing.Size(85, 17);
            this.labelQCalculated.Visible = false;
            this.labelQCalculated.Name = "labelQCalculated";
            this.labelQCalculated.TextChanged += new System.EventHandler(this.LabelQCalculatedTextChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.locQ);
            this.groupBox5.Controls.Add(this.labelQ);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.locCalculatedQ);
            this.groupBox5.Controls.Add(this.labelQCalculated);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Location = new System.Drawing.Point(3, 336);
            this.groupBox5.Size = new System.Drawing.Size(296, 60);
            this.groupBox5.TabStop = false;
            this.groupBox5.Name = "groupBox5";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Location = new System.Drawing.Point(6, 18);
            this.label31.Size = new System.Drawing.Size(190, 17);
            this.label31.Name = "label31";
            // 
            // labelPowerNom
            // 
            this.labelPowerNom.Location = new System.Drawing.Point(205, 18);
            this.labelPowerNom.Size = new System.Drawing.Size(85, 17);
            this.labelPowerNom.Name = "labelPowerNom";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Location = new System.Drawing.Point(6, 38);
            this.label28.Size = new System.Drawing.Size(190, 17);
            this.label28.Name = "label28";
            // 
            // labelPowerCurrent
            // 
            this.labelPowerCurrent.Location = new System.Drawing.Point(205, 38);
            this.labelPowerCurrent.Size = new System.Drawing.Size(85, 17);
            this.labelPowerCurrent.Name = "labelPowerCurrent";
            // 
            // labelMaxPower
            // 
            resources.ApplyResources(this.labelMaxPower, "labelMaxPower");
            this.labelMaxPower.Location = new System.Drawing.Point(6, 58);
            this.labelMaxPower.Size = new System.Drawing.Size(190, 17);
            this.labelMaxPower.Name = "labelMaxPower";
            // 
            // labelPowerMax
            // 
            this.labelPowerMax.Location = new System.Drawing.Point(205, 58);
            this.labelPowerMax.Size = new System.Drawing.Size(85, 17);
            this.labelPowerMax.Name = "labelPowerMax";
            // 
            // labelAllowedPower
            // 
            resources.ApplyResources(this.labelAllowedPower, "labelAllowedPower");
            this.labelAllowedPower.Location = new System.Drawing.Point(6, 78);
            this.labelAllowedPower.Size = new System.Drawing.Size(190, 17);
            this.labelAllowedPower.Name = "labelAllowedPower";
            // 
            // labelPowerAllowed
            // 
            this.labelPowerAllowed.Location = new System.Drawing.Point(205, 78);
            this.labelPowerAllowed.Size = new System.Drawing.Size(85, 17);
            this.labelPowerAllowed.Name = "labelPowerAllowed";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.labelPowerNom);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.labelPowerCurrent);
            this.groupBox6.Controls.Add(this.labelMaxPower);
            this.groupBox6.Controls.Add(this.labelPowerMax);
            this.groupBox6.Controls.Add(this.labelAllowedPower);
            this.groupBox6.Controls.Add(this.labelPowerAllowed);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Location = new System.Drawing.Point(3, 402);
            this.groupBox6.Size = new System.Drawing.Size(296, 100);
            this.groupBox6.TabStop = false;
            this.groupBox6.Name = "groupBox6";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Location = new System.Drawing.Point(6, 22);
            this.label24.Size = new System.Drawing.Size(60, 17);
            this.label24.Name = "label24";
            // 
            // comboBoxShaft
            // 
            this.comboBoxShaft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShaft.FormattingEnabled = true;
            this.comboBoxShaft.Items.AddRange(new object[] {
            resources.GetString("comboBoxShaft.Items"),
            resources.GetString("comboBoxShaft.Items1")});
            this.comboBoxShaft.Location = new System.Drawing.Point(80, 19);
            this.comboBoxShaft.Size = new System.Drawing.Size(210, 21);
            this.comboBoxShaft.Name = "comboBoxShaft";
            this.comboBoxShaft.SelectedIndexChanged += new System.EventHandler(this.ComboBoxShaftSelectedIndexChanged);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Location = new System.Drawing.Point(6, 49);
            this.label25.Size = new System.Drawing.Size(14, 17);
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label25.Name = "label25";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Location = new System.Drawing.Point(18, 55);
            this.label4.Size = new System.Drawing.Size(14, 17);
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.label4.Name = "label4";
            // 
            // comboBoxSigma
            // 
            this.comboBoxSigma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSigma.FormattingEnabled = true;
            this.comboBoxSigma.Items.AddRange(new object[] {
            "590",
            "785",
            "980"});
            this.comboBoxSigma.Location = new System.Drawing.Point(80, 46);
            this.comboBoxSigma.Size = new System.Drawing.Size(100, 21);
            this.comboBoxSigma.Name = "comboBoxSigma";
            this.comboBoxSigma.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSigmaSelectedIndexChanged);
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Location = new System.Drawing.Point(186, 49);
            this.label29.Size = new System.Drawing.Size(50, 17);
            this.label29.Name = "label29";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Location = new System.Drawing.Point(6, 76);
            this.label22.Size = new System.Drawing.Size(195, 17);
            this.label22.Name = "label22";
            // 
            // locShaftDiam
            // 
            this.locShaftDiam.Location = new System.Drawing.Point(205, 76);
            this.locShaftDiam.Size = new System.Drawing.Size(85, 17);
            this.locShaftDiam.Name = "locShaftDiam";
            // 
            // labelShaftDiam
            // 
            this.labelShaftDiam.Location = new System.Drawing.Point(205, 76);
            this.labelShaftDiam.Size = new System.Drawing.Size(85, 17);
            this.labelShaftDiam.Visible = false;
            this.labelShaftDiam.Name = "labelShaftDiam";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Location = new System.Drawing.Point(6, 98);
            this.label23.Size = new System.Drawing.Size(195, 30);
            this.label23.Name = "label23";
            // 
            // locShaftPower
            // 
            this.locShaftPower.Location = new System.Drawing.Point(205, 98);
            this.locShaftPower.Size = new System.Drawing.Size(85, 17);
            this.locShaftPower.Name = "locShaftPower";
            // 
            // labelShaftPower
            // 
            this.labelShaftPower.Location = new System.Drawing.Point(205, 98);
            this.labelShaftPower.Size = new System.Drawing.Size(85, 17);
            this.labelShaftPower.Visible = false;
            this.labelShaftPower.Name = "labelShaftPower";
            this.labelShaftPower.TextChanged += new System.EventHandler(this.LabelShaftPowerTextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.comboBoxShaft);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.comboBoxSigma);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.locShaftDiam);
            this.groupBox4.Controls.Add(this.labelShaftDiam);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.locShaftPower);
            this.groupBox4.Controls.Add(this.labelShaftPower);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Location = new System.Drawing.Point(3, 508);
            this.groupBox4.Size = new System.Drawing.Size(296, 134);
            this.groupBox4.TabStop = false;
            this.groupBox4.Name = "groupBox4";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Location = new System.Drawing.Point(3, 648);
            this.button1.Size = new System.Drawing.Size(296, 27);
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler(this.ButtonRefreshClick);
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zedGraphControl1_ContextMenuBuilder);
            this.zedGraphControl1.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.ZedGraphControl1MouseMoveEvent);
            this.zedGraphControl1.ScrollProgressEvent += new ZedGraph.ZedGraphControl.ScrollProgressHandler(this.ZedGraphControl1ScrollProgressEvent);
            // 
            // zedGraphControl2
            // 
            this.zedGraphControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphControl2.Name = "zedGraphControl2";
            this.zedGraphControl2.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.ZedGraphControl2MouseMoveEvent);
            this.zedGraphControl2.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.ZedGraphControl2ContextMenuBuilder);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Location = new System.Drawing.Point(6, 8);
            this.label12.Size = new System.Drawing.Size(40, 17);
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Location = new System.Drawing.Point(156, 8);
            this.label13.Size = new System.Drawing.Size(40, 17);
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Location = new System.Drawing.Point(306, 8);
            this.label14.Size = new System.Drawing.Size(40, 17);
            this.label14.Name = "label14";
            // 
            // numericUpDownMin
            // 
            this.numericUpDownMin.Location = new System.Drawing.Point(50, 6);
            this.numericUpDownMin.Size = new System.Drawing.Size(65, 20);
            this.numericUpDownMin.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numericUpDownMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMin.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numericUpDownMin.Name = "numericUpDownMin";
            this.numericUpDownMin.ValueChanged += new System.EventHandler(this.NumericUpDownMinValueChanged);
            // 
            // numericUpDownMax
            // 
            this.numericUpDownMax.Location = new System.Drawing.Point(200, 6);
            this.numericUpDownMax.Size = new System.Drawing.Size(65, 20);
            this.numericUpDownMax.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numericUpDownMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMax.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numericUpDownMax.Name = "numericUpDownMax";
            this.numericUpDownMax.ValueChanged += new System.EventHandler(this.NumericUpDownMaxValueChanged);
            // 
            // numericUpDownStep
            // 
            this.numericUpDownStep.Location = new System.Drawing.Point(350, 6);
            this.numericUpDownStep.Size = new System.Drawing.Size(65, 20);
            this.numericUpDownStep.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownStep.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownStep.Name = "numericUpDownStep";
            this.numericUpDownStep.ValueChanged += new System.EventHandler(this.NumericUpDownStepValueChanged);
            // 
            // numericUpDownMinSpin
            // 
            this.numericUpDownMinSpin.Location = new System.Drawing.Point(50, 32);
            this.numericUpDownMinSpin.Size = new System.Drawing.Size(65, 20);
            this.numericUpDownMinSpin.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDownMinSpin.Value = new decimal(new int[] {
            2328,
            0,
            0,
            0});
            this.numericUpDownMinSpin.Name = "numericUpDownMinSpin";
            this.numericUpDownMinSpin.ValueChanged += new System.EventHandler(this.NumericUpDownMinHzValueChanged);
            // 
            // numericUpDownMaxSpin
            // 
            this.numericUpDownMaxSpin.Location = new System.Drawing.Point(200, 32);
            this.numericUpDownMaxSpin.Size = new System.Drawing.Size(65, 20);
            this.numericUpDownMaxSpin.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDownMaxSpin.Value = new decimal(new int[] {
            4656,
            0,
            0,
            0});
            this.numericUpDownMaxSpin.Name = "numericUpDownMaxSpin";
            this.numericUpDownMaxSpin.ValueChanged += new System.EventHandler(this.NumericUpDownMaxHzValueChanged);
            // 
            // numericUpDownStepSpin
            // 
            this.numericUpDownStepSpin.Location = new System.Drawing.Point(350, 32);
            this.numericUpDownStepSpin.Size = new System.Drawing.Size(65, 20);
            this.numericUpDownStepSpin.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDownStepSpin.Value = new decimal(new int[] {
            582,
            0,
            0,
            0});
            this.numericUpDownStepSpin.Name = "numericUpDownStepSpin";
            this.numericUpDownStepSpin.ValueChanged += new System.EventHandler(this.NumericUpDownStepHzValueChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Location = new System.Drawing.Point(118, 8);
            this.label15.Size = new System.Drawing.Size(35, 17);
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Location = new System.Drawing.Point(268, 8);
            this.label16.Size = new System.Drawing.Size(35, 17);
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Location = new System.Drawing.Point(418, 8);
            this.label17.Size = new System.Drawing.Size(35, 17);
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Location = new System.Drawing.Point(118, 34);
            this.label18.Size = new System.Drawing.Size(45, 17);
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Location = new System.Drawing.Point(268, 34);
            this.label19.Size = new System.Drawing.Size(45, 17);
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Location = new System.Drawing.Point(418, 34);
            this.label20.Size = new System.Drawing.Size(45, 17);
            this.label20.Name = "label20";
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Location = new System.Drawing.Point(465, 6);
            this.button3.Size = new System.Drawing.Size(90, 46);
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Name = "button3";
            this.button3.Click += new System.EventHandler(this.ButtonUpdateChartClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.numericUpDownMin);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.numericUpDownMax);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.numericUpDownStep);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.numericUpDownMinSpin);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.numericUpDownMaxSpin);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.numericUpDownStepSpin);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(600, 58);
            this.panel1.Name = "panel1";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.zedGraphControl1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Name = "tabPage1";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.zedGraphControl2);
            this.tabPage2.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1180, 760);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.Shown += new System.EventHandler(this.MainFormShown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStagesQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locPumpHead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPumpHead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locDencity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDencity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxSpin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStepSpin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
