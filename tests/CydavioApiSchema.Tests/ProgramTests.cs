using System;
using System.IO;
using Cydavio.Api.Schema.Actions.Replies;
using Xunit;

namespace CydavioApiSchema.Tests;

public class ProgramTests
{
    [Fact]
    public void SimpleEchoOptionPrintsTheSimpleEchoReply()
    {
        TextWriter original = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Program.Main(new[] { "--input-monitor1-simple-echo" });
        }
        finally
        {
            Console.SetOut(original);
        }

        Services services = Services.Parser.ParseFrom(Convert.FromBase64String(output.ToString().Trim()));

        Assert.Equal(Services.ServiceOneofCase.MonitorReply, services.ServiceCase);
        Assert.Equal(Services.Types.MonitorReply.ReplyOneofCase.SimpleEcho, services.MonitorReply.ReplyCase);
        Assert.Equal("Please confirm", services.MonitorReply.SimpleEcho.Question.Input);
        Assert.Equal(2, services.MonitorReply.SimpleEcho.Question.Optionsresult.Options.Count);
    }

    [Fact]
    public void NoArgumentThrows()
    {
        ArgumentException exception = Assert.Throws<ArgumentException>(() => Program.Main(Array.Empty<string>()));

        Assert.Equal("No arguments provided.", exception.Message);
    }

    [Fact]
    public void ConfigurationValueKeepsTheOneValueThatIsSet()
    {
        var message = new Cydavio.Api.Schema.Actions.ConfigurationValue { AiGeneralModelProvider = "anthropic" };

        var roundTrip = Cydavio.Api.Schema.Client.Configuration.ConfigurationValue.FromProtobuf(message).ToProtobuf();

        Assert.Equal(Cydavio.Api.Schema.Actions.ConfigurationValue.ValueOneofCase.AiGeneralModelProvider, roundTrip.ValueCase);
        Assert.Equal("anthropic", roundTrip.AiGeneralModelProvider);
    }
}
