/*
 * Flag values for column gestures; Toggle and Extend combine as 3.
 */
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
	[Flags]
	internal enum SurveyColumnGesture
	{
		None = 0,

		Toggle = 1,

		Extend = 2,
	};
}
