using NLog;

namespace RENVETIX.ElsaTia.Common.Configuration;

 public abstract class ConfigurationParameter
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    
    protected ConfigurationParameter(string key, string? defaultValue = null)
    {
        Key = key;
        // Key prefixed and upper-snake-cased, e.g. a key "ApiUrl" would likely map to
        // RENVETIX_API_URL, depending on ToSnakeCase.
        EnvironmentVariableName = $"{nameof(RENVETIX)}_" + key.ToSnakeCase().ToUpper();
        DefaultValue = defaultValue ?? string.Empty;
    }

    public string Key { get; }
    
    public string EnvironmentVariableName { get; }
    
    public string DefaultValue { get; }
    
    /// <summary>
    /// Null, empty or whitespace falls back to the default; derived classes can add stricter
    /// checks.
    /// </summary>
    public virtual string ValidatedValue(string? value)
    {
        if (!string.IsNullOrWhiteSpace(value))
        {
            return value;
        }

        return UseDefaultValue(value);
    }
    
    protected virtual string? HelpInfo => null;

    /// <summary>
    /// The value's first letter in upper case, or an empty string for an empty value, so that a
    /// switch over the first letter falls back to the default for it.
    /// </summary>
    protected static string FirstLetter(string value) => value.Length > 0 ? value.ToUpper()[..1] : string.Empty;

    protected string UseDefaultValue(string? invalidValue)
    {
        // Skips the trace when the value already equals the default.
        if (Log.IsTraceEnabled && invalidValue != DefaultValue)
        {
            Log.Trace("Invalid value {InvalidValue} for configuration parameter {Key} (environment variable {EnvironmentVariableName}), using default value {DefaultValue}",
                      invalidValue,
                      Key,
                      EnvironmentVariableName,
                      DefaultValue);
        }

        if (HelpInfo is { } helpInfo)
        {
            Log.Info(helpInfo);
        }

        return DefaultValue;
    }
}
