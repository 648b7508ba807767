/*
 * Runs a chat page where the user asks a chatbot about the documents selected in the tool
 * configuration, and turns the bot's citations into clickable document references. Enter refreshes
 * the document scope title and user picture, and RunStartupSequenceAsync shows a greeting and
 * starts the bot session. SendMessageCommand appends the user's message and a pending bot message,
 * asks the bot, converts citations into DeepReference values and fills the pending message; a
 * ChatBotException restarts the session and retries the question once. IsWaitingForAnswer gates
 * the send command, LastUserMessage pairs each answer with its question, and IsClosed stops late
 * async work from touching the UI after the page closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using NLog;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using static RENVETIX.ElsaTia.ApplicationModules.Common.TextAnalysisExceptions;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Exceptions;
using RENVETIX.ElsaTia.Common.Text.MemoGeneration;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Web.HelpViewer;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using Size = RENVETIX.ElsaTia.UI.Resources.Size;
using Range = RENVETIX.ElsaTia.Common.Range;
using AskChatbot = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextAnalysisReply.Types.AskChatbot;
using TextRange = System.Windows.Documents.TextRange;
using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;

/// <summary>
/// Keeps the transcript in Messages, which the memo and clipboard commands read back as question
/// and answer pairs, and which reference links index into.
/// </summary>
public class ConversationalAIViewModel : OpenAIBasePageViewModel, IItemWithHelp
{
    /// <summary>
    /// OpenCodingToolAsync(string) looks for this text in a link and reads the message index after
    /// the first '?', so "CodeAllReferences?3" targets Messages[3].
    /// </summary>
    public const string CodeAllReferencesAnchor = "CodeAllReferences";
    
    readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// IsWaitingForAnswer is true while the greeting, bot startup or a question is in flight, and
    /// the send command's can-execute reads it; IsClosed is set in OnClosed and checked after
    /// awaits.
    /// </summary>
    bool IsWaitingForAnswer, IsClosed;

    /// <summary>
    /// One bot instance per view model; StartChatbotAsync opens its session, which AskChatBotAsync
    /// then uses, and a restart reuses the same instance.
    /// </summary>
    readonly IChatBot ChatBot;

    public ConversationalAIViewModel(OpenAIToolConfiguration configuration)
        : base(configuration)
    {
        ChatBot = new ChatBot();

        ChatUiService = new DefaultChatUiService();
        // The command re-evaluates only when CurrentMessage changes, so code that flips
        // IsWaitingForAnswer must call OnSendMessageCommandCanExecuteChanged itself.
        SendMessageCommand = this.CreatePropertyObserverCommand(SendMessage_CanExecuteHandler, SendMessage_ExecuteHandler, subject => subject.CurrentMessage);
        CreateMemoForAllCommand = new GenericCommand(ExecuteCreateMemoForAllCommand);
        CopyAll2ClipboardCommand = new GenericCommand(ExecuteCopyAll2ClipboardCommand);
        Messages = new();
        // An empty LastUserMessage means no question is waiting to be paired with an answer;
        // UpdateBotMessageAsync tests for exactly this value.
        LastUserMessage = string.Empty;
        
        
        // Closing the project session also closes this page, through CloseTriggered.
        configuration.ProjectUiSession.Closed += ProjectUiSession_Closed;

    }

    private void ProjectUiSession_Closed(object sender, EventArgs e) => CloseTriggered();

    /// <summary>
    /// Document contents are refreshed before the title is rebuilt from the selected scope; because
    /// the method is async void, Enter returns to its caller before the user picture has loaded.
    /// </summary>
    public override async void Enter(IUiService uiService)
    {
        base.Enter(uiService);
        Configuration.UpdateDocumentContents();
        UpdateUsedDocumentsTitle();
        await LoadUserImageAsync();
    }

    public override void OnClosed()
    {
        IsClosed = true;
        base.OnClosed();
    }

    #region UserImage

    /// <summary>
    /// Any failure, including a null or malformed URL or a load error, returns null so the caller
    /// can fall back to a default icon. OnLoad caches the image data during EndInit, and freezing
    /// makes the bitmap read-only and usable from other threads.
    /// </summary>
    private static ImageSource LoadImageFromUrl(string url)
    {
        try
        {
            BitmapImage bitmap = new();
            bitmap.BeginInit();
            bitmap.UriSource = new Uri(url);
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.EndInit();

            if (bitmap.CanFreeze)
                bitmap.Freeze();

            return bitmap;
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Runs on the UI dispatcher because UserImageSource is bound to the view. A license without a
    /// usable picture gets the 32x32 avatar icon instead.
    /// </summary>
    private async Task LoadUserImageAsync() =>
        await UiService.Dispatcher.InvokeAsync(
            () =>
            {
                var imageSource = LoadImageFromUrl(ApplicationUiSession.License.UserPicture);
                imageSource ??= IconLoader.GetImageSource(Size._32, "UI/WelcomeScreen/Avatar.32x32");
                UserImageSource = imageSource;
            });

    /// <summary>
    /// The URL is first passed through PageCoordinator.GetUrl; UseShellExecute hands it to the
    /// operating system's default handler, and Task.Run keeps process start-up off the UI thread.
    /// </summary>
    private static async Task OpenUriAsync(Uri uri) =>
        await Task.Run(
            () =>
            {
                var psi = new System.Diagnostics.ProcessStartInfo(PageCoordinator.GetUrl(uri))
                          {
                              UseShellExecute = true
                          };

                return System.Diagnostics.Process.Start(psi);
            });

    public ImageSource UserImageSource { get; set; }

    #endregion

    #region Document Scope

    /// <summary>
    /// Example: no selected documents gives the localized "No documents" text; documents numbered 4
    /// and 7 give the localized "Documents: 4, 7"; a single document 4 named Interview gives "D 4:
    /// Interview".
    /// </summary>
    private void UpdateUsedDocumentsTitle()
    {
        var scopeItems = Configuration.GetSelectedScope();
        if (scopeItems.Count == 0)
        {
            UsedDocumentsTitle = (string)Global__No_documents.UiString();
        }
        else if (scopeItems.Count > 1)
        {
            UsedDocumentsTitle = (string)(UiString)string.Format(Global__Documents〳Colon〵_〳0〵, string.Join(", ", scopeItems.Select(each => each.Document.Number)));
        }
        else
        {
            var documentInfo = scopeItems[0];
            UsedDocumentsTitle = $@"D {documentInfo.Document.Number}: {documentInfo.Document.Name}";
        }
    }

    public ObservableCollection<ChatMessageViewModel> Messages { get; }

    internal IChatUiService ChatUiService { get; set; }

    string _UsedDocumentsTitle;
    /// <summary>
    /// Raises PropertyChanged only when the text actually changes.
    /// </summary>
    public string UsedDocumentsTitle
    {
        get => _UsedDocumentsTitle;
        set
        {
            var wasModified = _UsedDocumentsTitle != value;

            _UsedDocumentsTitle = value;

            if (wasModified)
                OnPropertyChanged(nameof(UsedDocumentsTitle));
        }
    }
    #endregion

    #region Current Message

    string _currentMessage;
    /// <summary>
    /// Always raises PropertyChanged, even for an equal value, which also makes the send command
    /// re-check whether it can run.
    /// </summary>
    public string CurrentMessage
    {
        get => _currentMessage;
        set
        {
            _currentMessage = value;
            OnPropertyChanged(nameof(CurrentMessage));
        }
    }

    /// <summary>
    /// Set when a user message is added and consumed by the next bot answer, which copies it into
    /// CorrespondingUserMessage and resets it to empty.
    /// </summary>
    public string LastUserMessage { get; set; }

    /// <summary>
    /// Guid.Empty when there is no session or project, so references built without a project carry
    /// an empty project id.
    /// </summary>
    private Guid ProjectId => ProjectUiSession?.Project?.Id ?? Guid.Empty;

    #endregion

    #region Start Chat

    /// <summary>
    /// The greeting comes first so it sits above the "Reading documents." and "Ready." status
    /// messages that bot startup appends.
    /// </summary>
    internal async Task RunStartupSequenceAsync()
    {
        await AddIntroMessageToChatAsync();
        await StartChatbotAsync();
    }

    #endregion

    #region Commands

    public ICommand SendMessageCommand { get; private set; }

    public ICommand CreateMemoForAllCommand { get; }

    /// <summary>
    /// Only bot messages that have both a recorded question and an answer become memo entries; the
    /// greeting and status messages have no CorrespondingUserMessage and are skipped.
    /// </summary>
    private void ExecuteCreateMemoForAllCommand()
    {
        if (IsClosed)
            return;

        // infos für memo
        var messages = new List<Message>();
        foreach (var message in Messages)
        {
            if (message is not { Sender: MessageSender.ChatBot } || message.CorrespondingUserMessage == null || message.Message == null)
                continue;

            messages.Add(
                new Message
                {
                    Question = message.CorrespondingUserMessage,
                    Answer = message.Message,
                    Links = message.DeepLinks
                });
        }

        var scope = new List<string>();
        // Scope text: with one document it is the title alone; with three documents it becomes "3
        // " plus the title plus a trailing space; with no documents the scope list stays empty.
        if (UsedDocumentsTitle != null && Configuration.ScopeItemsCount == 1)
            scope.Add(UsedDocumentsTitle);
        else if (UsedDocumentsTitle != null && Configuration.ScopeItemsCount > 1)
            scope.Add($"{Configuration.ScopeItemsCount} {UsedDocumentsTitle} ");

        var memoSource = new ConventionalAiChatMemoSource(ScopeEntityClassification.Documents, messages, scope)
                         {
                             NumberOfScopeItems = Configuration.ScopeItemsCount
                         };
        var memoType = ProjectUiSession.Project.DefaultMemoType;
        var memoContents = SourceBasedTextContents.FromThreadBoundSource(memoSource);

        // create memo
        var rule = new MemoNamingRule(() => ProjectUiSession.Project.Memos) { Name = memoSource.MemoTitle };
        var memoName = rule.EnsureNameToBeUnique();
        var action = new CreateMemoAction(memoName, ProjectUiSession, memoType, memoContents);
        Memo memo = null;

        // The memo is assigned inside the work callback, so it stays null if the work never runs
        // that callback or the action fails.
        UiService.ExecuteWork(
            false,
            Global__Create_Memo.UiString(),
            Global__Create_Memo.UiString(),
            ConceptsControlViewModel__Memo_Created.UiString(),
            workUnit =>
            {
                memo = action.Execute(workUnit);

                return WorkUnit.WorkOutcome.Successful;
            });
            
        // activate memo for editing
        if (memo != null)
            EditMemoService.Execute(
                ProjectUiSession,
                new EditMemoService.Parameters
                {
                    Memo = memo,
                    UiService = UiService,
                    WasMouseInitiated = true
                });
    }

    public ICommand CopyAll2ClipboardCommand { get; }

    /// <summary>
    /// Uses the same filter as the memo command, so only answered questions are written into one
    /// flow document, which goes to the clipboard as both rich and plain text.
    /// </summary>
    private void ExecuteCopyAll2ClipboardCommand()
    {
        if (IsClosed)
            return;

        var document = new FlowDocument();
        RichTextTool.UpdateAttributes(document);
        foreach (var message in this.Messages)
        {
            if (message is { Sender: MessageSender.ChatBot } && message.CorrespondingUserMessage != null &&
                message.Message != null)
                message.WriteQuestionAndAnswerTo(document);
        }

        ClipboardHelper.CopyToClipboard(document, RichTextTool.ExtractText(document), ProjectUiSession);
    }

    private void SendMessage_ExecuteHandler(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        ProcessAndSendChatMessageAsync();
    }

    /// <summary>
    /// Sending is blocked while an answer is pending and when the input is null or empty.
    /// </summary>
    private void SendMessage_CanExecuteHandler(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
        e.CanExecute = !IsWaitingForAnswer && !string.IsNullOrEmpty(CurrentMessage);
    }

    string IItemWithHelp.GetHelpTopic() => Configuration.HelpId;

    #endregion
    
    #region Copy to Clipboard
    
    public void CopyToClipboard(string text)
    {
        if (IsClosed)
            return;

        ClipboardHelper.CopyToClipboard(text, ProjectUiSession);
    }

    /// <summary>
    /// The whole document is handled as one range, so it gets the same hyperlink rewriting as a
    /// partial selection.
    /// </summary>
    public void CopyToClipboard(FlowDocument document) => CopyToClipboard(new TextRange(document.ContentStart, document.ContentEnd));

    public void CopyToClipboard(TextRange range)
    {
        if (IsClosed)
            return;

        // The selection is copied into a new document before hyperlinks are rewritten, and plain
        // text is taken from the rewritten copy so both clipboard formats match.
        var document = RichTextTool.RewriteHyperLinks(RichTextTool.CopyTextRange(range));
        var plainText = RichTextTool.ExtractText(document);
        ClipboardHelper.CopyToClipboard(document, plainText, ProjectUiSession);
    }
    
    #endregion

    #region Process Chat Message

    /// <summary>
    /// Link text is tried first as a deep reference, then as an absolute URI opened in the shell,
    /// and anything else is treated as a coding-tool anchor link.
    /// </summary>
    internal async Task OpenReferenceAsync(string text)
    {
        if (DeepReference.TryCreate(text, out var reference))
            await OpenReferenceAsync(reference);
        else if (Uri.TryCreate(text, UriKind.Absolute, out var uri))
            await OpenUriAsync(uri);
        else
            await OpenCodingToolAsync(text);
    }

    /// <summary>
    /// An out-of-range MessageIndex or null References does nothing. The preview is shown only when
    /// exactly one reference resolves to a location.
    /// </summary>
    internal async Task OpenCodingToolAsync(CodeAllReferencesCommandDescription commandDescription)
    {
        if (IsClosed)
            return;

        if (commandDescription.MessageIndex < 0 || commandDescription.MessageIndex >= Messages.Count)
            return;

        var message = Messages[commandDescription.MessageIndex];
        await UiService.Dispatcher.InvokeAsync(
            () =>
            {
                if (commandDescription.References != null)
                {
                    var contexts = GetLocationContexts(commandDescription.References);
                    var floatingPosition = ChatUiService.GetFloatingPositionForPopover(
                        message, 
                        CodingToolService.DefaultToolSize,
                        Rect.Empty);
                    var serviceParameters = new CodingToolService.Parameters(contexts)
                                            {
                                                FloatingPosition = floatingPosition,
                                                HasPreview = contexts.Count == 1
                                            };
                
                    CodingToolService.Execute(ProjectUiSession, serviceParameters);
                }
            });
    }

    /// <summary>
    /// The user message is added from CurrentMessage before the input is cleared, and the question
    /// text is captured first. A ChatBotException triggers one restart and retry, cancellation is
    /// silent, offline errors and any other error produce a warning. The finally block always
    /// clears the waiting flag and the pending state and re-enables sending, whichever path ran.
    /// </summary>
    private async void ProcessAndSendChatMessageAsync()
    {
        if (string.IsNullOrEmpty(CurrentMessage))
            return;

        await AddUserMessageToChat(CurrentMessage);

        var question = CurrentMessage;
        IsWaitingForAnswer = true;
        ClearCurrentUserMessage();

        var botMessage = await AddPendingBotMessageToChatAsync();

        try
        {
            await SendQuestionAndUpdateMessageAsync(question, botMessage);
        }
        catch (ChatBotException e)
        {
            Log.Error(e, "Failed to send question to chat bot.");
            await RestartAndRetrySend(question, botMessage);
        }
        catch (OperationCanceledException)
        {
            // ignore
        }
        catch (OfflineException offline)
        {
            HandleOfflineException(offline);
        }
        catch (Exception e)
        {
            HandleFatalBotError(e);
        }
        finally
        {
            IsWaitingForAnswer = false;
            botMessage.IsPending = false;
            await ChatUiService.ScrollToBottom();
            OnSendMessageCommandCanExecuteChanged();
        }
    }

    /// <summary>
    /// The failed bot message is turned into a timeout notice, StartChatbotAsync then appends its
    /// own status messages, and a fresh pending "..." message receives the retried answer. A second
    /// ChatBotException lands in the general handler, so there is never a second restart.
    /// </summary>
    private async Task RestartAndRetrySend(string question, ChatMessageViewModel botMessage)
    {
        if (IsClosed)
            return;

        botMessage.UpdateMessage((string)Global__The_session_timed_out_restarting_chat〳Period〵.UiString(), Array.Empty<DeepReference>());
        botMessage.IsPending = false;
        await ChatUiService.ScrollToBottom();

        // restart chat session
        if (!await StartChatbotAsync())
            return;

        botMessage = await AddBotMessageToChatAsync("...", true);
        try
        {
            await SendQuestionAndUpdateMessageAsync(question, botMessage);
        }
        catch (OfflineException offline)
        {
            HandleOfflineException(offline);
        }
        catch (OperationCanceledException)
        {
            // ignore
        }
        catch (Exception g)
        {
            HandleFatalBotError(g);
        }
    }

    private void OnSendMessageCommandCanExecuteChanged()
    {
        if (SendMessageCommand is ObserverCommand command)
            command.OnCanExecuteChanged();
    }

    /// <summary>
    /// IsClosed is checked after the await because the page can close while the bot is still
    /// answering.
    /// </summary>
    private async Task SendQuestionAndUpdateMessageAsync(string question, ChatMessageViewModel botMessage)
    {
        var reply = await ChatBot.AskChatBotAsync(question);

        if (IsClosed)
            return;

        var references = ExtractReferences(reply);
        await UpdateBotMessageAsync(botMessage, reply.Answer, references);
    }
    
    private void HandleFatalBotError(Exception exception)
    {
        Log.Error(exception, "Chat bot problem.");
        var message = string.Format((string)Global__Startup_problem〳Colon〵_〳0〵.UiString(), exception.Message);
        UiService.Warn((UiString)message, Global__Conversational_AI_Error.UiString());
    }

    private void HandleOfflineException(OfflineException offline)
    {
        Log.Error(offline);
        UiService.Warn(TEMP__You_are_currently_offline__Please_check_your_network_connection_and_try_again_.UiString(), Global__Conversational_AI_Error.UiString());
    }

    /// <summary>
    /// The citations are copied into a list before conversion.
    /// </summary>
    private DeepReference[] ExtractReferences(AskChatbot reply)
    {
        var answer = reply.Answer;
        var citations = reply.Citations;
        return ExtractReferences(answer, citations.ToList());
    }

    /// <summary>
    /// A document id that is not a GUID becomes Guid.Empty. Unsigned character indices are capped
    /// at int.MaxValue before the cast, so 3,000,000,000 becomes 2,147,483,647 instead of wrapping
    /// negative. Each range is then trimmed by the configuration to paragraph bounds.
    /// </summary>
    private DeepReference[] ExtractReferences(string answer, IList<Citation> citations)
    {
        var references = new List<DeepReference>();

        foreach (var citation in citations)
        {
            var documentId = Guid.TryParse(citation.DocumentId, out var guid) ? guid : Guid.Empty;
            var clampedStartChar = (int)citation.StartCharacterIndex.AtMost((uint)int.MaxValue);
            var clampedEndChar = (int)citation.EndCharacterIndex.AtMost((uint)int.MaxValue);
            var range = Range.Absolute(clampedStartChar, clampedEndChar);
            var trimmedRange = Configuration.TrimToParagraph(documentId, range);
            references.Add(new DeepReference(ProjectId, documentId, trimmedRange));
        }

        return references.ToArray();
    }

    /// <summary>
    /// messageCount is actually the message's position in Messages (-1 if it is absent), which is
    /// what InsertCodingToolLink receives. A null references argument becomes an empty array.
    /// </summary>
    private async Task UpdateBotMessageAsync(ChatMessageViewModel botMessage, string answer,
                                             DeepReference[] references = null)
    {
        if (IsClosed)
            return;

        var messageCount = Messages.IndexOf(botMessage);
        botMessage.UpdateMessage(answer, references ?? Array.Empty<DeepReference>());
        botMessage.InsertCodingToolLink(messageCount);

        // Pairs this answer with the question it replies to, then clears the value so a later
        // answer cannot reuse it.
        if (LastUserMessage != string.Empty)
        {
            botMessage.CorrespondingUserMessage = LastUserMessage;
            LastUserMessage = string.Empty;
        }

        // Buttons stay hidden on bot messages until an answer arrives here.
        botMessage.IsPending = false;
        botMessage.AreButtonsVisible = true;

        await ChatUiService.ScrollToBottom();
        OnSendMessageCommandCanExecuteChanged();
    }

    private void ClearCurrentUserMessage()
    {
        CurrentMessage = string.Empty;
    }

    /// <summary>
    /// The greeting is shown after a 500 ms delay on a background task, so the pending indicator is
    /// visible briefly; the send flag is held during that time.
    /// </summary>
    private async Task AddIntroMessageToChatAsync()
    {
        if (IsClosed)
            return;

        IsWaitingForAnswer = true;

        var vm = await AddPendingBotMessageToChatAsync();

        var message = await Task.Run(
            async () =>
            {
                await Task.Delay(500);

                return Global__Hello__username__Exclamation__I_SglQuotClose_m_a_conversational_AI_designed_to_let.UiString();
            });

        vm.Message = (string)message;
        vm.IsPending = false;
        IsWaitingForAnswer = false;
        await ChatUiService.ScrollToBottom();
        OnSendMessageCommandCanExecuteChanged();
    }

    #endregion

    #region Chat Control

    /// <summary>
    /// Returns true only if the session started and the page is still open; RestartAndRetrySend
    /// skips the retry on false. On failure the pending "..." message stays as text and a warning
    /// is shown; on success it becomes "Ready.". The finally block clears the pending and waiting
    /// state on every path.
    /// </summary>
    private async Task<bool> StartChatbotAsync()
    {
        IsWaitingForAnswer = true;
        await AddBotMessageToChatAsync((string)Global__Reading_documents〳Period〵.UiString(), false);

        var vm = await AddBotMessageToChatAsync("...", true);
        try
        {
            // This check throws inside the try block, so a missing backend is reported like other
            // startup errors and gives a false result.
            if (IAuthorizedBackend.Global is null)
                throw new Exception(@"Authorization Failed".NlsNeutral());

            await ChatBot.StartChatbotAsync(Configuration);
        }
        catch (ChatBotStartupException e)
        {
            Log.Error(e, "Failed to restart chatbot.");
            HandleFatalBotError(e);

            return false;
        }
        catch (OfflineException offline)
        {
            HandleOfflineException(offline);

            return false;
        }
        catch(OperationCanceledException)
        {
            return false;
        }
        catch (Exception f)
        {
            Log.Error(f);
            HandleFatalBotError(f);
            return false;
        }
        finally
        {
            vm.IsPending = false;
            IsWaitingForAnswer = false;
        }

        if (IsClosed)
            return false;

        vm.Message = (string)Global__Ready〳Period〵.UiString();
        await ChatUiService.ScrollToBottom();
        OnSendMessageCommandCanExecuteChanged();
        return true;
    }

    #endregion
    
    #region Add Message to Chat 

    /// <summary>
    /// Sets LastUserMessage so the next bot answer can record which question it belongs to.
    /// </summary>
    async Task<ChatMessageViewModel> AddUserMessageToChat(string message)
    {
        var chatViewModel =
            new ChatMessageViewModel(ProjectUiSession)
            {
                Sender = MessageSender.User,
                Message = message,
                UserImageSource = UserImageSource,
                AreButtonsVisible = true,
                UsedDocumentsTitle = UsedDocumentsTitle,
                NumberOfScopeItems = Configuration.ScopeItemsCount,
            };
        LastUserMessage = message;
        return await AddMessageToChatAsync(chatViewModel);
    }

    async Task<ChatMessageViewModel> AddPendingBotMessageToChatAsync()
    {
        return await AddBotMessageToChatAsync(string.Empty);
    }

    /// <summary>
    /// Bot messages start with buttons hidden and are pending by default; a pending message with an
    /// empty text acts as the placeholder for an answer.
    /// </summary>
    async Task<ChatMessageViewModel> AddBotMessageToChatAsync(string message, bool isPending = true)
    {
        var chatViewModel =
            new ChatMessageViewModel(ProjectUiSession)
            {
                Sender = MessageSender.ChatBot,
                Message = message,
                IsPending = isPending,
                AreButtonsVisible = false,
                UsedDocumentsTitle = UsedDocumentsTitle,
                NumberOfScopeItems = Configuration.ScopeItemsCount,
                UiService = UiService
            };

        return await AddMessageToChatAsync(chatViewModel);
    }

    /// <summary>
    /// Every added message scrolls the chat view to the end.
    /// </summary>
    async Task<ChatMessageViewModel> AddMessageToChatAsync(ChatMessageViewModel message)
    {
        Messages.Add(message);
        await ChatUiService.ScrollToBottom();
        return message;
    }

    #endregion

    #region Open References & Reference Tools

    /// <summary>
    /// Example: for text "...CodeAllReferences?2", k is the position of the first '?', and the
    /// number after it, 2, selects Messages[2]. A '?' at position 0 or missing means nothing
    /// happens.
    /// </summary>
    async Task OpenCodingToolAsync(string text)
    {
        var n = text.IndexOf(CodeAllReferencesAnchor);
        if (n >= 0)
        {
            var k = text.IndexOf('?');
            if (k > 0)
            {
                var index = int.Parse(text[(k + 1)..]);
                var message = Messages[index];
                await OpenCodingToolAsync(message);
            }
        }
    }

    /// <summary>
    /// Unlike the command-description overload, references come from the message itself and the
    /// preview is always off.
    /// </summary>
    async Task OpenCodingToolAsync(ChatMessageViewModel message)
    {
        if (IsClosed)
            return;

        await UiService.Dispatcher.InvokeAsync(
            () =>
            {
                if (message.TryParseReferences(out var references))
                {
                    var contexts = GetLocationContexts(references);
                    var floatingPosition = ChatUiService.GetFloatingPositionForPopover(
                        message,
                        CodingToolService.DefaultToolSize,
                        Rect.Empty);
                    var serviceParameters = new CodingToolService.Parameters(contexts)
                                            {
                                                FloatingPosition = floatingPosition,
                                                HasPreview = false
                                            };

                    CodingToolService.Execute(ProjectUiSession, serviceParameters);
                }
            });
    }

    /// <summary>
    /// A reference whose range does not fit the document is logged and ignored, and a reference
    /// that does not resolve to a location opens nothing.
    /// </summary>
    async Task OpenReferenceAsync(DeepReference reference)
    {
        await UiService.Dispatcher.InvokeAsync(
            () =>
            {
                try
                {
                    var context = Configuration.GetLocationContext(reference.DocumentId, reference.Range);
                    if (context is not null)
                        OpenLocationContext(context);
                }
                catch (CodeUnitIndexOutOfRangeException e)
                {
                    Log.Error(e, "Failed to open reference.");
                }
            });
    }

    private void OpenLocationContext(LocationContext context)
    {
        if (IsClosed)
            return;

        ShowLocationActionService.Execute(
            ProjectUiSession,
            new ShowLocationActionService.Parameters
            {
                Source = context.Document,
                Location = context.Location,
                Activate = true,
                WasMouseInitiated = true
            });
    }

    /// <summary>
    /// References that do not resolve to a location are dropped, so the result can be shorter than
    /// the input or empty.
    /// </summary>
    List<LocationContext> GetLocationContexts(IReadOnlyCollection<DeepReference> references)
    {
        var contexts = new List<LocationContext>();
        foreach (var reference in references)
        {
            var context = Configuration.GetLocationContext(reference.DocumentId, reference.Range);
            if (context is not null)
                contexts.Add(context);
        }

        return contexts;
    }

    #endregion
}
