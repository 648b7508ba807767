/*
 * Base for the cache providers: turns a call's arguments into a name-to-value map, with expression
 * arguments rendered as text, and reads a "useCache" flag from that map.
 */
namespace EasyCaching
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public class BaseCacheProvider : IBaseCacheProvider
    {
        /// <summary>
        /// Default lifetime in minutes that both providers add to the current time when SetCache
        /// gets no expiry.
        /// </summary>
        public readonly int ExpirationMinutes = 20;

        public Dictionary<string, object> MapParameters(object[] arguments, ParameterInfo[] getParameters)
        {
            var mappedParameters = new Dictionary<string, object>();

            // getParameters must have at least as many entries as arguments, and a repeated
            // parameter name makes Add throw.
            for (var i = 0; i < arguments.Length; i++)
            {
                var paramName = getParameters[i].Name;
                var paramData = arguments[i];

                switch (paramData)
                {
                    case System.Linq.Expressions.Expression _:
                        var simplifiedExpression = Common.PartialEvaluationTransformer.Transform(((System.Linq.Expressions.Expression)paramData));
                        paramData = simplifiedExpression != null ? simplifiedExpression.ToString() : string.Empty;
                        break;
                }

                mappedParameters.Add(paramName, paramData);
            }

            return mappedParameters;
        }

        public bool IsUseCache(Dictionary<string, object> mappedParameters)
        {
            // Only the exact key "useCache" counts, and only a value that prints as "True" enables
            // caching, so a bool true passes but the string "true" does not.
            var cacheFlag = mappedParameters.FirstOrDefault(s => s.Key == "useCache").Value;
            return (cacheFlag != null && cacheFlag.ToString() == "True");
        }
    }
}
