/*
 * Converts quotations on audio and video sources into exchange selections whose Begin and End come
 * straight from the quotation's multimedia interval. The abstract base overrides GetSelection as a
 * template: a subclass creates the audio or video selection object, then the base fills in its
 * bounds. Subclasses therefore only choose the selection type and which source it is tied to.
 */
using System;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter
{
	public abstract class QuotationToMultimediaSelectionConverter : QuotationToSelectionConverter
	{
		protected QuotationToMultimediaSelectionConverter(ProjectSession projectSession, QDPXSource source) : base(projectSession, source)
		{
		}

		internal abstract QDPXMultimediaSelection CreateSelection(Quotation quotation);

		protected override QDPXSelection GetSelection(Quotation quotation)
		{
			var selection = CreateSelection(quotation);
			// The cast yields null for a location that is not multimedia, and GetPositions then
			// dereferences it and throws.
			var multimediaLocation = quotation.Location as MultimediaLocation;
			GetPositions(multimediaLocation, out int start, out int end);
			selection.Begin = start;
			selection.End = end;
			return selection;
		}

		internal void GetPositions(MultimediaLocation multimediaLocation, out int start, out int end)
		{
			// The interval indices are copied unchanged; no unit conversion or clamping happens
			// here.
			var interval = multimediaLocation.Interval;
			start = interval.FirstIndex;
			end = interval.LastIndex;
		}
	}

	public class QuotationToAudioSelectionConverter : QuotationToMultimediaSelectionConverter
	{
		public QuotationToAudioSelectionConverter(ProjectSession projectSession, QDPXAudioSource source) : base(projectSession, source)
		{
		}

		/// <summary>
		/// The selection is tied to the Source given to the constructor, which for this class is
		/// always an audio source.
		/// </summary>
		internal override QDPXMultimediaSelection CreateSelection(Quotation quotation) => new QDPXAudioSelection(Source, quotation);
	}

	public class QuotationToVideoSelectionConverter : QuotationToMultimediaSelectionConverter
	{
		public QuotationToVideoSelectionConverter(ProjectSession projectSession, QDPXVideoSource source) : base(projectSession, source)
		{
		}

		internal override QDPXMultimediaSelection CreateSelection(Quotation quotation) => new QDPXVideoSelection(Source, quotation);
	}
}
