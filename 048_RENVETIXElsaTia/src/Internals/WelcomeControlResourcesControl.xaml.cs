/*
 * Backs the welcome screen's resources panel, whose buttons each open a web page for one topic
 * (Manual, Samples, Tutorials, Trainings, Website, Mcp). Each click maps its topic to a URI for
 * the current UI language through the session's LanguageUriMappingService, then hands that URI to
 * the shell.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace RENVETIX.ElsaTia.Internals
{
  /// <summary>
  /// Interaction logic for WelcomeControlResourcesControl.xaml
  /// </summary>
  public partial class WelcomeControlResourcesControl : System.Windows.Controls.UserControl
  {
    private readonly string TwoLetterLanguageName;

    /// <summary>
    /// Must be set before a click; otherwise GetUri returns an empty string.
    /// </summary>
    public Session? Session { get; set; }

    public WelcomeControlResourcesControl()
    {
      TwoLetterLanguageName = System.Globalization.CultureInfo.DefaultThreadCurrentUICulture?.TwoLetterISOLanguageName ?? "en".NlsNeutral();
      InitializeComponent();
    }

    private void OpenUserManual_Click(object sender, RoutedEventArgs e)
    {
      OpenTopicWebsite(LanguageUriMappingService.Topic.Manual);
    }

    private void OpenSample_Click(object sender, RoutedEventArgs e)
    {
      OpenTopicWebsite(LanguageUriMappingService.Topic.Samples);
    }

    private void OpenVideoTutorials_Click(object sender, RoutedEventArgs e)
    {
      OpenTopicWebsite(LanguageUriMappingService.Topic.Tutorials);
    }

    private void OpenAcademy_Click(object sender, RoutedEventArgs e)
    {
      OpenTopicWebsite(LanguageUriMappingService.Topic.Trainings);
    }

    private void OpenElsatiaWebsite_Click(object sender, RoutedEventArgs e)
    {
      OpenTopicWebsite(LanguageUriMappingService.Topic.Website);
    }

    private void OpenMcp_Click(object sender, RoutedEventArgs e)
    {
      OpenTopicWebsite(LanguageUriMappingService.Topic.Mcp);
    }

    private void OpenTopicWebsite(LanguageUriMappingService.Topic topic)
    {
      // The language is read at click time from the default UI culture and falls back to en when
      // none is set; for example, a German culture yields de.
      var lang = System.Globalization.CultureInfo.DefaultThreadCurrentUICulture?.TwoLetterISOLanguageName ?? "en".NlsNeutral();
      var uri = GetUri(topic, lang);
      OpenURL(uri);
    }

    private string GetUri(LanguageUriMappingService.Topic topic, string language)
    {
      // Returns an empty string when Session is null or the session provides no mapping service.
      if (language != null && Session != null)
      {
        var input = new LanguageUriMappingService.Parameter(language, topic);
        var serviceResult = Session.GetService<LanguageUriMappingService, LanguageUriMappingService.Parameter>(input);
        if (serviceResult != null)
          return serviceResult.Execute(input);
      }

      return string.Empty;
    }

    private static void OpenURL(string url)
    {
      var proc = new Process();
      try
      {
        // UseShellExecute lets the system open the URL with its registered handler. Any exception
        // from Start, such as the one an empty URL causes, is caught, and the click then does
        // nothing.
        proc.StartInfo.UseShellExecute = true;
        proc.StartInfo.FileName = url;
        proc.Start();
      }
      catch (Exception)
      {
      }
    }        
  }
}
