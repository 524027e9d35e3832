/*
 * A dialog that lets the user pick one unit per quantity with radio buttons and stores the choice
 * through MeasureSettings. The constructor sets the UI culture, builds the controls, copies the
 * loaded units and checks the matching buttons. The CheckedChanged handlers keep that copy in step
 * with the buttons, and button1 saves the copy and closes the form. Closing the form any other way
 * leaves the stored units as they were.
 */
namespace Calrilio.ESP.Calculator
{
  using Calrilio.ESP.Calculator.Properties;
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Globalization;
  using System.Threading;
  using System.Windows.Forms;

  public class MeasureUnits : Form
  {
    private IContainer components;
    private GroupBox groupBox2;
    private RadioButton ft;
    private RadioButton m;
    private GroupBox groupBox3;
    private RadioButton bpd;
    private RadioButton m3day;
    private GroupBox groupBox4;
    private RadioButton hp;
    private RadioButton kw;
    private Button button1;
    private GroupBox Pressure;
    private RadioButton psi;
    private RadioButton mpa;
    private GroupBox groupBox5;
    private RadioButton api;
    private RadioButton kgperm3;
    private GroupBox groupBox6;
    private RadioButton inch;
    private RadioButton mm;
    private RadioButton psihead;
    private RadioButton litressec;
    /// <summary>
    /// The working copy the handlers edit; the constructor replaces it with a copy of the loaded
    /// units.
    /// </summary>
    private MeasureSettings.Units units = new MeasureSettings.Units();

    public MeasureUnits()
    {
      // Any Locale other than "en-US" selects ru-RU. This has to run before InitializeComponent,
      // because the resource lookups there read the current UI culture for the texts and layout.
      if (Settings.Default.Locale == "en-US")
      {
        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
      }
      else
      {
        Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
      }
      this.InitializeComponent();
      // a copy: the loaded units are the ones the program draws with until OK saves the choice
      MeasureSettings.Units saved = MeasureSettings.Load();
      this.units = new MeasureSettings.Units { Head = saved.Head, Capacity = saved.Capacity, Power = saved.Power, Pressure = saved.Pressure, Dencity = saved.Dencity, Diameter = saved.Diameter };
      // Checking a button here already raises the wired handlers, which write the same value back
      // into the copy. For head, any value other than m or ft selects psihead; the later groups
      // fall back to their second button the same way.
      if (this.units.Head == MeasureSettings.HeadUnit.m)
      {
        this.m.Checked = true;
      }
      else if (this.units.Head == MeasureSettings.HeadUnit.ft)
      {
        this.ft.Checked = true;
      }
      else
      {
        this.psihead.Checked = true;
      }
      if (this.units.Capacity == MeasureSettings.CapacityUnit.m3day)
      {
        this.m3day.Checked = true;
      }
      else if (this.units.Capacity == MeasureSettings.CapacityUnit.bpd)
      {
        this.bpd.Checked = true;
      }
      else
      {
        this.litressec.Checked = true;
      }
      if (this.units.Power == MeasureSettings.PowerUnit.kw)
      {
        this.kw.Checked = true;
      }
      else
      {
        this.hp.Checked = true;
      }
      // The button named mpa stands for PressureUnit.atm.
      if (this.units.Pressure == MeasureSettings.PressureUnit.atm)
      {
        this.mpa.Checked = true;
      }
      else
      {
        this.psi.Checked = true;
      }
      if (this.units.Dencity == MeasureSettings.DencityUnit.kgperm3)
      {
        this.kgperm3.Checked = true;
      }
      else
      {
        this.api.Checked = true;
      }
      if (this.units.Diameter == MeasureSettings.DiameterUnit.mm)
      {
        this.mm.Checked = true;
      }
      else
      {
        this.inch.Checked = true;
      }
    }

    private void MeasureUnits_Load(object sender, EventArgs e)
    {
    }

    private void button1_Click(object sender, EventArgs e)
    {
      // Save clears the cache, so the next Load reads this choice back from the file.
      MeasureSettings.Save(this.units);
      this.Close();
    }

    /// <summary>
    /// Reads the whole group rather than the sender. Only m and ft are wired, and every change of
    /// selection checks or unchecks at least one of them. For example, going from m to psihead
    /// fires this with both m and ft unchecked, which gives psihead.
    /// </summary>
    private void m_CheckedChanged(object sender, EventArgs e)
    {
      if (this.m.Checked)
      {
        this.units.Head = MeasureSettings.HeadUnit.m;
      }
      else if (this.ft.Checked)
      {
        this.units.Head = MeasureSettings.HeadUnit.ft;
      }
      else
      {
        this.units.Head = MeasureSettings.HeadUnit.psihead;
      }
    }

