using System;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.DragAndDrop;

/// <summary>
/// Dedicated data object to transport all needed linking parameters.
/// </summary>
public class LinksCommandParameters
{
    /// <summary>
    /// Required: Collection of links that should be executed.
    /// </summary>
    public ActionsCollection? Actions { get; set; }

    /// <summary>
    /// Required: <see cref="IUiService"/> for running the actual linking process.
    /// </summary>
    public IUiService? UiService { get; set; }

    /// <summary>
    /// Optional: A delegate that could be used to modify all the <see cref="Links"/> before actually perform them inside the
    /// background worker.
    /// A method to set the linking types to all <see cref="Links"/> could like the following.
    /// LinkCommandParameters.ActionPreProcessor = SetRelationTypeActionPreProcessor(relationType);
    /// </summary>
    public Func<BusinessAction, bool>? ActionPreProcessor { get; set; }

    /// <summary>
    /// Small helper function to make a <see cref="Func{Link, T}"/> that will set the <see cref="RelationType"/> to the given
    /// <see cref="Links"/>.
    /// </summary>
    /// <param name="relationType"><see cref="RelationType"/> that should be set to all <see cref="Links"/>.</param>
    public static Func<BusinessAction, bool> SetRelationTypeActionPreProcessor(RelationType relationType)
    {
        // Actions that are not links pass through untouched; the delegate always returns true, so
        // it never rejects an action.
        return action =>
        {
            if (action is ILinkAction link)
            {
                link.RelationType = relationType;
            }

            return true;
        };
    }

    /// <summary>
    /// Builds a pre-processor that applies the given location merge mode to every quotation merge
    /// action. Any other action is left unchanged and still accepted.
    /// </summary>
    public static Func<BusinessAction, bool> SetMergeTypeActionPreProcessor(LocationMergeMode mode)
    {
        return action =>
        {
            if (action is MergeQuotationsAction mergeQuotationsAction)
            {
                mergeQuotationsAction.LocationMergeMode = mode;
            }

            return true;
        };
    }
}
