using System;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange;

/// <summary>
/// Small helpers that the exchange model's readers call on values and format strings.
/// </summary>
internal static class ScopeExtensions
{
	/// <summary>
	/// Hands the value to the action; with the null-conditional operator the action runs only for a
	/// value that is present.
	/// </summary>
	public static void Let<T>(this T value, Action<T> action) => action(value);

	/// <summary>
	/// Formats the string with the arguments (<see cref="string.Format(string, object[])"/>).
	/// </summary>
	public static string FormatUsing(this string format, params object[] args) => string.Format(format, args);
}
