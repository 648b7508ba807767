/*
 * Exposes the close action as a settable delegate, so it can be assigned from outside.
 */
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;

public interface ICloseWindows
{
	Action Close { get; set; }
}
