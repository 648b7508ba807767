using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Cydavio.Api.Schema.Actions.Replies
{
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed partial class Services : IMessage<Services>, IMessage, IEquatable<Services>, IDeepCloneable<Services>, IBufferMessage
    {
        private UnknownFieldSet _unknownFields;

        public const int MonitorReplyFieldNumber = 1;
        public const int TokenReplyFieldNumber = 2;
        public const int StatisticsReplyFieldNumber = 3;
        public const int RateLimiterReplyFieldNumber = 4;
        public const int AiReplyFieldNumber = 5;
        public const int ConfigurationReplyFieldNumber = 6;
        public const int CloudDriveReplyFieldNumber = 7;
        public const int PaperSearchReplyFieldNumber = 8;

        private object service_;
        private ServiceOneofCase serviceCase_ = ServiceOneofCase.None;

        private static readonly MessageParser<Services> _parser = new MessageParser<Services>(() => new Services());

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static MessageParser<Services> Parser
        {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor
        {
            get { return ServicesReplyGenReflection.Descriptor.MessageTypes[0]; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Services()
        {
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Services(Services other) : this()
        {
            switch (other.ServiceCase)
            {
                case ServiceOneofCase.MonitorReply:
                    MonitorReply = other.MonitorReply.Clone();
                    break;
                case ServiceOneofCase.TokenReply:
                    TokenReply = other.TokenReply.Clone();
                    break;
                case ServiceOneofCase.StatisticsReply:
                    StatisticsReply = other.StatisticsReply.Clone();
                    break;
                case ServiceOneofCase.RateLimiterReply:
                    RateLimiterReply = other.RateLimiterReply.Clone();
                    break;
                case ServiceOneofCase.AiReply:
                    AiReply = other.AiReply.Clone();
                    break;
                case ServiceOneofCase.ConfigurationReply:
                    ConfigurationReply = other.ConfigurationReply.Clone();
                    break;
                case ServiceOneofCase.CloudDriveReply:
                    CloudDriveReply = other.CloudDriveReply.Clone();
                    break;
                case ServiceOneofCase.PaperSearchReply:
                    PaperSearchReply = other.PaperSearchReply.Clone();
                    break;
            }
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Services Clone()
        {
            return new Services(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Types.MonitorReply MonitorReply
        {
            get { return serviceCase_ == ServiceOneofCase.MonitorReply ? (Types.MonitorReply)service_ : null; }
            set
            {
                service_ = value;
                serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.MonitorReply;
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Types.TokenReply TokenReply
        {
            get { return serviceCase_ == ServiceOneofCase.TokenReply ? (Types.TokenReply)service_ : null; }
            set
            {
                service_ = value;
                serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.TokenReply;
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Types.StatisticsReply StatisticsReply
        {
            get { return serviceCase_ == ServiceOneofCase.StatisticsReply ? (Types.StatisticsReply)service_ : null; }
            set
            {
                service_ = value;
                serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.StatisticsReply;
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Types.RateLimiterReply RateLimiterReply
        {
            get { return serviceCase_ == ServiceOneofCase.RateLimiterReply ? (Types.RateLimiterReply)service_ : null; }
            set
            {
                service_ = value;
                serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.RateLimiterReply;
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Types.AiReply AiReply
        {
            get { return serviceCase_ == ServiceOneofCase.AiReply ? (Types.AiReply)service_ : null; }
            set
            {
                service_ = value;
                serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.AiReply;
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Types.ConfigurationReply ConfigurationReply
        {
            get { return serviceCase_ == ServiceOneofCase.ConfigurationReply ? (Types.ConfigurationReply)service_ : null; }
            set
            {
                service_ = value;
                serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.ConfigurationReply;
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Types.CloudDriveReply CloudDriveReply
        {
            get { return serviceCase_ == ServiceOneofCase.CloudDriveReply ? (Types.CloudDriveReply)service_ : null; }
            set
            {
                service_ = value;
                serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.CloudDriveReply;
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public Types.PaperSearchReply PaperSearchReply
        {
            get { return serviceCase_ == ServiceOneofCase.PaperSearchReply ? (Types.PaperSearchReply)service_ : null; }
            set
            {
                service_ = value;
                serviceCase_ = value == null ? ServiceOneofCase.None : ServiceOneofCase.PaperSearchReply;
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public ServiceOneofCase ServiceCase
        {
            get { return serviceCase_; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void ClearService()
        {
            serviceCase_ = ServiceOneofCase.None;
            service_ = null;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as Services);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool Equals(Services other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (!object.Equals(MonitorReply, other.MonitorReply)) return false;
            if (!object.Equals(TokenReply, other.TokenReply)) return false;
            if (!object.Equals(StatisticsReply, other.StatisticsReply)) return false;
            if (!object.Equals(RateLimiterReply, other.RateLimiterReply)) return false;
            if (!object.Equals(AiReply, other.AiReply)) return false;
            if (!object.Equals(ConfigurationReply, other.ConfigurationReply)) return false;
            if (!object.Equals(CloudDriveReply, other.CloudDriveReply)) return false;
            if (!object.Equals(PaperSearchReply, other.PaperSearchReply)) return false;
            if (ServiceCase != other.ServiceCase) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (serviceCase_ == ServiceOneofCase.MonitorReply) hash ^= MonitorReply.GetHashCode();
            if (serviceCase_ == ServiceOneofCase.TokenReply) hash ^= TokenReply.GetHashCode();
            if (serviceCase_ == ServiceOneofCase.StatisticsReply) hash ^= StatisticsReply.GetHashCode();
            if (serviceCase_ == ServiceOneofCase.RateLimiterReply) hash ^= RateLimiterReply.GetHashCode();
            if (serviceCase_ == ServiceOneofCase.AiReply) hash ^= AiReply.GetHashCode();
            if (serviceCase_ == ServiceOneofCase.ConfigurationReply) hash ^= ConfigurationReply.GetHashCode();
            if (serviceCase_ == ServiceOneofCase.CloudDriveReply) hash ^= CloudDriveReply.GetHashCode();
            if (serviceCase_ == ServiceOneofCase.PaperSearchReply) hash ^= PaperSearchReply.GetHashCode();
            hash ^= (int)serviceCase_;
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (serviceCase_ == ServiceOneofCase.MonitorReply)
            {
                output.WriteRawTag(10);
                output.WriteMessage(MonitorReply);
            }
            if (serviceCase_ == ServiceOneofCase.TokenReply)
            {
                output.WriteRawTag(18);
                output.WriteMessage(TokenReply);
            }
            if (serviceCase_ == ServiceOneofCase.StatisticsReply)
            {
                output.WriteRawTag(26);
                output.WriteMessage(StatisticsReply);
            }
            if (serviceCase_ == ServiceOneofCase.RateLimiterReply)
            {
                output.WriteRawTag(34);
                output.WriteMessage(RateLimiterReply);
            }
            if (serviceCase_ == ServiceOneofCase.AiReply)
            {
                output.WriteRawTag(42);
                output.WriteMessage(AiReply);
            }
            if (serviceCase_ == ServiceOneofCase.ConfigurationReply)
            {
                output.WriteRawTag(50);
                output.WriteMessage(ConfigurationReply);
            }
            if (serviceCase_ == ServiceOneofCase.CloudDriveReply)
            {
                output.WriteRawTag(58);
                output.WriteMessage(CloudDriveReply);
            }
            if (serviceCase_ == ServiceOneofCase.PaperSearchReply)
            {
                output.WriteRawTag(66);
                output.WriteMessage(PaperSearchReply);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (serviceCase_ == ServiceOneofCase.MonitorReply)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(MonitorReply);
            }
            if (serviceCase_ == ServiceOneofCase.TokenReply)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(TokenReply);
            }
            if (serviceCase_ == ServiceOneofCase.StatisticsReply)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(StatisticsReply);
            }
            if (serviceCase_ == ServiceOneofCase.RateLimiterReply)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(RateLimiterReply);
            }
            if (serviceCase_ == ServiceOneofCase.AiReply)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(AiReply);
            }
            if (serviceCase_ == ServiceOneofCase.ConfigurationReply)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(ConfigurationReply);
            }
            if (serviceCase_ == ServiceOneofCase.CloudDriveReply)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(CloudDriveReply);
            }
            if (serviceCase_ == ServiceOneofCase.PaperSearchReply)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(PaperSearchReply);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void MergeFrom(Services other)
        {
            if (other == null)
            {
                return;
            }
            switch (other.ServiceCase)
            {
                case ServiceOneofCase.MonitorReply:
                    if (MonitorReply == null)
                    {
                        MonitorReply = new Types.MonitorReply();
                    }
                    MonitorReply.MergeFrom(other.MonitorReply);
                    break;
                case ServiceOneofCase.TokenReply:
                    if (TokenReply == null)
                    {
                        TokenReply = new Types.TokenReply();
                    }
                    TokenReply.MergeFrom(other.TokenReply);
                    break;
                case ServiceOneofCase.StatisticsReply:
                    if (StatisticsReply == null)
                    {
                        StatisticsReply = new Types.StatisticsReply();
                    }
                    StatisticsReply.MergeFrom(other.StatisticsReply);
                    break;
                case ServiceOneofCase.RateLimiterReply:
                    if (RateLimiterReply == null)
                    {
                        RateLimiterReply = new Types.RateLimiterReply();
                    }
                    RateLimiterReply.MergeFrom(other.RateLimiterReply);
                    break;
                case ServiceOneofCase.AiReply:
                    if (AiReply == null)
                    {
                        AiReply = new Types.AiReply();
                    }
                    AiReply.MergeFrom(other.AiReply);
                    break;
                case ServiceOneofCase.ConfigurationReply:
                    if (ConfigurationReply == null)
                    {
                        ConfigurationReply = new Types.ConfigurationReply();
                    }
                    ConfigurationReply.MergeFrom(other.ConfigurationReply);
                    break;
                case ServiceOneofCase.CloudDriveReply:
                    if (CloudDriveReply == null)
                    {
                        CloudDriveReply = new Types.CloudDriveReply();
                    }
                    CloudDriveReply.MergeFrom(other.CloudDriveReply);
                    break;
                case ServiceOneofCase.PaperSearchReply:
                    if (PaperSearchReply == null)
                    {
                        PaperSearchReply = new Types.PaperSearchReply();
                    }
                    PaperSearchReply.MergeFrom(other.PaperSearchReply);
                    break;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if ((tag & 7) == 4)
                {
                    return;
                }
                switch (tag)
                {
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10:
                    {
                        Types.MonitorReply subBuilder = new Types.MonitorReply();
                        if (serviceCase_ == ServiceOneofCase.MonitorReply)
                        {
                            subBuilder.MergeFrom(MonitorReply);
                        }
                        input.ReadMessage(subBuilder);
                        MonitorReply = subBuilder;
                        break;
                    }
                    case 18:
                    {
                        Types.TokenReply subBuilder = new Types.TokenReply();
                        if (serviceCase_ == ServiceOneofCase.TokenReply)
                        {
                            subBuilder.MergeFrom(TokenReply);
                        }
                        input.ReadMessage(subBuilder);
                        TokenReply = subBuilder;
                        break;
                    }
                    case 26:
                    {
                        Types.StatisticsReply subBuilder = new Types.StatisticsReply();
                        if (serviceCase_ == ServiceOneofCase.StatisticsReply)
                        {
                            subBuilder.MergeFrom(StatisticsReply);
                        }
                        input.ReadMessage(subBuilder);
                        StatisticsReply = subBuilder;
                        break;
                    }
                    case 34:
                    {
                        Types.RateLimiterReply subBuilder = new Types.RateLimiterReply();
                        if (serviceCase_ == ServiceOneofCase.RateLimiterReply)
                        {
                            subBuilder.MergeFrom(RateLimiterReply);
                        }
                        input.ReadMessage(subBuilder);
                        RateLimiterReply = subBuilder;
                        break;
                    }
                    case 42:
                    {
                        Types.AiReply subBuilder = new Types.AiReply();
                        if (serviceCase_ == ServiceOneofCase.AiReply)
                        {
                            subBuilder.MergeFrom(AiReply);
                        }
                        input.ReadMessage(subBuilder);
                        AiReply = subBuilder;
                        break;
                    }
                    case 50:
                    {
                        Types.ConfigurationReply subBuilder = new Types.ConfigurationReply();
                        if (serviceCase_ == ServiceOneofCase.ConfigurationReply)
                        {
                            subBuilder.MergeFrom(ConfigurationReply);
                        }
                        input.ReadMessage(subBuilder);
                        ConfigurationReply = subBuilder;
                        break;
                    }
                    case 58:
                    {
                        Types.CloudDriveReply subBuilder = new Types.CloudDriveReply();
                        if (serviceCase_ == ServiceOneofCase.CloudDriveReply)
                        {
                            subBuilder.MergeFrom(CloudDriveReply);
                        }
                        input.ReadMessage(subBuilder);
                        CloudDriveReply = subBuilder;
                        break;
                    }
                    case 66:
                    {
                        Types.PaperSearchReply subBuilder = new Types.PaperSearchReply();
                        if (serviceCase_ == ServiceOneofCase.PaperSearchReply)
                        {
                            subBuilder.MergeFrom(PaperSearchReply);
                        }
                        input.ReadMessage(subBuilder);
                        PaperSearchReply = subBuilder;
                        break;
                    }
                }
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static partial class Types
        {
            [DebuggerDisplay("{ToString(),nq}")]
            public sealed partial class MonitorReply : IMessage<Services.Types.MonitorReply>, IMessage, IEquatable<Services.Types.MonitorReply>, IDeepCloneable<Services.Types.MonitorReply>, IBufferMessage
            {
                private UnknownFieldSet _unknownFields;

                public const int HealthCheckFieldNumber = 1;
                public const int SimpleEchoFieldNumber = 2;
                public const int CircleEchoFieldNumber = 3;
                public const int ProgressFieldNumber = 4;
                public const int ComplexEchoFieldNumber = 5;
                public const int CheckFileUrlFieldNumber = 6;
                public const int EchoScalarTypesFieldNumber = 7;
                public const int EchoArrayTypesFieldNumber = 8;
                public const int EchoDictsWithStringKeyTypesFieldNumber = 9;
                public const int GetAccessLevelFieldNumber = 10;
                public const int BackgroundEchoFieldNumber = 11;
                public const int GetTimeFieldNumber = 12;

                private object reply_;
                private ReplyOneofCase replyCase_ = ReplyOneofCase.None;

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public static MessageParser<Services.Types.MonitorReply> Parser
                {
                    get { return _parser; }
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public static MessageDescriptor Descriptor
                {
                    get { return Services.Descriptor.NestedTypes[0]; }
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                MessageDescriptor IMessage.Descriptor
                {
                    get { return Descriptor; }
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public MonitorReply()
                {
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public MonitorReply(Services.Types.MonitorReply other) : this()
                {
                    switch (other.ReplyCase)
                    {
                        case ReplyOneofCase.HealthCheck:
                            HealthCheck = other.HealthCheck.Clone();
                            break;
                        case ReplyOneofCase.SimpleEcho:
                            SimpleEcho = other.SimpleEcho.Clone();
                            break;
                        case ReplyOneofCase.CircleEcho:
                            CircleEcho = other.CircleEcho.Clone();
                            break;
                        case ReplyOneofCase.Progress:
                            Progress = other.Progress.Clone();
                            break;
                        case ReplyOneofCase.ComplexEcho:
                            ComplexEcho = other.ComplexEcho.Clone();
                            break;
                        case ReplyOneofCase.CheckFileUrl:
                            CheckFileUrl = other.CheckFileUrl.Clone();
                            break;
                        case ReplyOneofCase.EchoScalarTypes:
                            EchoScalarTypes = other.EchoScalarTypes.Clone();
                            break;
                        case ReplyOneofCase.EchoArrayTypes:
                            EchoArrayTypes = other.EchoArrayTypes.Clone();
                            break;
                        case ReplyOneofCase.EchoDictsWithStringKeyTypes:
                            EchoDictsWithStringKeyTypes = other.EchoDictsWithStringKeyTypes.Clone();
                            break;
                        case ReplyOneofCase.GetAccessLevel:
                            GetAccessLevel = other.GetAccessLevel.Clone();
                            break;
                        case ReplyOneofCase.BackgroundEcho:
                            BackgroundEcho = other.BackgroundEcho.Clone();
                            break;
                        case ReplyOneofCase.GetTime:
                            GetTime = other.GetTime.Clone();
                            break;
                    }
                    _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public Services.Types.MonitorReply Clone()
                {
                    return new Services.Types.MonitorReply(this);
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public Types.HealthCheck HealthCheck
                {
                    get { return replyCase_ == ReplyOneofCase.HealthCheck ? (Types.HealthCheck)reply_ : null; }
                    set
                    {
                        reply_ = value;
                        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.HealthCheck;
                    }
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public Types.SimpleEcho SimpleEcho
                {
                    get { return replyCase_ == ReplyOneofCase.SimpleEcho ? (Types.SimpleEcho)reply_ : null; }
                    set
                    {
                        reply_ = value;
                        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.SimpleEcho;
                    }
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public Types.CircleEcho CircleEcho
                {
                    get { return replyCase_ == ReplyOneofCase.CircleEcho ? (Types.CircleEcho)reply_ : null; }
                    set
                    {
                        reply_ = value;
                        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.CircleEcho;
                    }
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public Types.Progress Progress
                {
                    get { return replyCase_ == ReplyOneofCase.Progress ? (Types.Progress)reply_ : null; }
                    set
                    {
                        reply_ = value;
                        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.Progress;
                    }
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public Types.ComplexEcho ComplexEcho
                {
                    get { return replyCase_ == ReplyOneofCase.ComplexEcho ? (Types.ComplexEcho)reply_ : null; }
                    set
                    {
                        reply_ = value;
                        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.ComplexEcho;
                    }
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public Types.CheckFileUrl CheckFileUrl
                {
                    get { return replyCase_ == ReplyOneofCase.CheckFileUrl ? (Types.CheckFileUrl)reply_ : null; }
                    set
                    {
                        reply_ = value;
                        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.CheckFileUrl;
                    }
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public Types.EchoScalarTypes EchoScalarTypes
                {
                    get { return replyCase_ == ReplyOneofCase.EchoScalarTypes ? (Types.EchoScalarTypes)reply_ : null; }
                    set
                    {
                        reply_ = value;
                        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.EchoScalarTypes;
                    }
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public Types.EchoArrayTypes EchoArrayTypes
                {
                    get { return replyCase_ == ReplyOneofCase.EchoArrayTypes ? (Types.EchoArrayTypes)reply_ : null; }
                    set
                    {
                        reply_ = value;
                        replyCase_ = value == null ? ReplyOneofCase.None : ReplyOneofCase.EchoArrayTypes;
                    }
                }
            }
        }
    }
}
