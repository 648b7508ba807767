// Stand-in for DevExpress.Xpf.RichEdit (DevExpress): RichEditControl, CommandProvider, RichEditUICommand.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Xpf.RichEdit
{
}
