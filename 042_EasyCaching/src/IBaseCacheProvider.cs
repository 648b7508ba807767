/*
 * Contract shared by both cache providers for mapping call arguments by name and reading the cache
 * flag.
 */
namespace EasyCaching
{
    using System.Collections.Generic;
    using System.Reflection;

    public interface IBaseCacheProvider
    {
        Dictionary<string, object> MapParameters(object[] arguments, ParameterInfo[] getParameters);

        bool IsUseCache(Dictionary<string, object> mappedParameters);
    }
}
