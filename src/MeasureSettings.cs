/*
 * Keeps the user's chosen units for head, capacity, power, pressure, density and diameter in an
 * XML file under the application-data folder, behind a static cache. Load fills the cache once and
 * returns that same object afterwards. Save writes the file and clears the cache, so the next Load
 * rereads the file. Clean deletes the file and clears the cache, so the next Load returns
 * defaults.
 */
namespace Calrilio.ESP.Calculator
{
  using System;
  using System.IO;
  using System.Windows.Forms;
  using System.Xml;
  using System.Xml.Serialization;

  public class MeasureSettings
  {
    private static string fileName = Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData) + @"\Novomet.ESP.Calculator.Units.xml";
    /// <summary>
    /// Shared by every caller of Load, so changing a returned object changes what later Load calls
    /// return until the cache is cleared.
    /// </summary>
    public static Units UnitsCache = null;
    public static void Clean()
    {
     try
      {
        File.Delete(fileName);
      }
      catch
      {
      }
      UnitsCache = null;
    }

    public static void Save(Units settings)
    {
      XmlSerializer serializer = new XmlSerializer(settings.GetType());
      try
      {
        FileStream stream = new FileStream(fileName, FileMode.Create);
        XmlWriter w = new XmlTextWriter(stream, System.Text.Encoding.Unicode);
        serializer.Serialize(w, settings);
        w.Close();
        stream.Close();
      }
      catch (Exception ex)
      {
        // A failed write only shows the message; the cache is still cleared below.
        MessageBox.Show(ex.Message);
      }
      UnitsCache = null;
    }

    public static Units Load()
    {
      if (UnitsCache != null)
      {
        return UnitsCache;
      }
      // Defaults kept when the file is missing or unreadable; Pressure is not set here, so it
      // stays at atm, its enum's first member.
      Units units = new Units();
      units.Head = HeadUnit.m;
      units.Power = PowerUnit.kw;
      units.Capacity = CapacityUnit.m3day;
      units.Dencity = DencityUnit.kgperm3;
      units.Diameter = DiameterUnit.mm;
      XmlSerializer deserializer = new XmlSerializer(typeof (Units));
      // Any failure, such as a missing or malformed file, is swallowed and leaves the defaults in
      // place.
      try
      {
        using FileStream stream = new FileStream(fileName, FileMode.Open);
        units = (Units) deserializer.Deserialize(stream);
        stream.Close();
      }
      catch
      {
      }
      UnitsCache = units;
      return units;
    }

    [Serializable]
    public class Units
    {
      public MeasureSettings.HeadUnit Head { get; set; }

      public MeasureSettings.CapacityUnit Capacity { get; set; }

      public MeasureSettings.PowerUnit Power { get; set; }

      public MeasureSettings.PressureUnit Pressure { get; set; }

      public MeasureSettings.DencityUnit Dencity { get; set; }

      public MeasureSettings.DiameterUnit Diameter { get; set; }

    }

    public enum CapacityUnit
    {
      m3day,
      bpd,
      litressec
    }

    public enum DencityUnit
    {
      kgperm3,
      api
    }

    public enum DiameterUnit
    {
      mm,
      inch
    }

    public enum HeadUnit
    {
      m,
      ft,
      psihead
    }

    public enum PowerUnit
    {
      kw,
      hp
    }

    public enum PressureUnit
    {
      atm,
      psi
    }
  }
}
