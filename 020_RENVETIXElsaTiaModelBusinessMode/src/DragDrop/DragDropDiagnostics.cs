/*
 * Writes drag and drop trace lines through a caller-supplied delegate while DragDropAction
 * constructs, checks and executes. Each writer returns at once when the delegate is null. The
 * shared Null instance has no delegate, so callers can write unconditionally without null checks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.Model.BusinessModel.DragDrop
{
	/// <summary>
	/// Diagnostics to be used in connection with drag'n'drop scenarios.
	/// </summary>
	public class DragDropDiagnostics
	{
		#region Null
		/// <summary>
		/// DragDropAction falls back to this instance when its diagnostics argument is null, so
		/// nothing is written.
		/// </summary>
		internal static readonly DragDropDiagnostics Null = new DragDropDiagnostics(writeLine: null);
		#endregion

		#region constructors
		public DragDropDiagnostics(Action<string> writeLine)
		{
			WriteLine = writeLine;
		}
		#endregion

		#region action writers
		public void Write(string line)
		{
			if (WriteLine == null)
			{
				return;
			}

			// A null line is passed on as an empty string, so the delegate never receives null.
			WriteLine(line ?? string.Empty);
		}

		[SuppressMessage("Perf", "PERF001:No collection may be enumerated more than once.")]
		public void WriteSources(IReadOnlyCollection<Entity> sources)
		{
			if (WriteLine == null)
			{
				return;
			}

			WriteLine("Sources:");
			// The header has already been written, so a null collection leaves a bare "Sources:"
			// line.
			if (sources == null)
			{
				return;
			}

			foreach (var source in sources)
			{
				// A null entity produces just the dash prefix instead of throwing.
				WriteLine(" - " + source?.Name);
			}
		}

		public void WriteTarget(Entity target)
		{
			if (WriteLine == null)
			{
				return;
			}

			WriteLine("Target:");
			WriteLine(" - " + target?.Name);
		}

		public void WriteActionType(DragDropActionType type)
		{
			if (WriteLine == null)
			{
				return;
			}

			WriteLine($"Action Type: {type}");
		}

		[SuppressMessage("Perf", "PERF001:No collection may be enumerated more than once.")]
		public void WriteValidationErrors(IEnumerable<ValidationError> errors)
		{
			if (WriteLine == null)
			{
				return;
			}

			if (errors == null)
			{
				return;
			}

			foreach (var error in errors)
			{
				WriteLine($" - {error}");
			}
		}

		[SuppressMessage("Perf", "PERF001:No collection may be enumerated more than once.")]
		public void WriteValidationWarnings(IEnumerable<ValidationWarning> warnings)
		{
			if (WriteLine == null)
			{
				return;
			}

			if (warnings == null)
			{
				return;
			}

			foreach (var warning in warnings)
			{
				WriteLine($" - {warning}");
			}
		}

		public void WriteCheckResultsInvoked(DragDropActionType type)
		{
			if (WriteLine == null)
			{
				return;
			}

			WriteLine($"Check: {type}");
		}

		internal void WriteExecuteInvoked(DragDropActionType type)
		{
			if (WriteLine == null)
			{
				return;
			}

			WriteLine($"Execute: {type}");
		}
		#endregion

		/// <summary>
		/// Set once in the constructor; null turns every writer into a no-op.
		/// </summary>
		private readonly Action<string> WriteLine;
	}
}
