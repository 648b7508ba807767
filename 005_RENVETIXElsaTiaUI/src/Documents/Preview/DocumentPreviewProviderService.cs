using System;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.Documents.Preview;

/// <summary>
///     Service that supplies preview providers
/// </summary>
public abstract class DocumentPreviewProviderService : MultipleProviderServiceBase<DocumentPreviewProviderService.Parameters>
{
    #region parameters

    /// <summary>
    ///     Parameters for the <see cref="DocumentPreviewProviderService" />.
    /// </summary>
    public class Parameters
    {
        /// <summary>
        ///     Service result
        /// </summary>
        public IEnumerable<IDocumentPreviewProvider> Providers => _Providers;

        /// <summary>
        ///     Add a provider to this request
        /// </summary>
        /// <param name="provider"></param>
        public void AddProvider(IDocumentPreviewProvider provider)
        {
            Contract.RequiresNotNull(provider);
            _Providers.Add(provider);
        }

        /// <summary>
        ///     Request preview quality
        /// </summary>
        public PreviewPreference PreviewPreference { get; set; }

        /// <summary>
        ///     Results
        /// </summary>
        private readonly List<IDocumentPreviewProvider> _Providers = [];
    }

    #endregion

    #region special

    /// <summary>
    ///     Preview preferences
    /// </summary>
    public enum PreviewPreference
    {
        /// <summary>
        ///     This is used for active work
        /// </summary>
        Quality,

        /// <summary>
        ///     This is used for display in lists
        /// </summary>
        Speed,

        /// <summary>
        ///     Preview in list contexts
        /// </summary>
        List,

        /// <summary>
        ///     Names the preview services give: a full preview for active work, a reduced one for
        ///     speed, a list preview.
        /// </summary>
        Normal = Quality,
        Standard = Quality,
        FullSize = Quality,
        LowResolution = Speed,
        LimitedSize = Speed,
        PreviewList = List,
        CollectionLists = List,
        Basic = Quality,
        PreviewMore = Quality,
        PreviewMore2 = Speed,
        InternalPreviewOnly = Speed,
        Label = Speed,

        /// <summary>
        ///     The preview adapts to the space it gets; services that tell it apart treat it
        ///     beside Normal.
        /// </summary>
        Adaptive = 3
    }

    #endregion

    #region Service related

    /// <summary>
    ///     Ensure that all parameters are valid
    /// </summary>
    protected override void CheckParameters(Parameters parameters)
    {
        // All parameters are allowed
    }

    #endregion

    /// <summary>
    /// Builds a request with the given preference, lets every registered provider service add to
    /// it, and returns what they added in insertion order.
    /// </summary>
    public static IEnumerable<IDocumentPreviewProvider> Execute(ProjectSession session, PreviewPreference previewPreference)
    {
        Contract.RequiresNotNull(session);

        // The preference travels in the parameters so each contributing service can choose
        // providers for it.
        var parameters = new Parameters { PreviewPreference = previewPreference };
        session.ExecuteMultipleProviderService<DocumentPreviewProviderService, Parameters>(parameters);
        // May be empty if no service added a provider.
        return parameters.Providers;
    }
}
