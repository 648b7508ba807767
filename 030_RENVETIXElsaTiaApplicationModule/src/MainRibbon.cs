/*
 * Ribbon for the Twitter importer: the import command runs a TwitterMiner on the project session
 * and keeps the Twitter button disabled while it runs, and the reset command asks a miner to reset
 * the account.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using Application = System.Windows.Application;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  public partial class MainRibbon
  {
    private readonly ProjectUiSession Session;

    /// <summary>
    /// Necessary to disable the Twitter button when quite some time is needed, so as to avoid accidental attempts to import tweets more than once
    /// (twice clicking the button)
    /// </summary>
    public bool TwitterButtonEnabled
    {
      get => (bool)GetValue(TwitterButtonEnabledProperty);
      set => SetValue(TwitterButtonEnabledProperty, value);
    }

    /// <summary>
    /// Passes a null session, so commands started from a ribbon built this way hand null to
    /// TwitterMiner.
    /// </summary>
    public MainRibbon() : this(null)
    {
    }

    public MainRibbon(ProjectUiSession session)
    {
      InitializeComponent();
      // The dependency property defaults to false, so it must be set to true here for the button
      // to start out enabled.
      TwitterButtonEnabled = true;
      Session = session;
    }

    #region Import from twitter
    public static readonly DependencyProperty ImportFromTwitterCommandProperty =
      DependencyProperty.Register("ImportFromTwitterCommand", typeof(GenericCommand), typeof(MainRibbon), new PropertyMetadata(default(GenericCommand)));
    public GenericCommand ImportFromTwitterCommand
    {
      get => (GenericCommand)GetValue(ImportFromTwitterCommandProperty);
      set => SetValue(ImportFromTwitterCommandProperty, value);
    }

    public static readonly DependencyProperty TwitterButtonEnabledProperty =
      DependencyProperty.Register("TwitterButtonEnabled", typeof(bool), typeof(MainRibbon), new PropertyMetadata(default(bool)));

    private void ImportFromTwitter_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
    {
      // Always executable; repeated clicks are held off through TwitterButtonEnabled, not through
      // this handler.
      e.CanExecute = true;
    }

    private async void ImportFromTwitter_Execute(object sender, GenericCommand.ExecuteEventArgs e)
    {
      // Cleared before the first await and restored in finally, so it is true again even when the
      // import throws.
      TwitterButtonEnabled = false;

      var miner = new TwitterMiner(Session);
      try
      {
        await miner.ImportFromTwitterAsync();
      }
      finally
      {
        TwitterButtonEnabled = true;
      }
    }
    #endregion

    #region Reset Twitter account
    private void ResetTwitterAccount_CanExecute(object sender, GenericCommand.CanExecuteEventArgs e)
    {
      // Always false, so the reset command reports itself as never executable.
      e.CanExecute = false;
    }

    public static readonly DependencyProperty ResetTwitterAccountCommandProperty =
      DependencyProperty.Register("ResetTwitterAccountCommand", typeof(GenericCommand), typeof(MainRibbon), new PropertyMetadata(default(GenericCommand)));

    public GenericCommand ResetTwitterAccountCommand
    {
      get => (GenericCommand)GetValue(ResetTwitterAccountCommandProperty);
      set => SetValue(ResetTwitterAccountCommandProperty, value);
    }

    private async void ResetTwitterAccount_Execute(object sender, GenericCommand.ExecuteEventArgs e)
    {
      await new TwitterMiner(Session).ResetAccountAsync();
    }
    #endregion
  }
}
