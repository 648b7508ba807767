/*
 * Sends a telemetry summary of one AI coding run: the counts of analysed documents, created codes
 * and coded quotations. ReportOpenAICodingSummary wraps the report in an action and queues it on
 * the thread pool without awaiting it. The caller therefore never waits for telemetry, and
 * exceptions from the task do not reach it. The report first records each count as a standalone
 * metric. It then sends one event that bundles the three counts with a fresh group id.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal
{
    public static class OpenAIStatistics
    {
        public static void ReportOpenAICodingSummary(int numberOfAnalyzedDocuments, int numberOfCreatedCodes, int numberOfCodedQuotations)
        {
            var reportCodingSummaryAction = GetReportCodingSummaryAction(
                "CodingSummary",
                numberOfAnalyzedDocuments,
                numberOfCreatedCodes,
                numberOfCodedQuotations);

            if (reportCodingSummaryAction != null)
            {
                _ = Task.Run(reportCodingSummaryAction);
            }
        }

        private static Action GetReportCodingSummaryAction(
            string eventKey,
            int numberOfAnalyzedDocuments,
            int numberOfCreatedCodes,
            int numberOfCodedQuotations)
        {
            // The group id is a new GUID in the 32-hex-digit "N" format, made before the task is
            // queued, so each call gets its own id.
            var groupId = Guid
                .NewGuid()
                .ToString("N".NlsNeutral(), CultureInfo.InvariantCulture);

            return () =>
            {
                ReportCodingSummary(
                eventKey,
                groupId,
                numberOfAnalyzedDocuments,
                numberOfCreatedCodes,
                numberOfCodedQuotations);
            };
        }

        private static void ReportCodingSummary(
            string eventKey,
            string groupId,
            int numberOfAnalyzedDocuments,
            int numberOfCreatedCodes,
            int numberOfCodedQuotations)
        {
            Dictionary<string, string> properties = new Dictionary<string, string>();

            // The properties dictionary is still empty when these three metrics are sent; the
            // group id is written into it only afterwards, for the event.
            ITelemetry.TrackMetric("CodingSummary.NumberOfAnalysedDocuments", numberOfAnalyzedDocuments, properties);
            ITelemetry.TrackMetric("CodingSummary.NumberOfCreatedCodes", numberOfCreatedCodes, properties);
            ITelemetry.TrackMetric("CodingSummary.NumberOfCodedQuotations", numberOfCodedQuotations, properties);

            Dictionary<string, double> metrics = new Dictionary<string, double>();

            properties[StringExtensions.NlsNeutral("GroupId")] = groupId;

            metrics[StringExtensions.NlsNeutral("NumberOfAnalysedDocuments")] = numberOfAnalyzedDocuments;
            metrics[StringExtensions.NlsNeutral("NumberOfCreatedCodes")] = numberOfCreatedCodes;
            metrics[StringExtensions.NlsNeutral("NumberOfCodedQuotations")] = numberOfCodedQuotations;

            // The event goes out under the given key, with the group id as its one property and
            // the three counts repeated as metrics.
            ITelemetry.TrackEvent(
                key: eventKey,
                properties: properties,
                metrics: metrics);
        }
    }
}
