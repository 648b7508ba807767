using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal
{
	/// <summary>
	/// Defines the interface between the views of the OpenAI coding tool and the logic that performs an ui operation.
	/// </summary>
	public interface IOpenAIToolUiService
	{
		// Brings up the OpenAI coding tool window
		void BringToFront ();
	}
}

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels
{
	/// <summary>
	/// An <see cref="IOpenAIToolUiService"/> that does nothing.
	/// </summary>
	internal class NoOperationOpenAIToolUiService : IOpenAIToolUiService
	{
		/// <summary>
		/// Intentionally empty: stands in where no window can be brought to the front.
		/// </summary>
		public void BringToFront ()
		{
		}
	}
}
