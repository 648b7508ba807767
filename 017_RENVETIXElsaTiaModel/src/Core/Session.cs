using System;
using System.ComponentModel;
using System.Diagnostics;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.Model.Core
{
	/// <summary>
	/// Eine Session repräsentiert eine Benutzersitzung und ist Basisklasse von ProjectSession, MetadataSession und potentiell weiteren künftigen Sessionarten.
	/// Zu den Zwecken und Ansprüchen von Sessions, siehe Wiki.md, die Kapitel "Workflow" und "Sessions".
	/// </summary>
	public abstract class Session : IDisposable, INotifyPropertyChanged
	{
		public abstract void Dispose();

		private SessionState _State;

		/// <summary>
		/// <para>Der Status dieser Session.</para>
		/// <para>Zu den hier verfügbaren Zustaenden und Zustandsuebergaengen, siehe Wiki.md, das Kapitel "Sessions".</para>
		/// </summary>
		public SessionState State
		{
			get
			{
				return _State;
			}
			protected internal set
			{
				// Every assignment is logged, even an unchanged value. PropertyChanged is raised
				// only on a real change.
				var propagateEvent = _State != value;
				// Logged before the field is overwritten so the old state is still known.
				LogStateChange(_State, value);
				_State = value;
				if (propagateEvent)
				{
					OnPropertyChanged("State");
				}
			}
		}

		/// <summary>
		/// The unique Identifier of this session
		/// </summary>
		public Guid Id { get; }

		/// <summary>
		/// Zeitpunkt, der angibt, wann die Session zum ersten Mal gestartet wurde
		/// </summary>
		public DateTime Startup { get; }

		#region Custom Props

		/// <summary>
		/// This property can used from within the application model to store session wide properties
		/// </summary>
		public System.Collections.Concurrent.ConcurrentDictionary<object, object> CustomProperties { get; } = new System.Collections.Concurrent.ConcurrentDictionary<object, object>();

		#endregion

		#region Services

		/// <summary>
		/// List of services available in this session
		/// </summary>
		public ServiceRegistry ServiceRegistry { get; } =
			new ServiceRegistry();

		#endregion

		#region DiagnosticTrace

		/// <summary>
		/// One entry per assignment, each with a full stack trace. This list is kept for the
		/// session's lifetime and is not capped, unlike the shared queue.
		/// </summary>
		private readonly System.Collections.Generic.List<string> StateChanges = new System.Collections.Generic.List<string>();

		/// <summary>
		/// Bacause the ATLAS client api is synchronous, it is sometimes necessary to dispose a session in the same thread we are disposing another, yet unrelated session.
		/// Ufortunately this might trigger ThreadSafetyExceptions erronously because we cannot recognize in this moment, which session is causing the exception.
		/// So at least we try to keep track of all state transitions session wide.
		/// Sadly there is not a really robust method to do this in .NET with Finalizers,
		/// because those might run at an indeterminate point in time.
		/// So we use this little hack to keep track of what is happening at the end of dispose process.
		/// </summary>
		protected internal Session()
		{
			Id = Guid.NewGuid();
			Startup = DateTime.Now;
			// Goes through the setter, so the first transition from the field's default value to
			// Active is logged too.
			State = SessionState.Active;
		}
		
		#endregion

		protected void CheckDisposed()
		{
			// Only the Disposed state throws. All other states pass.
			if (State == SessionState.Disposed)
				throw new ObjectDisposedException(this.GetType().Name);
		}

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Called by OnPropertyChanged to raise the PropertyChanged event
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Simple helper to raise the property changed event for a property
		/// </summary>
		/// <param name="propertyName"></param>
		protected void OnPropertyChanged(string propertyName)
		{
			// Snapshot of the handler, so an unsubscribe on another thread between the null check
			// and the call cannot cause a NullReferenceException.
			var copy = System.Threading.Volatile.Read(ref PropertyChanged);
			if (copy != null)
			{
				copy(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region Service/CustomProp Shortcuts

		#region Service

		/// <summary>
		/// Gets the service registry in order to support MEF style service discovery
		/// </summary>
		/// <typeparam name="TService">Type of the class which provides services</typeparam>
		/// <typeparam name="TParameters">Type of the parameter object which providers process</typeparam>
		/// <param name="parameters">parameters which providers process</param>
		/// <returns>The first service with the highest merit or null, if no matching service is found</returns>
		public TService GetService<TService, TParameters>(TParameters parameters)
			where TService : class, IServiceBase<TParameters>
		{
			return this.ServiceRegistry.GetService<TService, TParameters>(parameters);
		}

		/// <summary>
		/// Gets the service registry in order to support MEF style service discovery
		/// </summary>
		/// <typeparam name="TService">Type of the class which provides services</typeparam>
		/// <typeparam name="TParameters">Type of the parameter object which providers process</typeparam>
		/// <param name="parameters">parameters which providers process</param>
		/// <param name="serviceMerit">Merit of the found service</param>
		/// <returns>The first service with the highest merit or null, if no matching service is found</returns>
		public TService GetService<TService, TParameters>(TParameters parameters,
			out ServiceMerit serviceMerit)
			where TService : class, IServiceBase<TParameters>
		{
			return ServiceRegistry.GetService<TService, TParameters>(parameters, out serviceMerit);
		}

		public ServiceResult<TService, TResult> ExecuteService<TService, TParameters, TResult>(TParameters parameters)
			where TService : class, IService<TParameters, TResult>
		{
			return ServiceRegistry.ExecuteService<TService, TParameters, TResult>(parameters);
		}

		public ServiceResult<TService> ExecuteService<TService, TParameters>(TParameters parameters)
			where TService : class, IService<TParameters>
		{
			return ServiceRegistry.ExecuteService<TService, TParameters>(parameters);
		}

		public System.Collections.Generic.IEnumerable<ServiceResult<TService>> ExecuteMultipleProviderService<TService, TParameters>(TParameters parameters)
			where TService : class, IMultipleProviderService<TParameters>
		{
			return ServiceRegistry.ExecuteMultipleProviderService<TService, TParameters>(parameters);
		}
		
		public void RegisterService(Type registrationType, object service)
		{
			ServiceRegistry.RegisterService(registrationType, service);
		}
		#endregion

		#region CustomProp

		/// <summary>
		/// Gets the CustomProperty at the given key or null, of the key does not exist
		/// </summary>
		/// <param name="propertyKey">Key of the custom property ... all instances of TypeToken can be used as keys</param>
		/// <returns>Returns the stored object or null</returns>
		public object GetCustomProperty(object propertyKey)
		{
			// Also returns null when null was stored. Use HasCustomProperty to tell the two apart.
			return CustomProperties.GetValueOrDefault(propertyKey);
		}

		/// <summary>
		/// Checks weather a key for a custom property exists
		/// </summary>
		/// <param name="propertyKey">Key of the custom property ... all instances of TypeToken can be used as keys</param>
		/// <returns>True, if there is an object at the given key</returns>
		public bool HasCustomProperty(object propertyKey)
		{
			return CustomProperties.ContainsKey(propertyKey);
		}

		/// <summary>
		/// Sets a custom property at the given key or overrides the stored value
		/// </summary>
		/// <param name="propertyKey">Key of the custom property ... all instances of TypeToken can be used as keys</param>
		public void SetCustomProperty(object propertyKey, object propertyData)
		{
			// Existing keys are overwritten. Absent keys are added with TryAdd, which keeps any
			// value another thread added first.
			if (HasCustomProperty(propertyKey))
				CustomProperties[propertyKey] = propertyData;
			else
				CustomProperties.TryAdd(propertyKey, propertyData);
		}
		#endregion

		#endregion

		public override string ToString()
		{
			// Uses the hash code, not Id, matching the "#" number in the shared diagnostic log.
			return this.GetType().Name + " #".NlsNeutral() + this.GetHashCode().ToString() + ": ".NlsNeutral() +
				   State.ToString();
		}

		/// <summary>
		/// Löst ein TransitionEvent aus, sofern event-Feld nicht NULL ist.
		/// </summary>
		/// <param name="oldState">Alter Status</param>
		/// <param name="newState">Neuer Status</param>
		private void LogStateChange(SessionState oldState, SessionState newState)
		{
			// "ffffff" gives millionths of a second, so close transitions can still be ordered.
			var transition = $"{DateTime.Now:HH:mm:ss.ffffff}: {oldState} ==> {newState}";
			// A full stack trace is captured on every state change.
			var trace = Environment.StackTrace;
			StateChanges.Add(transition + "\r\n".NlsNeutral() + trace);
			LogStateChange(this, transition, trace);
		}

		public string DiagnosticStateChangeLog => string.Join("\r\n\r\n".NlsNeutral(), StateChanges);

		/// <summary>
		/// This state change log is not specific to this session, but will log all state changes from all sessions
		/// </summary>
		private static readonly System.Collections.Generic.Queue<string> StateChangesDiagnosticLog = new System.Collections.Generic.Queue<string>();
		private const int MaxStateChangesDiagnosticLogEntries = 50;

		/// <summary>
		/// Shared by all sessions, so it is guarded by a lock on the queue itself. It keeps only
		/// the most recent 50 entries.
		/// </summary>
		private static void LogStateChange(Session self, string transition, string stackTrace)
		{
			lock (StateChangesDiagnosticLog)
			{
				var sessionInfo = "{0} #{1} - {2}".NlsNeutral().FormatWith(self.GetType().Name, self.GetHashCode(), self.Id);
				var deepDiagnostic = "{0}: {1}\r\n{2}".NlsNeutral().FormatWith(transition, sessionInfo, stackTrace);
				StateChangesDiagnosticLog.Enqueue(deepDiagnostic);

				// Drops the oldest entries first.
				while (StateChangesDiagnosticLog.Count > MaxStateChangesDiagnosticLogEntries)
				{
					StateChangesDiagnosticLog.Dequeue();
				}
			}
		}

		/// <summary>
		/// Reads under the same lock as the writers. Each entry is followed by two empty lines.
		/// </summary>
		public static string GetGlobalStateChangesDiagnosticLog()
		{
			var sb = new System.Text.StringBuilder();
			lock (StateChangesDiagnosticLog)
			{
				foreach (var entry in StateChangesDiagnosticLog)
				{
					sb.AppendLine(entry);
					sb.AppendLine();
					sb.AppendLine();
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Opens the help first, then records telemetry. Missing topics are tracked as empty
		/// strings.
		/// </summary>
		public virtual void RequestHelp(string mainTopic = null, string subTopic = null)
		{
			var help = new UI.Controls.Web.HelpViewer.HelpViewerInBrowser();
			help.Show(mainTopic, subTopic);

			ITelemetry.TrackEvent(TelemetryCategories.Feature.Help.OfflineHelp,
				new System.Collections.Generic.Dictionary<string, string>
				{
					["MainTopic"] = mainTopic ?? string.Empty, 
					["SubTopic"] = subTopic ?? string.Empty
				});
		}
	}
}
