/*
 * Maps member names in serialized JSON through the ToSnakeCase string extension.
 */
using RENVETIX.ElsaTia.Common;
using System.Text.Json;

namespace RENVETIX.ElsaTia.Common.Net
{
    public class SnakeCaseNamingPolicy : JsonNamingPolicy
    {
        public override string ConvertName(string name) => name.ToSnakeCase();
    }
}
