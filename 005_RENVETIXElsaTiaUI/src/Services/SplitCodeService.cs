using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;


namespace RENVETIX.ElsaTia.UI.Services
{
	/// <summary>
	/// Abstract base class for services that split a code into sub codes
	/// </summary>
	public abstract class SplitCodeService : ServiceBase<SplitCodeService.Parameters, bool>
	{

		#region Nested type: Parameters
		/// <summary>
			/// Parameter class for <see cref="SplitCodeService"/>
			/// </summary>
		public class Parameters
		{
			/// <summary>
				/// The source code to be split
				/// </summary>
			public Tag SourceCode
			{
				get;
			}

			/// <summary>
				/// <see cref="IUiService"/> instance
				/// </summary>
			public IUiService Service
			{
				get;
			}

			/// <summary>
				/// Constructs an instance of this class
				/// </summary>
			public Parameters(Tag source, IUiService service)
			{
				Contract.RequiresNotNull(source, "source");
				Contract.RequiresNotNull(service, "service");
				SourceCode = source;
				Service = service;
			}
		}
		#endregion

		#region Properties
		/// <summary>
			/// Gets the <see cref="Session"/>
			/// </summary>
		public ProjectUiSession Session
		{
			get;
		}

		#endregion

		#region Executing
		/// <summary>
			/// Executes the <see cref="SplitCodeService"/>
			/// </summary>
		public static ServiceResult<SplitCodeService, bool> Execute(ProjectUiSession session, Tag sourceCode, IUiService uiService = null)
		{
			Contract.RequiresNotNull(sourceCode, "sourceCode");

			// Without a UI service, the one of the session's main window is used.
			var parameter = new Parameters(sourceCode, uiService ?? session.MainWindow.UiService);
			// The result reports success as a bool from the concrete split implementation.
			return session.ExecuteService<SplitCodeService, Parameters, bool>(parameter);
		}
		#endregion

		#region Constructor
		/// <summary>
			/// Creates an instance of this class
			/// </summary>
		public SplitCodeService(ProjectUiSession session)
		{
			this.Session = session;
		}
		#endregion

		#region Implementation

		/// <summary>
			/// Checks service parameters
			/// </summary>
		protected override void CheckParameters(Parameters parameters)
		{
			Contract.RequiresNotNull(parameters, nameof(parameters));
			// SourceCode is already checked in the Parameters constructor; this repeats the check
			// at the service boundary.
			Contract.RequiresNotNull(parameters.SourceCode, nameof(parameters.SourceCode));
		}

		#endregion
	}
}