    /// <summary>
    /// Same scheme as the head group: m3day and litressec are wired and bpd is not, so every change
    /// fires at least one of them.
    /// </summary>
    private void m3day_CheckedChanged(object sender, EventArgs e)
    {
      if (this.m3day.Checked)
      {
        this.units.Capacity = MeasureSettings.CapacityUnit.m3day;
      }
      else if (this.bpd.Checked)
      {
        this.units.Capacity = MeasureSettings.CapacityUnit.bpd;
      }
      else
      {
        this.units.Capacity = MeasureSettings.CapacityUnit.litressec;
      }
    }

    /// <summary>
    /// Two-button groups wire only one button. Its Checked flips on every change, so this handler
    /// sees both directions; the same holds for the pressure, density and diameter handlers.
    /// </summary>
    private void kw_CheckedChanged(object sender, EventArgs e)
    {
      if (this.kw.Checked)
      {
        this.units.Power = MeasureSettings.PowerUnit.kw;
      }
      else
      {
        this.units.Power = MeasureSettings.PowerUnit.hp;
      }
    }

    private void mpa_CheckedChanged(object sender, EventArgs e)
    {
      if (this.mpa.Checked)
      {
        this.units.Pressure = MeasureSettings.PressureUnit.atm;
      }
      else
      {
        this.units.Pressure = MeasureSettings.PressureUnit.psi;
      }
    }

    private void kgperm3_CheckedChanged(object sender, EventArgs e)
    {
      if (this.kgperm3.Checked)
      {
        this.units.Dencity = MeasureSettings.DencityUnit.kgperm3;
      }
      else
      {
        this.units.Dencity = MeasureSettings.DencityUnit.api;
      }
    }

    private void mm_CheckedChanged(object sender, EventArgs e)
    {
      if (this.mm.Checked)
      {
        this.units.Diameter = MeasureSettings.DiameterUnit.mm;
      }
      else
      {
        this.units.Diameter = MeasureSettings.DiameterUnit.inch;
      }
    }

    /// <summary>
    /// Same body as m_CheckedChanged, so whichever wired button fires, the result reflects the
    /// checked one.
    /// </summary>
    private void ft_CheckedChanged(object sender, EventArgs e)
    {
      if (this.m.Checked)
      {
        this.units.Head = MeasureSettings.HeadUnit.m;
      }
      else if (this.ft.Checked)
      {
        this.units.Head = MeasureSettings.HeadUnit.ft;
      }
      else
      {
        this.units.Head = MeasureSettings.HeadUnit.psihead;
      }
    }

