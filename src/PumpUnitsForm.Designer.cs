namespace Calrilio.ESP.Calculator
{
    partial class PumpUnitsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PumpUnitsForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioNo = new System.Windows.Forms.RadioButton();
            this.radioYes = new System.Windows.Forms.RadioButton();
            this.lblModified = new System.Windows.Forms.Label();
            this.cbTypeOfAssembly = new System.Windows.Forms.ComboBox();
            this.lblPumpDesign = new System.Windows.Forms.Label();
            this.btnDeviationReset = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.deviationMax = new System.Windows.Forms.NumericUpDown();
            this.deviationMin = new System.Windows.Forms.NumericUpDown();
            this.lblTolerance = new System.Windows.Forms.Label();
            this.buttonPickStages = new System.Windows.Forms.Button();
            this.labelMaterial = new System.Windows.Forms.Label();
            this.cbThrustBearingLocation = new System.Windows.Forms.ComboBox();
            this.lblAxialThrustBearing = new System.Windows.Forms.Label();
            this.cbContentTSS = new System.Windows.Forms.ComboBox();
            this.lblSolidsContent = new System.Windows.Forms.Label();
            this.labelStage = new System.Windows.Forms.Label();
            this.lblStage = new System.Windows.Forms.Label();
            this.cbCorrosionResistance = new System.Windows.Forms.ComboBox();
            this.lblCorrosionResistance = new System.Windows.Forms.Label();
            this.dataGridVariants = new System.Windows.Forms.DataGridView();
            this.Head = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sections = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tolerance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.status = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviationMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviationMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridVariants)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioNo);
            this.groupBox1.Controls.Add(this.radioYes);
            this.groupBox1.Controls.Add(this.lblModified);
            this.groupBox1.Controls.Add(this.cbTypeOfAssembly);
            this.groupBox1.Controls.Add(this.lblPumpDesign);
            this.groupBox1.Controls.Add(this.btnDeviationReset);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.deviationMax);
            this.groupBox1.Controls.Add(this.deviationMin);
            this.groupBox1.Controls.Add(this.lblTolerance);
            this.groupBox1.Controls.Add(this.buttonPickStages);
            this.groupBox1.Controls.Add(this.labelMaterial);
            this.groupBox1.Controls.Add(this.cbThrustBearingLocation);
            this.groupBox1.Controls.Add(this.lblAxialThrustBearing);
            this.groupBox1.Controls.Add(this.cbContentTSS);
            this.groupBox1.Controls.Add(this.lblSolidsContent);
            this.groupBox1.Controls.Add(this.labelStage);
            this.groupBox1.Controls.Add(this.lblStage);
            this.groupBox1.Controls.Add(this.cbCorrosionResistance);
            this.groupBox1.Controls.Add(this.lblCorrosionResistance);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioNo
            // 
            resources.ApplyResources(this.radioNo, "radioNo");
            this.radioNo.Checked = true;
            this.radioNo.Name = "radioNo";
            this.radioNo.TabStop = true;
            this.radioNo.UseVisualStyleBackColor = true;
            // 
            // radioYes
            // 
            resources.ApplyResources(this.radioYes, "radioYes");
            this.radioYes.Name = "radioYes";
            this.radioYes.UseVisualStyleBackColor = true;
            // 
            // lblModified
            // 
            resources.ApplyResources(this.lblModified, "lblModified");
            this.lblModified.Name = "lblModified";
            // 
            // cbTypeOfAssembly
            // 
            this.cbTypeOfAssembly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypeOfAssembly.FormattingEnabled = true;
            resources.ApplyResources(this.cbTypeOfAssembly, "cbTypeOfAssembly");
            this.cbTypeOfAssembly.Name = "cbTypeOfAssembly";
            // 
            // lblPumpDesign
            // 
            resources.ApplyResources(this.lblPumpDesign, "lblPumpDesign");
            this.lblPumpDesign.Name = "lblPumpDesign";
            // 
            // btnDeviationReset
            // 
            resources.ApplyResources(this.btnDeviationReset, "btnDeviationReset");
            this.btnDeviationReset.Name = "btnDeviationReset";
            this.btnDeviationReset.UseVisualStyleBackColor = true;
            this.btnDeviationReset.Click += new System.EventHandler(this.btnDeviationReset_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // deviationMax
            // 
            this.deviationMax.DecimalPlaces = 1;
            this.deviationMax.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            resources.ApplyResources(this.deviationMax, "deviationMax");
            this.deviationMax.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.deviationMax.Name = "deviationMax";
            this.deviationMax.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // deviationMin
            // 
            this.deviationMin.DecimalPlaces = 1;
            this.deviationMin.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            resources.ApplyResources(this.deviationMin, "deviationMin");
            this.deviationMin.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.deviationMin.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.deviationMin.Name = "deviationMin";
            this.deviationMin.Value = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            // 
            // lblTolerance
            // 
            resources.ApplyResources(this.lblTolerance, "lblTolerance");
            this.lblTolerance.Name = "lblTolerance";
            // 
            // buttonPickStages
            // 
            resources.ApplyResources(this.buttonPickStages, "buttonPickStages");
            this.buttonPickStages.Name = "buttonPickStages";
            this.buttonPickStages.UseVisualStyleBackColor = true;
            this.buttonPickStages.Click += new System.EventHandler(this.buttonPickStages_Click);
            // 
            // labelMaterial
            // 
            resources.ApplyResources(this.labelMaterial, "labelMaterial");
            this.labelMaterial.Name = "labelMaterial";
            // 
            // cbThrustBearingLocation
            // 
            this.cbThrustBearingLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbThrustBearingLocation.FormattingEnabled = true;
            resources.ApplyResources(this.cbThrustBearingLocation, "cbThrustBearingLocation");
            this.cbThrustBearingLocation.Name = "cbThrustBearingLocation";
            // 
            // lblAxialThrustBearing
            // 
            resources.ApplyResources(this.lblAxialThrustBearing, "lblAxialThrustBearing");
            this.lblAxialThrustBearing.Name = "lblAxialThrustBearing";
            // 
            // cbContentTSS
            // 
            this.cbContentTSS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbContentTSS.FormattingEnabled = true;
            resources.ApplyResources(this.cbContentTSS, "cbContentTSS");
            this.cbContentTSS.Name = "cbContentTSS";
            // 
            // lblSolidsContent
            // 
            resources.ApplyResources(this.lblSolidsContent, "lblSolidsContent");
            this.lblSolidsContent.Name = "lblSolidsContent";
            // 
            // labelStage
            // 
            resources.ApplyResources(this.labelStage, "labelStage");
            this.labelStage.Name = "labelStage";
            // 
            // lblStage
            // 
            resources.ApplyResources(this.lblStage, "lblStage");
            this.lblStage.Name = "lblStage";
            // 
            // cbCorrosionResistance
            // 
            this.cbCorrosionResistance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCorrosionResistance.FormattingEnabled = true;
            resources.ApplyResources(this.cbCorrosionResistance, "cbCorrosionResistance");
            this.cbCorrosionResistance.Name = "cbCorrosionResistance";
            // 
            // lblCorrosionResistance
            // 
            resources.ApplyResources(this.lblCorrosionResistance, "lblCorrosionResistance");
            this.lblCorrosionResistance.Name = "lblCorrosionResistance";
            // 
            // dataGridVariants
            // 
            this.dataGridVariants.AllowUserToAddRows = false;
            this.dataGridVariants.AllowUserToDeleteRows = false;
            this.dataGridVariants.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridVariants.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridVariants.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Head,
            this.Qty,
            this.Sections,
            this.Tolerance});
            resources.ApplyResources(this.dataGridVariants, "dataGridVariants");
            this.dataGridVariants.Name = "dataGridVariants";
            // 
            // Head
            // 
            resources.ApplyResources(this.Head, "Head");
            this.Head.Name = "Head";
            // 
            // Qty
            // 
            resources.ApplyResources(this.Qty, "Qty");
            this.Qty.Name = "Qty";
            // 
            // Sections
            // 
            resources.ApplyResources(this.Sections, "Sections");
            this.Sections.Name = "Sections";
            // 
            // Tolerance
            // 
            resources.ApplyResources(this.Tolerance, "Tolerance");
            this.Tolerance.Name = "Tolerance";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // status
            // 
            this.status.Name = "status";
            resources.ApplyResources(this.status, "status");
            // 
            // PumpUnitsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dataGridVariants);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "PumpUnitsForm";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PumpUnitsForm_FormClosing);
            this.Load += new System.EventHandler(this.PumpUnitsForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviationMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviationMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridVariants)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelStage;
        private System.Windows.Forms.Label lblStage;
        private System.Windows.Forms.ComboBox cbCorrosionResistance;
        private System.Windows.Forms.Label lblCorrosionResistance;
        private System.Windows.Forms.ComboBox cbThrustBearingLocation;
        private System.Windows.Forms.Label lblAxialThrustBearing;
        private System.Windows.Forms.ComboBox cbContentTSS;
        private System.Windows.Forms.Label lblSolidsContent;
        private System.Windows.Forms.DataGridView dataGridVariants;
        private System.Windows.Forms.Label labelMaterial;
        private System.Windows.Forms.Button buttonPickStages;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel status;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown deviationMax;
        private System.Windows.Forms.NumericUpDown deviationMin;
        private System.Windows.Forms.Label lblTolerance;
        private System.Windows.Forms.Button btnDeviationReset;
        private System.Windows.Forms.ComboBox cbTypeOfAssembly;
        private System.Windows.Forms.Label lblPumpDesign;
        private System.Windows.Forms.Label lblModified;
        private System.Windows.Forms.DataGridViewTextBoxColumn Head;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sections;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tolerance;
        private System.Windows.Forms.RadioButton radioNo;
        private System.Windows.Forms.RadioButton radioYes;
    }
}
