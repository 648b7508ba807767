/*
 * Contract for asynchronously resolving, from an ActionRequest, the URL of the service that should
 * handle it.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cydavio.Api.Schema.Client;

namespace Cydavio.Api.Schema.Actions
{
	public interface IServiceFinder
	{
		/// <summary>
		/// The token defaults to none, so callers may omit it.
		/// </summary>
		Task<string> GetServiceUrlAsync(ActionRequest actionRequest, CancellationToken cancellationToken = default);
	}
}
