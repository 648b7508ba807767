/*
 * Keeps the last five top-level performance parameters and the one currently open on the
 * dispatcher thread, so nested timings on that thread form a tree. A parameter calls LogEnter when
 * it is created and LogExit when it stops. On the dispatcher thread, the previous current
 * parameter becomes its parent. Off that thread, it is logged as a root with level -1 and leaves
 * CurrentParameter untouched. LogsInformation prints the kept roots newest first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Documents.Diagnostics
{
	public class PerformanceMonitor : IPerformanceMonitor
	{
		#region public properties

		public readonly Dispatcher Dispatcher;

		public bool IsTracingEnabled
		{
			get;
			set;
		}
		#endregion

		#region private data

		internal volatile PerformanceParameterBase CurrentParameter;

		/// <summary>
		/// Capacity is one more than MaxLogs because Enqueue runs before the trim.
		/// </summary>
		private readonly Queue<PerformanceParameterBase> Logs = new Queue<PerformanceParameterBase>(1 + MaxLogs);
		private const int MaxLogs = 5;
		#endregion
		#region creation

		public PerformanceMonitor(Dispatcher dispatcher)
		{
			Contract.RequiresNotNull(dispatcher, "dispatcher");

			Dispatcher = dispatcher;
        }
		#endregion

		#region IPerformanceMonitor Members
		int IPerformanceMonitor.LogEnter(PerformanceParameterBase parameter, out PerformanceParameterBase parent)
		{
			if(Dispatcher.CheckAccess())
			{
				parent = CurrentParameter;
				CurrentParameter = parameter;
				if(parent == null)
				{
					LogParameter(parameter);
					return 0;
				}
				else
				{
					parent.LogChild(parameter);
					return parameter.Level + 1;
				}
			}
			else
			{
				LogParameter(parameter);

				parent = null;
				return -1;
			}
		}

		void IPerformanceMonitor.LogExit(PerformanceParameterBase parameter, PerformanceParameterBase parent)
		{
			// Level -1 marks a parameter logged off the dispatcher thread, which never became
			// current, so it must not restore CurrentParameter.
			if (parameter.Level != -1)
				CurrentParameter = parent;
		}
		#endregion

		#region private methods

		private void LogParameter(PerformanceParameterBase parameter)
		{
			lock (Logs)
			{
				Logs.Enqueue(parameter);
				if (Logs.Count > PerformanceMonitor.MaxLogs)
					Logs.Dequeue();
			}
		}
		#endregion

		#region public methods

		public string LogsInformation
		{
			get
			{
				StringBuilder sb = new StringBuilder();

				PerformanceParameterBase[] parameters;
				lock (Logs)
					parameters = this.Logs.ToArray();

				for(int l = parameters.Length - 1; l >= 0; l--)
					parameters[l].PrintLogInformation(sb);

				return sb.ToString();
			}
		}

		public void ClearLogs()
		{
			lock (Logs)
				this.Logs.Clear();
		}
		#endregion
	}
}
