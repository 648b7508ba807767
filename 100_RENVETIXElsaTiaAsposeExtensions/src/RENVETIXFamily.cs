/*
 * Family entity whose ID is "family_" plus an upper-case GUID.
 */
using System;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
	public class RENVETIXFamily : RENVETIXEntity
	{
		public RENVETIXFamily()
		{
			ID = "family_" + Guid.NewGuid().ToString().ToUpper();
		}
	}
}
