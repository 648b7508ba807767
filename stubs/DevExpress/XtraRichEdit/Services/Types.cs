// Stand-in for DevExpress.XtraRichEdit.Services (DevExpress): IRichEditCommandFactoryService.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Services
{
	/// <summary>Makes the commands of a control by id.</summary>
	public interface IRichEditCommandFactoryService
	{
	}
}
