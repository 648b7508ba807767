/*
 * Wraps one legacy project validation result as a WPF view model whose properties give bindings a
 * topic, descriptions, an unresolved flag and an optional action button. The constructor picks the
 * case from the runtime type of the result: a special-path resource, a password resource, or a
 * result with no resource. For the resource cases it fills the texts through the matching
 * UpdateDynamicProperties overload. When the resource is fixable, FixCommand calls a Change method
 * that asks the interaction service to edit the resource. If the service reports success, that
 * method recomputes the texts and IsUnresolved from the resource's new state.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Legacy;
using System;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Legacy.I18N;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import;

namespace RENVETIX.ElsaTia.ApplicationModules.Legacy.Internal
{
    /// <summary>
    /// Derives from DependencyObject so that the registered properties below notify WPF bindings
    /// when they are set after construction, as happens after a successful change made through the
    /// command.
    /// </summary>
    public class LegacyProjectValidationResultViewModel : DependencyObject
    {
        #region Properties, dependency properties
        /// <summary>
        /// Defaults to true. Results with no resource never call UpdateIsUnresolved, so for them
        /// the view sees this default.
        /// </summary>
        public static readonly DependencyProperty IsUnresolvedProperty = DependencyProperty.Register(
            "IsUnresolved",
            typeof(bool),
            typeof(LegacyProjectValidationResultViewModel),
            new PropertyMetadata(true));

        public bool IsUnresolved
        {
            get { return (bool)GetValue(IsUnresolvedProperty); }
            set { SetValue(IsUnresolvedProperty, value); }
        }

        /// <summary>
        /// Topic, SupportsAction, ButtonImageName and FixCommand are plain properties without
        /// change notification. Only the constructor assigns them, so bindings read them once.
        /// </summary>
        public string Topic
        {
            get;
            private set;
        }

        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
            "Description",
            typeof(string),
            typeof(LegacyProjectValidationResultViewModel),
            new PropertyMetadata(String.Empty));

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        /// <summary>
        /// Only special-path resources set this longer text. For password resources and for results
        /// with no resource it keeps the empty default.
        /// </summary>
        public static readonly DependencyProperty ExtendedDescriptionProperty = DependencyProperty.Register(
          "ExtendedDescription",
          typeof(string),
          typeof(LegacyProjectValidationResultViewModel),
          new PropertyMetadata(String.Empty));

        public string ExtendedDescription
        {
            get { return (string)GetValue(ExtendedDescriptionProperty); }
            set { SetValue(ExtendedDescriptionProperty, value); }
        }

        public bool SupportsAction
        {
            get;
            private set;
        }

        public string ButtonImageName
        {
            get;
            private set;
        }

        /// <summary>
        /// Registered without metadata, so its default is null. It gets a value only for a fixable
        /// special-path resource, or for a password resource that is available or fixable.
        /// </summary>
        public static readonly DependencyProperty ButtonTipTextProperty = DependencyProperty.Register(
            "ButtonTipText",
            typeof(string),
            typeof(LegacyProjectValidationResultViewModel));

        public string ButtonTipText
        {
            get { return (string)GetValue(ButtonTipTextProperty); }
            set { SetValue(ButtonTipTextProperty, value); }
        }

        #endregion


        /// <summary>
        /// Kept so that UpdateIsUnresolved can read the result's own IsUnresolved again after its
        /// resource changes.
        /// </summary>
        private LegacyProjectValidationResult ModelResult;
        /// <summary>
        /// Performs the user-facing edit of a resource. Its bool result decides whether this view
        /// model refreshes its texts.
        /// </summary>
        private readonly ILegacyProjectValidationViewModelInteractionService InteractionService;


        public System.Windows.Input.ICommand FixCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Every path through the constructor sets Topic and SupportsAction. It throws
        /// NotSupportedException for a resource type it does not handle.
        /// </summary>
        internal LegacyProjectValidationResultViewModel(LegacyProjectValidationResult res, ILegacyProjectValidationViewModelInteractionService interactionService)
        {
            InteractionService = interactionService;
            // Starts as a command that does nothing, so the binding always has a command even when
            // no action is offered. It is replaced below only when SupportsAction is true.
            FixCommand = new RENVETIX.ElsaTia.UI.GenericCommand(() => { });
            ModelResult = res;
            ButtonTipText = null;

            if (ModelResult is LegacyProjectResourceBasedValidationResult)
            {
                var projResultRes = ModelResult as LegacyProjectResourceBasedValidationResult;
                // In both resource branches, IsFixable decides whether the button image, the
                // tooltip and the real command are set up.
                SupportsAction = projResultRes.Resource.IsFixable;

                if (projResultRes.Resource is LegacyProjectSpecialPathResource)
                {
                    var resourceSP = projResultRes.Resource as LegacyProjectSpecialPathResource;
                    Topic = SpecialPathDescriptionFor(resourceSP);
                    // Fills Description, ExtendedDescription and IsUnresolved from the resource's
                    // last validation state before any user action.
                    UpdateDynamicProperties(resourceSP);

                    if (SupportsAction)
                    {
                        ButtonImageName = "/RENVETIX.ATLASti.ApplicationModules.Legacy;component/Images/Small/LegacyA7Import_BrowseFolder.png".NlsNeutral();
                        ButtonTipText = UiStrings.LegacyProjectValidationResultViewModel__this_ButtonTipText.UiString();
                        FixCommand = new RENVETIX.ElsaTia.UI.GenericCommand(() => ChangeSecialPathResource(resourceSP));
                    }
                }
                else
                {
                    // A resource that is neither a special path nor a password reaches the
                    // NotSupportedException here, so a new resource type needs its own branch.
                    var resourcePW = projResultRes.Resource as LegacyProjectPasswordResource;
                    if (resourcePW == null)
                        throw new NotSupportedException();

                    Topic = UiStrings.LegacyProjectValidationResultViewModel__this_Topic.UiString();
                    UpdateDynamicProperties(resourcePW);

                    if (SupportsAction)
                    {
                        FixCommand = new RENVETIX.ElsaTia.UI.GenericCommand(() => ChangePasswordResource(resourcePW));
                        ButtonImageName = "/RENVETIX.ATLASti.ApplicationModules.Legacy;component/Images/Small/LegacyA7Import_SetPassword.png".NlsNeutral();
                    }
                }
            }
            else
            {
                // Results with no resource get a fixed topic and offer no action. Their
                // description depends only on whether the result is the missing-documents kind.
                SupportsAction = false;
                Topic = UiStrings.LegacyProjectValidationResultViewModel__this_Topic2.UiString();
                Description = UiStrings.LegacyProjectValidationResultViewModel__this_Description.UiString();

                if (ModelResult is LegacyProjectValidationResultMissingDocuments)
                    Description = UiStrings.LegacyProjectValidationResultViewModel__this_Description2.UiString();
                else
                    Description = UiStrings.LegacyProjectValidationResultViewModel__this_Description3.UiString();
            }

            // Clears the image whenever no action is offered. The tooltip is left as the branches
            // above set it.
            if (!SupportsAction)
                ButtonImageName = null;
        }

        private void UpdateIsUnresolved()
        {
            // A missing model result counts as unresolved. Otherwise the model's own flag is used.
            IsUnresolved = ModelResult == null || ModelResult.IsUnresolved;
        }

        private void UpdateDynamicProperties(LegacyProjectSpecialPathResource resourceSP)
        {
            // Each state yields a short Description and an ExtendedDescription. For Invalid,
            // Missing and NotStandardButOK, the extended text puts the special path into a
            // localized template, or repeats the short text when the path is null or empty. For
            // example, Missing with an empty SpecialPath sets both properties to the same missing
            // text.
            switch (resourceSP.LastValidationState)
            {
                case RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.LegacyProjectResource.ValidationState.ExperimentalPath:
                    // ExperimentalPath shows the path itself as both the short and the extended
                    // text.
                    Description = String.Format("{0}".NlsNeutral(), resourceSP.SpecialPath);
                    ExtendedDescription = Description;
                    break;
                case RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.LegacyProjectResource.ValidationState.Invalid:
                    Description = UiStrings.LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description.UiString();
                    ExtendedDescription = String.IsNullOrEmpty(resourceSP.SpecialPath) ? Description
                        : String.Format(UiStrings.LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription, resourceSP.SpecialPath);
                    break;
                case RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.LegacyProjectResource.ValidationState.Missing:
                    Description = UiStrings.LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description2.UiString();
                    ExtendedDescription = String.IsNullOrEmpty(resourceSP.SpecialPath) ? Description
                        : String.Format(UiStrings.LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription2, resourceSP.SpecialPath);
                    break;
                case RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.LegacyProjectResource.ValidationState.NotStandardButOK:
                    Description = UiStrings.LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description3.UiString();
                    ExtendedDescription = String.IsNullOrEmpty(resourceSP.SpecialPath) ? Description
                        : String.Format(UiStrings.LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription3, resourceSP.SpecialPath);
                    break;
                // Any state without its own case gets one generic text in both properties.
                default:
                    Description = UiStrings.LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description4.UiString();
                    ExtendedDescription = Description;
                    break;
            }

            // Runs last so that the unresolved flag matches the resource state the texts were just
            // built from.
            UpdateIsUnresolved();
        }

        private bool ChangeSecialPathResource(LegacyProjectSpecialPathResource resourceSP)
        {
            // When the service reports no change, the texts stay as they were and false is
            // returned.
            if (!InteractionService.ChangeSecialPathResource(resourceSP))
                return false;

            UpdateDynamicProperties(resourceSP);

            return true;
        }

        private void UpdateDynamicProperties(LegacyProjectPasswordResource resourcePW)
        {
            // There are four outcomes: available with a new password specified, available without
            // one, unavailable but fixable, and unavailable and not fixable. The last outcome sets
            // no tooltip, so ButtonTipText keeps its previous value.
            if (resourcePW.IsAvailable)
            {
                if (resourcePW.NewPasswordIsSpecified)
                {
                    Description = UiStrings.LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description5.UiString();
                    ButtonTipText = UiStrings.LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText.UiString();
                }
                else
                {
                    Description = UiStrings.LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description6.UiString();
                    ButtonTipText = UiStrings.LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText2.UiString();
                }
            }
            else
            {
                if (resourcePW.IsFixable)
                {
                    Description = UiStrings.LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description7.UiString();
                    ButtonTipText = UiStrings.LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText3.UiString();
                }
                else
                {
                    Description = UiStrings.LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description8.UiString();
                }
            }

            UpdateIsUnresolved();
        }

        private bool ChangePasswordResource(LegacyProjectPasswordResource resourcePW)
        {
            // Works like the special-path version: the texts refresh only after the service
            // reports a change.
            if (!InteractionService.ChangePasswordResource(resourcePW))
                return false;

            UpdateDynamicProperties(resourcePW);

            return true;
        }

        internal static string SpecialPathDescriptionFor(LegacyProjectSpecialPathResource resourceSP)
        {
            // Null means that no known id has matched yet, so the fallback below can supply the
            // text.
            string descr = null;
            switch (resourceSP.SpecialPathId)
            {
                case RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.LegacyProjectSpecialPathResource.Id.ProjectDocumentsFolder:
                    descr = UiStrings.LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr.UiString();
                    break;
                case RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.LegacyProjectSpecialPathResource.Id.HyperMediaDocumentsFolder:
                    descr = UiStrings.LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr2.UiString();
                    break;
                case RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.LegacyProjectSpecialPathResource.Id.ConsolidatedDocumentsFolder:
                    descr = UiStrings.LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr3.UiString();
                    break;
                case RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.LegacyProjectSpecialPathResource.Id.ProjectManagedDocumentsFolder:
                    // For this id the resource is read as the project-managed subtype, and its
                    // Name is placed into the localized template.
                    var resourceSPpm = resourceSP as LegacyProjectSpecialPathProjectManagedResource;
                    var uniqueName = resourceSPpm.Name;

                    descr = String.Format(UiStrings.LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr4, uniqueName);
                    break;
            }

            // Ids without a case above fall back to a generic template filled with
            // SpecialPathIdString.
            descr = descr ?? String.Format(UiStrings.LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr5, resourceSP.SpecialPathIdString);

            return descr;
        }
    }
}
