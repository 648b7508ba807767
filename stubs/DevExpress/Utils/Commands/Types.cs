// Stand-in for DevExpress.Utils.Commands (DevExpress): ICommandUIState, Command.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Utils.Commands
{
	/// <summary>The state of the user interface of a command.</summary>
	public interface ICommandUIState
	{
	}

	/// <summary>A command.</summary>
	public class Command
	{
	}
}
