/*
 * Serves a variable-value request by building a VariableValueMultipleVariablesDialog from the
 * request's defaults, targets and variables. It wraps the dialog in a modal OK/Cancel box and
 * hands that box to the request's UI service. The dialog's entry holders come back only when the
 * box reports true.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.DragAndDrop.VariableValues;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.UI.Framework.DragAndDrop;

internal sealed class DefaultShowVariableValueDialogService : ShowVariableValueDialogService
{
    protected override IEnumerable<EntryHolder> InternalExecute(Parameters parameters)
    {
        if (parameters.Type == Parameters.TypeEnum.MultipleTargets)
        {
            // Requests of type MultipleTargets are refused before any dialog is built.
            throw new NotSupportedException();
        }

        // Setting these properties triggers the dialog's entry-holder regeneration, which is what
        // fills in the Heading read on the next line.
        VariableValueDialog theDialog = new VariableValueMultipleVariablesDialog { DefaultValues = parameters.DefaultValues, Targets = parameters.Targets, Variables = parameters.Variables };
        var theBox = AtlasDialog.ModalDialog(theDialog, theDialog.Heading.UiString(), MessageButtons.OKCancel, MessageResult.OK);
        bool? result = parameters.UiService.ShowDialog(theBox);

        // Only a true result from ShowDialog returns the entry holders; false or null
        // yields null.
        return result == true ? theDialog.EntryHolders : null;
    }

    /// <summary>
    /// Reports Normal merit for every request, including MultipleTargets ones that InternalExecute
    /// rejects.
    /// </summary>
    protected override ServiceMerit InternalQueryMerit(Parameters parameters) => ServiceMerit.Normal;
}
