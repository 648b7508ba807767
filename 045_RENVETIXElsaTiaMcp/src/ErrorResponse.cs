/*
 * Wraps a single ErrorDetail, which starts as a new instance rather than null.
 */
namespace RENVETIX.ElsaTia.Mcp;

public sealed class ErrorResponse
{
        public ErrorDetail Error { get; init; } = new();
}
