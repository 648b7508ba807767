/*
 * Converts a client-side payload struct to and from the generated protobuf message
 * Api.Schema.Actions.ComplexPayload, field by field. ToProtobuf fills a new message from the
 * struct's properties. It turns null collections and a null OneString into empty values, relabels
 * unspecified-kind DateTimes as UTC, and sets the optional string, rectangle and circle only when
 * they are present. FromProtobuf reads the message back, hands nested values to ComplexSubPayload,
 * Rectangle and Circle, and passes everything through the constructor. The repeated fields come
 * back as lazy sequences over the message, and the map comes back as the message's own map object,
 * so the result stays tied to the message it was read from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.WellKnownTypes;

namespace Cydavio.Api.Schema.Client.Monitor
{

    /// <summary>
    /// Mutable struct that mirrors the message. default(ComplexPayload) leaves every collection,
    /// OneString, OneDict and the optional members null, and ToProtobuf replaces these with empty
    /// values or leaves the matching message fields unset.
    /// </summary>
    public struct ComplexPayload
    {

        public string OneString { get; set; }
        public IEnumerable<string> SomeStrings { get; set; }
        public bool OneBoolean { get; set; }
        public IEnumerable<bool> SomeBooleans { get; set; }
        public float OneFloat { get; set; }
        public IEnumerable<float> SomeFloats { get; set; }
        public double OneDouble { get; set; }
        public IEnumerable<double> SomeDoubles { get; set; }
        public DateTime OneTimestamp { get; set; }
        public IEnumerable<DateTime> SomeTimestamps { get; set; }
        public int OneInt32 { get; set; }
        public IEnumerable<int> SomeInts32 { get; set; }
        public int OneSignedInt32 { get; set; }
        public IEnumerable<int> SomeSignedInts32 { get; set; }
        public uint OneUnsignedInt32 { get; set; }
        public IEnumerable<uint> SomeUnsignedInts32 { get; set; }
        public uint OneFixedInt32 { get; set; }
        public IEnumerable<uint> SomeFixedInts32 { get; set; }
        public long OneInt64 { get; set; }
        public IEnumerable<long> SomeInts64 { get; set; }
        public long OneSignedInt64 { get; set; }
        public IEnumerable<long> SomeSignedInts64 { get; set; }
        public ulong OneUnsignedInt64 { get; set; }
        public IEnumerable<ulong> SomeUnsignedInts64 { get; set; }
        public ulong OneFixedInt64 { get; set; }
        public IEnumerable<ulong> SomeFixedInts64 { get; set; }
        public ComplexSubPayload OneSubPayload { get; set; }
        public IEnumerable<ComplexSubPayload> SomeSubPayloads { get; set; }
        /// <summary>
        /// Client enum that maps to the message's nested OneDecision enum by numeric value in both
        /// directions, so the two enums must keep the same numbers for each member.
        /// </summary>
        public OneDecision OneDecision { get; set; }
        /// <summary>
        /// Optional members: null means absent, and ToProtobuf sets the matching message field only
        /// when a value is present.
        /// </summary>
        public string? AString { get; set; }
        public Rectangle? Rectangle { get; set; }
        public Circle? Circle { get; set; }
        /// <summary>
        /// Map from int keys to strings; FromProtobuf fills it with the message's own map object
        /// rather than a copy.
        /// </summary>
        public IDictionary<int, string> OneDict { get; set; }

        /// <summary>
        /// Stores every argument as given, with no null checks or copying, so the collections
        /// passed in are kept by reference and enumerated later, when ToProtobuf runs.
        /// </summary>
        public ComplexPayload(string oneString, IEnumerable<string> someStrings, bool oneBoolean, IEnumerable<bool> someBooleans, float oneFloat, IEnumerable<float> someFloats, double oneDouble, IEnumerable<double> someDoubles, DateTime oneTimestamp, IEnumerable<DateTime> someTimestamps, int oneInt32, IEnumerable<int> someInts32, int oneSignedInt32, IEnumerable<int> someSignedInts32, uint oneUnsignedInt32, IEnumerable<uint> someUnsignedInts32, uint oneFixedInt32, IEnumerable<uint> someFixedInts32, long oneInt64, IEnumerable<long> someInts64, long oneSignedInt64, IEnumerable<long> someSignedInts64, ulong oneUnsignedInt64, IEnumerable<ulong> someUnsignedInts64, ulong oneFixedInt64, IEnumerable<ulong> someFixedInts64, ComplexSubPayload oneSubPayload, IEnumerable<ComplexSubPayload> someSubPayloads, OneDecision oneDecision, string? aString, Rectangle? rectangle, Circle? circle, IDictionary<int, string> oneDict)
        {
            OneString = oneString;
            SomeStrings = someStrings;
            OneBoolean = oneBoolean;
            SomeBooleans = someBooleans;
            OneFloat = oneFloat;
            SomeFloats = someFloats;
            OneDouble = oneDouble;
            SomeDoubles = someDoubles;
            OneTimestamp = oneTimestamp;
            SomeTimestamps = someTimestamps;
            OneInt32 = oneInt32;
            SomeInts32 = someInts32;
            OneSignedInt32 = oneSignedInt32;
            SomeSignedInts32 = someSignedInts32;
            OneUnsignedInt32 = oneUnsignedInt32;
            SomeUnsignedInts32 = someUnsignedInts32;
            OneFixedInt32 = oneFixedInt32;
            SomeFixedInts32 = someFixedInts32;
            OneInt64 = oneInt64;
            SomeInts64 = someInts64;
            OneSignedInt64 = oneSignedInt64;
            SomeSignedInts64 = someSignedInts64;
            OneUnsignedInt64 = oneUnsignedInt64;
            SomeUnsignedInts64 = someUnsignedInts64;
            OneFixedInt64 = oneFixedInt64;
            SomeFixedInts64 = someFixedInts64;
            OneSubPayload = oneSubPayload;
            SomeSubPayloads = someSubPayloads;
            OneDecision = oneDecision;
            AString = aString;
            Rectangle = rectangle;
            Circle = circle;
            OneDict = oneDict;
        }

        /// <summary>
        /// Each repeated field is filled through the collection-initializer Add, which enumerates
        /// the source during the call. A lazy sequence stored in the struct is therefore evaluated
        /// again each time ToProtobuf runs, and SomeSubPayloads is converted item by item each
        /// time.
        /// </summary>
        public Api.Schema.Actions.ComplexPayload ToProtobuf()
        {
            // Unspecified-kind DateTimes are relabeled as UTC without shifting the clock value, so
            // 10:00 with no kind is sent as 10:00Z; values already marked Local or Utc reach
            // Timestamp.FromDateTime unchanged. OneSubPayload is a struct, so it is always
            // written, and the enum is converted by casting its numeric value.
            var complexPayload = new Api.Schema.Actions.ComplexPayload
            {
                OneString = OneString ?? string.Empty,
                SomeStrings = { SomeStrings ?? new List<string>() },
                OneBoolean = OneBoolean,
                SomeBooleans = { SomeBooleans ?? new List<bool>() },
                OneFloat = OneFloat,
                SomeFloats = { SomeFloats ?? new List<float>() },
                OneDouble = OneDouble,
                SomeDoubles = { SomeDoubles ?? new List<double>() },
                OneTimestamp = Timestamp.FromDateTime(OneTimestamp.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(OneTimestamp, DateTimeKind.Utc) : OneTimestamp),
                SomeTimestamps = { (SomeTimestamps ?? new List<DateTime>()).Select(item => Timestamp.FromDateTime(item.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(item, DateTimeKind.Utc) : item)) },
                OneInt32 = OneInt32,
                SomeInts32 = { SomeInts32 ?? new List<int>() },
                OneSignedInt32 = OneSignedInt32,
                SomeSignedInts32 = { SomeSignedInts32 ?? new List<int>() },
                OneUnsignedInt32 = OneUnsignedInt32,
                SomeUnsignedInts32 = { SomeUnsignedInts32 ?? new List<uint>() },
                OneFixedInt32 = OneFixedInt32,
                SomeFixedInts32 = { SomeFixedInts32 ?? new List<uint>() },
                OneInt64 = OneInt64,
                SomeInts64 = { SomeInts64 ?? new List<long>() },
                OneSignedInt64 = OneSignedInt64,
                SomeSignedInts64 = { SomeSignedInts64 ?? new List<long>() },
                OneUnsignedInt64 = OneUnsignedInt64,
                SomeUnsignedInts64 = { SomeUnsignedInts64 ?? new List<ulong>() },
                OneFixedInt64 = OneFixedInt64,
                SomeFixedInts64 = { SomeFixedInts64 ?? new List<ulong>() },
                OneSubPayload = OneSubPayload.ToProtobuf(),
                SomeSubPayloads = { (SomeSubPayloads ?? new List<ComplexSubPayload>()).Select(item => item.ToProtobuf()) },
                OneDecision = (Api.Schema.Actions.ComplexPayload.Types.OneDecision)OneDecision,
                OneDict = { OneDict ?? new Dictionary<int, string>() }
            };
            // Protobuf string setters reject null, so the field is assigned only for a non-null
            // value and otherwise stays unset.
            if (AString != null)
            {
                complexPayload.AString = AString;
            }
            // Only a present rectangle is converted and attached; when HasValue is false, the
            // message's Rectangle field stays null.
            if (Rectangle.HasValue)
            {
                complexPayload.Rectangle = Rectangle.Value.ToProtobuf();
            }
            // The circle follows the same presence rule as the rectangle.
            if (Circle.HasValue)
            {
                complexPayload.Circle = Circle.Value.ToProtobuf();
            }
            return complexPayload;
        }

        /// <summary>
        /// Expects OneTimestamp and OneSubPayload to be set on the message, because both are
        /// dereferenced without a null check, unlike Rectangle and Circle.
        /// </summary>
        public static ComplexPayload FromProtobuf(Api.Schema.Actions.ComplexPayload complexPayload)
        {
            var oneString = complexPayload.OneString;
            // Select(item => item) gives a lazy sequence that reads the message's repeated field
            // each time it is enumerated, not a snapshot; the other repeated fields below follow
            // the same pattern.
            var someStrings = complexPayload.SomeStrings.Select(item => item);
            var oneBoolean = complexPayload.OneBoolean;
            var someBooleans = complexPayload.SomeBooleans.Select(item => item);
            var oneFloat = complexPayload.OneFloat;
            var someFloats = complexPayload.SomeFloats.Select(item => item);
            var oneDouble = complexPayload.OneDouble;
            var someDoubles = complexPayload.SomeDoubles.Select(item => item);
            // Timestamp.ToDateTime yields a DateTime with Kind Utc, so the value read back is UTC:
            // 10:00Z becomes 10:00 with Kind Utc, whatever kind the sender used.
            var oneTimestamp = complexPayload.OneTimestamp.ToDateTime().ToUniversalTime();
            // Also lazy: each enumeration converts the stored timestamps again.
            var someTimestamps = complexPayload.SomeTimestamps.Select(item => item.ToDateTime().ToUniversalTime());
            var oneInt32 = complexPayload.OneInt32;
            var someInts32 = complexPayload.SomeInts32.Select(item => item);
            var oneSignedInt32 = complexPayload.OneSignedInt32;
            var someSignedInts32 = complexPayload.SomeSignedInts32.Select(item => item);
            var oneUnsignedInt32 = complexPayload.OneUnsignedInt32;
            var someUnsignedInts32 = complexPayload.SomeUnsignedInts32.Select(item => item);
            var oneFixedInt32 = complexPayload.OneFixedInt32;
            var someFixedInts32 = complexPayload.SomeFixedInts32.Select(item => item);
            var oneInt64 = complexPayload.OneInt64;
            var someInts64 = complexPayload.SomeInts64.Select(item => item);
            var oneSignedInt64 = complexPayload.OneSignedInt64;
            var someSignedInts64 = complexPayload.SomeSignedInts64.Select(item => item);
            var oneUnsignedInt64 = complexPayload.OneUnsignedInt64;
            var someUnsignedInts64 = complexPayload.SomeUnsignedInts64.Select(item => item);
            var oneFixedInt64 = complexPayload.OneFixedInt64;
            var someFixedInts64 = complexPayload.SomeFixedInts64.Select(item => item);
            var oneSubPayload = ComplexSubPayload.FromProtobuf(complexPayload.OneSubPayload);
            // Each enumeration builds fresh ComplexSubPayload values from the message's items.
            var someSubPayloads = complexPayload.SomeSubPayloads.Select(ComplexSubPayload.FromProtobuf);
            // Kept here as the message enum; it is cast to the client enum by numeric value when
            // passed to the constructor.
            var oneDecision = complexPayload.OneDecision;
            var aString = complexPayload.AString;
            // An unset Rectangle or Circle in the message becomes null, which mirrors how
            // ToProtobuf skips absent shapes.
            var rectangle = complexPayload.Rectangle == null ? (Rectangle?)null : Api.Schema.Client.Monitor.Rectangle.FromProtobuf(complexPayload.Rectangle);
            var circle = complexPayload.Circle == null ? (Circle?)null : Api.Schema.Client.Monitor.Circle.FromProtobuf(complexPayload.Circle);
            // The map object itself is handed to the struct, so later edits to the message's map
            // show up in OneDict, and edits through OneDict show up in the message.
            var oneDict = complexPayload.OneDict;
            return new ComplexPayload(oneString, someStrings, oneBoolean, someBooleans, oneFloat, someFloats, oneDouble, someDoubles, oneTimestamp, someTimestamps, oneInt32, someInts32, oneSignedInt32, someSignedInts32, oneUnsignedInt32, someUnsignedInts32, oneFixedInt32, someFixedInts32, oneInt64, someInts64, oneSignedInt64, someSignedInts64, oneUnsignedInt64, someUnsignedInts64, oneFixedInt64, someFixedInts64, oneSubPayload, someSubPayloads, (OneDecision)oneDecision, aString, rectangle, circle, oneDict);
        }
    }

}
