/*
 * Turns a selection of tags into a smart-tag query over quotations and lets the user finish it in
 * a dialog. InternalExecute returns at once for an empty tag list. Otherwise it builds a query
 * term: a single tag becomes one elements term, and several tags become a union of one elements
 * term per tag. For tags A and B, the term is A's elements united with B's elements. The term and
 * the session seed a CreateSmartCodeDialogClient, and the dialog is shown through the caller's UI
 * service. A null dialog result counts as false through GetValueOrDefault. The client is executed
 * only when the dialog returns true and the client also reports itself valid.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    //----------------------------------------------------------------------------------------------------
    // Class CreateSmartTagServiceImplementation: implementation of CreateSmartTagService
    //----------------------------------------------------------------------------------------------------
    public class CreateSmartTagServiceImplementation : CreateSmartTagService
    {
        //============================================================================================================================
        // CreateSmartTagServiceImplementation()
        //============================================================================================================================
        #region CreateSmartTagServiceImplementation() ...
        /// <summary>
        /// constructor
        /// </summary>
        public CreateSmartTagServiceImplementation(ProjectUiSession session) : base(session) {}
        #endregion // CreateSmartTagServiceImplementation()
        //============================================================================================================================
        // QueryMeritOverride()
        //============================================================================================================================
        #region QueryMeritOverride()  ...
        /// <summary>
        /// evaluate merit - override
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Reports Priority merit for every parameter set without looking at the tags. An empty
            // selection is therefore caught only later, in InternalExecute, which returns early
            // without showing a dialog.
            return new ServiceMerit(ServiceMerit.MeritEnum.Priority);
        }
        #endregion // QueryMeritOverride()
        //============================================================================================================================
        // RunOverride()
        //============================================================================================================================
        #region RunOverride() ...
        /// <summary>
        /// prepare create smart tag dialog
        /// </summary>
        protected override void InternalExecute(Parameters parameters)
        {
            // Parameter
            List<Tag> tags = parameters.Tags;

            // Verify
            if (!tags.Any()) return;

            // Initialize parameter
            TermComponent<Quotation> term = null;

            // If only one tag
            if(tags.Count == 1) 
            {
                // Update variable
                term = AtomicTerm<Quotation>.NewElementsTerm(tags[0]);
            }
            // If more than one
            else
            {
                // Initialize parameter
                UnionOperator<Quotation> unionOperator = new UnionOperator<Quotation>();

                // Initialize parameter
                IEnumerable<AtomicTerm<Quotation>> terms = tags.Select(t => AtomicTerm<Quotation>.NewElementsTerm(t));

                // Update variable
                term = new Term<Quotation>(unionOperator, terms);
            }

            // Initialize parameter
            CreateSmartCodeDialogClient dialogClient = new CreateSmartCodeDialogClient(Session, term);

            // Create dialog
            bool? result = CreateDialog.Create(parameters.UiService, dialogClient);

            // If OK
            if(result.GetValueOrDefault() && dialogClient.IsValid)
            {
                // Execute
                dialogClient.Execute(parameters.UiService);
            }
        }
        #endregion // RunOverride() ...
    }
}
