namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal
{
	public class OpenAINavigationArgs
	{
		/// <summary>
		/// Only this assembly can create the arguments; other code only receives them.
		/// </summary>
		internal OpenAINavigationArgs (NavigationOperation operation)
		{
			Operation = operation;
		}

		/// <summary>
		/// Gets the requested <see cref="NavigationOperation"/>.
		/// </summary>
		internal NavigationOperation Operation { get; }
	}
}
