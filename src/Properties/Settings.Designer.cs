namespace Calrilio.ESP.Calculator.Properties
{
  using System.CodeDom.Compiler;
  using System.Configuration;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Runtime.CompilerServices;

  [CompilerGenerated, GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
  internal sealed class Settings : ApplicationSettingsBase
  {
    private static Settings defaultInstance = ((Settings)(SettingsBase.Synchronized(new Settings())));

    public Settings()
    {
      this.SettingsSaving += this.SettingsSavingEventHandler;
    }

    public static Settings Default
    {
      get
      {
        return defaultInstance;
      }
    }

    [ApplicationScopedSetting, DefaultSettingValue("Calrilio.ESP.Stages.Data.sqlite"), DebuggerNonUserCode]
    public string DataSource
    {
      get
      {
        return (string) this["DataSource"];
      }
    }

    [DefaultSettingValue(""), DebuggerNonUserCode, UserScopedSetting]
    public string DataSourceFullPath
    {
      get
      {
        return (string) this["DataSourceFullPath"];
      }
      set
      {
        this["DataSourceFullPath"] = value;
      }
    }

    [UserScopedSetting, DefaultSettingValue("1000"), DebuggerNonUserCode]
    public decimal Density
    {
      get
      {
        return (decimal) this["Density"];
      }
      set
      {
        this["Density"] = value;
      }
    }

    [DefaultSettingValue(""), UserScopedSetting, DebuggerNonUserCode]
    public string MeasureSettings
    {
      get
      {
        return (string) this["MeasureSettings"];
      }
      set
      {
        this["MeasureSettings"] = value;
      }
    }

    [DefaultSettingValue("en-US"), DebuggerNonUserCode, UserScopedSetting]
    public string Locale
    {
      get
      {
        return (string) this["Locale"];
      }
      set
      {
        this["Locale"] = value;
      }
    }

    [DefaultSettingValue("40"), UserScopedSetting, DebuggerNonUserCode]
    public double PolyHzMin
    {
      get
      {
        return (double) this["PolyHzMin"];
      }
      set
      {
        this["PolyHzMin"] = value;
      }
    }

    [DefaultSettingValue("80"), UserScopedSetting, DebuggerNonUserCode]
    public double PolyHzMax
    {
      get
      {
        return (double) this["PolyHzMax"];
      }
      set
      {
        this["PolyHzMax"] = value;
      }
    }

    [DefaultSettingValue("58.2"), DebuggerNonUserCode, UserScopedSetting]
    public double RpmPerHz
    {
      get
      {
        return (double) this["RpmPerHz"];
      }
      set
      {
        this["RpmPerHz"] = value;
      }
    }

    [DebuggerNonUserCode, DefaultSettingValue("False"), UserScopedSetting]
    public bool ShowLegend
    {
      get
      {
        return (bool) this["ShowLegend"];
      }
      set
      {
        this["ShowLegend"] = value;
      }
    }

    [DefaultSettingValue("0"), UserScopedSetting, DebuggerNonUserCode]
    public int SelectedStage
    {
      get
      {
        return (int) this["SelectedStage"];
      }
      set
      {
        this["SelectedStage"] = value;
      }
    }

    [DefaultSettingValue("2"), UserScopedSetting, DebuggerNonUserCode]
    public string ShaftType
    {
      get
      {
        return (string) this["ShaftType"];
      }
      set
      {
        this["ShaftType"] = value;
      }
    }

    [DefaultSettingValue("http://updates.example/upload/"), DebuggerNonUserCode, UserScopedSetting]
    public string UpdatesDownloadPath
    {
      get
      {
        return (string) this["UpdatesDownloadPath"];
      }
      set
      {
        this["UpdatesDownloadPath"] = value;
      }
    }

    [DefaultSettingValue("http://updates.example/upload/"), UserScopedSetting, DebuggerNonUserCode]
    public string UpdatesUploadPath
    {
      get
      {
        return (string) this["UpdatesUploadPath"];
      }
      set
      {
        this["UpdatesUploadPath"] = value;
      }
    }

    [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("US")]
    public string Units
    {
      get
      {
        return (string) this["Units"];
      }
      set
      {
        this["Units"] = value;
      }
    }

    private void SettingChangingEventHandler(object sender, SettingChangingEventArgs e)
    {
    }

    private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
    {
      // Mono writes a user setting that still holds its default value as an empty one: give each its value
      foreach (SettingsProperty property in this.Properties)
      {
        if (property.Attributes[typeof(UserScopedSettingAttribute)] != null)
        {
          this[property.Name] = this[property.Name];
        }
      }
    }
  }
}
