/*
 * Holds one stored configuration entry: a value, its creation and update times, and the id of the
 * user who last changed it. It converts the entry to and from its protobuf message.
 * Timestamp.FromDateTime accepts only UTC times, so CreatedAt and UpdatedAt must be UTC before
 * ToProtobuf. FromProtobuf always returns them as UTC.
 */
using Google.Protobuf.WellKnownTypes;

namespace Cydavio.Api.Schema.Client.Configuration;

public struct ConfigurationItem(ConfigurationValue value, DateTime createdAt, DateTime updatedAt, string lastUpdateUserId)
{
    public ConfigurationValue Value { get; set; } = value;
    public DateTime CreatedAt { get; set; } = createdAt;
    public DateTime UpdatedAt { get; set; } = updatedAt;
    public string LastUpdateUserId { get; set; } = lastUpdateUserId;

    public Api.Schema.Actions.ConfigurationItem ToProtobuf()
    {
        return new Api.Schema.Actions.ConfigurationItem
        {
            Value = Value.ToProtobuf(),
            CreatedAt = Timestamp.FromDateTime(CreatedAt),
            UpdatedAt = Timestamp.FromDateTime(UpdatedAt),
            LastUpdateUserId = LastUpdateUserId ?? string.Empty
        };
    }

    public static ConfigurationItem FromProtobuf(Api.Schema.Actions.ConfigurationItem configurationItem)
    {
        return new ConfigurationItem(
            value: ConfigurationValue.FromProtobuf(configurationItem.Value), 
            createdAt: configurationItem.CreatedAt.ToDateTime().ToUniversalTime(), 
            updatedAt: configurationItem.UpdatedAt.ToDateTime().ToUniversalTime(),
            lastUpdateUserId: configurationItem.LastUpdateUserId);
    }
}
