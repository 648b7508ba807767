/*
 * Drives a wizard page where the user picks, edits and adds intentional coding questions before
 * moving on. SetData copies the questions from Configuration into an observable collection and
 * subscribes to each item's PropertyChanged. Whenever a selection changes, the selected questions
 * are written back to Configuration and the time estimate is refreshed. Next does the same write
 * and refreshes the estimate with updated contents, checks the token budget, and only then
 * detaches the handlers and navigates forward. Handlers are detached before reloading, on Next and
 * on closing, so old items stop calling back into this view model.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using Question = RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.IntentionalCodingQuestions.Question;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding;

public class IntentionalCodingQuestionsViewModel : OpenAIBasePageViewModel, IItemWithHelp
{
    /// <summary>
    /// Guards NextCommand_Execute against re-entry while it runs; the finally block clears it even
    /// after an early return or exception.
    /// </summary>
    private bool IsInProcess;

    private string? _EstimateText;

    /// <summary>
    /// Holds the count loaded by SetData and is not changed by AddQuestion; it fills the first
    /// placeholder of the estimate text.
    /// </summary>
    private int _NumberOfQuestions;

    /// <summary>
    /// Tracks the current collection size; the AddQuestion command observes it to enforce its
    /// limit.
    /// </summary>
    private int _TotalNumberOfQuestions;

    private ObservableCollection<IntentionalCodingQuestion> _Questions;
    private string[] _CodesList;

    /// <summary>
    /// Set by SetEstimationText and read by CheckTokens in Next, so the estimate must run before
    /// the token check.
    /// </summary>
    private uint TokensRequired;

    public string? EstimateText
    {
        get => _EstimateText;
        set
        {
            _EstimateText = value;
            OnPropertyChanged(nameof(EstimateText));
        }
    }

    public int NumberOfQuestions
    {
        get => _NumberOfQuestions;
        set
        {
            _NumberOfQuestions = value;
            OnPropertyChanged(nameof(NumberOfQuestions));
        }
    }

    public int TotalNumberOfQuestions
    {
        get => _TotalNumberOfQuestions;
        set
        {
            _TotalNumberOfQuestions = value;
            OnPropertyChanged(nameof(TotalNumberOfQuestions));
        }
    }

    public ObservableCollection<IntentionalCodingQuestion> Questions
    {
        get => _Questions;
        set
        {
            _Questions = value;
            OnPropertyChanged(nameof(Questions));
            NextCommand.RaiseCanExecuteChanged(); // from not allowed to allowed
        }
    }
    public string[] CodesList
    {
        get => _CodesList;
        set
        {
            _CodesList = value;
            OnPropertyChanged(nameof(CodesList));
        }
    }

    public IUserInterfaceAbstraction? UserInterfaceAbstraction { get; private set; }

    public IntentionalCodingQuestionsViewModel(OpenAIToolConfiguration configuration) :
        base(configuration) => CreateCommands();


    public void SetData(IUserInterfaceAbstraction? userInterfaceAbstraction)
    {
        UserInterfaceAbstraction = userInterfaceAbstraction;
        // Without prepared questions the old collection stays, and Next stays disabled when
        // Questions is null.
        if (Configuration.IntentionalCodingQuestions == null)
        {
            return;
        }

        // Detach handlers from the previous items before replacing them, or those items would keep
        // triggering config updates.
        UnregisterPropertyChangeEvent();
        Questions = new ObservableCollection<IntentionalCodingQuestion>();
        foreach (Question q in Configuration.IntentionalCodingQuestions.Value.Questions)
        {
            IntentionalCodingQuestion icq = new(q.Title, q.Content);
            icq.PropertyChanged += QuestionPropertyChanged;
            Questions.Add(icq);
        }
        NumberOfQuestions = Questions.Count;
        TotalNumberOfQuestions = Questions.Count;
        // Offers the names of tags that are categories or possible categories, sorted with the
        // default string order.
        CodesList = ProjectUiSession.Project.Tags.Where(tag => tag.IsCategoryOrPossibleCategory)
            .Select(t => t.Name)
            .Order()
            .ToArray();
    }

    public bool SetEstimationText(bool updateContents)
    {
        // Next passes true and selection changes pass false; a null result leaves TokensRequired
        // unchanged and shows an error.
        var result = Configuration.GetEstimationResult(UiService, updateContents);
        if (result == null)
        {
            EstimateText = UiStrings.IntentionalCodingQuestionsViewModel__Error_getting_estimate.UiString();
            return false;
        }
        // The duration is scaled by 0.001 and truncated, e.g. 125400 becomes 125, which is then
        // handed to GetReadableFromSeconds.
        uint minutes = (uint)(result.Value.duration * 0.001);
        TokensRequired = result.Value.tokenCount;
        string estimate = ConfirmDocumentMinutesStringConverter.GetReadableFromSeconds(minutes);
        // Placeholder 0 gets NumberOfQuestions, the loaded count rather than the selected count,
        // and placeholder 1 gets the readable duration.
        EstimateText = string.Format(UiStrings.IntentionalCodingQuestionsViewModel__ElsaTia_has_created_〳0〵_questions_based_on_your_intention〳Period〵.UiString(), NumberOfQuestions,estimate);
        return true;
    }

    private void CreateCommands()
    {
        BackCommand = new GenericCommand(BackCommand_Execute);
        NextCommand = new RelayCommand(NextCommand_Execute, NextCommand_CanExecute);
        CancelCommand = new GenericCommand(CancelCommand_Execute);
        HelpCommand = new GenericCommand(HelpCommand_Execute);
        // The add command re-evaluates whenever TotalNumberOfQuestions changes.
        AddQuestionCommand = this.CreatePropertyObserverCommand(AddQuestionCommand_CanExecute, AddQuestionCommand_Execute, subject => subject.TotalNumberOfQuestions);
    }

    #region HelpCommand

    /// <summary>
    /// Commands are held as dependency properties registered on this type and are created once in
    /// the constructor.
    /// </summary>
    public static readonly DependencyProperty HelpCommandProperty = DependencyProperty.Register(nameof(HelpCommand), typeof(GenericCommand), typeof(IntentionalCodingQuestionsViewModel));
    public GenericCommand HelpCommand
    {
        get => (GenericCommand)GetValue(HelpCommandProperty);
        set => SetValue(HelpCommandProperty, value);
    }

    /// <summary>
    /// The help topic comes from Configuration.HelpId through the IItemWithHelp implementation
    /// below.
    /// </summary>
    private void HelpCommand_Execute() =>
        ContextHelpHelper.RequestHelp(ProjectUiSession, this, false);

    string? IItemWithHelp.GetHelpTopic() => Configuration.HelpId;

    #endregion

    #region BackCommand

    public static readonly DependencyProperty BackCommandProperty = DependencyProperty.Register(nameof(BackCommand), typeof(GenericCommand), typeof(IntentionalCodingQuestionsViewModel));
    public GenericCommand BackCommand
    {
        get => (GenericCommand)GetValue(BackCommandProperty);
        set => SetValue(BackCommandProperty, value);
    }

    private void BackCommand_Execute() => BackNavigationTriggered();

    #endregion

    #region NextCommand

    public static readonly DependencyProperty NextCommandProperty = DependencyProperty.Register(nameof(NextCommand), typeof(RelayCommand), typeof(IntentionalCodingQuestionsViewModel));
    public RelayCommand NextCommand
    {
        get => (RelayCommand)GetValue(NextCommandProperty);
        set => SetValue(NextCommandProperty, value);
    }
 
    /// <summary>
    /// True only if at least one question is selected and every selected one has non-blank title
    /// and content; a null collection yields false.
    /// </summary>
    private bool NextCommand_CanExecute() => Questions?.Where(q => q.IsSelected)?.Count() > 0 && (Questions?.Where(q => q.IsSelected)?.All(q => !string.IsNullOrWhiteSpace(q.Title) && !string.IsNullOrWhiteSpace(q.Content)) ?? false);

    private void NextCommand_Execute()
    {
        if (IsInProcess)
        {
            return;
        }
        IsInProcess = true;
        try
        {
            // Writing the selection first makes the estimate and token count reflect it; this
            // throws if Configuration has no questions.
            UpdateIntentionalQuestions();
            // A failed estimate or a refused token check returns early and keeps the user on this
            // page.
            if (!SetEstimationText(true))
            {
                return;
            }
            if (!Configuration.CheckTokens(UiService, TokensRequired))
            {
                return;
            }
            // unsubscribe property change, because next call will (de)register them all again
            UnregisterPropertyChangeEvent();
            ForwardNavigationTriggered();
        }
        finally
        {
            IsInProcess = false;
        }
    }
    /// <summary>
    /// Keeps only selected questions with non-blank title and content, so a later SetData call
    /// would load just these.
    /// </summary>
    private void UpdateIntentionalQuestions()
    {
        List<Question> selectedQuestions = new List<Question>();
        foreach(var q in Questions)
        {
            if (!q.IsSelected || string.IsNullOrWhiteSpace(q.Title) || string.IsNullOrWhiteSpace(q.Content))
            {
                continue;
            }
            selectedQuestions.Add(new Question(q.Title, q.Content));
        }
        IntentionalCodingQuestions questions;
        if (Configuration.IntentionalCodingQuestions is {} q1)
        {
            questions = q1;
        }
        else
        {
            throw new ApplicationException("IntentionalCodingQuestions required");
        }

        // PreparedQuestions is carried over unchanged while the question list is replaced.
        Configuration.IntentionalCodingQuestions = new IntentionalCodingQuestions(questions.PreparedQuestions, selectedQuestions);
    }

    #endregion

    #region CancelCommand

    public static readonly DependencyProperty CancelCommandProperty = DependencyProperty.Register(nameof(CancelCommand), typeof(GenericCommand), typeof(IntentionalCodingQuestionsViewModel));
    public GenericCommand CancelCommand
    {
        get => (GenericCommand)GetValue(CancelCommandProperty);
        set => SetValue(CancelCommandProperty, value);
    }

    private void CancelCommand_Execute() => CloseTriggered();

    #endregion

    #region AddQuestionCommand

    public static readonly DependencyProperty AddQuestionCommandProperty = DependencyProperty.Register(nameof(AddQuestionCommand), typeof(ObserverCommand), typeof(IntentionalCodingQuestionsViewModel));
    public ObserverCommand AddQuestionCommand
    {
        get => (ObserverCommand)GetValue(AddQuestionCommandProperty);
        set => SetValue(AddQuestionCommandProperty, value);
    }
        
    /// <summary>
    /// Caps the list at 10 questions, counting added ones.
    /// </summary>
    private void AddQuestionCommand_CanExecute(object? sender, ObserverCommand.CanExecuteEventArgs e) => e.CanExecute = TotalNumberOfQuestions < 10;
    private void AddQuestionCommand_Execute(object? sender, ObserverCommand.ExecuteEventArgs e)
    {
        // Starts empty and subscribed like loaded items, so edits to it re-evaluate Next.
        IntentionalCodingQuestion icq = new IntentionalCodingQuestion();
        icq.PropertyChanged += QuestionPropertyChanged;
        Questions.Add(icq);
        TotalNumberOfQuestions = Questions.Count;
        NextCommand.RaiseCanExecuteChanged(); // disallow "next", new element is still empty
        // Scrolls the new item into view when a UI abstraction was supplied.
        UserInterfaceAbstraction?.BringIntoView(icq);
    }

    #endregion

    /// <summary>
    /// Only selection changes rewrite Configuration and refresh the estimate; title or content
    /// edits reach Configuration only on Next.
    /// </summary>
    private void QuestionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IntentionalCodingQuestion.IsSelected))
        {
            // update estimation and intentional questions
            UpdateIntentionalQuestions();
            SetEstimationText(false);
        }

        // Any property change can affect whether the selected questions are complete, so Next is
        // re-evaluated every time.
        NextCommand.RaiseCanExecuteChanged();
    }

    private void UnregisterPropertyChangeEvent()
    {
        // Does nothing when no collection has been loaded.
        if (Questions != null)
        {
            foreach (IntentionalCodingQuestion question in Questions)
            {
                question.PropertyChanged -= QuestionPropertyChanged;
            }
        }
    }

    public override bool OnClosing()
    {
        // Detaching here lets the question items stop calling back into this view model after the
        // page closes.
        UnregisterPropertyChangeEvent();
        return true;
    }
}
