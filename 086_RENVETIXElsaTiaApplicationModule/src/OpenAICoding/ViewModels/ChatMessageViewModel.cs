/*
 * View model for one chat message: it stores the raw message text and, whenever Message changes,
 * rebuilds a Markdown string and then a WPF FlowDocument from it. Numbered placeholders in the
 * text become links built from DeepReferences, so UpdateMessage assigns the references before the
 * message, since the Message setter starts generation and reads them. Two commands copy the
 * question and answer to the clipboard or create a project memo from them. Both commands, and
 * document generation, do nothing once the project session is closed or disposed. Each notifying
 * setter raises PropertyChanged only when the stored value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using MdXaml;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.MemoGeneration;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services;
using TextRange = System.Windows.Documents.TextRange;
using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;

public class ChatMessageViewModel : INotifyPropertyChanged
{
    public MessageSender Sender { get; init; }

    /// <summary>
    /// Question text that led to this message; when null, WriteQuestionAndAnswerTo writes only the
    /// answer heading and the memo's question is null.
    /// </summary>
    public string CorrespondingUserMessage { get; set; }

    public string? Message
    {
        get
        {
            return _Message;
        }

        set
        {
            // The old value is compared before it is overwritten; the document is regenerated
            // before Message is announced, so listeners of Document and Markdown are notified
            // first. If the session is no longer valid, Message changes but Document keeps its
            // previous content.
            bool updatedValue = _Message != value;
            _Message = value;
            if (updatedValue)
            {
                GenerateDocument();
                OnPropertyChanged(nameof(Message));
            }
        }
    }

    public string Markdown
    {
        get
        {
            return _Markdown;
        }

        private set
        {
            // Here the flag is true when the value is unchanged, so the notification is raised on
            // the false branch.
            var updatedValue = _Markdown == value;
            _Markdown = value;
            if (updatedValue == false)
            {
                OnPropertyChanged(nameof(Markdown));
            }
        }
    }

    public FlowDocument Document
    {
        get
        {
            return _Document;
        }

        private set
        {
            // FlowDocument uses reference equality, so each new instance produced by
            // GenerateDocument counts as a change even if its content is identical.
            var updatedValue = (_Document == value) == false;
            _Document = value;
            if (updatedValue)
            {
                OnPropertyChanged(nameof(Document));
            }
        }
    }
    
    public bool IsPending
    {
        get
        {
            return _IsPending;
        }

        set
        {
            var updatedValue = _IsPending != value;
            _IsPending = value;
            if (updatedValue)
            {
                OnPropertyChanged(nameof(IsPending));
            }
        }
    }

    public ImageSource? UserImageSource
    {
        get => _UserImageSource;
        set
        {
            var wasChanged = _UserImageSource != value;
            _UserImageSource = value;
            if (wasChanged)
            {
                OnPropertyChanged(nameof(UserImageSource));
            }
        }
    }

    /// <summary>
    /// The getter is private; IsProjectSessionValid dereferences this session, so it must be set
    /// before any command or message update runs.
    /// </summary>
    public ProjectUiSession ProjectUiSession { private get; set; }

    public bool AreButtonsVisible {
        get
        {
            return _areButtonsVisible;
        }

        set
        {
            if (_areButtonsVisible != value)
            {
                _areButtonsVisible = value;
                OnPropertyChanged(nameof(AreButtonsVisible));
            }
        }
    }

    /// <summary>
    /// Together with NumberOfScopeItems this decides the memo title in GetMemoSource.
    /// </summary>
    public string UsedDocumentsTitle { get; set; }

    public int NumberOfScopeItems { get; set; }

    /// <summary>
    /// May stay null; then the memo creation work never runs, memo remains null and no editor is
    /// opened.
    /// </summary>
    public IUiService UiService { get; set; }

    #region Fields

    private string _Message = string.Empty;
    private string _Markdown = string.Empty;
    private FlowDocument _Document = new();
    private bool _IsPending;
    private ImageSource? _UserImageSource;
    protected ScopeClassification CurrentScopeClassification;
    private bool _areButtonsVisible;

    #endregion Fields

    /// <summary>
    ///     Creates a memo command.
    /// </summary>
    /// <value>The create memo command.</value>
    public ICommand CreateMemoCommand { get; }

    public ICommand Copy2ClipboardCommand { get; }

    /// <summary>
    /// One URI string per entry of DeepReferences, in the same order; they become the memo's links.
    /// </summary>
    public string[] DeepLinks
    {
        get
        {
            return DeepReferences.Select(t => t.ToUri().ToString()).ToArray();
        }
    }

    /// <summary>
    /// Entry at index i corresponds to the placeholder numbered i + 1 in the message text.
    /// </summary>
    public IReadOnlyList<DeepReference> DeepReferences { get; set; } = Array.Empty<DeepReference>();

    public ChatMessageViewModel(ProjectUiSession projectUiSession)
    {
        CreateMemoCommand = new GenericCommand(ExecuteCreateMemoCommand);
        Copy2ClipboardCommand = new GenericCommand(ExecuteCopy2ClipboardCommand);

        ProjectUiSession = projectUiSession;
    }

    /// <summary>
    ///     Copies the question and the answer to the clipboard.
    /// </summary>
    private void ExecuteCopy2ClipboardCommand()
    {
        if (IsProjectSessionValid == false)
        {
            return;
        }

        // A fresh document receives the shared attributes before content is added, so the copied
        // text keeps the same styling as the chat view.
        var combinedDocument = new FlowDocument();
        RichTextTool.UpdateAttributes(combinedDocument);

        WriteQuestionAndAnswerTo(combinedDocument);

        // The plain-text form is taken from the combined document so both forms handed to the
        // clipboard carry the same question and answer.
        var text = RichTextTool.ExtractText(combinedDocument);
        ClipboardHelper.CopyToClipboard(combinedDocument, text, ProjectUiSession);
    }

    private void ExecuteCreateMemoCommand()
    {
        if (IsProjectSessionValid == false)
        {
            return;
        }

        var source = GetMemoSource();

        // The project's default memo type is used; there is no choice per message.
        MemoType memoType = ProjectUiSession.Project.DefaultMemoType;
        var contents = SourceBasedTextContents.FromThreadBoundSource(source);

        // The lambda reads the project's memos when the rule runs, so the uniqueness check sees
        // the current list.
        var memoNamingRule = new MemoNamingRule(() => ProjectUiSession.Project.Memos)
        {
            Name = source.MemoTitle
        };

        string name = memoNamingRule.EnsureNameToBeUnique(true, null);
        var action = new CreateMemoAction(name, ProjectUiSession, memoType, contents);

        Memo? memo = null;
        // memo is captured by the lambda and is only assigned if the work actually runs and the
        // action returns a memo.
        UiService?.ExecuteWork(false,
                               UiStrings.Global__Create_Memo.UiString(),
                               UiStrings.Global__Create_Memo.UiString(),
                               UiStrings.ConceptsControlViewModel__Memo_Created.UiString(),
                               workUnit =>
                               {
                                   memo = action.Execute(workUnit);
                                   return WorkUnit.WorkOutcome.Success;
                               });

        if (memo != null)
        {
            EditMemoService.Execute(ProjectUiSession, new()
            {
                Memo = memo,
                UiService = UiService,
                WasMouseInitiated = true
            });
        }
    }

    /// <summary>
    /// References must be in place before Message is assigned, because the setter immediately turns
    /// placeholders into links using them.
    /// </summary>
    public void UpdateMessage(string message, DeepReference[] references)
    {
        DeepReferences = references;
        Message = message;
    }

    public void WriteQuestionAndAnswerTo(FlowDocument document)
    {
        // make a copy of the chat document so the original stays unchanged
        var refinedCopy = RichTextTool.Copy(Document);
        // Hyperlinks are rewritten on the copy only; the displayed chat document keeps its
        // original links.
        RichTextTool.RewriteHyperLinks(refinedCopy);

        Paragraph paragraph = new Paragraph();

        if (CorrespondingUserMessage != null)
        {
            paragraph.Inlines.Add(new Run("Chat Question: ") { FontWeight = FontWeights.Bold });
            paragraph.Inlines.Add(CorrespondingUserMessage);

            document.Blocks.Add(paragraph);
            // The answer heading gets its own paragraph after the question.
            paragraph = new Paragraph();
        }

        paragraph.Inlines.Add(new Run("Chat Answer: ") { FontWeight = FontWeights.Bold });
        document.Blocks.Add(paragraph);

        // Blocks cannot be moved between FlowDocuments directly, so the copy is serialized as a
        // XAML package and loaded into the target.
        using var stream = new MemoryStream();
        var range = new TextRange(refinedCopy.ContentStart, refinedCopy.ContentEnd);
        range.Save(stream, DataFormats.XamlPackage);
        // The stream is rewound after saving; otherwise Load would read from its end and find
        // nothing.
        stream.Position = 0;

        // Append at the end of the document
        TextRange destinationRange = new TextRange(document.ContentEnd, document.ContentEnd);
        // Loading into an empty range at ContentEnd appends the answer content after the Chat
        // Answer heading.
        destinationRange.Load(stream, DataFormats.XamlPackage);
    }

    public bool TryParseReferences(out DeepReference[] references)
    {
        if (Message != null)
        {
            return DeepReference.TryCreateAll(Message, out references);
        }

        // A null message yields an empty array and false, so callers always get a non-null array.
        references = Array.Empty<DeepReference>();
        return false;
    }

    internal void InsertCodingToolLink(int responseIndex)
    {
        // The tooltip handler is attached to the inserted link so hovering it can position the
        // tooltip.
        RichTextTool.InsertCodingToolLink(Document, responseIndex, HandleToolLinkTooltip);
    }

    private void HandleToolLinkTooltip(object sender, ToolTipEventArgs e)
    {
        // Only hyperlinks whose CommandParameter is a string are handled, and only while the
        // session is valid.
        if (e.Source is Hyperlink { CommandParameter: string commandParameter } && IsProjectSessionValid)
        {
            if (DeepReference.TryCreate(commandParameter, out var reference))
            {
                var doc = ProjectUiSession.Project.Documents.FirstOrDefault(d => d.Id == reference.DocumentId);
                // The tooltip is repositioned only when the reference points to a document that
                // exists in the project; otherwise the default placement is kept.
                if (doc != null)
                {
                    // Position the tooltip at the mouse pointer
                    ToolTipService.SetPlacement((DependencyObject)e.Source, PlacementMode.MousePoint);

                    // Set the horizontal offset to a custom value
                    ToolTipService.SetHorizontalOffset((DependencyObject)e.Source, 16);

                    // Set the vertical offset to a custom value
                    ToolTipService.SetVerticalOffset((DependencyObject)e.Source, 16);

                }
            }
        }
    }


    private ConventionalAiChatMemoSource GetMemoSource()
    {
        // The memo holds exactly one question and answer pair; the answer is assumed to be
        // non-null here.
        var messages = new List<Message>
        {
            new Message
            {
                Question = CorrespondingUserMessage,
                Answer = Message!,
                Links = DeepLinks
            }
        };


        var titleList = new List<string>();

        // Example: title "Documents" with 1 item gives "Documents"; with 3 items it gives "3
        // Documents " including the trailing space. With 0 items or a null title the list stays
        // empty.
        if (UsedDocumentsTitle != null && NumberOfScopeItems == 1)
        {
            titleList.Add(UsedDocumentsTitle);
        }
        else if (UsedDocumentsTitle != null && NumberOfScopeItems > 1)
        {
            titleList.Add($"{NumberOfScopeItems} {UsedDocumentsTitle} ");
        }

        // The classification passed is always AllDocuments, whatever the scope count.
        var source = new ConventionalAiChatMemoSource(ScopeEntityClassification.AllDocuments, messages, titleList)
        {
            NumberOfScopeItems = NumberOfScopeItems
        };
        return source;
    }

    /// <summary>
    /// Only the closed and disposed states count as invalid; every other session state is treated
    /// as usable.
    /// </summary>
    private bool IsProjectSessionValid =>
        ProjectUiSession.State switch
        {
            SessionState.PsiClosed => false,

            SessionState.PsiDisposed => false,

            _ => true
        };

    private void GenerateDocument()
    {
        if (IsProjectSessionValid == false)
        {
            return;
        }

        // A null message clears both the Markdown and the Document to empty values.
        if (Message is null)
        {
            Markdown = string.Empty;
            Document = new FlowDocument();
        }
        else
        {
            GenerateMarkdown();
            // MdXaml converts the Markdown text into a FlowDocument, which then receives the same
            // attributes used for copied documents.
            var mde = new Markdown();
            var document = mde.Transform(Markdown);

            RichTextTool.UpdateAttributes(document);
            Document = document;
        }
    }

    private void GenerateMarkdown()
    {
        // Without a message or a valid session the Markdown is cleared rather than left stale.
        if (Message == null || !IsProjectSessionValid)
        {
            Markdown = string.Empty;
            return;
        }

        string processedText = Message;

        var refNum = 1;
        // Example: "see [§§1] and [§§2]" with two references becomes "see [[1]](uri1) and
        // [[2]](uri2)", which Markdown renders as the bracketed numbers linking to each URI.
        // Replace changes every occurrence, and placeholders numbered above the reference count
        // stay as plain text.
        foreach (DeepReference reference in DeepReferences)
        {
            string oldLinkText = $"[§§{refNum}]";
            var uri = reference.ToUri();

            // Replace the link with numbers
            string newLinkText = $"[[{refNum}]]({uri})";
            processedText = processedText.Replace(oldLinkText, newLinkText);
            refNum++;
        }

        Markdown = processedText;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Callers here pass the property name explicitly, so the caller-name default is not relied on.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new(propertyName));
    }
}
