/*
 * Builds WPF context-menu items for the application module's entities (documents, codes, memos,
 * networks, quotations, groups, links). Every method that returns a MenuItem ends in GetMenuItem,
 * either directly or through a private helper. Each helper fixes a shared header, such as Open,
 * Duplicate or Remove from Group, and lets the public wrappers vary only the icon path. Headers
 * come from UiStrings entries through UiString(), or from the caller. Icon keys are passed through
 * NlsNeutral() or taken from FolderIconConverter.DefaultIconPath. The class holds no state; the
 * one exception to returning an item is LinksMenuItem, which fills a caller's ContextMenu through
 * a LinkMenuBuilder.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    /// <summary>
    /// Stateless factory: no fields, so calls can be made in any order and repeated; every returned
    /// item is a new instance owned by the caller.
    /// </summary>
    public static class MenuItemHelper
    {
        /// <summary>
        /// Central builder that all item factories reach. Null or empty optional arguments leave
        /// the matching MenuItem property untouched, so an item built with only a header and icon
        /// has no command and no tooltip. Example: GetMenuItem("Rename", "", cmd) sets Header and
        /// Command but no Icon, because an empty iconPath skips IconLoader.
        /// </summary>
        public static MenuItem GetMenuItem(string header, string iconPath, ICommand command = null, Object parameter = null, string? disabledReason = null)
        {
            // A fresh MenuItem per call is required because a WPF element can belong to only one
            // logical parent, so the same item cannot be placed in two menus.
            var menuItem = new MenuItem();
            menuItem.Header = header;

            // A null command leaves Command unset, as AnalysisMenuItem relies on; with a command
            // set, WPF drives the item's enabled state from the command's CanExecute.
            if (command != null)
                menuItem.Command = command;

            // Only a null reference is skipped here. A boxed false or an enum value is not null,
            // so wrappers that pass a bool or enum always set CommandParameter.
            if (parameter != null)
                menuItem.CommandParameter = parameter;

            // The icon is always requested at Normal16 size; no other size can be chosen through
            // this method.
            if (!string.IsNullOrEmpty(iconPath))
                menuItem.Icon = IconLoader.GetImage(RENVETIX.ElsaTia.UI.Resources.Size.Normal16, iconPath);

            // The tooltip is added only when a reason is given. It is attached whether or not the
            // item ends up disabled, so it also shows on an enabled item.
            if (!string.IsNullOrEmpty(disabledReason))
            {
                // WPF hides tooltips of disabled elements by default; this flag lets the reason
                // appear when the command's CanExecute has disabled the item.
                ToolTipService.SetShowOnDisabled(menuItem, true);
                menuItem.ToolTip = disabledReason;
            }

            return menuItem;

        }

        /// <summary>
        /// The header text comes from the caller; only the quotation entity icon is fixed here.
        /// </summary>
        public static MenuItem ShowQuotationsMenuItem(ICommand command, string header)
        {
            return GetMenuItem(header, "UI/Entities/GenericQuotation".NlsNeutral(), command);
        }

        public static MenuItem DocumentShowInManagerMenuItem(ICommand command)
        {
            return ShowInManagerMenuItem(command, "UI/Commands/Documents/DocumentManager".NlsNeutral());
        }

        public static MenuItem DocumentGroupShowInManagerMenuItem(ICommand command)
        {
            return ShowInManagerMenuItem(command, "UI/Commands/Documents/DocumentGroupManager".NlsNeutral());
        }

        public static MenuItem CodeShowInManagerMenuItem(ICommand command)
        {
            return ShowInManagerMenuItem(command, "UI/Commands/Codes/CodeManager".NlsNeutral());
        }

        public static MenuItem CodeGroupShowInManagerMenuItem(ICommand command)
        {
            return ShowInManagerMenuItem(command, "UI/Commands/Codes/CodeGroupManager".NlsNeutral());
        }

        public static MenuItem MemoShowInManagerMenuItem(ICommand command)
        {
            return ShowInManagerMenuItem(command, "UI/Commands/Memos/MemoManager".NlsNeutral());
        }

        public static MenuItem MemoGroupShowInManagerMenuItem(ICommand command)
        {
            return ShowInManagerMenuItem(command, "UI/Commands/Memos/MemoGroupManager".NlsNeutral());
        }

        public static MenuItem NetworkShowInManagerMenuItem(ICommand command)
        {
            return ShowInManagerMenuItem(command, "UI/Commands/Networks/NetworkManager".NlsNeutral());
        }

        public static MenuItem NetworkGroupShowInManagerMenuItem(ICommand command)
        {
            return ShowInManagerMenuItem(command, "UI/Commands/Networks/NetworkGroupManager".NlsNeutral());
        }

        public static MenuItem QuotationShowInManagerMenuItem(ICommand command)
        {
            return ShowInManagerMenuItem(command, "UI/Commands/Quotations/QuotationManager".NlsNeutral());
        }

        /// <summary>
        /// Shared by the nine ShowInManager wrappers above. The header is always the Show in
        /// Manager string, and only the icon differs; for example, CodeShowInManagerMenuItem passes
        /// the CodeManager icon key.
        /// </summary>
        private static MenuItem ShowInManagerMenuItem(ICommand command, string iconPath)
        {
            return GetMenuItem(UiStrings.Global__Show_in_Manager.UiString(), iconPath, command);
        }

        /// <summary>
        /// Uses the same network entity icon as NewNetworkMenuItem and OpenNetworkMenuItem; only
        /// the header differs.
        /// </summary>
        public static MenuItem ShowInNetworkMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Show_in_Network.UiString(), "UI/Entities/Network".NlsNeutral(), command);
        }

        public static MenuItem NewNetworkMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__New_Network.UiString(), "UI/Entities/Network".NlsNeutral(), command);
        }

        public static MenuItem EditCommentMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Edit_Comment.UiString(), "UI/Commands/EditComment".NlsNeutral(), command);
        }

        /// <summary>
        /// The caller supplies the header, so the same code icon can label different add-code
        /// actions.
        /// </summary>
        public static MenuItem AddCodeMenuItem(ICommand command, string header)
        {
            return GetMenuItem(header, "UI/Entities/Code".NlsNeutral(), command);
        }

        /// <summary>
        /// The folder icon comes from FolderIconConverter.DefaultIconPath rather than a key run
        /// through NlsNeutral, as in NewFolderFromSelectionMenuItem and ImportFolderMenuItem.
        /// </summary>
        public static MenuItem AddFolderMenuItem(ICommand command, string header)
        {
            return GetMenuItem(header, FolderIconConverter.DefaultIconPath, command);
        }

        /// <summary>
        /// isSelection defaults to true, giving the from-selection header; passing false gives the
        /// plain New Group header. A null commandParameter leaves CommandParameter unset.
        /// </summary>
        public static MenuItem NewDocumentGroupMenuItem(ICommand command, bool isSelection = true, object? commandParameter = null)
        {
            return NewGroupMenuItem(command, commandParameter, "UI/Commands/Documents/CreateGroupFromSelected".NlsNeutral(), isSelection);
        }

        public static MenuItem NewCodeGroupMenuItem(ICommand command, bool isSelection = true, object? commandParameter = null)
        {
            return NewGroupMenuItem(command, commandParameter, "UI/Commands/Codes/CreateGroupFromSelected".NlsNeutral(), isSelection);
        }

        public static MenuItem NewMemoGroupMenuItem(ICommand command, bool isSelection = true, object? commandParameter = null)
        {
            return NewGroupMenuItem(command, commandParameter, "UI/Commands/Memos/CreateGroupFromSelected".NlsNeutral(), isSelection);
        }

        public static MenuItem NewNetworkGroupMenuItem(ICommand command, bool isSelection = true, object? commandParameter = null)
        {
            return NewGroupMenuItem(command, commandParameter, "UI/Commands/Networks/CreateGroupFromSelected".NlsNeutral(), isSelection);
        }

        /// <summary>
        /// Picks the header from isSelection. For example, isSelection false with a non-null
        /// parameter yields a New Group item whose command receives that parameter. The icon path
        /// is set by the entity-specific wrapper.
        /// </summary>
        private static MenuItem NewGroupMenuItem(ICommand command, object? commandParameter, string iconPath, bool isSelection)
        {
            return GetMenuItem(isSelection ? UiStrings.Global__New_Group_from_Selection.UiString() : UiStrings.Global__New_Group.UiString(), iconPath, command, commandParameter);
        }

        public static MenuItem NewFolderFromSelectionMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__New_Folder_from_Selection.UiString(), FolderIconConverter.DefaultIconPath, command);
        }

        public static MenuItem NewCategoryCodeFromSelectionMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__New_Category_Code_from_Selection.UiString(), "UI/Entities/CodeCategory".NlsNeutral(), command);
        }

        /// <summary>
        /// Create and Edit Smart Code use separate icon keys, so the two items can be told apart
        /// visually.
        /// </summary>
        public static MenuItem CreateSmartCodeMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Create_Smart_Code.UiString(), "UI/Commands/Codes/CreateSmartCodeFromSelected".NlsNeutral(), command);
        }

        public static MenuItem EditSmartCodeMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Edit_Smart_Code.UiString(), "UI/Commands/Codes/EditSmartCode".NlsNeutral(), command);
        }

        /// <summary>
        /// Each Create Smart Group wrapper differs from the others only in its entity-specific icon
        /// key.
        /// </summary>
        public static MenuItem CreateSmartDocumentGroupMenuItem(ICommand command)
        {
            return CreateSmartGroupMenuItem(command, "UI/Commands/Documents/CreateSmartGroupFromSelected".NlsNeutral());
        }

        public static MenuItem CreateSmartCodeGroupMenuItem(ICommand command)
        {
            return CreateSmartGroupMenuItem(command, "UI/Commands/Codes/CreateSmartGroupFromSelected".NlsNeutral());
        }

        public static MenuItem CreateSmartMemoGroupMenuItem(ICommand command)
        {
            return CreateSmartGroupMenuItem(command, "UI/Commands/Memos/CreateSmartGroupFromSelected".NlsNeutral());
        }

        public static MenuItem CreateSmartNetworkGroupMenuItem(ICommand command)
        {
            return CreateSmartGroupMenuItem(command, "UI/Commands/Networks/CreateSmartGroupFromSelected".NlsNeutral());
        }

        /// <summary>
        /// Header is fixed to Create Smart Group. No command parameter is passed, so the command
        /// receives none.
        /// </summary>
        private static MenuItem CreateSmartGroupMenuItem(ICommand command, string iconPath)
        {
            return GetMenuItem(UiStrings.Global__Create_Smart_Group.UiString(), iconPath, command);
        }

        public static MenuItem EditSmartDocumentGroupMenuItem(ICommand command)
        {
            return EditSmartGroupMenuItem(command, "UI/Commands/Documents/EditSmartDocumentGroup".NlsNeutral());
        }

        public static MenuItem EditSmartCodeGroupMenuItem(ICommand command)
        {
            return EditSmartGroupMenuItem(command, "UI/Commands/Codes/EditSmartCodeGroup".NlsNeutral());
        }

        public static MenuItem EditSmartMemoGroupMenuItem(ICommand command)
        {
            return EditSmartGroupMenuItem(command, "UI/Commands/Memos/EditSmartMemoGroup".NlsNeutral());
        }

        public static MenuItem EditSmartNetworkGroupMenuItem(ICommand command)
        {
            return EditSmartGroupMenuItem(command, "UI/Commands/Networks/EditSmartNetworkGroup".NlsNeutral());
        }

        /// <summary>
        /// Same pattern as CreateSmartGroupMenuItem, but with the Edit Smart Group header.
        /// </summary>
        private static MenuItem EditSmartGroupMenuItem(ICommand command, string iconPath)
        {
            return GetMenuItem(UiStrings.Global__Edit_Smart_Group.UiString(), iconPath, command);
        }

        public static MenuItem CreateSnapshotMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Create_Snapshot.UiString(), "UI/Commands/CreateSnapshot".NlsNeutral(), command);
        }

        /// <summary>
        /// The four RemoveFrom wrappers differ only in which entity folder the icon key comes from.
        /// </summary>
        public static MenuItem RemoveFromDocumentGroupMenuItem(ICommand command)
        {
            return RemoveFromGroupMenuItem(command, "UI/Commands/Documents/RemoveFromGroup".NlsNeutral());
        }

        public static MenuItem RemoveFromCodeGroupMenuItem(ICommand command)
        {
            return RemoveFromGroupMenuItem(command, "UI/Commands/Codes/RemoveFromGroup".NlsNeutral());
        }

        public static MenuItem RemoveFromMemoGroupMenuItem(ICommand command)
        {
            return RemoveFromGroupMenuItem(command, "UI/Commands/Memos/RemoveFromGroup".NlsNeutral());
        }

        public static MenuItem RemoveFromNetworkGroupMenuItem(ICommand command)
        {
            return RemoveFromGroupMenuItem(command, "UI/Commands/Networks/RemoveFromGroup".NlsNeutral());
        }

        /// <summary>
        /// Fixed Remove from Group header; the icon is the only variation between callers.
        /// </summary>
        private static MenuItem RemoveFromGroupMenuItem(ICommand command, string iconPath)
        {
            return GetMenuItem(UiStrings.Global__Remove_from_Group.UiString(), iconPath, command);
        }

        /// <summary>
        /// Set and Remove Global Filter are separate items with separate commands; the remove item
        /// uses the ClearGlobalFilter icon key.
        /// </summary>
        public static MenuItem SetGlobalFilterMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Set_Global_Filter.UiString(), "UI/Commands/SetGlobalFilter".NlsNeutral(), command);
        }
        public static MenuItem RemoveGlobalFilterMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Remove_Global_Filter.UiString(), "UI/Commands/ClearGlobalFilter".NlsNeutral(), command);
        }

        /// <summary>
        /// Shares the Merge header with MergeQuotationsMenuItem; only the icon key differs.
        /// </summary>
        public static MenuItem MergeCodesMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Merge.UiString(), "UI/Commands/Codes/MergeCodes".NlsNeutral(), command);
        }

        public static MenuItem SplitCodeMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Split_Code.UiString(), "UI/Commands/Codes/SplitCode".NlsNeutral(), command);
        }

        /// <summary>
        /// Reuses the SplitCode icon key from SplitCodeMenuItem with a different header.
        /// </summary>
        public static MenuItem SplitIntoSubcodesMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Split_into_Subcodes.UiString(), "UI/Commands/Codes/SplitCode".NlsNeutral(), command);
        }

        /// <summary>
        /// Takes no command, so Command and CommandParameter stay unset and the item's enabled
        /// state is not tied to any CanExecute.
        /// </summary>
        public static MenuItem AnalysisMenuItem()
        {
            return GetMenuItem(UiStrings.MemoGroupsManager__Analysis.UiString(), "UI/Commands/Analyze".NlsNeutral());
        }

        /// <summary>
        /// Passes CodeCoocurrenceSelectionType.OnlySelection as the parameter. This lets the
        /// command tell this item apart from ShowCooccurrencesMenuItem, which shares the header
        /// style and icon but defaults to Selection.
        /// </summary>
        public static MenuItem ShowCooccurrencesBetweenSelectedCodesMenuItem(ICommand command)
        {
            return GetMenuItem(
                UiStrings.ScopeListControl__Show_Co〳Hyphen〵occurrences_Between_Selected_Codes.UiString(),
                "UI/Commands/Analysis/Cooctable".NlsNeutral(), command, CodeCoocurrenceSelectionType.OnlySelection);
        }

        /// <summary>
        /// The enum parameter is always boxed to a non-null value, so CommandParameter is always
        /// set, to Selection unless the caller passes another value.
        /// </summary>
        public static MenuItem ShowCooccurrencesMenuItem(ICommand command, CodeCoocurrenceSelectionType parameter = CodeCoocurrenceSelectionType.Selection)
        {
            return GetMenuItem(UiStrings.ScopeListControl__Show_Co〳Hyphen〵occurrences.UiString(),
                "UI/Commands/Analysis/Cooctable".NlsNeutral(), command, parameter);
        }

        /// <summary>
        /// Even the default false is passed as a boxed bool, so the command always receives a
        /// parameter.
        /// </summary>
        public static MenuItem ShowCodeDocumentMenuItem(ICommand command, bool parameter = false)
        {
            return GetMenuItem(UiStrings.ScopeListControl__Show_Code〳Hyphen〵Document_Analysis.UiString(),
                "UI/Commands/Analysis/CodesDocumentsTable".NlsNeutral(), command, parameter);
        }
        /// <summary>
        /// The parameter is a value tuple of category and isAll. For example,
        /// TextSearchMenuItem(cmd, true) gives the command (RetrievalCategory.Text, true). The
        /// Regex, NamedEntityRecognition and Sentiment items use the same shape, so a handler
        /// receiving several of them can switch on the first element.
        /// </summary>
        public static MenuItem TextSearchMenuItem(ICommand command, bool isAll = false)
        {
            return GetMenuItem(UiStrings.Global__Text_Search.UiString(), "UI/Commands/Documents/Phrase".NlsNeutral(), command, (RetrievalCategory.Text, isAll));
        }
        /// <summary>
        /// Same tuple shape as TextSearchMenuItem, with RetrievalCategory.Regex as the first
        /// element.
        /// </summary>
        public static MenuItem RegularExpressionSearchMenuItem(ICommand command, bool isAll = false)
        {
            return GetMenuItem(UiStrings.Global__Regular_Expression_Search.UiString(), "UI/Commands/Documents/RegEx".NlsNeutral(), command, (RetrievalCategory.Regex, isAll));
        }

        /// <summary>
        /// Tuple parameter again, here with RetrievalCategory.NamedEntityRecognition, so it can
        /// share a handler with the text and regex searches.
        /// </summary>
        public static MenuItem NamedEntityRecognitionMenuItem(ICommand command, bool isAll = false)
        {
            return GetMenuItem(UiStrings.PDFDocumentToolbarTemplates__Named_Entity_Recognition_〳ParenOpen〵AI〳ParenClose〵.UiString(), "UI/Commands/Documents/EntityRecognition".NlsNeutral(), command, (RetrievalCategory.NamedEntityRecognition, isAll));
        }

        public static MenuItem SentimentAnalysisMenuItem(ICommand command, bool isAll = false)
        {
            return GetMenuItem(UiStrings.PDFDocumentToolbarTemplates__Sentiment_Analysis_〳ParenOpen〵AI〳ParenClose〵.UiString(), "UI/Commands/Documents/Sentiment".NlsNeutral(), command, (RetrievalCategory.Sentiment, isAll));
        }

        /// <summary>
        /// Unlike the retrieval items above, this passes the bare isAll bool rather than a tuple,
        /// so its command receives a boxed bool. Opinion mining, word frequencies and the AI items
        /// below do the same.
        /// </summary>
        public static MenuItem ConceptsMenuItem(ICommand command, bool isAll = false)
        {
            return GetMenuItem(UiStrings.PDFDocumentToolbarTemplates__Concepts_〳ParenOpen〵AI〳ParenClose〵.UiString(), "UI/Commands/Documents/OpenConcepts".NlsNeutral(), command, isAll);
        }
        public static MenuItem OpinionMiningMenuItem(ICommand command, bool isAll = false)
        {
            return GetMenuItem(UiStrings.PDFDocumentToolbarTemplates__Opinion_Mining_〳ParenOpen〵AI〳ParenClose〵.UiString(), "UI/Commands/Documents/OpenOpinionMining".NlsNeutral(), command, isAll);
        }
        public static MenuItem WordFrequenciesMenuItem(ICommand command, bool isAll = false)
        {
            return GetMenuItem(UiStrings.ApplicationPreferences__Word_Frequencies.UiString(), "UI/Commands/Documents/OpenWordCloud".NlsNeutral(), command, isAll);
        }

        /// <summary>
        /// AI Coding and Intentional AI Coding share the AICoding icon key; only the header and the
        /// bound command tell them apart.
        /// </summary>
        public static MenuItem AICodingMenuItem(ICommand command, bool isAll = false)
        {
            return GetMenuItem(UiStrings.MainRibbon__AI_Coding.UiString(), "UI/Commands/Documents/AICoding".NlsNeutral(), command, isAll);
        }

        public static MenuItem IntentionalAICodingMenuItem(ICommand command, bool isAll = false)
        {
            return GetMenuItem(UiStrings.MainRibbon__Intentional_AI_Coding.UiString(), "UI/Commands/Documents/AICoding".NlsNeutral(), command, isAll);
        }

        public static MenuItem AISummariesMenuItem(ICommand command, bool isAll = false)
        {
            return GetMenuItem(UiStrings.MainRibbon__AI_Summarization.UiString(), "UI/Commands/Documents/AISummary".NlsNeutral(), command, isAll);
        }

        public static MenuItem AIConversationalMenuItem(ICommand command, bool isAll = false)
        {
            return GetMenuItem(UiStrings.Global__Conversational_AI.UiString(), "UI/Commands/Documents/AIConversational".NlsNeutral(), command, isAll);
        }

        /// <summary>
        /// With three arguments, the string header resolves to the private overload below. The
        /// public overload takes (command, parameter), while the private one takes (command,
        /// header, parameter).
        /// </summary>
        public static MenuItem CopyMenuItem(ICommand command, object parameter = null)
        {
            return CopyMenuItem(command, UiStrings.Global__Copy.UiString(), parameter);
        }

        public static MenuItem CopyContentOnlyMenuItem(ICommand command)
        {
            // Inside this class, a two-argument call with a string resolves to the private
            // overload, because string is a closer match than object, so the text becomes the
            // header. Code outside the class cannot see that overload, so CopyMenuItem(cmd, "x")
            // from outside uses "x" as the command parameter.
            return CopyMenuItem(command, UiStrings.ScopeListControl__Copy_Content.UiString());
        }

        /// <summary>
        /// All copy items share the Copy icon; callers choose only the header and optional
        /// parameter.
        /// </summary>
        private static MenuItem CopyMenuItem(ICommand command, string header, object parameter = null)
        {
            return GetMenuItem(header, "UI/Common/Copy".NlsNeutral(), command, parameter);
        }

        /// <summary>
        /// The optional parameter is forwarded as-is; null leaves CommandParameter unset.
        /// </summary>
        public static MenuItem CutMenuItem(ICommand command, object parameter = null)
        {
            return GetMenuItem(UiStrings.Global__Cut.UiString(), "UI/Common/cut".NlsNeutral(), command, parameter);
        }

        /// <summary>
        /// The Duplicate wrappers differ only in icon key; the network one points at a network-view
        /// icon, and the relation-type one uses a Links icon.
        /// </summary>
        public static MenuItem DuplicateDocumentMenuItem(ICommand command)
        {
            return DuplicateMenuItem(command, "UI/Commands/Documents/DuplicateDocuments".NlsNeutral());
        }

        public static MenuItem DuplicateDocumentGroupMenuItem(ICommand command)
        {
            return DuplicateMenuItem(command, "UI/Commands/Documents/DuplicateGroup".NlsNeutral());
        }

        public static MenuItem DuplicateCodeMenuItem(ICommand command)
        {
            return DuplicateMenuItem(command, "UI/Commands/Codes/DuplicateCode".NlsNeutral());
        }

        public static MenuItem DuplicateCodeGroupMenuItem(ICommand command)
        {
            return DuplicateMenuItem(command, "UI/Commands/Codes/DuplicateGroup".NlsNeutral());
        }

        public static MenuItem DuplicateMemoMenuItem(ICommand command)
        {
            return DuplicateMenuItem(command, "UI/Commands/Memos/DuplicateMemo".NlsNeutral());
        }

        public static MenuItem DuplicateMemoGroupMenuItem(ICommand command)
        {
            return DuplicateMenuItem(command, "UI/Commands/Memos/DuplicateGroup".NlsNeutral());
        }

        public static MenuItem DuplicateNetworkMenuItem(ICommand command)
        {
            return DuplicateMenuItem(command, "UI/Commands/Networks/DuplicateNetworkView".NlsNeutral());
        }

        public static MenuItem DuplicateNetworkGroupMenuItem(ICommand command)
        {
            return DuplicateMenuItem(command, "UI/Commands/Networks/DuplicateGroup".NlsNeutral());
        }

        public static MenuItem DuplicateRelationTypeMenuItem(ICommand command)
        {
            return DuplicateMenuItem(command, "UI/Commands/Links/DuplicateRelation".NlsNeutral());
        }

        /// <summary>
        /// Fixed Duplicate header for every entity type, with no command parameter.
        /// </summary>
        private static MenuItem DuplicateMenuItem(ICommand command, string iconPath)
        {
            return GetMenuItem(UiStrings.Global__Duplicate.UiString(), iconPath, command);
        }

        public static MenuItem RenameMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Rename.UiString(), "UI/Commands/Rename".NlsNeutral(), command);
        }

        /// <summary>
        /// A null or empty header falls back to the shared Delete string. The arguments reach
        /// GetMenuItem in a different order from this signature: parameter comes before
        /// disabledReason there.
        /// </summary>
        public static MenuItem DeleteMenuItem(ICommand command, string header, string? disabledReason = null, object? parameter = null)
        {
            return GetMenuItem(string.IsNullOrEmpty(header) ? UiStrings.Global__Delete.UiString() : header, "UI/Common/Delete".NlsNeutral(), command, parameter, disabledReason);
        }


        /// <summary>
        /// Document, memo, network and quotation items all go through OpenMenuItem, so each shows
        /// the Open header despite differing method names; only the icon differs.
        /// </summary>
        public static MenuItem OpenDocumentMenuItem(ICommand command)
        {
            return OpenMenuItem(command, "UI/Entities/GenericDocument".NlsNeutral());
        }

        public static MenuItem EditMemoMenuItem(ICommand command)
        {
            return OpenMenuItem(command, "UI/Commands/Memos/EditMemo".NlsNeutral());
        }

        public static MenuItem OpenNetworkMenuItem(ICommand command)
        {
            return OpenMenuItem(command, "UI/Entities/Network".NlsNeutral());
        }

        public static MenuItem ShowQuotationInDocumentMenuItem(ICommand command)
        {
            return OpenMenuItem(command, "UI/Entities/GenericQuotation".NlsNeutral());
        }

        /// <summary>
        /// Fixed Open header; the entity-specific icon is the only distinction between callers.
        /// </summary>
        private static MenuItem OpenMenuItem(ICommand command, string iconPath)
        {
            return GetMenuItem(UiStrings.Global__Open.UiString(), iconPath, command);
        }

        /// <summary>
        /// Produces the same header and icon as ImportTranscriptMenuItem; the two differ only in
        /// the command the caller binds.
        /// </summary>
        public static MenuItem ImportGenericTranscriptMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Import_Transcript.UiString(), "UI/Commands/Documents/ImportTranscript".NlsNeutral(), command);
        }

        public static MenuItem ImportTranscriptMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Import_Transcript.UiString(), "UI/Commands/Documents/ImportTranscript".NlsNeutral(), command);
        }

        /// <summary>
        /// The header comes from a TEMP-prefixed UiStrings entry, with its own ImportAITranscript
        /// icon key.
        /// </summary>
        public static MenuItem ImportAITranscriptMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.TEMP__Auto_Transcription.UiString(), "UI/Commands/Documents/ImportAITranscript".NlsNeutral(), command);
        }
        /// <summary>
        /// The bool parameter is always forwarded, so the command receives false when no value is
        /// given.
        /// </summary>
        public static MenuItem FocusGroupAutoCodingMenuItem(ICommand command, bool parameter = false)
        {
            return GetMenuItem(UiStrings.Global__Focus_Group_Coding.UiString(), "UI/Commands/Codes/CodeFocusGroup".NlsNeutral(), command, parameter);
        }

        public static MenuItem NewMemoMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__New_Memo.UiString(), "UI/Entities/Memo".NlsNeutral(), command);
        }

        public static MenuItem ConvertToDocumentMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Convert_to_Document.UiString(), "UI/Commands/Memos/MemoToDoc".NlsNeutral(), command);
        }

        public static MenuItem MergeQuotationsMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Merge.UiString(), "UI/Commands/Quotations/MergeQuotations".NlsNeutral(), command);
        }

        /// <summary>
        /// Optional parameter; the default null leaves CommandParameter unset, so the command must
        /// work without one.
        /// </summary>
        public static MenuItem ApplyCodesMenuItem(ICommand command, Object? parameter = null)
        {
            return GetMenuItem(UiStrings.Global__Apply_Codes.UiString(), "UI/Commands/Quotations/AddCoding".NlsNeutral(), command, parameter);
        }

        /// <summary>
        /// Same optional-parameter handling as ApplyCodesMenuItem, with the in-vivo coding icon.
        /// </summary>
        public static MenuItem CodeInVivoMenuItem(ICommand command, Object? parameter = null)
        {
            return GetMenuItem(UiStrings.Global__Code_in_Vivo.UiString(), "UI/Commands/Quotations/InVivoCoding".NlsNeutral(), command, parameter);
        }

        public static MenuItem QuickCodingMenuItem(ICommand command, Object? parameter = null)
        {
            return GetMenuItem(UiStrings.Global__Quick_Coding.UiString(), "UI/Commands/Quotations/QuickCoding".NlsNeutral(), command, parameter);
        }

        /// <summary>
        /// The header comes from a StandardDocumentBusinessLogic string entry rather than a Global
        /// one.
        /// </summary>
        public static MenuItem CreateLinkSourceMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.StandardDocumentBusinessLogic__Create_Link_Source.UiString(), "UI/Commands/Quotations/HyperLinkStart".NlsNeutral(), command);
        }

        public static MenuItem CreateQuotationMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Create_Quotation.UiString(), "UI/Entities/GenericQuotation".NlsNeutral(), command);
        }
        /// <summary>
        /// The header is the Files string, so this item is labeled by what it imports rather than
        /// by a verb.
        /// </summary>
        public static MenuItem ImportFileMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.MenuItemFactory__Files.UiString(), "UI/Common/File".NlsNeutral(), command);
        }

        public static MenuItem ImportFolderMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__All_from_Folder.UiString(), FolderIconConverter.DefaultIconPath, command);
        }

        public static MenuItem LinkedAudioVideoMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Linked_Audio_Video.UiString(), "UI/Entities/LinkedVideoDocument".NlsNeutral(), command);
        }

        public static MenuItem NewGeoDocumentMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__New_Geo_Document.UiString(), "UI/Entities/GeoDocument".NlsNeutral(), command);
        }

        public static MenuItem NewTextDocumentMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__New_Text_Document.UiString(), "UI/Entities/TextDocument".NlsNeutral(), command);
        }

        /// <summary>
        /// The parameter is forwarded unchanged; null leaves CommandParameter unset.
        /// </summary>
        public static MenuItem PasteMenuItem(ICommand command, Object? parameter = null)
        {
            return GetMenuItem(UiStrings.Global__Paste.UiString(), "UI/Common/Paste".NlsNeutral(), command, parameter);
        }
        /// <summary>
        /// The header must come from the caller, with no fallback. The parameter slot is passed as
        /// null explicitly so that disabledReason reaches its position in GetMenuItem.
        /// </summary>
        public static MenuItem UnlinkMenuItem(ICommand command, string header, string? disabledReason = null)
        {
            return GetMenuItem(header, "UI/Commands/Links/Unlink".NlsNeutral(), command, null, disabledReason);
        }

        public static MenuItem ReverseLinkMenuItem(ICommand command)
        {
            return GetMenuItem(UiStrings.Global__Reverse_Link.UiString(), "UI/Commands/Links/ReverseLink".NlsNeutral(), command);
        }

        /// <summary>
        /// Shares the generic quotation icon with CreateQuotationMenuItem and
        /// ShowQuotationInDocumentMenuItem; the optional parameter is forwarded unchanged.
        /// </summary>
        public static MenuItem CreateFreeQuotationMenuItem(ICommand command, Object? parameter = null)
        {
            return GetMenuItem(UiStrings.Global__Create_Free_Quotation.UiString(), "UI/Entities/GenericQuotation".NlsNeutral(), command, parameter);
        }

        /// <summary>
        /// Unlike the other members, this returns nothing and adds items straight into the given
        /// menu. A new LinkMenuBuilder is made per call from the session and entity. UiService is
        /// assigned before BuildContextMenu runs, so the builder holds the service, possibly null,
        /// during that call. insertLinksItem is passed on unchanged.
        /// </summary>
        public static void LinksMenuItem(ContextMenu menu, ProjectSession session, Entity entity, bool insertLinksItem = true, IUiService? service = null, bool addMemoItem = true)
        {
            var builder = new LinkMenuBuilder(session, entity);
            builder.UiService = service;
            builder.BuildContextMenu(menu, insertLinksItem);

            // The memo item is appended after BuildContextMenu, so it lands after everything the
            // builder added; passing addMemoItem false omits it.
            if (addMemoItem)
                menu.Items.Add(builder.GetNewMemoItem());
        }
    }
}
