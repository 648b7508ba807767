/*
 * Declares the abstract service that opens a coding tool for one or more quotation locations and
 * returns an ICodingTool. Callers build a Parameters object from quotations or location contexts,
 * then call Execute. Execute hands those parameters to the session's generic ExecuteService, keyed
 * on this abstract type, which produces the concrete service. Subclasses reach the UI session
 * through the Session property.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System.Collections.Generic;
using System.Linq;
using System.Windows;


namespace RENVETIX.ElsaTia.UI.Services
{
    public abstract class CodingToolService : ServiceBase<CodingToolService.Parameters, ICodingTool>
    {
        public class Parameters
        {
            /// <summary>
            /// Set only by a constructor and never null: the parameterless constructor leaves it as
            /// an empty list.
            /// </summary>
            public IReadOnlyList<LocationContext> LocationContexts { get; }
            public Point? Position { get; set; }
            /// <summary>
            /// Starts as Floating unless the caller assigns another mode.
            /// </summary>
            public QuotationCodingToolMode CodingToolMode { get; set; } = QuotationCodingToolMode.Floating;
            public IUiService UiService { get; set; }
            public bool HasPreview { get; set; }
            public SystemPrincipalKind? ActingPrincipal { get; set; }
            public bool NewCodeFollowsPrincipal { get; set; }
            public FloatingPosition? FloatingPosition { get; set; }

            public Parameters()
            {
                LocationContexts = new List<LocationContext>();
            }

            public Parameters(Quotation quotation)
            {
                Contract.RequiresNotNull(quotation, nameof(quotation));

                LocationContexts = new List<LocationContext> { new LocationContext(quotation) };
            }

            public Parameters(IReadOnlyList<Quotation> quotations)
            {
                Contract.RequiresNotNull(quotations, nameof(quotations));

                // Builds one LocationContext per quotation, in input order, and copies them into a
                // new list, so the source list can change afterwards without affecting this one.
                LocationContexts = new List<LocationContext>(quotations.Select(each => new LocationContext(each)));
            }

            public Parameters(IReadOnlyList<LocationContext> locationContexts)
            {
                Contract.RequiresNotNull(locationContexts, nameof(locationContexts));

                // Stores the caller's list as given, without copying, so later changes to that
                // list are visible here.
                LocationContexts = locationContexts;
            }
        }


        public static Size DefaultToolSize
        {
            get
            {
                // Builds a new 300 by 480 size on every read.
                Size result = new(width: 300, height: 480);
                return result;
            }
        }

        public static ServiceResult<CodingToolService, ICodingTool> Execute
            (
            ISession session,
            Parameters parameters
            )
        {
            // Only the session is checked here, so a null parameters object is passed on to
            // ExecuteService unchecked.
            Contract.RequiresNotNull(session, nameof(session));

            return session.ExecuteService<CodingToolService, Parameters, ICodingTool>(parameters);
        }

        public CodingToolService(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));

            Session = session;
        }

        /// <summary>
        /// Uses new to hide the base Session and expose it as a ProjectUiSession. It is set once in
        /// the constructor.
        /// </summary>
        public new ProjectUiSession Session { get; }
    }
}
