namespace RENVETIX.ElsaTia.Model.Core
{
	public partial class WorkUnit
	{
		/// <summary>
		/// Client of a work unit that runs asynchronously: it shows status and progress while the
		/// work runs and receives the finished work unit (or the cancellation or error).
		/// </summary>
		public interface IAsyncExecutionClient : IExecuteAsynchronouslyClient<WorkUnit>
		{
		}
	}
}
