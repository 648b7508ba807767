// Stand-in for DevExpress.Services (DevExpress): IKeyboardHandlerService.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Services
{
	/// <summary>Handles the keys of a control.</summary>
	public interface IKeyboardHandlerService
	{
	}
}
