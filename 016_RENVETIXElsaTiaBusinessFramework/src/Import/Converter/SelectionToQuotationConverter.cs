/*
 * Base for converters that give each QDPX selection of one source an internal quotation location.
 * PerformConvertions wraps the whole loop in the StartingConvertion and ConvertionFinished hooks.
 * Before each conversion it resets the selection's location, and a subclass assigns the new one
 * only through the callback it is given. The first conversion that throws stops the loop. It is
 * rethrown as a LegacyProjectBuilderException whose message names the selection, its source and
 * the original error.
 */
using System;

using RENVETIX.ElsaTia.Legacy;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter
{
    public abstract class SelectionToQuotationConverter
    {
        public ProjectSession ProjectSession { get; }

        public QDPXSource? Source { get; }

        public SelectionToQuotationConverter(ProjectSession projectSession, QDPXSource? source)
        {
            ProjectSession = projectSession;
            Source = source;
        }

        protected abstract void ConvertSelectionLocation<T>(T selection, Action<T, Location> applyAction) where T : QDPXSelection;

        protected virtual void StartingConvertion() { }

        protected virtual void ConvertionFinished() { }

        /// <summary>
        /// Each selection is passed as T using "as", so a selection of another type reaches the
        /// subclass as null.
        /// </summary>
        public void PerformConvertions<T>() where T : QDPXSelection
        {
            PerformConvertAction(() =>
            {
                InnerPerformConvertions();
            });

            void InnerPerformConvertions()
            {
                foreach (var selection in Source.Selections)
                {
                    // The location is reset first so that a skipped or failed conversion leaves no
                    // location from an earlier run.
                    selection.Location = null;
                    try
                    {
                        ConvertSelectionLocation(
                            selection as T,
                            (sel, location) =>
                            {
                                sel!.Location = location;
                            }
                        );
                    }
                    catch (Exception e)
                    {
                        var failedToConvertMsg = string.Format(
                            RENVETIX.ElsaTia.I18N.UiStrings.SelectionToQuotationConverter__quotation_〳QuotOpen〵〳0〵〳QuotClose〵〳Newline〵on_document_〳QuotOpen〵〳1〵〳QuotClose〵,
                            selection.Name,
                            selection.Source?.Name);
                        throw new LegacyProjectBuilderException(
                            string.Format(RENVETIX.ElsaTia.I18N.UiStrings.SelectionToQuotationConverter__Failed_to_convert_text_location_for〳Colon〵〳Newline〵〳0〵〳Newline〵〳Newline〵〳1〵, failedToConvertMsg, e.Message));
                    }
                }
            }
        }

        /// <summary>
        /// ConvertionFinished runs even when the action throws, so the hooks always come in pairs.
        /// </summary>
        public void PerformConvertAction(Action action)
        {
            StartingConvertion();
            try
            {
                action();
            }
            finally
            {
                ConvertionFinished();
            }
        }
    }
}
