/*
 * Holds the client-side result of the echo over array types and builds it from an ActionReply.
 * FromServiceReply walks Success.Services.MonitorReply.EchoArrayTypes and returns null when that
 * innermost message is absent. Otherwise it passes the repeated fields to the constructor, parsing
 * ids with GuidConverter.ParseOrEmpty and turning Timestamps into DateTimes and rectangles into
 * Rectangle values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cydavio.Api.Schema.Client.Monitor
{
    /// <summary>
    /// Init-only properties. After FromServiceReply, the sequences are the reply's own repeated
    /// fields or lazy projections over them, so they read the reply again each time they are
    /// enumerated.
    /// </summary>
    public readonly struct EchoArrayTypesClientOutput
    {

        public IEnumerable<string> FieldStrings { get; init; }

        public IEnumerable<Guid> FieldIds { get; init; }

        public IEnumerable<DateTime> FieldTimestamps { get; init; }

        public IEnumerable<int> FieldInts32 { get; init; }

        public IEnumerable<int> FieldSignedInts32 { get; init; }

        public IEnumerable<uint> FieldUnsignedInts32 { get; init; }

        public IEnumerable<uint> FieldFixedInts32 { get; init; }

        public IEnumerable<long> FieldInts64 { get; init; }

        public IEnumerable<long> FieldSignedInts64 { get; init; }

        public IEnumerable<ulong> FieldUnsignedInts64 { get; init; }

        public IEnumerable<ulong> FieldFixedInts64 { get; init; }

        public IEnumerable<bool> FieldBools { get; init; }

        public IEnumerable<float> FieldFloats { get; init; }

        public IEnumerable<double> FieldDoubles { get; init; }

        public IEnumerable<string> FieldFileurls { get; init; }

        public IEnumerable<Rectangle> FieldRectangles { get; init; }

        /// <summary>
        /// Assigns each sequence unchanged, without copying or null checks.
        /// </summary>
        public EchoArrayTypesClientOutput(IEnumerable<string> fieldStrings, IEnumerable<Guid> fieldIds, IEnumerable<DateTime> fieldTimestamps, IEnumerable<int> fieldInts32, IEnumerable<int> fieldSignedInts32, IEnumerable<uint> fieldUnsignedInts32, IEnumerable<uint> fieldFixedInts32, IEnumerable<long> fieldInts64, IEnumerable<long> fieldSignedInts64, IEnumerable<ulong> fieldUnsignedInts64, IEnumerable<ulong> fieldFixedInts64, IEnumerable<bool> fieldBools, IEnumerable<float> fieldFloats, IEnumerable<double> fieldDoubles, IEnumerable<string> fieldFileurls, IEnumerable<Rectangle> fieldRectangles)
        {
            FieldStrings = fieldStrings;
            FieldIds = fieldIds;
            FieldTimestamps = fieldTimestamps;
            FieldInts32 = fieldInts32;
            FieldSignedInts32 = fieldSignedInts32;
            FieldUnsignedInts32 = fieldUnsignedInts32;
            FieldFixedInts32 = fieldFixedInts32;
            FieldInts64 = fieldInts64;
            FieldSignedInts64 = fieldSignedInts64;
            FieldUnsignedInts64 = fieldUnsignedInts64;
            FieldFixedInts64 = fieldFixedInts64;
            FieldBools = fieldBools;
            FieldFloats = fieldFloats;
            FieldDoubles = fieldDoubles;
            FieldFileurls = fieldFileurls;
            FieldRectangles = fieldRectangles;
        }

        /// <summary>
        /// Expects the reply to carry Success, Services and MonitorReply, because only
        /// EchoArrayTypes is checked for null. When EchoArrayTypes is null, the method returns null
        /// rather than an output with empty sequences.
        /// </summary>
        public static EchoArrayTypesClientOutput? FromServiceReply(Api.Schema.Actions.ActionReply actionReply)
        {
            var actionReplyMonitorEchoArrayTypes = actionReply.Success.Services.MonitorReply.EchoArrayTypes;
            // Timestamps come back with Kind Utc, so a DateTime sent as local time through
            // EchoArrayTypesClientInput returns as its UTC equivalent: 12:00 local in UTC+2 comes
            // back as 10:00 UTC. Each id string goes through GuidConverter.ParseOrEmpty one at a
            // time, and every projection runs lazily on each enumeration.
            return actionReplyMonitorEchoArrayTypes != null ? new EchoArrayTypesClientOutput(actionReplyMonitorEchoArrayTypes.FieldStrings, actionReplyMonitorEchoArrayTypes.FieldIds.Select(GuidConverter.ParseOrEmpty), actionReplyMonitorEchoArrayTypes.FieldTimestamps.Select(d => d.ToDateTime()), actionReplyMonitorEchoArrayTypes.FieldInts32, actionReplyMonitorEchoArrayTypes.FieldSignedInts32, actionReplyMonitorEchoArrayTypes.FieldUnsignedInts32, actionReplyMonitorEchoArrayTypes.FieldFixedInts32, actionReplyMonitorEchoArrayTypes.FieldInts64, actionReplyMonitorEchoArrayTypes.FieldSignedInts64, actionReplyMonitorEchoArrayTypes.FieldUnsignedInts64, actionReplyMonitorEchoArrayTypes.FieldFixedInts64, actionReplyMonitorEchoArrayTypes.FieldBools, actionReplyMonitorEchoArrayTypes.FieldFloats, actionReplyMonitorEchoArrayTypes.FieldDoubles, actionReplyMonitorEchoArrayTypes.FieldFileurls, actionReplyMonitorEchoArrayTypes.FieldRectangles.Select(Rectangle.FromProtobuf)) : null;
        }
    }

}
