/*
 * Three-character prefixes for production, staging and development API tokens.
 */
namespace Cydavio.Api.Schema.Client
{
	public static class ApiTokenExtensions
	{
		public const string ProductionPrefix = "lp_";
		public const string StagingPrefix = "ls_";
		public const string DevelopmentPrefix = "ld_";
	}
}
