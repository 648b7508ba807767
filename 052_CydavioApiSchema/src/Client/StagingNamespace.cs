/*
 * Holds an endpoint-name suffix constant visible only inside this assembly.
 */
using System.Runtime.CompilerServices;

namespace Cydavio.Api.Schema.Client
{
	internal static class StagingNamespace
	{
		public const string EndpointName = "-sbx";
	}
}
