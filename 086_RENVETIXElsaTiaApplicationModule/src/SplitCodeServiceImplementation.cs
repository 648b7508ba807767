/*
 * Runs the split-code command for one code. It chooses a split operation from the code's effective
 * type, shows the split control in a modal OK/Cancel dialog, and, when OK is pressed, builds a
 * SplitCodeAction from the control's configuration and runs it as a work unit if it is valid.
 * After a valid split, it offers to delete the original code if none of its outgoing links still
 * targets a quotation. It then offers to delete quotations from the configuration that no code
 * links to anymore. The method returns true whenever the dialog is confirmed and false when it is
 * cancelled.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using System.Linq;
using static RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools
{
    internal class SplitCodeServiceImplementation : SplitCodeService
    {
        public SplitCodeServiceImplementation(ProjectUiSession session) : base(session)
        {
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return new ServiceMerit(ServiceMerit.MeritEnum.Specialist);
        }

        protected override bool InternalExecute(Parameters parameters)
        {
            IUiService uiService = parameters.Service;

            Tag originalTag = parameters.SourceCode;

            // Smart codes start in SplitByConditions mode, and every other code starts as
            // DoNotSplit. This operation is passed to the control and also selects the dialog
            // title below.
            SplitOperation operation = SplitOperation.DoNotSplit;

            if (originalTag.EffectiveType == EffectiveType.Smart)
            {
                operation = SplitOperation.SplitByConditions;
            }
            
            var splitCodeView = new SplitCodes.SplitCodeControl(base.Session, parameters.Service, operation, originalTag);

            UiString titleString = UiString.Empty;

            // Only SplitIntoSubTags gets the "into subcodes" title. Every other value, including
            // unknown ones, uses the plain split title.
            switch (operation)
            {
                case SplitOperation.DoNotSplit:
                    titleString = String.Format(RENVETIX.ElsaTia.I18N.UiStrings.Global__Split_Code〳Colon〵_〳0〵, originalTag.LocalName).UiString();
                    break;

                case SplitOperation.SplitByConditions:
                    titleString = String.Format(RENVETIX.ElsaTia.I18N.UiStrings.Global__Split_Code〳Colon〵_〳0〵, originalTag.LocalName).UiString();
                    break;

                case SplitOperation.SplitIntoSubTags:
                    titleString = String.Format(RENVETIX.ElsaTia.I18N.UiStrings.Global__Split_Code_〳0〵_into_Subcodes, originalTag.LocalName).UiString();
                    break;

                default:
                    titleString = String.Format(RENVETIX.ElsaTia.I18N.UiStrings.Global__Split_Code〳Colon〵_〳0〵, originalTag.LocalName).UiString();
                    break;
            }

            var buttonsViewModel = new ButtonsViewModel(new ButtonsConfiguration() { IsModal = true, ButtonsType = MessageButtons.OkCancel, OKButtonContent = Global__Split_Code.UiString(), OKButtonToolTip = Global__Create_new_codes_using_the_code_names_in_the.UiString(), CancelButtonContent = Global__Cancel.UiString() });

            var splitCodeViewModel = AtlasDialog.ModalDialog(splitCodeView, titleString, buttonsViewModel);

            // ShowDialog returns a nullable bool, and GetValueOrDefault turns null into false, so
            // a dialog closed without a result is handled like Cancel.
            if (parameters.Service.ShowDialog(splitCodeViewModel).GetValueOrDefault())
            {
                // The configuration is read from the control after the dialog closes, so it holds
                // the user's choices.
                SplitTagConfiguration configuration = splitCodeView.Configuration;
                SplitCodeAction action = new SplitCodeAction(base.Session, configuration);
                    
                // An invalid action skips the split and both deletion prompts, but still records
                // telemetry and returns true.
                if (action.IsValid())
                {
                    uiService.ExecuteWork(false, Global__Split_Code.UiString(), Global__Split_Code.UiString(), SplitCodeServiceImplementation__Code_Split.UiString(), (wu) => { action.Execute(wu); return WorkUnit.WorkOutcome.OK; });

                    // The original-code prompt runs before the orphan prompt. Each prompt asks
                    // separately and runs its own work unit.
                    DeleteOriginalTag(originalTag, uiService);
                    DeleteOrphanQuotations(configuration, uiService);
                }
                
                ITelemetry.TrackEvent("Feature.Tools.SplitCode");
                return true;
            }
            
            
            return false;
        }

        /// <summary>
        /// Deletion of the original code requires three things in order: no outgoing link to a
        /// quotation, a valid delete action, and a Yes answer. If any of them fails, nothing is
        /// asked or done.
        /// </summary>
        private void DeleteOriginalTag(Tag originalTag, IUiService service)
        {
            // Deletion is offered only if no outgoing link from the original code targets a
            // quotation.
            if (DoesNotCode(originalTag))
            {
                DeleteTagsAction deleteAction = new DeleteTagsAction(Session, new List<Tag>() { originalTag });

                if (deleteAction.IsValid())
                {
                    MessageResult result = service.Ask(
                            SplitCodeServiceImplementation__The_original_code_is_no_longer_assigned_to_any.UiString(),
                            SplitCodeServiceImplementation__Delete_Original_Code.UiString(), MessageButtons.YesNo);

                    if (result == MessageResult.Yes)
                    {
                        service.ExecuteWork(false, Global__Delete_Code.UiString(), Global__Delete_Code.UiString(), Global__Code_Deleted.UiString(), (wu) => { deleteAction.Execute(wu); return WorkUnit.WorkOutcome.OK; });
                    }
                }
            }

        }

        /// <summary>
        /// Orphans come only from the quotations named in the configuration. One orphan is named by
        /// its full display name in the question, and several are counted, so three orphans produce
        /// the plural message with 3.
        /// </summary>
        private void DeleteOrphanQuotations(SplitTagConfiguration configuration, IUiService service)
        {
            List<Quotation> quotationsToDelete = GerOrphanQuotations(configuration);

            if (quotationsToDelete.Any())
            {
                UiString questionText = UiString.Empty;

                if (quotationsToDelete.Count == 1)
                {
                    questionText = string.Format(SplitCodeServiceImplementation__Quotation_〳0〵_has_no_remaining_codings〳Period〵_Would_you_like, quotationsToDelete[0].FullDisplayName).UiString();
                }

                else
                {
                    questionText = string.Format(SplitCodeServiceImplementation__〳0〵_quotations_have_no_remaining_codings〳Period〵_Would_you_like, quotationsToDelete.Count).UiString();
                }

                if (service.Ask(questionText, Global__Delete_Orphaned_Quotations.UiString(), MessageButtons.YesNo) == MessageResult.Yes)
                {
                    DeleteQuotationsAction deleteAction = new DeleteQuotationsAction(Session, quotationsToDelete);

                    service.ExecuteWork(false, Global__Delete_Quotations.UiString(), Global__Delete_Quotations.UiString(), Global__Quotations_Deleted.UiString(), (wu) => { deleteAction.Execute(wu); return WorkUnit.WorkOutcome.OK; });
                }


            }
        }

        /// <summary>
        /// Links with a null target are ignored. A code whose only links point to entities that are
        /// not quotations counts as not coding and can be offered for deletion.
        /// </summary>
        private bool DoesNotCode(Tag tag)
        {
            return tag.OutgoingLinks.Where(l => l.Target != null && l.TargetType == EntityType.Quotation).ToList().Count == 0;
        }

        /// <summary>
        /// Returns a new list in the configuration's quotation order, or an empty list when none
        /// are orphaned.
        /// </summary>
        private List<Quotation> GerOrphanQuotations(SplitTagConfiguration configuration)
        {
            List<Quotation> orphanQuotations = new List<Quotation>();

            foreach(Quotation quotation in configuration.Quotations)
            {
                // A quotation counts as orphaned when it has no incoming link whose source is a
                // code. Incoming links from any other source type do not keep
                // it.
                if(!quotation.IncomingLinks.Where(l => l.Source != null && l.SourceType == EntityType.Tag).ToList().Any())
                {
                    orphanQuotations.Add(quotation);
                }
            }
                

            return orphanQuotations;
        }
    }
}
