/*
 * Client-side chat structures (messages, tools and tool calls), each converted to and from its
 * protobuf counterpart. ChatMessage holds a sequence of ChatToolCall, so both of its conversions
 * delegate to ChatToolCall's ToProtobuf and FromProtobuf. ChatTool converts on its own.
 */
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.Ai;

public struct ChatMessage
{
    public Role Role { get; set; }
    public string Content { get; set; }
    public IEnumerable<ChatToolCall> ToolCalls { get; set; }
    public string ToolCallId { get; set; }

    public ChatMessage(Role role, string content, IEnumerable<ChatToolCall> toolCalls, string toolCallId)
    {
        Role = role;
        Content = content;
        ToolCalls = toolCalls;
        ToolCallId = toolCallId;
    }
    
    /// <summary>
    /// Role is cast by numeric value, so both Role enums must keep matching numbers. Null strings
    /// and a null ToolCalls sequence become empty values, because protobuf fields do not accept
    /// null.
    /// </summary>
    public Cydavio.Api.Schema.Actions.ChatMessage ToProtobuf()
    {
        return new Cydavio.Api.Schema.Actions.ChatMessage
        {
            Role = (Cydavio.Api.Schema.Actions.ChatMessage.Types.Role)Role,
            Content = Content ?? string.Empty,
            ToolCalls =
            {
                ToolCalls?.Select(item => item.ToProtobuf()) ?? Enumerable.Empty<Cydavio.Api.Schema.Actions.ChatToolCall>()
            },
            ToolCallId = ToolCallId ?? string.Empty
        };
    }
    
    /// <summary>
    /// No null fallbacks are applied in this direction. ToolCalls becomes a deferred Select over
    /// the protobuf list, so each tool call is converted again on every enumeration.
    /// </summary>
    public static ChatMessage FromProtobuf(Cydavio.Api.Schema.Actions.ChatMessage chatMessage)
    {
        return new ChatMessage(
            (Role)chatMessage.Role,
            chatMessage.Content,
            chatMessage.ToolCalls.Select(ChatToolCall.FromProtobuf),
            chatMessage.ToolCallId
        );
    }
}

public struct ChatTool
{
    public string Type { get; set; }
    public string FunctionName { get; set; }
    public string FunctionDescription { get; set; }
    public string FunctionParameters { get; set; }

    public ChatTool(string type, string functionName, string functionDescription, string functionParameters)
    {
        Type = type;
        FunctionName = functionName;
        FunctionDescription = functionDescription;
        FunctionParameters = functionParameters;
    }
    
    /// <summary>
    /// Each null string is replaced by an empty one, so a default ChatTool converts to a message
    /// whose four fields are all empty.
    /// </summary>
    public Cydavio.Api.Schema.Actions.ChatTool ToProtobuf()
    {
        return new Cydavio.Api.Schema.Actions.ChatTool
        {
            Type = Type ?? string.Empty,
            FunctionName = FunctionName ?? string.Empty,
            FunctionDescription = FunctionDescription ?? string.Empty,
            FunctionParameters = FunctionParameters ?? string.Empty
        };
    }
    
    public static ChatTool FromProtobuf(Cydavio.Api.Schema.Actions.ChatTool chatTool)
    {
        return new ChatTool(
            chatTool.Type,
            chatTool.FunctionName,
            chatTool.FunctionDescription,
            chatTool.FunctionParameters
        );
    }
}

public struct ChatToolCall
{
    public string Id { get; set; }
    public string Type { get; set; }
    public string FunctionName { get; set; }
    public string FunctionArguments { get; set; }

    public ChatToolCall(string id, string type, string functionName, string functionArguments)
    {
        Id = id;
        Type = type;
        FunctionName = functionName;
        FunctionArguments = functionArguments;
    }
    
    /// <summary>
    /// Applies the same null-to-empty rule as ChatTool to the id, type, function name and
    /// arguments.
    /// </summary>
    public Cydavio.Api.Schema.Actions.ChatToolCall ToProtobuf()
    {
        return new Cydavio.Api.Schema.Actions.ChatToolCall
        {
            Id = Id ?? string.Empty,
            Type = Type ?? string.Empty,
            FunctionName = FunctionName ?? string.Empty,
            FunctionArguments = FunctionArguments ?? string.Empty
        };
    }
    
    /// <summary>
    /// Copies the fields in constructor order: id, type, name, arguments.
    /// </summary>
    public static ChatToolCall FromProtobuf(Cydavio.Api.Schema.Actions.ChatToolCall chatToolCall)
    {
        return new ChatToolCall(
            chatToolCall.Id,
            chatToolCall.Type,
            chatToolCall.FunctionName,
            chatToolCall.FunctionArguments
        );
    }
}
