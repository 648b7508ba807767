using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Xml;
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.Common.Settings
{
  public partial class PortableSettingsProvider: SettingsProvider
  {
    private const string XMLROOT = "configuration";
    private const string CONFIGNODE = "configSections";
    private const string GROUPNODE = "sectionGroup";
    private const string USERNODE = "userSettings";
    private string APPNODE;
    private XmlDocument XmlDoc;

    public override string ApplicationName
    {
      get
      {
        return "App Portable Settings";
      }
      set
      {
        // do nothing, we want to search settings only in the installation path
      }
    }

    public override void Initialize(string name, NameValueCollection config)
    {
      //Once name has been set, call the base class
      //to initialize name again, or an other inharited class
      //wont get a nameproperty value when necessary.
      //Do not rely in name beeing initialized!
      base.Initialize(ApplicationName, config);
    }

    protected virtual string GetAppPath()
    {
      return FolderManager.Current.SpecialFolderATLASAppData ( false );
    }

    /// <summary>
    /// Every requested property is returned marked clean, and its serialized value is read from the
    /// XML document.
    /// </summary>
    public override SettingsPropertyValueCollection GetPropertyValues ( SettingsContext context, SettingsPropertyCollection collection )
    {
      Contract.RequiresNotNull ( collection, "collection" );

      var _settings = new SettingsPropertyValueCollection ();
      SettingsPropertyValue subValue;

      // Iterate through the settings to be retrieved
      foreach ( SettingsProperty subItem in collection )
      {
        subValue = new SettingsPropertyValue ( subItem );
        subValue.IsDirty = false;
        subValue.SerializedValue = GetSetting ( subItem );
        _settings.Add ( subValue );
      }
      //Get() will read from all the SettingsProperty objects in the 
      //SettingsPropertyCollection to see if the IsSynchonized property is true.

      return ( _settings );
    }

    public override void SetPropertyValues ( SettingsContext context, SettingsPropertyValueCollection collection )
    {
      // Subclasses decide which values go into the document, and the base SelectSettings writes
      // nothing.
      SelectSettings ( collection );

      //Set() goes through the SettingsPropertyValueCollection and checks IsDirty 
      //on each of the PropertyValue objects. If IsDirty returns false then 
      //the PropertyValue is skipped. Set() is commonly called without checking 
      //IsSyncronized - the Settings class does this for you.

      try
      {
        // A failed save is swallowed, so callers get no signal that the values did not reach the
        // disk.
        this.XMLConfig.Save(Path.Combine(GetAppPath(), GetSettingsFilename()));
      }
      catch (Exception)
      {
        // There is nothing to do here. If save fails, we are happy anyway
      }
    }
    public virtual void SelectSettings ( SettingsPropertyValueCollection settingsColl )
    {
    }
    private XmlDocument XMLConfig
    {
      get
      {
        // This builds a minimal document: a configuration root, created if it is missing, with an
        // empty configSections element as its first child.
        Action m_CreateXML = delegate ()
        {
          XmlElement _valuenode;

          _valuenode = this.XmlDoc.CreateElement ( "configSections" );

          XmlNode _rootnode = this.XmlDoc.SelectSingleNode ( "configuration" );
          if ( _rootnode == null )
          {
            _rootnode = this.XmlDoc.CreateElement ( "configuration" );
            this.XmlDoc.AppendChild ( _rootnode );
          }
          _rootnode.InsertBefore ( _valuenode, _rootnode.FirstChild );
        };

        // The file is read only once for each provider instance, and later calls reuse the cached
        // document even if the file has changed on disk.
        if ( this.XmlDoc == null )
        {
          this.XmlDoc = new XmlDocument ();

          try
          {
            string _strRootSetting = Path.Combine(GetAppPath(), GetSettingsFilename());

            if ( !File.Exists ( _strRootSetting ) )
            {
              m_CreateXML ();
            }
            else
            {
              this.XmlDoc.Load ( _strRootSetting );
            }
          }
          catch ( Exception )
          {
            // An unreadable file is treated like a missing one, and the next save overwrites it
            // with the rebuilt document.
            m_CreateXML ();
          }
        }
        return this.XmlDoc;
      }
    }

    /// <remarks>
    /// These apply settings are important if you want to seperate settings for a application.
    /// For example if you have multiple versions of an application installed.
    /// We also get to see the application boolean value. Normaly if settings are not found in 
    /// the remote xml they are assumed to be application settings and the SettingsProvider is set
    /// to save them in the user.config file under "local user folder information"
    /// If the Application bool is True the provider is set to ApplicationPortableSettingsProvider
    /// which does not save the settings in the "local user folder information" in user.config file.
    /// See ApplicationPortableSettingsProvider
    /// We do it this way rather than let the Application value get the property
    /// havnt figured out why yet
    /// </remarks>
    public virtual bool SavesApplicationSettings ()
    {
      return false;
    }

    /// <remarks>
    /// If the User bool is True the provider is set to UserPortabelSettingsProvider
    /// which does not save the settings in the "local user folder information" in user.config file.
    /// See UserPortabelSettingsProvider
    /// </remarks>
    public virtual bool SavesUserSettings ()
    {
      // UserPortabelSettingsProvider returns true here, and its SelectSettings uses the result to
      // pick which values to write.
      return false;
    }
  }
}

