using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Services
{
    /// <summary>
    /// Copies selection to memo and shows memo in network.
    /// If the memo already exists it just shows the memo.
    /// If anything else is selected the memo will be different on next show.
    /// </summary>
    public abstract class AddEntitiesToNetworkService : ServiceBase<AddEntitiesToNetworkService.Parameters>
    {
        public AddEntitiesToNetworkService() { }

        /// <summary>
        /// Returns Normal merit, so any derived service is capable by default unless it overrides
        /// this.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // please override in derived class!
            return ServiceMerit.Normal;
        }

        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
            // Entities may be empty, but PrimaryContent must be set before the service runs.
            Contract.RequiresNotNull(parameters.PrimaryContent, nameof(parameters.PrimaryContent));
        }

        public record Parameters
        {
            /// <summary>
            /// The setters are private, so these values are fixed once a constructor has run.
            /// </summary>
            public IContentProvider PrimaryContent { get; private set; }
            public List<Entity> Entities { get; private set; }
            public Memo Memo { get; private set; }
            public NetworkView Network { get; private set; }

            public Parameters(IContentProvider content)
            {
                PrimaryContent = content;
                // Every constructor chains here, so Entities is never null even when nothing is
                // selected.
                Entities = new List<Entity>();
            }
            public Parameters(IContentProvider content, List<Entity> entities) : this(content)
            {
                // The given entities are copied into a new list, so later changes to the caller's
                // list are not seen here.
                Entities.AddRange(entities);
            }
            public Parameters(IContentProvider content, Entity entity) : this(content)
            {
                Entities.Add(entity);
            }
        }
    }
}
