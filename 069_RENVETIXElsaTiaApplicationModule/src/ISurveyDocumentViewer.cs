/*
 * Maps a point to a survey location relative to an opposite location, and brackets resize drags
 * with a cancel callback.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
	internal interface ISurveyDocumentViewer
	{
		SurveyLocation? GetSurveyLocationFromPoint(Point position, SurveyLocation? oppositeLocation, bool oppositeLocationAtStart);
		void BeginResizeDrag(Action cancelDrag);
		void EndResizeDrag();
	}
}
