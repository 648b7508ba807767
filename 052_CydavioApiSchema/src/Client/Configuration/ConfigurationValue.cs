/*
 * Carries a set of optional configuration strings plus a scope, a disabled flag and a list of
 * allowed values, and maps them to and from their protobuf message. ToProtobuf sets a string field
 * only when its property is non-null, so the message's Has flags record which settings were given.
 * FromProtobuf reads those flags to restore null for absent fields. The scope is cast by numeric
 * value between the two enums in both directions, so their members must keep matching numbers.
 */
namespace Cydavio.Api.Schema.Client.Configuration;

/// <summary>
/// Each string parameter may be null to mean not given. allowedValues may also be null and is then
/// sent as an empty list.
/// </summary>
public struct ConfigurationValue(
    string? generalUserInterfaceLocale,
    string? aiOpenaiApiToken,
    string? aiAnthropicApiToken,
    string? aiAoaiChatCompletionEndpoint,
    string? aiAoaiChatCompletionApiKey,
    string? aiAoaiBudgetChatCompletionEndpoint,
    string? aiAoaiBudgetChatCompletionApiKey,
    string? aiAoaiEmbeddingsEndpoint,
    string? aiAoaiEmbeddingsApiKey,
    string? aiGeneralModelProvider,
    string? aiGeneralDisabled,
    Scope scope,
    bool disabled,
    IEnumerable<string>? allowedValues)
{
    public string? GeneralUserInterfaceLocale { get; set; } = generalUserInterfaceLocale;
    public string? AiOpenaiApiToken { get; set; } = aiOpenaiApiToken;
    public string? AiAnthropicApiToken { get; set; } = aiAnthropicApiToken;
    public string? AiAoaiChatCompletionEndpoint { get; set; } = aiAoaiChatCompletionEndpoint;
    public string? AiAoaiChatCompletionApiKey { get; set; } = aiAoaiChatCompletionApiKey;
    public string? AiAoaiBudgetChatCompletionEndpoint { get; set; } = aiAoaiBudgetChatCompletionEndpoint;
    public string? AiAoaiBudgetChatCompletionApiKey { get; set; } = aiAoaiBudgetChatCompletionApiKey;
    public string? AiAoaiEmbeddingsEndpoint { get; set; } = aiAoaiEmbeddingsEndpoint;
    public string? AiAoaiEmbeddingsApiKey { get; set; } = aiAoaiEmbeddingsApiKey;
    public string? AiGeneralModelProvider { get; set; } = aiGeneralModelProvider;
    public string? AiGeneralDisabled { get; set; } = aiGeneralDisabled;
    public Scope Scope { get; set; } = scope;
    public bool Disabled { get; set; } = disabled;
    public IEnumerable<string>? AllowedValues { get; set; } = allowedValues;

    public Api.Schema.Actions.ConfigurationValue ToProtobuf()
    {
        // Scope, Disabled and AllowedValues are always written. A Disabled of false cannot be told
        // apart from not given, and a null AllowedValues becomes an empty repeated field, so it
        // returns as an empty sequence rather than null.
        var configurationValue = new Api.Schema.Actions.ConfigurationValue
        {
            Scope = (Api.Schema.Actions.ConfigurationValue.Types.Scope)Scope,
            Disabled = Disabled,
            AllowedValues = { AllowedValues ?? [] }
        };

        // The is { } pattern binds only non-null values, and assigning any string, even an empty
        // one, marks the field present. Example: with only GeneralUserInterfaceLocale set to
        // "de-DE", the message has that one string present and every other string Has flag false.
        if (GeneralUserInterfaceLocale is { } generalUserInterfaceLocale)
        {
            configurationValue.GeneralUserInterfaceLocale = generalUserInterfaceLocale;
        }

        if (AiOpenaiApiToken is { } aiOpenaiApiToken)
        {
            configurationValue.AiOpenaiApiToken = aiOpenaiApiToken;
        }

        if (AiAnthropicApiToken is { } aiAnthropicApiToken)
        {
            configurationValue.AiAnthropicApiToken = aiAnthropicApiToken;
        }

        if (AiAoaiChatCompletionEndpoint is { } aiAoaiChatCompletionEndpoint)
        {
            configurationValue.AiAoaiChatCompletionEndpoint = aiAoaiChatCompletionEndpoint;
        }

        if (AiAoaiChatCompletionApiKey is { } aiAoaiChatCompletionApiKey)
        {
            configurationValue.AiAoaiChatCompletionApiKey = aiAoaiChatCompletionApiKey;
        }

        if (AiAoaiBudgetChatCompletionEndpoint is { } aiAoaiBudgetChatCompletionEndpoint)
        {
            configurationValue.AiAoaiBudgetChatCompletionEndpoint = aiAoaiBudgetChatCompletionEndpoint;
        }

        if (AiAoaiBudgetChatCompletionApiKey is { } aiAoaiBudgetChatCompletionApiKey)
        {
            configurationValue.AiAoaiBudgetChatCompletionApiKey = aiAoaiBudgetChatCompletionApiKey;
        }

        if (AiAoaiEmbeddingsEndpoint is { } aiAoaiEmbeddingsEndpoint)
        {
            configurationValue.AiAoaiEmbeddingsEndpoint = aiAoaiEmbeddingsEndpoint;
        }

        if (AiAoaiEmbeddingsApiKey is { } aiAoaiEmbeddingsApiKey)
        {
            configurationValue.AiAoaiEmbeddingsApiKey = aiAoaiEmbeddingsApiKey;
        }

        if (AiGeneralModelProvider is { } aiGeneralModelProvider)
        {
            configurationValue.AiGeneralModelProvider = aiGeneralModelProvider;
        }

        // This non-null check repeats for every string property. A new string setting needs both a
        // branch here and a Has check in FromProtobuf, or it will not survive a round trip. A null
        // becomes null again, while an empty string comes back as empty.
        if (AiGeneralDisabled is { } aiGeneralDisabled)
        {
            configurationValue.AiGeneralDisabled = aiGeneralDisabled;
        }
        
        return configurationValue;
    }
    
    /// <summary>
    /// String fields are copied only when present in the message and are null otherwise; AllowedValues is wrapped
    /// in a lazy Select over the repeated field, so it reads that field each time it is enumerated.
    /// </summary>
    public static ConfigurationValue FromProtobuf(Api.Schema.Actions.ConfigurationValue configurationValue)
    {
        // Reading back the earlier example gives GeneralUserInterfaceLocale "de-DE" and null for
        // the other ten strings. Scope is cast by number and Disabled is copied as is.
        return new ConfigurationValue(
            generalUserInterfaceLocale: configurationValue.HasGeneralUserInterfaceLocale ? configurationValue.GeneralUserInterfaceLocale : null,
            aiOpenaiApiToken: configurationValue.HasAiOpenaiApiToken ? configurationValue.AiOpenaiApiToken : null,
            aiAnthropicApiToken: configurationValue.HasAiAnthropicApiToken ? configurationValue.AiAnthropicApiToken : null,
            aiAoaiChatCompletionEndpoint: configurationValue.HasAiAoaiChatCompletionEndpoint ? configurationValue.AiAoaiChatCompletionEndpoint : null,
            aiAoaiChatCompletionApiKey: configurationValue.HasAiAoaiChatCompletionApiKey ? configurationValue.AiAoaiChatCompletionApiKey : null,
            aiAoaiBudgetChatCompletionEndpoint: configurationValue.HasAiAoaiBudgetChatCompletionEndpoint ? configurationValue.AiAoaiBudgetChatCompletionEndpoint : null,
            aiAoaiBudgetChatCompletionApiKey: configurationValue.HasAiAoaiBudgetChatCompletionApiKey ? configurationValue.AiAoaiBudgetChatCompletionApiKey : null,
            aiAoaiEmbeddingsEndpoint: configurationValue.HasAiAoaiEmbeddingsEndpoint ? configurationValue.AiAoaiEmbeddingsEndpoint : null,
            aiAoaiEmbeddingsApiKey: configurationValue.HasAiAoaiEmbeddingsApiKey ? configurationValue.AiAoaiEmbeddingsApiKey : null,
            aiGeneralModelProvider: configurationValue.HasAiGeneralModelProvider ? configurationValue.AiGeneralModelProvider : null,
            aiGeneralDisabled: configurationValue.HasAiGeneralDisabled ? configurationValue.AiGeneralDisabled : null,
            scope: (Scope)configurationValue.Scope,
            disabled: configurationValue.Disabled,
            allowedValues: configurationValue.AllowedValues.Select(item => item));
    }
}
