// Replacement for the cloud processing service, started as a server of its own (dotnet ProcessingService.dll) on the
// address that ASPNETCORE_URLS or RENVETIX_GRPC_UNIX_DOMAIN_SOCKET_FILE names, as the program's GrpcServer<T> (part 015) reads it.
using RENVETIX.ElsaTia.Common.ActiveServerPages;

namespace RENVETIX.ElsaTia.Stubs.ProcessingService;

/// <summary>
/// Hosts the processing service until the process ends.
/// </summary>
public static class Program
{
    /// <summary>Serves <see cref="ProcessingService"/> through the program's gRPC server.</summary>
    public static void Main() => new GrpcServer<ProcessingService>().Start();
}
