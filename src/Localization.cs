/*
 * Converts the SI values used inside the program into the units the user chose, and converts
 * capacity, head and density back to SI. It also names those units in English or Russian. Each
 * conversion calls MeasureSettings.Load() anew rather than keeping the units, so a change of units
 * applies from the next call. The class also maps assembly-type, solids and shaft-strength strings
 * to short codes. It reapplies a form's designer resources for a culture by walking its control
 * and tool-strip item trees.
 */
namespace Calrilio.ESP.Calculator
{
  using System;
  using System.ComponentModel;
  using System.Globalization;
  using System.Text.RegularExpressions;
  using System.Windows.Forms;
  using Calrilio.ESP.Calculator.Properties;

  /// <summary>
  /// Values inside the program are SI (m3/day, m, kW, kg/m3, mm, MPa): shown in the units chosen in MeasureSettings,
  /// named in the language of Settings.Locale.
  /// </summary>
  public static class Localization
  {
    /// <summary>
    /// The position in this array gives the class number: "590" is S1, "785" is S2 and "980" is S3.
    /// </summary>
    private static readonly string[] shaftStrengths = { "590", "785", "980" };

    private static bool isEnglish()
    {
      return Settings.Default.Locale == "en-US";
    }

    public static double getCapacityValue(double value)
    {
      switch (MeasureSettings.Load().Capacity)
      {
        case MeasureSettings.CapacityUnit.bpd:
          // 6.28981 barrels per m3, so 100 m3/day shows as 628.981 bpd.
          return value * 6.28981;
        case MeasureSettings.CapacityUnit.litressec:
          // A day has 86 400 s and a m3 holds 1000 l, so 864 m3/day shows as 10 l/s.
          return value / 86.4;
        default:
          return value;
      }
    }

    public static double setCapacityValue(double value)
    {
      switch (MeasureSettings.Load().Capacity)
      {
        case MeasureSettings.CapacityUnit.bpd:
          // Exactly undoes getCapacityValue, so a displayed value typed back in returns the SI
          // value up to double rounding.
          return value / 6.28981;
        case MeasureSettings.CapacityUnit.litressec:
          return value * 86.4;
        default:
          return value;
      }
    }

    public static string getCapacityUnit()
    {
      switch (MeasureSettings.Load().Capacity)
      {
        case MeasureSettings.CapacityUnit.bpd:
          return isEnglish() ? "bpd" : "барр/сут";
        case MeasureSettings.CapacityUnit.litressec:
          return isEnglish() ? "l/s" : "л/с";
        default:
          return isEnglish() ? "m3/day" : "м3/сут";
      }
    }

    public static double getHeadValue(double value)
    {
      switch (MeasureSettings.Load().Head)
      {
        case MeasureSettings.HeadUnit.ft:
          // 3.28084 ft per metre, so 100 m shows as 328.084 ft.
          return value * 3.28084;
        case MeasureSettings.HeadUnit.psihead:
          // A fixed factor, not scaled by the fluid's density: 100 m always shows as 142.197 psi.
          return value * 1.42197;
        default:
          return value;
      }
    }

    /// <summary>
    /// Works in decimal, unlike getHeadValue, and divides by the same factors to undo it: 328.084
    /// ft gives back 100 m.
    /// </summary>
    public static decimal setHeadValue(decimal value)
    {
      switch (MeasureSettings.Load().Head)
      {
        case MeasureSettings.HeadUnit.ft:
          return value / 3.28084m;
        case MeasureSettings.HeadUnit.psihead:
          return value / 1.42197m;
        default:
          return value;
      }
    }

    public static string getHeadUnit()
    {
      switch (MeasureSettings.Load().Head)
      {
        case MeasureSettings.HeadUnit.ft:
          return isEnglish() ? "ft" : "фут";
        case MeasureSettings.HeadUnit.psihead:
          // Named "psi" in both languages.
          return "psi";
        default:
          return isEnglish() ? "m" : "м";
      }
    }

    public static double getPowerValue(double value)
    {
      return MeasureSettings.Load().Power == MeasureSettings.PowerUnit.hp ? value * 1.34102 : value;
    }

    public static string getPowerUnit()
    {
      if (MeasureSettings.Load().Power == MeasureSettings.PowerUnit.hp)
      {
        return isEnglish() ? "hp" : "л.с.";
      }
      return isEnglish() ? "kW" : "кВт";
    }

    public static double getDencityValue(double value)
    {
      // API gravity = 141.5 / SG − 131.5, with SG = density / 1000: 876 kg/m3 gives 141.5 / 0.876
      // − 131.5 ≈ 30.03 API. A density of 0 gives infinity rather than an exception, because the
      // arithmetic is double.
      return MeasureSettings.Load().Dencity == MeasureSettings.DencityUnit.api ? 141.5 / (value / 1000) - 131.5 : value;
    }

