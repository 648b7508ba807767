/*
 * Replaces the hyperlink dialog command with one that shows a HyperlinkControl page in a modal
 * dialog through IUiService. UpdateUIState and ForceExecute both reduce the selection to one range
 * and look up the single hyperlink overlapping it. The command is enabled for an existing link, or
 * for a selection in one paragraph longer than one character. On OK the link is created or
 * retargeted. The document's "Hyperlink" character style is given a single underline and a color
 * if it is not already underlined, then applied to the link range.
 */
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.TextEditor;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
    internal class CustomShowHyperLinkFormCommand : ShowHyperlinkFormCommand, ICustomRichEditCommand
    {
        /// <summary>
        /// This service is used only to show the URL dialog in ForceExecute.
        /// </summary>
        private IUiService UiService;

        public CustomShowHyperLinkFormCommand(IRichEditControl control, IUiService uiService) : base(control)
        {
            UiService = uiService;
        }

        public override void UpdateUIState(ICommandUIState state)
        {
            base.UpdateUIState(state);

            var document = Control?.Document;
            if (document == null)
                return;

            // A selection spanning several paragraphs cannot be linked, so the command is
            // disabled.
            if (document.SelectionSpansMultipleParagraphsSmart())
            {
                state.Enabled = false;
                return;
            }

            var documentRange = document.SingleSelectionSmart();
            if (documentRange == null)
            {
                state.Enabled = false;
                return;
            }

            // Any single overlapping link enables the command, even when the selection is empty,
            // such as a bare caret inside the link.
            var hyperlink = GetRelatedHyperlink(documentRange);
            if (hyperlink != null)
            {
                state.Enabled = true;
                return;
            }

            // Without a link, the selection must be longer than one character. For example, length
            // 2 enables the command, while lengths 0 and 1 do not.
            state.Enabled = documentRange.Length > 1;
        }

        public override void ForceExecute(ICommandUIState state)
        {
            var document = Control?.Document;
            if (document == null)
                return;

            var documentRange = document.SingleSelectionSmart();
            if (documentRange == null)
                return;

            var hyperlink = GetRelatedHyperlink(documentRange);
            // The selection and documentRange are widened to the whole link, which is the range
            // styled and linked later.
            if (hyperlink != null)
            {
                document.Selection = hyperlink.Range;
                documentRange = hyperlink.Range;
            }

            // An empty selection with no link under it stops here.
            if (documentRange.Length == 0)
                return;

            var page = new HyperlinkControl();
            // An existing link pre-fills the page only if its NavigateUri parses as an absolute
            // URI. Relative or unparsable targets leave Url unset.
            if (hyperlink != null && Uri.TryCreate(hyperlink.NavigateUri, UriKind.Absolute, out var existingUri))
                page.Url = existingUri;

            AtlasDialog dialog = AtlasDialog.ModalDialog(page, UiStrings.Global__Hyperlink_Target.UiString(), MessageButtons.OKCancel);
            var dialogResult = UiService.ShowDialog(dialog);

            // Only a confirming result applies the link.
            if (dialogResult == true)
            {
                document.BeginUpdate();

                try
                {
                    // The link is created only after confirmation, so cancelling leaves the
                    // document unchanged.
                    if (hyperlink == null)
                        hyperlink = document.Hyperlinks.Create(documentRange);

                    // The URI's string form becomes the link target and overwrites any previous
                    // target.
                    var uri = page.Url.ToString();
                    hyperlink.NavigateUri = uri;

                    // The style is looked up by name. If the document has no such style, the link
                    // still gets its target but no character formatting.
                    var characterStyle = document.CharacterStyles["Hyperlink".NlsNeutral()];

                    if (characterStyle != null)
                    {
                        var underlineType = characterStyle.Underline;
                        // The style is adjusted only when it is not yet single-underlined. If it
                        // already is, its color is left as it is. The color set is opaque with red
                        // 128, green 0 and blue 0.
                        if (underlineType != UnderlineType.Single)
                        {
                            characterStyle.Underline = UnderlineType.Single;
                            var hyperlinkColor = System.Drawing.Color.FromArgb(255, 128, 0, 0);
                            characterStyle.ForeColor = hyperlinkColor;
                        }
                    }

                    if (characterStyle != null)
                    {
                        // The style is applied to the whole range. When a link was found, that
                        // range was widened earlier to cover the link.
                        var documentCharacters = document.BeginUpdateCharacters(documentRange);
                        documentCharacters.Style = characterStyle;
                        document.EndUpdateCharacters(documentCharacters);
                    }
                }
                finally
                {
                    document.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Returns the one hyperlink whose range overlaps documentRange, with touching ends
        /// counting as overlap. Zero or several matches give null. For example, a selection from 5
        /// to 10 and a link from 10 to 15 overlap, because 5 &lt;= 15 and 10 &gt;= 10.
        /// </summary>
        private Hyperlink GetRelatedHyperlink(DocumentRange documentRange)
        {
            if (documentRange == null)
                return null;

            var hyperlinks = Control?.Document?.Hyperlinks?.Where(hl => documentRange.Start <= hl.Range.End && documentRange.End >= hl.Range.Start);
            // The query is lazy, so Any, Count and First each run the filter over the hyperlinks
            // again.
            if (hyperlinks == null || !hyperlinks.Any() || hyperlinks.Count() > 1)
                return null;

            return hyperlinks.First();
        }
    }
}
