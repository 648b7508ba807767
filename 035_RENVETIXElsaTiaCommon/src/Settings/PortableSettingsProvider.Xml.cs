using System.Configuration;
using System.Xml;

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
