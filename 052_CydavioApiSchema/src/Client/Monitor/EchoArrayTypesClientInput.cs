/*
 * Holds the client-side arguments of an echo request over many array types and turns them into a
 * Services request whose MonitorRequest carries an EchoArrayTypes message. ToServiceRequest
 * replaces any null collection with an empty one and writes Guids as strings. It converts
 * DateTimes to UTC protobuf Timestamps and rectangles through Rectangle.ToProtobuf, and copies the
 * other values into the repeated fields as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.WellKnownTypes;

namespace Cydavio.Api.Schema.Client.Monitor
{
    /// <summary>
    /// Fixed after construction because the properties are init-only, but the sequences themselves
    /// are kept by reference and enumerated only when ToServiceRequest runs.
    /// </summary>
    public readonly struct EchoArrayTypesClientInput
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

        /// <summary>
        /// Passed through as plain strings, with no URL parsing or checking on this side.
        /// </summary>
        public IEnumerable<string> FieldFileurls { get; init; }

        public IEnumerable<Rectangle> FieldRectangles { get; init; }

        /// <summary>
        /// Stores each argument unchanged; nulls are accepted and turned into empty lists when the
        /// request is built.
        /// </summary>
        public EchoArrayTypesClientInput(IEnumerable<string> fieldStrings, IEnumerable<Guid> fieldIds, IEnumerable<DateTime> fieldTimestamps, IEnumerable<int> fieldInts32, IEnumerable<int> fieldSignedInts32, IEnumerable<uint> fieldUnsignedInts32, IEnumerable<uint> fieldFixedInts32, IEnumerable<long> fieldInts64, IEnumerable<long> fieldSignedInts64, IEnumerable<ulong> fieldUnsignedInts64, IEnumerable<ulong> fieldFixedInts64, IEnumerable<bool> fieldBools, IEnumerable<float> fieldFloats, IEnumerable<double> fieldDoubles, IEnumerable<string> fieldFileurls, IEnumerable<Rectangle> fieldRectangles)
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
        /// Builds a fresh request on each call and enumerates every sequence once, so a lazy
        /// sequence given to the constructor is evaluated again on each call. Guid.ToString()
        /// writes the hyphenated 36-character form. DateTime.ToUniversalTime treats Unspecified
        /// values as local time, so in a UTC+2 zone 12:00 with no kind is sent as 10:00Z.
        /// ComplexPayload differs here, since it treats Unspecified as already UTC. A Utc value is
        /// sent unchanged.
        /// </summary>
        public Api.Schema.Actions.Requests.Services ToServiceRequest()
        {
            return new Api.Schema.Actions.Requests.Services
            {
                MonitorRequest = new Api.Schema.Actions.Requests.Services.Types.MonitorRequest
                {
                    EchoArrayTypes = new Api.Schema.Actions.Requests.Services.Types.MonitorRequest.Types.EchoArrayTypes
                    {
                        FieldStrings = { FieldStrings ?? new List<string>() },
                        FieldIds = { (FieldIds ?? new List<Guid>()).Select((guid) => guid.ToString()) },
                        FieldTimestamps = { (FieldTimestamps ?? new List<DateTime>()).Select((dateTime) => Timestamp.FromDateTime(dateTime.ToUniversalTime())) },
                        FieldInts32 = { FieldInts32 ?? new List<int>() },
                        FieldSignedInts32 = { FieldSignedInts32 ?? new List<int>() },
                        FieldUnsignedInts32 = { FieldUnsignedInts32 ?? new List<uint>() },
                        FieldFixedInts32 = { FieldFixedInts32 ?? new List<uint>() },
                        FieldInts64 = { FieldInts64 ?? new List<long>() },
                        FieldSignedInts64 = { FieldSignedInts64 ?? new List<long>() },
                        FieldUnsignedInts64 = { FieldUnsignedInts64 ?? new List<ulong>() },
                        FieldFixedInts64 = { FieldFixedInts64 ?? new List<ulong>() },
                        FieldBools = { FieldBools ?? new List<bool>() },
                        FieldFloats = { FieldFloats ?? new List<float>() },
                        FieldDoubles = { FieldDoubles ?? new List<double>() },
                        FieldFileurls = { FieldFileurls ?? new List<string>() },
                        FieldRectangles = { (FieldRectangles ?? new List<Rectangle>()).Select(item => item.ToProtobuf()) }
                    }
                }
            };
        }
    }

}
