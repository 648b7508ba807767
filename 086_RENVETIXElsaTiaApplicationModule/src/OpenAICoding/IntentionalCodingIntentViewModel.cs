#region

using System;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding;

/// <summary>
/// First page of intentional AI coding: the user states the intention, and Next has the AI
/// generate the questions from it that the following page shows.
/// </summary>
public class IntentionalCodingIntentViewModel : OpenAIBasePageViewModel, IItemWithHelp
{
    private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

    private bool _ShowBackButton = true;

    public IntentionalCodingIntentViewModel(OpenAIToolConfiguration configuration) :
        base(configuration) => CreateCommands();

    /// <summary>
    /// The intention the user typed; kept on the configuration.
    /// </summary>
    public string IntentionText
    {
        get => Configuration.IntentionalCodingText;
        set
        {
            Configuration.IntentionalCodingText = value;
            OnPropertyChanged(nameof(IntentionText));
            NextCommand?.RaiseCanExecuteChanged();
        }
    }

    public bool ShowBackButton
    {
        get => _ShowBackButton;
        set
        {
            _ShowBackButton = value;
            OnPropertyChanged(nameof(ShowBackButton));
        }
    }

    /// <summary>
    /// The link text to the help on intentional AI coding.
    /// </summary>
    public UiString HelpText => Configuration.HelpText;

    private void CreateCommands()
    {
        BackCommand = new GenericCommand(BackCommand_Execute);
        NextCommand = new RelayCommand(NextCommand_Execute, NextCommand_CanExecute);
        CancelCommand = new GenericCommand(CancelCommand_Execute);
        HelpCommand = new GenericCommand(HelpCommand_Execute);
    }

    #region HelpCommand

    public static readonly DependencyProperty HelpCommandProperty = DependencyProperty.Register(nameof(HelpCommand), typeof(GenericCommand), typeof(IntentionalCodingIntentViewModel));
    public GenericCommand HelpCommand
    {
        get => (GenericCommand)GetValue(HelpCommandProperty);
        set => SetValue(HelpCommandProperty, value);
    }

    private void HelpCommand_Execute() =>
        ContextHelpHelper.RequestHelp(ProjectUiSession, this, false);

    string? IItemWithHelp.GetHelpTopic() => Configuration.HelpId;

    #endregion

    #region BackCommand

    public static readonly DependencyProperty BackCommandProperty = DependencyProperty.Register(nameof(BackCommand), typeof(GenericCommand), typeof(IntentionalCodingIntentViewModel));
    public GenericCommand BackCommand
    {
        get => (GenericCommand)GetValue(BackCommandProperty);
        set => SetValue(BackCommandProperty, value);
    }

    private void BackCommand_Execute() => BackNavigationTriggered();

    #endregion

    #region NextCommand

    public static readonly DependencyProperty NextCommandProperty = DependencyProperty.Register(nameof(NextCommand), typeof(RelayCommand), typeof(IntentionalCodingIntentViewModel));
    public RelayCommand NextCommand
    {
        get => (RelayCommand)GetValue(NextCommandProperty);
        set => SetValue(NextCommandProperty, value);
    }

    private bool NextCommand_CanExecute() => !string.IsNullOrWhiteSpace(IntentionText);

    /// <summary>
    /// Generates the questions for the intention; the page stays when the user cancels, the AI
    /// returns no questions or an error occurs.
    /// </summary>
    private void NextCommand_Execute()
    {
        bool generated = false;
        bool canceled = false;
        Exception error = null;

        UiService.ExecuteWorkTransactionless(true, UiStrings.IntentionalCodingIntentViewModel__Extracting_questions〳Ellipsis〵.UiString(), wu =>
        {
            wu.AsyncClient.IsCancelEnabled = true;
            try
            {
                generated = Configuration.GetIntentionalCodingQuestions().Result;
            }
            catch (Exception ex)
            {
                error = ex;
            }

            if (wu.AsyncClient.IsCanceled)
            {
                canceled = true;
                return WorkUnit.WorkOutcome.Cancel;
            }

            return WorkUnit.WorkOutcome.Commit;
        });

        if (error != null)
        {
            Log.Error(error, "Generating intentional coding questions failed");
        }

        if (canceled)
        {
            return;
        }

        if (!generated)
        {
            UiService.Error(UiStrings.IntentionalCodingIntentViewModel__An_error_occurred_while_generating_intentional_coding_questions〳Period〵.UiString(), Configuration.Title);
            return;
        }

        ForwardNavigationTriggered();
    }

    #endregion

    #region CancelCommand

    public static readonly DependencyProperty CancelCommandProperty = DependencyProperty.Register(nameof(CancelCommand), typeof(GenericCommand), typeof(IntentionalCodingIntentViewModel));
    public GenericCommand CancelCommand
    {
        get => (GenericCommand)GetValue(CancelCommandProperty);
        set => SetValue(CancelCommandProperty, value);
    }

    private void CancelCommand_Execute() => CloseTriggered();

    #endregion
}
