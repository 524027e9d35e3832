/*
 * Plots the performance curves of a selected pump stage with ZedGraph and computes related values.
 * Head, efficiency and power are evaluated as polynomials in flow, using coefficients held as text
 * in the currentStage hashtable. On load, the form restores menu and selection states from saved
 * settings and prepares two charts, each set up by an init method followed by a create method. It
 * then computes shaft power. InitChart reads the recommended flow range and nominal flow from
 * currentStage, so currentStage must already be filled when MainFormLoad reaches it, or the
 * ToString calls on missing keys throw NullReferenceException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using ZedGraph; 

namespace Calrilio.ESP.Calculator

{
    public partial class MainForm : Form
    {
		/// <summary>
		/// Efficiency axis kept as a field. InitChart appends this same instance to the pane's axis
		/// list, so changes made to it later show on the chart.
		/// </summary>
		YAxis yAxis3 = new YAxis("КПД, %");

        private SQLiteConnection conn;
        private SQLiteDataReader stage;
        /// <summary>
        /// These three boxes are the same instances InitChart adds to the pane's object list.
        /// Moving or resizing them through these fields changes what is drawn.
        /// </summary>
        private BoxObj boxRecommended;
        private BoxObj boxNominal;
        private BoxObj boxPower;
        private ResourceManager _resourceManager;
        private long ROWID;
        private double MaxWorkingPumpPower;
        private double MaxAllowedPumpPower;
        public double QAdjusted;
        /// <summary>
        /// Red warning text object added to the main pane by InitChart. Its text and position are
        /// not set there.
        /// </summary>
        private TextObj shaftWarning;
        private double prevMouseX;
        private double prevMouseY;
        private double prevMouseX2;
        private double prevMouseY2;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelNominalHead;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label labelPowerNom;
        private System.Windows.Forms.Label labelPowerCurrent;
        private GroupBox groupBox6;
        private ToolStripContainer toolStripContainer2;
        private NumericUpDown locDencity;
        private System.Windows.Forms.Label locShaftPower;
        private System.Windows.Forms.Label locShaftDiam;
        private NumericUpDown locPumpHead;
        private ToolStripMenuItem roundHeadTo50ToolStripMenuItem;
        private System.Windows.Forms.Label locCalculatedQ;
        private System.Windows.Forms.Label locQ;
        private Button button1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem getUpdatesToolStripMenuItem;
        private ToolStripMenuItem syncToToolStripMenuItem;
        private ToolStripMenuItem dataBaseToolStripMenuItem;
        private ToolStripButton pdfToolStripButton;
        private ToolStripButton zoomUndoToolStripButton;
        private ToolStripButton zoomInToolStripButton;
        private ToolStripButton zoomOutToolStripButton4;
        private ToolStripMenuItem asyncToolStripMenuItem;
        private ToolStripMenuItem pmmToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem russianToolStripMenuItem;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem imperialUnitsToolStripMenuItem;
        private ToolStripMenuItem siUnitsToolStripMenuItem;
        private ToolStripMenuItem единицыИзмренияToolStripMenuItem;
        private NumericUpDown numericUpDownPumpHead;
        private System.Windows.Forms.Label labelShaftDiam;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label labelShaftPower;
        private ComboBox comboBoxSigma;
        private ComboBox comboBoxShaft;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private GroupBox groupBox4;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem ShaftPowerToolStripMenuItem;
        private ToolStripMenuItem shaftToolStripMenuItem;
        private ToolStripMenuItem motorToolStripMenuItem;
        private ToolStripMenuItem stageToolStripMenuItem;
        private System.Windows.Forms.Label label21;
        private NumericUpDown numericUpDownStepSpin;
        private NumericUpDown numericUpDownMaxSpin;
        private NumericUpDown numericUpDownMinSpin;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private NumericUpDown numericUpDownMax;
        private NumericUpDown numericUpDownMin;
        private NumericUpDown numericUpDownStep;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private ZedGraphControl zedGraphControl2;
        private TabPage tabPage2;
        private TabPage tabPage1;
        private TabControl tabControl1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem сохранитьPDFToolStripMenuItem;
        private System.Windows.Forms.Label labelSerieDiameter;
        private System.Windows.Forms.Label labelSerie;
        private System.Windows.Forms.Label labelQCalculated;
        private System.Windows.Forms.Label labelQ;
        private ToolStripMenuItem copyToolStripMenuItem1;
        private ToolStripMenuItem editToolStripMenuItem1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private GroupBox groupBox5;
        private ToolStripMenuItem pageSetupToolStripMenuItem;
        private ToolStripMenuItem SaveToolStripMenuItem;
        private ToolStripMenuItem previewToolStripMenu;
        private ToolStripButton helpToolStripButton;
        private ToolStripButton copyToolStripButton;
        private ToolStripButton printToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStrip toolStrip1;
        private ToolStripStatusLabel toolStripStatusXY;
        private StatusStrip statusStrip1;
        private ComboBox comboBoxStage;
        private NumericUpDown numericUpDownSpins;
        private NumericUpDown numericUpDownHz;
        private NumericUpDown numericUpDownDencity;
        private NumericUpDown numericUpDownStagesQty;
        private System.Windows.Forms.Label label10;
        private GroupBox groupBox3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private ToolStripContainer toolStripContainer1;
        private ToolStripMenuItem printToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem fileToolStripMenuItem;
        private MenuStrip menuStrip1;
        private ZedGraphControl zedGraphControl1;
        private SplitContainer splitContainer1;
        private ToolStripMenuItem legendToolStripMenuItem;
        private ToolStripMenuItem stagesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem сравнениеСтупенейToolStripMenuItem;
        private System.Windows.Forms.Label labelPowerMax;
        private System.Windows.Forms.Label labelMaxPower;
        private Button button2;
        private Button button4;
        private Button button3;
        private System.Windows.Forms.Label labelPowerAllowed;
        private System.Windows.Forms.Label labelAllowedPower;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripMenuItem настройкаЕдиницИзмеренияToolStripMenuItem;
        private ToolStripMenuItem hideChartTitleToolStripMenuItem;

        /// <summary>
        /// These properties describe a unit set. unSetUnit clears them, and unitSetChanged pushes
        /// unitSetQty into the stage quantity control.
        /// </summary>
        public string unitSetString { get; set; }
        public string unitSolids { get; set; }
        public string unitTypeOfAssembly { get; set; }
        public string unitResistance  { get; set; }
        public int unitSetQty { get; set; }
       
        /// <summary>
        /// Resets all five unit-set properties to empty strings and zero. It neither redraws the
        /// chart nor touches numericUpDownStagesQty.
        /// </summary>
        public void unSetUnit()
        {
            unitSetString = string.Empty;
            unitSolids = string.Empty;
            unitTypeOfAssembly = string.Empty;
            unitResistance = string.Empty;
            unitSetQty = 0;
         }

        /// <summary>
        /// Copies the unit-set stage count into the stage quantity control, then rebuilds the main
        /// chart so the curves reflect the new count.
        /// </summary>
        public void unitSetChanged()
        {
            // The int converts to decimal implicitly. NumericUpDown.Value throws
            // ArgumentOutOfRangeException when the number is outside the control's
            // Minimum..Maximum, for example a count of 0 after unSetUnit when Minimum is above
            // zero.
            numericUpDownStagesQty.Value = unitSetQty;
            CreateChart(this.zedGraphControl1);
        }

		/// <summary>
		/// The default instance created here is replaced in the constructor by the result of
		/// MeasureSettings.Load().
		/// </summary>
		public MeasureSettings.Units measureUnits = new MeasureSettings.Units();

        /// <summary>
        /// Single tooltip shared by the form. Its white background is set in the constructor.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        
        /// <summary>
        /// Coefficients and limits of the selected stage, looked up by keys such as
        /// HPoly0..HPoly10, EPoly0..EPoly9, NPoly0..NPoly9, QRecomendedMin, QRecomendedMax and
        /// QNominal. Every value is read through ToString and then parsed, so each stored value
        /// must have a parsable text form.
        /// </summary>
        Hashtable currentStage = new Hashtable();
        
		/// <summary>
        /// Локализация отображения
        /// </summary>
        List<string> stagesListRu = new List<string>(5);
        /// <summary>
        /// The capacity of 5 only presizes the lists; both grow beyond five entries as items are
        /// added.
        /// </summary>
        List<string> stagesListEn = new List<string>(5);

        double pickedQ = 0;
        double pickedHead = 0;
        string dbVersion = string.Empty;

        /// <summary>
        /// InitializeComponent must run first because it creates every control the rest of the form
        /// uses. Charts are not built here but in MainFormLoad, once the stage data is available.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            this.toolTip.BackColor = Color.White;


			measureUnits = MeasureSettings.Load();

           
        }

		//------------------------------------------------------------------------
		// Расчет параметров из полиномов
		public double head(double q)
		{
			// Head is an 11-term polynomial of degrees 0 through 10 in q. For example, HPoly0 =
			// 1000, HPoly1 = -2 and all other coefficients 0 give head(100) = 1000 - 200 = 800.
			// All eleven coefficients are re-parsed on every call. double.Parse uses the current
			// thread culture, so stored text must use that culture's decimal separator.
			return double.Parse(currentStage["HPoly0"].ToString()) * 1.0 +
				double.Parse(currentStage["HPoly1"].ToString()) * q +
				double.Parse(currentStage["HPoly2"].ToString()) * Math.Pow(q, 2) +
				double.Parse(currentStage["HPoly3"].ToString()) * Math.Pow(q, 3) +
				double.Parse(currentStage["HPoly4"].ToString()) * Math.Pow(q, 4) +
				double.Parse(currentStage["HPoly5"].ToString()) * Math.Pow(q, 5) +
				double.Parse(currentStage["HPoly6"].ToString()) * Math.Pow(q, 6) +
				double.Parse(currentStage["HPoly7"].ToString()) * Math.Pow(q, 7) +
				double.Parse(currentStage["HPoly8"].ToString()) * Math.Pow(q, 8) +
				double.Parse(currentStage["HPoly9"].ToString()) * Math.Pow(q, 9) +
				double.Parse(currentStage["HPoly10"].ToString()) * Math.Pow(q, 10);
		}

		/// <summary>
		/// Efficiency uses only ten coefficients, EPoly0 through EPoly9, so its highest degree is
		/// 9, one less than head. Parsing follows the same culture rules as head.
		/// </summary>
		public double efficiency(double q)
		{
			return double.Parse(currentStage["EPoly0"].ToString()) * 1.0 +
				double.Parse(currentStage["EPoly1"].ToString()) * q +
				double.Parse(currentStage["EPoly2"].ToString()) * Math.Pow(q, 2) +
				double.Parse(currentStage["EPoly3"].ToString()) * Math.Pow(q, 3) +
				double.Parse(currentStage["EPoly4"].ToString()) * Math.Pow(q, 4) +
				double.Parse(currentStage["EPoly5"].ToString()) * Math.Pow(q, 5) +
				double.Parse(currentStage["EPoly6"].ToString()) * Math.Pow(q, 6) +
				double.Parse(currentStage["EPoly7"].ToString()) * Math.Pow(q, 7) +
				double.Parse(currentStage["EPoly8"].ToString()) * Math.Pow(q, 8) +
				double.Parse(currentStage["EPoly9"].ToString()) * Math.Pow(q, 9);
		}

		/// <summary>
		/// Power is likewise a degree-9 polynomial over NPoly0 through NPoly9, evaluated term by
		/// term with each coefficient parsed again per call.
		/// </summary>
		public double power(double q)
		{
			return double.Parse(currentStage["NPoly0"].ToString()) * 1.0 +
				double.Parse(currentStage["NPoly1"].ToString()) * q +
				double.Parse(currentStage["NPoly2"].ToString()) * Math.Pow(q, 2) +
				double.Parse(currentStage["NPoly3"].ToString()) * Math.Pow(q, 3) +
				double.Parse(currentStage["NPoly4"].ToString()) * Math.Pow(q, 4) +
				double.Parse(currentStage["NPoly5"].ToString()) * Math.Pow(q, 5) +
				double.Parse(currentStage["NPoly6"].ToString()) * Math.Pow(q, 6) +
				double.Parse(currentStage["NPoly7"].ToString()) * Math.Pow(q, 7) +
				double.Parse(currentStage["NPoly8"].ToString()) * Math.Pow(q, 8) +
				double.Parse(currentStage["NPoly9"].ToString()) * Math.Pow(q, 9);
		}

		//------------------------------------------------------------------------
        void MainFormLoad(object sender, EventArgs e)
        {
            //Удельный вес жидкости
            locDencity.Value = (decimal)Localization.getDencityValue((double)numericUpDownDencity.Value);

            // Fills the stage list before a saved index is applied to comboBoxStage.
            ListStages();

            // Assigning SelectedIndex throws ArgumentOutOfRangeException if the saved index
            // exceeds the item count. This step comes before InitChart, which reads range and
            // nominal flow from currentStage.
            comboBoxStage.SelectedIndex = Properties.Settings.Default.SelectedStage;

            legendToolStripMenuItem.Checked = Properties.Settings.Default.ShowLegend;

			// Only the exact locale string "en-US" checks English. Any other stored value,
			// including an empty one, leaves Russian checked.
			englishToolStripMenuItem.Checked = Properties.Settings.Default.Locale == "en-US";
			russianToolStripMenuItem.Checked = !englishToolStripMenuItem.Checked;

			// Only the exact value "US" selects imperial units. Any other stored value falls back
			// to SI, and exactly one of the two items ends up checked.
			if (Properties.Settings.Default.Units == "US")
			{
				imperialUnitsToolStripMenuItem.Checked = true;
				siUnitsToolStripMenuItem.Checked = false;
			}
			else
			{
				imperialUnitsToolStripMenuItem.Checked = false;
				siUnitsToolStripMenuItem.Checked = true;
			}

			// The drive type is not restored from settings. Every load starts with async checked
			// and pmm unchecked.
			asyncToolStripMenuItem.Checked = true;
			pmmToolStripMenuItem.Checked = false;

            // Инициализация графика
            InitChart(this.zedGraphControl1);

            // Создание графика
            CreateChart(this.zedGraphControl1);

			// Инициализация графика
			InitChartPoly(this.zedGraphControl2);

			// Создание графика
			CreateChartPoly(this.zedGraphControl2);

            // These selections are made after both charts exist and right before
            // CalculateShaftPower. Index 1 requires the shaft list to hold at least two items, or
            // SelectedIndex throws.
            comboBoxShaft.SelectedIndex = 1;
            comboBoxSigma.SelectedIndex = 0;
            CalculateShaftPower();
        }

		/// <summary>
		/// Prepares the second pane for head-only plotting, with a red value axis starting at zero
		/// and a gradient background. Scale magnitude multipliers are disabled on both axes so
		/// labels show raw values. With MaxAuto turned off at the end, ZedGraph does not fit either
		/// maximum to the data; both stay at whatever Max holds.
		/// </summary>
		public void InitChartPoly(ZedGraphControl zgc)
		{
			GraphPane area = zgc.GraphPane;

			area.YAxis.Scale.MagAuto = false;
			area.XAxis.Scale.MagAuto = false;

			// Отключение отрисовки рамки графика
			area.Border.Width = 0;

			area.XAxis.Scale.MagAuto = false;
			area.YAxis.Scale.MagAuto = false;

			area.Title.Text = "Характеристики насоса";
			area.Title.FontSpec.Size = 10f;
			area.Title.FontSpec.StringAlignment = StringAlignment.Near;

			area.XAxis.Title.Text = "Подача, м3/сут";
			area.XAxis.Title.FontSpec.Size = 10f;

			area.YAxis.Title.Text = "Напор, м";
			area.YAxis.Title.FontSpec.Size = 10f;
		
			// Включение линий сетки
			area.XAxis.MajorGrid.IsVisible = true;
			area.YAxis.MajorGrid.IsVisible = true;

			// Установка цвета шкалы напора
			area.YAxis.Scale.FontSpec.FontColor = Color.FromArgb(255, 237, 28, 36);
			// The axis title uses the same red as the scale labels, so the head axis reads as one
			// color.
			area.YAxis.Title.FontSpec.FontColor = Color.FromArgb(255, 237, 28, 36);

			// Сделать метки слева
			area.YAxis.MajorTic.IsOpposite = false;
			area.YAxis.MinorTic.IsOpposite = false;

			// Отключить отрисовку нулевого уровня
			area.YAxis.MajorGrid.IsZeroLine = false;

			// Выравнивание максимальной делительной позиции на кратное 10
			area.YAxis.Scale.Align = AlignP.Inside;

			// Установка минимального значения НА - 0
			area.YAxis.Scale.Min = 0;

			// Построение паттерна области графика
			area.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45.0F);

			// Turning MaxAuto off fixes both maxima at their current Max values instead of
			// recalculating them from the curves.
			area.YAxis.Scale.MaxAuto = false;
			area.XAxis.Scale.MaxAuto = false;
		}

        /// <summary>
        /// Инициализация области построения графика
        /// </summary>
        /// <param name="zgc">Управляющий элемент графика</param>
        public void InitChart(ZedGraphControl zgc)
        {
            // Sets up the main pane with three value axes: head on the left in red, power on Y2 in
            // blue, and efficiency on the added yAxis3 in green. It also creates the overlay
            // objects that mark flow ranges and power.
            GraphPane area = zgc.GraphPane;

            // Отключение отрисовки рамки графика
            area.Border.Width = 0;

			// The "#" format prints flow as whole numbers, and under that .NET custom format a
			// zero value renders as an empty label.
			area.XAxis.Scale.MagAuto = true;
			area.YAxis.Scale.MagAuto = false;
			area.Y2Axis.Scale.MagAuto = false;
           
			area.XAxis.Scale.Mag = 0;
			area.XAxis.Scale.Format = "#";

			area.Title.Text = "Характеристики насоса";
			area.Title.FontSpec.Size = 7f;
            
			area.XAxis.Title.Text = "Подача, м3/сут";
			area.XAxis.Title.FontSpec.Size = 10f;
            
			area.YAxis.Title.Text = "Напор, м";
			area.YAxis.Title.FontSpec.Size = 10f;

			// Y2 carries the power scale. Its title and labels get their own blue color below, so
			// each curve can be matched to its axis.
			area.Y2Axis.Title.Text = "Мощность, кВт";
			area.Y2Axis.Title.FontSpec.Size = 10f;
            
			// Включение линий сетки
			area.XAxis.MajorGrid.IsVisible = true;

			// Установка цвета шкалы напора
			area.YAxis.Scale.FontSpec.FontColor = Color.FromArgb(255, 237, 28, 36);
			area.YAxis.Title.FontSpec.FontColor = Color.FromArgb(255, 237, 28, 36);

			// Сделать метки слева
			area.YAxis.MajorTic.IsOpposite = false;
			area.YAxis.MinorTic.IsOpposite = false;

			// Отключить отрисовку нулевого уровня
			area.YAxis.MajorGrid.IsZeroLine = false;

			// Выравнивание максимальной делительной позиции на кратное 10
			area.YAxis.Scale.Align = AlignP.Inside;

			// Установка минимального значения НА - 0
			area.YAxis.Scale.Min = 0;

			// Установка цвета шкалы мощности
			area.Y2Axis.IsVisible = true;
			// Y2 is made visible first, since ZedGraph hides the secondary Y axis unless asked.
			area.Y2Axis.Scale.FontSpec.FontColor = Color.FromArgb(255, 0, 174, 239);
			area.Y2Axis.Title.FontSpec.FontColor = Color.FromArgb(255, 0, 174, 239);

			// Сделать метки справа
			area.Y2Axis.MajorTic.IsOpposite = false;
			area.Y2Axis.MinorTic.IsOpposite = false;

			// Отключить линии сетки для мощности
			area.Y2Axis.MajorGrid.IsVisible = false;
            
			area.YAxis.MajorGrid.IsVisible = true;

			// Отображение мощности
			area.Y2Axis.MajorGrid.IsZeroLine = true;
			// Power starts at zero and keeps a zero line, while Y2 major grid lines stay off so
			// they don't clash with the head grid.
			area.Y2Axis.Scale.Min = 0;
			area.Y2Axis.Scale.Align = AlignP.Inside;

			// Добавить дополнительную ось для КПД
			area.YAxisList.Add(yAxis3);

			// Установка цвета шкалы КПД
			yAxis3.Scale.FontSpec.FontColor = Color.FromArgb(255, 0, 166, 81);
			yAxis3.Title.FontSpec.FontColor = Color.FromArgb(255, 0, 166, 81);
			yAxis3.Color = Color.FromArgb(255, 0, 166, 81);

			// Метки снаружи
			yAxis3.MajorTic.IsInside = false;
			yAxis3.MinorTic.IsInside = false;

			// Сделать метки справа
			yAxis3.MajorTic.IsOpposite = false;
			yAxis3.MinorTic.IsOpposite = false;
                       
			// Выравнивание максимальной делительной позиции на кратное 10
			yAxis3.Scale.Align = AlignP.Inside;

			// Установка минимального значения КПД - 0
			yAxis3.Scale.Min = 0;

			// Построение паттерна области графика
			area.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45.0F);

			// Auto maxima on all three value axes let each scale stretch to fit its own curve when
			// the chart is rebuilt.
			area.YAxis.Scale.MaxAuto = true;
			area.Y2Axis.Scale.MaxAuto = true;
			yAxis3.Scale.MaxAuto = true;

			//--------
			// Рекомендуемый диапазон
			boxRecommended = new BoxObj(
				int.Parse(currentStage["QRecomendedMin"].ToString()),
				99999,
				int.Parse(currentStage["QRecomendedMax"].ToString()) - int.Parse(currentStage["QRecomendedMin"].ToString()),
				99999,
				Color.Empty, Color.FromArgb(150, Color.Orange));
			// The box built just above starts at QRecomendedMin, with width QRecomendedMax minus
			// QRecomendedMin, in X/Y axis coordinates. For example, a range of 120 to 200 gives x
			// = 120 and width = 80. Its top at 99999 with height 99999 spans down to zero, and
			// clipping keeps it inside the chart area. int.Parse rejects non-integer text such as
			// "120.5". This Fill replaces the flat color passed to the constructor with a vertical
			// white-to-orange gradient.
			boxRecommended.Fill = new Fill(Color.White, Color.FromArgb(200, Color.Orange), 90.0f);
			boxRecommended.ZOrder = ZOrder.F_BehindGrid; // Под сеткой
			boxRecommended.IsClippedToChartRect = true;

			area.GraphObjList.Add(boxRecommended);
			//--------          

			//--------
			// Вертикальная полоса номинального режима

			boxNominal = new BoxObj(double.Parse(currentStage["QNominal"].ToString()) - 0.25, 99999, 0.5, 99999, Color.Empty, Color.Orange);
			// A thin band 0.5 units wide centred on the nominal flow. For example, QNominal = 160
			// covers 159.75 to 160.25. Unlike the recommended range, this value is parsed with
			// double.Parse, so fractional text is accepted. Drawing it behind curves but above the
			// grid keeps the curves visible on top.
			boxNominal.ZOrder = ZOrder.E_BehindCurves; // За кривой
			boxNominal.IsClippedToChartRect = true;

			area.GraphObjList.Add(boxNominal);

			//--------          

			//--------
			boxPower = new BoxObj(0, 0, 0, 0, Color.Empty, Color.Empty);
			// The box starts with zero size and no colors, so it draws nothing until its location
			// and fill are set. Using AxisXY2Scale makes its vertical position and height follow
			// the power axis rather than the head axis.
			boxPower.Location.CoordinateFrame = CoordType.AxisXY2Scale; // По осям X и Y2
			boxPower.ZOrder = ZOrder.F_BehindGrid; // Под сеткой
			boxPower.IsClippedToChartRect = true;

			area.GraphObjList.Add(boxPower);
			//--------          

			//--------
			shaftWarning = new TextObj();
			// The warning is styled bold red with a dark red border here. Its content and location
			// must be assigned before it shows anything meaningful.
			shaftWarning.FontSpec.FontColor = Color.Red;
			shaftWarning.FontSpec.IsBold = true;
			shaftWarning.FontSpec.Border.Color = Color.DarkRed;

			area.GraphObjList.Add(shaftWarning);
			//--------
		}
    }
}
