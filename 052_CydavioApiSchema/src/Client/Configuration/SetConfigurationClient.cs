/*
 * Builds the request that stores a configuration value and reads back whether the store succeeded.
 * The value goes through ConfigurationValue.ToProtobuf, so only its non-null strings are sent.
 * FromServiceReply returns null when the reply has no SetConfiguration result, and otherwise
 * returns the reply's success flag.
 */
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.Configuration;

internal readonly struct SetConfigurationClientInput(ConfigurationValue value)
{
    public ConfigurationValue Value { get; init; } = value;

    public Services ToServiceRequest()
    {
        return new Services
        {
            ConfigurationRequest = new Services.Types.ConfigurationRequest
            {
                SetConfiguration = new Services.Types.ConfigurationRequest.Types.SetConfiguration
                {
                    Value = Value.ToProtobuf()
                }
            }
        };
    }
}

internal readonly struct SetConfigurationClientOutput(bool success)
{
    public bool Success { get; init; } = success;

    public static SetConfigurationClientOutput? FromServiceReply(ActionReply actionReply)
    {
        Actions.Replies.Services.Types.ConfigurationReply.Types.SetConfiguration? setConfiguration =
            actionReply.Success.Services.ConfigurationReply.SetConfiguration;

        return setConfiguration is not { }
            ? null
            : new SetConfigurationClientOutput(
                success: setConfiguration.Success);
    }
}
