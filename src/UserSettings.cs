/*
 * Keeps the choices of one dialog in an XML file under the user's application data folder, using
 * XmlSerializer. Save writes the file, Load reads it back and Clean deletes it. Each handles
 * failure differently: Clean ignores it, Save shows the exception message in a message box, and
 * Load returns null, so callers must treat null as "nothing saved".
 */
namespace Calrilio.ESP.Calculator
{
  using System;
  using System.IO;
  using System.Windows.Forms;
  using System.Xml;
  using System.Xml.Serialization;

  /// <summary>
  /// The choices of the pump sections dialog, kept between its openings.
  /// </summary>
  public static class UserSettings
  {
    private static string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Calrilio.ESP.Calculator.PumpUnits.xml");

    public static void Clean()
    {
      try
      {
        File.Delete(fileName);
      }
      catch
      {
      }
    }

    public static void Save(Settings settings)
    {
      XmlSerializer serializer = new XmlSerializer(typeof (Settings));
      try
      {
        // FileMode.Create replaces any earlier file, so only the latest Save is kept.
        using (FileStream stream = new FileStream(fileName, FileMode.Create))
        {
          serializer.Serialize(stream, settings);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    public static Settings Load()
    {
      XmlSerializer deserializer = new XmlSerializer(typeof (Settings));
      try
      {
        using (FileStream stream = new FileStream(fileName, FileMode.Open))
        {
          return (Settings) deserializer.Deserialize(stream);
        }
      }
      catch
      {
        // A missing file and XML that does not deserialize both end up here as null.
        return null;
      }
    }

    /// <summary>
    /// XmlSerializer needs the public class, its implicit parameterless constructor and the public
    /// get/set properties to round-trip these values.
    /// </summary>
    [Serializable]
    public class Settings
    {
      public decimal PumpDeviationMin { get; set; }

      public decimal PumpDeviationMax { get; set; }

      public string PumpSolids { get; set; }

      public string PumpWearResistance { get; set; }

      public string ThrustBearingLocation { get; set; }

      public string TypeOfAssembly { get; set; }
    }
  }
}
