/*
 * Declares an asynchronous lookup of a secret value by name. Because Setup always throws
 * NotImplementedException, Global throws unless an implementation was registered in the service
 * registry beforehand.
 */
using RENVETIX.ElsaTia.Common.Services;
using System.Threading;
using System.Threading.Tasks;
using System;

namespace RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;

public interface ISecretsManager : ISingletonService
{
    Task<string> GetSecretAsync(string secretName, CancellationToken cancellationToken = default);
    
    public static ISecretsManager Global => ServiceRegistry.Global.GetSingletonService<ISecretsManager>() ?? Setup();

    public static ISecretsManager Setup()
    {
        throw new NotImplementedException("Secrets Manager is not available for this environment.");
    }
}
