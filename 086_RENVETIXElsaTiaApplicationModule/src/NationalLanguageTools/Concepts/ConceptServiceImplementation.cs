/*
 * Opens the concepts panel for a classification and its entities. InternalQueryMerit reports
 * NotAvailable for every parameter set. InternalExecute records a telemetry event and builds the
 * control. It then adds the control to the region as a primary item, using the stored window-open
 * option or Inline, sets the item's icon and activates it. Only after that does it load the
 * concepts.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Concepts;

public class ConceptServiceImplementation : ConceptService
{
    public ConceptServiceImplementation(ProjectUiSession session) : base(session)
    {
    }
    
    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        return new ServiceMerit(ServiceMerit.MeritEnum.NotAvailable);
    }

    protected override void InternalExecute(Parameters parameters)
    {
        ITelemetry.TrackEvent("Feature.Analysis.Concepts");
        var conceptControl = new ConceptsControl(parameters.Classification, parameters.Entities.ToList(), Session);
        var ap = new AddPrimaryItemParameters(UiStrings.PDFDocumentToolbarTemplates__Concepts_〳ParenOpen〵AI〳ParenClose〵.UiString(), conceptControl, false);
        ap.OpenOption = GetWindowOpenOption();
        var pi = parameters.Region.AddItem(ap);
        
        pi.IconPath = "UI/Commands/Documents/OpenConcepts".NlsNeutral();
        pi.MakeActive();
        // Concepts load only after the control is placed in the region and made active.
        conceptControl.LoadConcepts();
    }
    
    private WindowOpenOption GetWindowOpenOption()
    {
        // The setting is stored as an int and cast to WindowOpenOption; when it is absent, the
        // panel opens Inline.
        if (((ProjectSession)Session).ApplicationSession.HasSetting<int>(ConceptsControl.OpenOptionSetting))
        {
            return (WindowOpenOption)((ProjectSession)Session).ApplicationSession.GetSetting<int>(ConceptsControl.OpenOptionSetting);
        }
        return WindowOpenOption.Inline;
    }
}
