using System;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls
{
    /// <summary>
    /// Measures text for the labels of a time ruler.
    /// </summary>
    internal interface ITextMeasureClient
    {
        /// <summary>
        /// The size the text takes when drawn as a label.
        /// </summary>
        Size MeasureString(string text);
    }

    /// <summary>
    /// One step of a time ruler: how long it is in milliseconds, how its labels are written and
    /// into how many ticks it is divided.
    /// </summary>
    internal sealed class FormatInfo
    {
        /// <summary>
        /// The parts a time label shows; larger values show larger units.
        /// </summary>
        public enum Components
        {
            Default,
            Milliseconds,
            Seconds,
            SecondsMillisecods,
            MinutesSeconds,
            MinutesSecondsMillisecods,
            HoursMinutesSeconds,
            HoursMinutesSecondsMillisecods
        }

        /// <summary>
        /// The steps of a ruler, from the shortest to the longest.
        /// </summary>
        private static readonly FormatInfo[] Steps =
        {
            new FormatInfo(1, Components.SecondsMillisecods, 1),
            new FormatInfo(2, Components.SecondsMillisecods, 2),
            new FormatInfo(5, Components.SecondsMillisecods, 5),
            new FormatInfo(10, Components.SecondsMillisecods, 5),
            new FormatInfo(20, Components.SecondsMillisecods, 4),
            new FormatInfo(50, Components.SecondsMillisecods, 5),
            new FormatInfo(100, Components.SecondsMillisecods, 5),
            new FormatInfo(200, Components.SecondsMillisecods, 4),
            new FormatInfo(500, Components.SecondsMillisecods, 5),
            new FormatInfo(1000, Components.Seconds, 5),
            new FormatInfo(2000, Components.Seconds, 4),
            new FormatInfo(5000, Components.Seconds, 5),
            new FormatInfo(10000, Components.Seconds, 5),
            new FormatInfo(15000, Components.Seconds, 3),
            new FormatInfo(30000, Components.Seconds, 3),
            new FormatInfo(60000, Components.MinutesSeconds, 4),
            new FormatInfo(120000, Components.MinutesSeconds, 4),
            new FormatInfo(300000, Components.MinutesSeconds, 5),
            new FormatInfo(600000, Components.MinutesSeconds, 5),
            new FormatInfo(900000, Components.MinutesSeconds, 3),
            new FormatInfo(1800000, Components.MinutesSeconds, 3),
            new FormatInfo(3600000, Components.HoursMinutesSeconds, 4),
            new FormatInfo(7200000, Components.HoursMinutesSeconds, 4),
            new FormatInfo(18000000, Components.HoursMinutesSeconds, 5),
            new FormatInfo(36000000, Components.HoursMinutesSeconds, 5),
        };

        private FormatInfo(long duration, Components preferredFormattingComponents, int subDivisions)
        {
            Duration = duration;
            PreferredFormattingComponents = preferredFormattingComponents;
            SubDivisions = subDivisions;
        }

        /// <summary>
        /// The length of the step in milliseconds.
        /// </summary>
        public long Duration { get; }

        /// <summary>
        /// The parts that labels of this step show.
        /// </summary>
        public Components PreferredFormattingComponents { get; }

        /// <summary>
        /// The number of ticks one step is divided into.
        /// </summary>
        public int SubDivisions { get; }

        /// <summary>
        /// The shortest step at least <paramref name="milliseconds"/> long (the longest step for
        /// longer times).
        /// </summary>
        public static FormatInfo GetFormatInfo(long milliseconds)
        {
            foreach (var step in Steps)
            {
                if (step.Duration >= milliseconds)
                    return step;
            }
            return Steps[Steps.Length - 1];
        }

        /// <summary>
        /// The longest step at most <paramref name="milliseconds"/> long (the shortest step for
        /// shorter times).
        /// </summary>
        public static FormatInfo GetFormatInfoFloor(long milliseconds)
        {
            for (int i = Steps.Length - 1; i >= 0; i--)
            {
                if (Steps[i].Duration <= milliseconds)
                    return Steps[i];
            }
            return Steps[0];
        }

        /// <summary>
        /// Whether labels with these parts show milliseconds.
        /// </summary>
        public static bool HasMilliseconds(Components components)
        {
            return components == Components.Milliseconds
                   || components == Components.SecondsMillisecods
                   || components == Components.MinutesSecondsMillisecods
                   || components == Components.HoursMinutesSecondsMillisecods;
        }

        /// <summary>
        /// The same parts with milliseconds added.
        /// </summary>
        public static Components WithMilliseconds(Components components)
        {
            switch (components)
            {
                case Components.Seconds:
                    return Components.SecondsMillisecods;
                case Components.MinutesSeconds:
                    return Components.MinutesSecondsMillisecods;
                case Components.HoursMinutesSeconds:
                case Components.Default:
                    return Components.HoursMinutesSecondsMillisecods;
                default:
                    return components;
            }
        }
    }

    /// <summary>
    /// Where the marks of a time ruler go: the step between labels, how labels are written, the
    /// ticks per step, the first marked time and the pixels per millisecond-step.
    /// </summary>
    internal sealed class MarkingsInfo
    {
        public MarkingsInfo(long duration, FormatInfo.Components components, int subDivisions, long start, double pixelPerTime)
        {
            Duration = duration;
            Components = components;
            SubDivisions = subDivisions;
            Start = start;
            PixelPerTime = pixelPerTime;
        }

        /// <summary>
        /// The time between two labels in milliseconds.
        /// </summary>
        public long Duration { get; }

        public FormatInfo.Components Components { get; }

        public int SubDivisions { get; }

        /// <summary>
        /// The first labelled time in milliseconds.
        /// </summary>
        public long Start { get; }

        /// <summary>
        /// The pixels between two labels.
        /// </summary>
        public double PixelPerTime { get; }
    }
}
