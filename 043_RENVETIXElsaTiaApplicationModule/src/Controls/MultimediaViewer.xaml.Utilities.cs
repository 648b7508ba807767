/*
 * Turns millisecond positions into time labels and chooses the spacing of ruler markings for a
 * span of media time. GetMarkingsInfo measures sample labels through MeasureMaximumMarkingExtent,
 * which formats them with FormatPosition and measures them with the client. It then asks
 * FormatInfo for a step duration that leaves room for each label, and returns that step with a
 * pixel scale and an aligned first marking.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.UI;
    using System;
    using System.Diagnostics.CodeAnalysis;

    internal static class Utilities
    {
        /// <summary>
        /// Samples three values: the points one fifth and four fifths into the span, and the step
        /// (end - start) / intervals, using integer division. Each value is formatted with each of
        /// the three sets of preferred components, and all nine strings are measured wrapped in
        /// dashes, so the width includes padding. Fewer than one interval gives 0.
        /// </summary>
        private static double MeasureMaximumMarkingExtent(ITextMeasureClient client, Int64 start, Int64 end, Int32 intervals)
        {
            Contract.RequiresNotNull(client, "client");
            if (intervals < 1)
            {
                return 0;
            }

            var p1 = start + ((end - start) / 5);
            var p2 = end - ((end - start) / 5);
            var interval = (end - start) / intervals;
            var components1 = FormatInfo.GetFormatInfoFloor(p1).PreferredFormattingComponents;
            var components2 = FormatInfo.GetFormatInfoFloor(p2).PreferredFormattingComponents;
            var components3 = FormatInfo.GetFormatInfoFloor(interval).PreferredFormattingComponents;

            var NLSTemplate = "-{0}--".NlsNeutral();
            var extent1 = client.MeasureString(String.Format(NLSTemplate, FormatPosition(p1, components1))).Width;
            var extent2 = client.MeasureString(String.Format(NLSTemplate, FormatPosition(p1, components2))).Width;
            var extent3 = client.MeasureString(String.Format(NLSTemplate, FormatPosition(p1, components3))).Width;
            var extent4 = client.MeasureString(String.Format(NLSTemplate, FormatPosition(p2, components1))).Width;
            var extent5 = client.MeasureString(String.Format(NLSTemplate, FormatPosition(p2, components2))).Width;
            var extent6 = client.MeasureString(String.Format(NLSTemplate, FormatPosition(p2, components3))).Width;
            var extent7 = client.MeasureString(String.Format(NLSTemplate, FormatPosition(interval, components1))).Width;
            var extent8 = client.MeasureString(String.Format(NLSTemplate, FormatPosition(interval, components2))).Width;
            var extent9 = client.MeasureString(String.Format(NLSTemplate, FormatPosition(interval, components3))).Width;
            // Folds the nine widths pairwise through AtLeast into a single value.
            return MathExtensions.AtLeast(MathExtensions.AtLeast(MathExtensions.AtLeast(MathExtensions.AtLeast(MathExtensions.AtLeast(MathExtensions.AtLeast(MathExtensions.AtLeast(MathExtensions.AtLeast(extent1, extent2), extent3), extent4), extent5), extent6), extent7), extent8), extent9);
        }

        [SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
        public static MarkingsInfo GetMarkingsInfo(ITextMeasureClient client, Int64 start, Int64 end, double size)
        {
            Contract.RequiresNotNull(client, "client");
            if (end - start <= 0)
            {
                // don't break everthing through an exception
                return GetMarkingsInfo(client, 0, 30000 /* [ms] 30 seconds */, size);
            }

            // The first pass measures with one interval. The label count that this width allows,
            // size / ceil(width), then drives a second, finer measurement. A width of zero skips
            // the second pass.
            var maximumMarkingExtent = MeasureMaximumMarkingExtent(client, start, end, 1);
            if (maximumMarkingExtent != 0)
            {
                maximumMarkingExtent = MeasureMaximumMarkingExtent(client, start, end, (Int32)(size / MathExtensions.Ceiling(maximumMarkingExtent)));
            }

            // Time covered by one label slot. For example, 0 to 60000 ms over 600 px with 50 px
            // labels gives 60000 / 12 = 5000 ms. A zero size or width falls back to end.
            var timePerPixel =
                (size == 0 || maximumMarkingExtent == 0)
                ? (double)end
                : (double)(end - start) / (size / maximumMarkingExtent);
            // The rounded-up slot time is mapped to a step duration with its components and
            // subdivisions. pixelPerTime scales the step to pixels: if the step is 5000 ms, it
            // gives 5000 * 600 / 60000 = 50 px.
            var formatInfo = FormatInfo.GetFormatInfo((Int64)Math.Ceiling(timePerPixel));
            var pixelPerTime = (formatInfo.Duration * size) / (end - start);

            var components = FormatInfo.GetFormatInfo(end).PreferredFormattingComponents;
            // Integer division rounds a positive start down to a whole step, so 12345 with a 5000
            // step becomes 10000 and the first marking falls on a step boundary.
            start = start / formatInfo.Duration * formatInfo.Duration;

            return new MarkingsInfo(formatInfo.Duration, formatInfo.PreferredFormattingComponents, formatInfo.SubDivisions, start, pixelPerTime);
        }

        /// <summary>
        /// All overloads end in the private FormatPosition. With Default components, the value
        /// itself picks its format.
        /// </summary>
        public static string FormatPosition(Int64 milliseconds)
        {
            return FormatPosition(milliseconds, FormatInfo.Components.Default, false);
        }

        public static string FormatPosition(Int64 milliseconds, bool forceMilliseconds)
        {
            return FormatPosition(milliseconds, FormatInfo.Components.Default, forceMilliseconds);
        }

        public static string FormatPosition(Int64 milliseconds, FormatInfo.Components components)
        {
            return FormatPosition(milliseconds, components, false);
        }

        private static string FormatPosition(Int64 milliseconds, FormatInfo.Components components, bool forceMilliseconds)
        {
            // The time separator follows the current UI culture, while the decimal separator stays
            // fixed.
            var timeSeparator = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;
            var decimalSeparator = ".".NlsNeutral();

            var ms = (Int32)(milliseconds % 1000);
            var s = (Int32)((milliseconds / 1000) % 60);
            var m = (Int32)((milliseconds / 60000) % 60);
            var h = (Int32)(milliseconds / 3600000);

            // forceMilliseconds only takes effect on this path, after FormatInfo has chosen
            // components from the value.
            if (components == FormatInfo.Components.Default)
            {
                components = FormatInfo.GetFormatInfo(milliseconds).PreferredFormattingComponents;
                if (forceMilliseconds)
                {
                    components = FormatInfo.WithMilliseconds(components);
                }
            }
            else
            {
                // Explicit components are widened so that a nonzero unit is not dropped. The
                // checks compare by enum order and run seconds, then minutes, then hours, so the
                // largest nonzero unit wins and milliseconds are kept when they were asked for.
                // For example, 90000 ms with Seconds has m = 1 and becomes MinutesSeconds, giving
                // "1:30" with a colon separator.
                var hasMilliseconds = FormatInfo.HasMilliseconds(components);
                var hasSeconds = components >= FormatInfo.Components.Seconds;
                var hasMinutes = components >= FormatInfo.Components.MinutesSeconds;
                var hasHours = components >= FormatInfo.Components.HoursMinutesSeconds;

                if (s != 0 && !hasSeconds)
                {
                    components = hasMilliseconds ? FormatInfo.Components.SecondsMillisecods : FormatInfo.Components.Seconds;
                }

                if (m != 0 && !hasMinutes)
                {
                    components = hasMilliseconds ? FormatInfo.Components.MinutesSecondsMillisecods : FormatInfo.Components.MinutesSeconds;
                }

                if (h != 0 && !hasHours)
                {
                    components = hasMilliseconds ? FormatInfo.Components.HoursMinutesSecondsMillisecods : FormatInfo.Components.HoursMinutesSeconds;
                }
            }

            // Leading parts use plain "D", inner parts are padded to two digits and milliseconds
            // to three. Default and unknown values fall through to the full hours-to-milliseconds
            // form.
            switch (components)
            {
                case FormatInfo.Components.Milliseconds:
                    return ms.ToString("D3".NlsNeutral());
                case FormatInfo.Components.Seconds:
                    return s.ToString("D".NlsNeutral());
                case FormatInfo.Components.SecondsMillisecods:
                    return s.ToString("D".NlsNeutral()) + decimalSeparator + ms.ToString("D3".NlsNeutral());
                case FormatInfo.Components.MinutesSeconds:
                    return m.ToString("D".NlsNeutral()) + timeSeparator + s.ToString("D2".NlsNeutral());
                case FormatInfo.Components.MinutesSecondsMillisecods:
                    return m.ToString("D".NlsNeutral()) + timeSeparator + s.ToString("D2".NlsNeutral()) + decimalSeparator + ms.ToString("D3".NlsNeutral());
                case FormatInfo.Components.HoursMinutesSeconds:
                    return h.ToString("D".NlsNeutral()) + timeSeparator + m.ToString("D2".NlsNeutral()) + timeSeparator + s.ToString("D2".NlsNeutral());
                case FormatInfo.Components.Default:
                case FormatInfo.Components.HoursMinutesSecondsMillisecods:
                default:
                    return h.ToString("D".NlsNeutral()) + timeSeparator + m.ToString("D2".NlsNeutral()) + timeSeparator + s.ToString("D2".NlsNeutral()) + decimalSeparator + ms.ToString("D3".NlsNeutral());
            }
        }
    }
}