    public static double setDencityValue(double value)
    {
      // Inverse of getDencityValue: 30 API gives 1000 × 141.5 / 161.5 ≈ 876.16 kg/m3.
      return MeasureSettings.Load().Dencity == MeasureSettings.DencityUnit.api ? 1000 * 141.5 / (value + 131.5) : value;
    }

    public static string getDencityUnit()
    {
      if (MeasureSettings.Load().Dencity == MeasureSettings.DencityUnit.api)
      {
        return "API";
      }
      return isEnglish() ? "kg/m3" : "кг/м3";
    }

    public static double getDiameterValue(double value)
    {
      // 25.4 mm per inch, so 101.6 mm shows as 4 in.
      return MeasureSettings.Load().Diameter == MeasureSettings.DiameterUnit.inch ? value / 25.4 : value;
    }

    public static string getDiameterUnit()
    {
      if (MeasureSettings.Load().Diameter == MeasureSettings.DiameterUnit.inch)
      {
        return isEnglish() ? "in" : "дюйм";
      }
      return isEnglish() ? "mm" : "мм";
    }

    // the enum value atm is the MPa choice of the units dialog
    public static double getPressureValue(double value)
    {
      // 145.0377 psi per MPa, so 10 MPa shows as 1450.377 psi; any choice other than psi passes
      // the value through unchanged.
      return MeasureSettings.Load().Pressure == MeasureSettings.PressureUnit.psi ? value * 145.0377 : value;
    }

    public static string getPressureUnit()
    {
      if (MeasureSettings.Load().Pressure == MeasureSettings.PressureUnit.psi)
      {
        return "psi";
      }
      return isEnglish() ? "MPa" : "МПа";
    }

    public static string getHzUnit()
    {
      return isEnglish() ? "Hz" : "Гц";
    }

    public static double metersToFt(double meters)
    {
      // Rounds to one decimal, unlike getHeadValue: 10 m gives 32.8084, shown as 32.8.
      return Math.Round(meters * 3.28084, 1);
    }

    // "1 Floating" -> "F"
    public static string typeOfAssemblyAbbr(string typeOfAssembly)
    {
      string abbr = string.Empty;
      // RemoveEmptyEntries drops the gaps from repeated spaces. Words starting with a digit or
      // other non-letter are skipped, so "2 Compression Floating" gives "CF", and text without
      // letters gives an empty string.
      foreach (string word in typeOfAssembly.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
      {
        if (char.IsLetter(word[0]))
        {
          abbr += char.ToUpper(word[0]);
        }
      }
      return abbr;
    }

    // solids content in mg/l -> abrasion resistance class
    public static string solidsMgToArx(string solids)
    {
      // Only the first run of digits counts: "100-500" is classed by 100, "150.5" reads as 150,
      // and a string with no digits counts as 0 (AR1). A digit run beyond the int range makes
      // int.Parse throw OverflowException.
      Match number = Regex.Match(solids, @"\d+");
      int mg = number.Success ? int.Parse(number.Value) : 0;
      // Bounds are inclusive: 500 is AR2 and 501 is AR3.
      if (mg <= 100) return "AR1";
      if (mg <= 500) return "AR2";
      if (mg <= 1000) return "AR3";
      return "AR4";
    }

    // shaft yield strength in MPa -> strength class
    public static string shaftMpaToSx(string mpa)
    {
      // IndexOf gives −1 for a value not in the list, so it yields "S0". " 785 " is trimmed to
      // match and gives "S2".
      return "S" + (Array.IndexOf(shaftStrengths, mpa.Trim()) + 1);
    }

    public static void LocalizeForm(Form form, CultureInfo culture)
    {
      ComponentResourceManager resources = new ComponentResourceManager(form.GetType());
      // "$this" is the designer's resource key for the form's own properties, such as its caption
      // and size.
      resources.ApplyResources(form, "$this", culture);
      localizeControls(form.Controls, resources, culture);
    }

    private static void localizeControls(Control.ControlCollection controls, ComponentResourceManager resources, CultureInfo culture)
    {
      foreach (Control control in controls)
      {
        // Resources are looked up by the control's Name; a control whose name has no entries keeps
        // its current values.
        resources.ApplyResources(control, control.Name, culture);
        if (control is ToolStrip)
        {
          // Tool-strip items are components, not controls, so menus and toolbars need their own
          // walk through Items.
          localizeItems(((ToolStrip) control).Items, resources, culture);
        }
        // Recursing into child controls reaches controls nested in panels, group boxes and other
        // containers.
        localizeControls(control.Controls, resources, culture);
      }
    }

    private static void localizeItems(ToolStripItemCollection items, ComponentResourceManager resources, CultureInfo culture)
    {
      foreach (ToolStripItem item in items)
      {
        resources.ApplyResources(item, item.Name, culture);
        if (item is ToolStripDropDownItem)
        {
          // Recursing into DropDownItems reaches submenus at any depth.
          localizeItems(((ToolStripDropDownItem) item).DropDownItems, resources, culture);
        }
      }
    }
  }
}