namespace RENVETIX.ElsaTia.Common.Settings
{
  public partial class PortableSettingsProvider
  {
    private const string SETTINGNODE = "setting";
    private const string VALUENODE = "value";
    private const string NAMEATTRIBUTE = "name";

    /// <summary>
    /// The settings file in the application path (see GetAppPath): the application name with the extension ".settings".
    /// </summary>
    protected virtual string GetSettingsFilename ()
    {
      return ApplicationName + ".settings";
    }

    /// <summary>
    /// The section of the settings under configuration/userSettings, named after the application.
    /// </summary>
    private string AppNode
    {
      get
      {
        if ( APPNODE == null )
        {
          APPNODE = XmlConvert.EncodeLocalName ( ApplicationName );
        }
        return APPNODE;
      }
    }

    /// <summary>
    /// Reads the serialized value of the setting from the document; a setting that is not there gives
    /// its default value (or an empty string without one).
    /// </summary>
    private string GetSetting ( SettingsProperty setting )
    {
      var _valuenode = XMLConfig.SelectSingleNode ( XMLROOT + "/" + USERNODE + "/" + AppNode + "/" + SETTINGNODE + "[@" + NAMEATTRIBUTE + "='" + setting.Name + "']/" + VALUENODE );
      if ( _valuenode != null )
      {
        return _valuenode.InnerText;
      }

      return setting.DefaultValue?.ToString () ?? string.Empty;
    }

    /// <summary>
    /// Writes the serialized value of the setting into the document, creating the section (declared in
    /// configSections) and the setting when they are missing. SetPropertyValues saves the document.
    /// </summary>
    protected void SetSetting ( SettingsPropertyValue value )
    {
      var _doc = XMLConfig;
      var _rootnode = _doc.SelectSingleNode ( XMLROOT );

      var _usernode = _rootnode.SelectSingleNode ( USERNODE );
      if ( _usernode == null )
      {
        _usernode = _rootnode.AppendChild ( _doc.CreateElement ( USERNODE ) );
      }

      var _appnode = _usernode.SelectSingleNode ( AppNode );
      if ( _appnode == null )
      {
        _appnode = _usernode.AppendChild ( _doc.CreateElement ( AppNode ) );
        DeclareSection ( _doc, _rootnode );
      }

      var _settingnode = ( XmlElement ) _appnode.SelectSingleNode ( SETTINGNODE + "[@" + NAMEATTRIBUTE + "='" + value.Name + "']" );
      if ( _settingnode == null )
      {
        _settingnode = _doc.CreateElement ( SETTINGNODE );
        _settingnode.SetAttribute ( NAMEATTRIBUTE, value.Name );
        _appnode.AppendChild ( _settingnode );
      }

      var _valuenode = _settingnode.SelectSingleNode ( VALUENODE );
      if ( _valuenode == null )
      {
        _valuenode = _settingnode.AppendChild ( _doc.CreateElement ( VALUENODE ) );
      }

      _valuenode.InnerText = value.SerializedValue?.ToString () ?? string.Empty;
    }

    /// <summary>
    /// Declares the section of the application in configSections/sectionGroup[@name='userSettings'].
    /// </summary>
    private void DeclareSection ( XmlDocument doc, XmlNode rootnode )
    {
      var _confignode = rootnode.SelectSingleNode ( CONFIGNODE );
      if ( _confignode == null )
      {
        _confignode = rootnode.InsertBefore ( doc.CreateElement ( CONFIGNODE ), rootnode.FirstChild );
      }

      var _groupnode = ( XmlElement ) _confignode.SelectSingleNode ( GROUPNODE + "[@" + NAMEATTRIBUTE + "='" + USERNODE + "']" );
      if ( _groupnode == null )
      {
        _groupnode = doc.CreateElement ( GROUPNODE );
        _groupnode.SetAttribute ( NAMEATTRIBUTE, USERNODE );
        _confignode.AppendChild ( _groupnode );
      }

      if ( _groupnode.SelectSingleNode ( "section[@" + NAMEATTRIBUTE + "='" + AppNode + "']" ) == null )
      {
        var _sectionnode = doc.CreateElement ( "section" );
        _sectionnode.SetAttribute ( NAMEATTRIBUTE, AppNode );
        _groupnode.AppendChild ( _sectionnode );
      }
    }
  }
}