    /// <summary>
    /// Same body as m3day_CheckedChanged, for the same reason.
    /// </summary>
    private void litressec_CheckedChanged(object sender, EventArgs e)
    {
      if (this.m3day.Checked)
      {
        this.units.Capacity = MeasureSettings.CapacityUnit.m3day;
      }
      else if (this.bpd.Checked)
      {
        this.units.Capacity = MeasureSettings.CapacityUnit.bpd;
      }
      else
      {
        this.units.Capacity = MeasureSettings.CapacityUnit.litressec;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Only some radio buttons get CheckedChanged handlers. button1 also carries DialogResult.OK,
    /// so the form reports OK when it is closed through that button.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(MeasureUnits));
      this.groupBox2 = new GroupBox();
      this.psihead = new RadioButton();
      this.ft = new RadioButton();
      this.m = new RadioButton();
      this.groupBox3 = new GroupBox();
      this.litressec = new RadioButton();
      this.bpd = new RadioButton();
      this.m3day = new RadioButton();
      this.groupBox4 = new GroupBox();
      this.hp = new RadioButton();
      this.kw = new RadioButton();
      this.button1 = new Button();
      this.Pressure = new GroupBox();
      this.psi = new RadioButton();
      this.mpa = new RadioButton();
      this.groupBox5 = new GroupBox();
      this.api = new RadioButton();
      this.kgperm3 = new RadioButton();
      this.groupBox6 = new GroupBox();
      this.inch = new RadioButton();
      this.mm = new RadioButton();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.Pressure.SuspendLayout();
      this.groupBox5.SuspendLayout();
      this.groupBox6.SuspendLayout();
      this.SuspendLayout();
      // head
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Controls.Add(this.psihead);
      this.groupBox2.Controls.Add(this.ft);
      this.groupBox2.Controls.Add(this.m);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      resources.ApplyResources(this.psihead, "psihead");
      this.psihead.Name = "psihead";
      this.psihead.TabStop = true;
      this.psihead.UseVisualStyleBackColor = true;
      resources.ApplyResources(this.ft, "ft");
      this.ft.Name = "ft";
      this.ft.TabStop = true;
      this.ft.UseVisualStyleBackColor = true;
      this.ft.CheckedChanged += new EventHandler(this.ft_CheckedChanged);
      resources.ApplyResources(this.m, "m");
      this.m.Name = "m";
      this.m.TabStop = true;
      this.m.UseVisualStyleBackColor = true;
      this.m.CheckedChanged += new EventHandler(this.m_CheckedChanged);
      // capacity
      resources.ApplyResources(this.groupBox3, "groupBox3");
      this.groupBox3.Controls.Add(this.litressec);
      this.groupBox3.Controls.Add(this.bpd);
      this.groupBox3.Controls.Add(this.m3day);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      resources.ApplyResources(this.litressec, "litressec");
      this.litressec.Name = "litressec";
      this.litressec.TabStop = true;
      this.litressec.UseVisualStyleBackColor = true;
      this.litressec.CheckedChanged += new EventHandler(this.litressec_CheckedChanged);
      resources.ApplyResources(this.bpd, "bpd");
      this.bpd.Name = "bpd";
      this.bpd.TabStop = true;
      this.bpd.UseVisualStyleBackColor = true;
      resources.ApplyResources(this.m3day, "m3day");
      this.m3day.Name = "m3day";
      this.m3day.TabStop = true;
      this.m3day.UseVisualStyleBackColor = true;
      this.m3day.CheckedChanged += new EventHandler(this.m3day_CheckedChanged);
      // power
      resources.ApplyResources(this.groupBox4, "groupBox4");
      this.groupBox4.Controls.Add(this.hp);
      this.groupBox4.Controls.Add(this.kw);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.TabStop = false;
      resources.ApplyResources(this.hp, "hp");
      this.hp.Name = "hp";
      this.hp.TabStop = true;
      this.hp.UseVisualStyleBackColor = true;
      resources.ApplyResources(this.kw, "kw");
      this.kw.Name = "kw";
      this.kw.TabStop = true;
      this.kw.UseVisualStyleBackColor = true;
      this.kw.CheckedChanged += new EventHandler(this.kw_CheckedChanged);
      // ok button
      resources.ApplyResources(this.button1, "button1");
      this.button1.DialogResult = DialogResult.OK;
      this.button1.Name = "button1";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new EventHandler(this.button1_Click);
      // pressure
      resources.ApplyResources(this.Pressure, "Pressure");
      this.Pressure.Controls.Add(this.psi);
      this.Pressure.Controls.Add(this.mpa);
      this.Pressure.Name = "Pressure";
      this.Pressure.TabStop = false;
      resources.ApplyResources(this.psi, "psi");
      this.psi.Name = "psi";
      this.psi.TabStop = true;
      this.psi.UseVisualStyleBackColor = true;
      resources.ApplyResources(this.mpa, "mpa");
      this.mpa.Name = "mpa";
      this.mpa.TabStop = true;
      this.mpa.UseVisualStyleBackColor = true;
      this.mpa.CheckedChanged += new EventHandler(this.mpa_CheckedChanged);
      // density
      resources.ApplyResources(this.groupBox5, "groupBox5");
      this.groupBox5.Controls.Add(this.api);
      this.groupBox5.Controls.Add(this.kgperm3);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.TabStop = false;
      resources.ApplyResources(this.api, "api");
      this.api.Name = "api";
      this.api.TabStop = true;
      this.api.UseVisualStyleBackColor = true;
      resources.ApplyResources(this.kgperm3, "kgperm3");
      this.kgperm3.Name = "kgperm3";
      this.kgperm3.TabStop = true;
      this.kgperm3.UseVisualStyleBackColor = true;
      this.kgperm3.CheckedChanged += new EventHandler(this.kgperm3_CheckedChanged);
      // diameter
      resources.ApplyResources(this.groupBox6, "groupBox6");
      this.groupBox6.Controls.Add(this.inch);
      this.groupBox6.Controls.Add(this.mm);
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.TabStop = false;
      resources.ApplyResources(this.inch, "inch");
      this.inch.Name = "inch";
      this.inch.TabStop = true;
      this.inch.UseVisualStyleBackColor = true;
      resources.ApplyResources(this.mm, "mm");
      this.mm.Name = "mm";
      this.mm.TabStop = true;
      this.mm.UseVisualStyleBackColor = true;
      this.mm.CheckedChanged += new EventHandler(this.mm_CheckedChanged);
      // form
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.groupBox6);
      this.Controls.Add(this.groupBox5);
      this.Controls.Add(this.Pressure);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.groupBox4);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.groupBox2);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MeasureUnits";
      this.Load += new EventHandler(this.MeasureUnits_Load);
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.Pressure.ResumeLayout(false);
      this.Pressure.PerformLayout();
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.groupBox6.ResumeLayout(false);
      this.groupBox6.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
