/*
 * Operations on the live document: getting its analytics Document, saving within a work-unit
 * context, and converting a DevExpress position with a click count into a RichEditTextLocation.
 */
using DevExpress.XtraRichEdit.API.Native;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent
{
    internal interface ILiveContent
    {
        RENVETIX.ElsaTia.Common.Text.Analytics.Document GetDocument();

        DocumentSaveResult EnsureDocumentSaved(Func<Func<WorkUnit, WorkUnit.WorkOutcome>, WorkUnit.WorkOutcome> workUnitContext);
        /// <summary>
        /// Returns an object and also writes results through three ref ranges, so callers must pass
        /// definitely assigned variables.
        /// </summary>
        object GetTextLocationProperties(DocumentRange documentRange, bool expandLocationsInUnmappedRegions, bool mustBePermanentLocation, object existingVersionCookie, 
            ref TextRange textRange, ref Range naturalRange, ref Range paragraphRange);
        RichEditTextLocation ConvertAndExpandPosition(DocumentPosition documentPosition, int clickCount);
    }
}
