using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using WK = System.Windows;
using RENVETIX.ElsaTia.Common;
using System.Threading;
using System.Diagnostics;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.Model.Core
{
	/// <summary>
	///   Represents the data of the undo and redo commands, which were created when an interaction
	///   with the application generated data.
	///   <para>
	///     See <see cref="UndoRedoStack{TItem}"/> for a number or actions, which require
	///     removing and clearing the two stacks.
	///   </para>
	/// </summary>
	/// <seealso cref="UndoRedoStackItem"/>
	/// <seealso cref="UndoGroup"/>
	/// <seealso cref="RedoGroup"/>
	public sealed class UndoRedoManager : INotifyPropertyChanged
	{
		/// <summary>
		/// Cap for each of the two stacks; pushing the 101st item drops the oldest one at the
		/// bottom and discards it.
		/// </summary>
		private const int MaxNumberOfStackItems = 100;

		public event PropertyChangedEventHandler PropertyChanged
		{
			add { }
			remove { }
		}

		public ProjectSession Session { get; }

		/// <summary>
		///   Holds all <see cref="RedoGroup"/>s in <see cref="UndoRedoStack{TItem}"/>.
		/// </summary>
		public UndoRedoStack<RedoGroup> RedoStack { get; }
	
		/// <summary>
		///   Holds all <see cref="UndoGroup"/>s in <see cref="UndoRedoStack{TItem}"/>.
		/// </summary>
		public UndoRedoStack<UndoGroup> UndoStack { get; }
	
		/// <summary>
		///   Initializes a new instance of <see cref="UndoRedoManager"/>.
		/// </summary>
		public UndoRedoManager(ProjectSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));

			// Undo and redo each get their own stack of the same size, so a long redo history does
			// not shrink the undo one.
			this.UndoStack = new UndoRedoStack<UndoGroup>(MaxNumberOfStackItems);
			this.RedoStack = new UndoRedoStack<RedoGroup>(MaxNumberOfStackItems);
			this.Session = session;
		}

		/// <summary>
		///   Creates a new <see cref="UndoGroup"/> instance with a description to be shown in the
		///   UI and an underlying <see cref="UndoGroup"/> and stores this new instance. All
		///   <see cref="UndoGroup"/>s in the the current <see cref="RedoStack"/> are cleared.
		/// </summary>
		/// <param name="undoRedoGroup">Object holding the actual 'undo' command</param>
		/// <param name="title">Description to be shown in the undo UI</param>
		/// <returns>
		///   The newly created <see cref="UndoGroup"/>.
		/// </returns>
		internal UndoGroup RegisterUndo(string title, CoreFramework.Transactions.UndoGroup undoRedoGroup) =>
			RegisterUndo(title, undoRedoGroup, true);

		/// <summary>
		///   Creates a new <see cref="UndoGroup"/> instance with a description to be shown in the
		///   UI and an underlying <see cref="UndoGroup"/> and stores this new instance.
		/// </summary>
		/// <param name="undoRedoGroup">Object holding the actual 'undo' command</param>
		/// <param name="title">Description to be shown in the undo UI</param>
		/// <param name="clearRedoStack">
		///   If <brk>true</brk>, all <see cref="UndoGroup"/>s in the the current
		///   <see cref="RedoStack"/> will be cleared.
		/// </param>
		/// <returns>
		///   The newly created <see cref="UndoGroup"/>.
		/// </returns>
		internal UndoGroup RegisterUndo(string title, CoreFramework.Transactions.UndoGroup undoRedoGroup, bool clearRedoStack)
		{
			// A new edit makes the redo history unreachable, so by default it is cleared; Clear
			// also discards every item it drops.
			if ( clearRedoStack ) this.RedoStack.Clear();
			return this.UndoStack.Push(new UndoGroup(title, undoRedoGroup));
		}

		/// <inheritdoc cref="RegisterRedo(string,UndoGroup)"/>
		/// <param name="title">Description to be shown in the redo UI</param>
		internal RedoGroup RegisterRedo(string title, CoreFramework.Transactions.UndoGroup undoRedoGroup) =>
			this.RedoStack.Push(new RedoGroup(title, undoRedoGroup));

		/// <summary>
		///   Calls the <see cref="Undo(UndoGroup)"/> method with
		///   <see cref="UndoRedoStack{TItem}.TopItem"/> as argument or returns <brk>null</brk> if
		///   there is no such object.
		/// </summary>
		/// <returns>
		///   The result of <see cref="Undo(UndoGroup)"/> if the <see cref="UndoGroup"/> wasn't
		///   <brk>null</brk>, otherwise <brk>null</brk>.
		/// </returns>
		public IReadOnlyList<UndoGroup> Undo() => this.Undo(out _);

		/// <inheritdoc cref="Undo()"/>
		/// <param name="resultingRedoGroups">
		///   Collection of <see cref="RedoGroup"/>s that result from the execution of the
		///   'undo' operation, returned via <brk>out</brk> parameter.
		///   
		///   This will only contain more than one item, if the underlying
		///   <see cref="UndoGroup.InternalCommands"/> contain more than one command.
		///   
		///   If there was a problem during 'undo' execution (i.e. if one of the underlying
		///   <see cref="UndoRedoCommand"/s instances didn't undo successfully), this collection
		///   will be empty.
		/// </param>
		public IReadOnlyList<UndoGroup> Undo(out IReadOnlyList<RedoGroup> resultingRedoGroups)
		{
			// Assigned before the empty check because an out parameter must be set on every path,
			// including the null return.
			resultingRedoGroups = Array.Empty<RedoGroup>();
			// An empty stack returns null instead of throwing, so callers must treat null as
			// "nothing was done".
			if (this.UndoStack.Count == 0) return null;
			return Undo(this.UndoStack.TopItem, out resultingRedoGroups);
		}
	
		/// <summary>
		///   Executes the 'undo' command for the specified <see cref="UndoGroup"/>.
		/// </summary>
		/// <param name="undoGroup"><see cref="UndoGroup"/>, for which to execute 'undo'</param>
		/// <returns>
		///   If there was no error, the new state of the items in the resesctive stacks
		///   during the operation.
		/// </returns>
		public IReadOnlyList<UndoGroup> Undo(UndoGroup undoGroup) => Undo(undoGroup, out _);

		/// <inheritdoc cref="Undo(UndoGroup)"/>
		/// <param name="resultingRedoGroups">
		///   Collection of <see cref="RedoGroup"/>s that result from the execution of the
		///   'undo' operation, returned via <brk>out</brk> parameter.
		///   
		///   This will only contain more than one item, if the underlying
		///   <see cref="UndoGroup.InternalCommands"/> contain more than one command.
		///   
		///   If there was a problem during 'undo' execution (i.e. if one of the underlying
		///   <see cref="UndoRedoCommand"/s instances didn't undo successfully), this collection
		///   will be empty.
		/// </param>
		public IReadOnlyList<UndoGroup> Undo(UndoGroup undoGroup, out IReadOnlyList<RedoGroup> resultingRedoGroups) =>
			this.Process(
					undoGroup, UndoStack, RedoStack,
					WorkUnit.ExecuteUndoActions,
					group => group.PrepareUndo(),
					(group, workUnit) => group.Undo(workUnit),
					group => group.CleanupUndo(),
					() => Volatile.Read(ref BeforeUndoing),
					() => Volatile.Read(ref Undoing),
					() => Volatile.Read(ref Undone),
					out resultingRedoGroups
			);
	
		/// <summary>
		///   Raised immediately before undo'ing an instance, to ask subscribers whether or not to
		///   proceed.
		///   
		///   If the <see cref="CancelEventArgs.Cancel"/> property is <brk>true</brk>, the
		///   operation is not performed.
		/// </summary>
		public event EventHandler<CancelUndoRedoEventArgs<UndoGroup>> BeforeUndoing;
		/// <summary>
		///   Raised during undoing of an instance, before any of the target instances is actually
		///   restored
		/// </summary>
		public event EventHandler<UndoRedoEventArgs<UndoGroup>> Undoing;
		/// <summary>
		///   Raised after an instance was undone.
		/// </summary>
		public event EventHandler<UndoRedoEventArgs<UndoGroup>> Undone;
	
		/// <summary>
		///   Calls the <see cref="Redo(RedoGroup)"/> method with
		///   <see cref="UndoRedoStack{TItem}.TopItem"/> as argument or returns <brk>null</brk> if
		///   there is no such object.
		/// </summary>
		/// <returns>
		///   The result of <see cref="Redo(RedoGroup)"/> if the <see cref="RedoGroup"/> wasn't
		///   <brk>null</brk>, otherwise <brk>null</brk>.
		/// </returns>
		public IReadOnlyList<RedoGroup> Redo() => Redo(out _);

		/// <inheritdoc cref="Redo()"/>
		/// <param name="resultingUndoGroups">
		///   Collection of <see cref="UndoGroup"/>s that result from the execution of the
		///   'redo' operation, returned via <brk>out</brk> parameter.
		///   
		///   This will only contain more than one item, if the underlying
		///   <see cref="UndoGroup.InternalCommands"/> contain more than one command.
		///   
		///   If there was a problem during 'redo' execution (i.e. if one of the underlying
		///   <see cref="UndoRedoCommand"/s instances didn't redo successfully), this collection
		///   will be empty.
		/// </param>
		public IReadOnlyList<RedoGroup> Redo(out IReadOnlyList<UndoGroup> resultingUndoGroups)
		{
			resultingUndoGroups = Array.Empty<UndoGroup>();
			if (this.RedoStack.Count == 0) return null;
			return Redo(this.RedoStack.TopItem, out resultingUndoGroups);
		}
	
		/// <summary>
		///   Executes the 'redo' command for the specified <see cref="RedoGroup"/>.
		/// </summary>
		/// <param name="redoGroup"><see cref="RedoGroup"/>, for which to execute 'redo'</param>
		/// <returns>
		///   If there was no error, the new state of the items in the resesctive stacks
		///   during the operation.
		/// </returns>
		public IReadOnlyList<RedoGroup> Redo(RedoGroup redoGroup) => Redo(redoGroup, out _);

		/// <inheritdoc cref="Undo(UndoGroup)"/>
		/// <param name="resultingUndoGroups">
		///   Collection of <see cref="UndoGroup"/>s that result from the execution of the
		///   'redo' operation, returned via <brk>out</brk> parameter.
		///   
		///   This will only contain more than one item, if the underlying
		///   <see cref="UndoGroup.InternalCommands"/> contain more than one command.
		///   
		///   If there was a problem during 'redo' execution (i.e. if one of the underlying
		///   <see cref="UndoRedoCommand"/s instances didn't redo successfully), this collection
		///   will be empty.
		/// </param>
		public IReadOnlyList<RedoGroup> Redo(RedoGroup redoGroup, out IReadOnlyList<UndoGroup> resultingUndoGroups) =>
			this.Process(
					redoGroup, RedoStack, UndoStack,
					WorkUnit.ExecuteRedoActions,
					group => group.PrepareRedo(),
					(group, workUnit) => group.Redo(workUnit),
					group => group.CleanupRedo(),
					() => Volatile.Read(ref BeforeRedoing),
					() => Volatile.Read(ref Redoing),
					() => Volatile.Read(ref Redone),
					out resultingUndoGroups
			);

		/// <summary>
		/// Shared body of Undo and Redo: it processes items from stack and looks up what each run
		/// left in reverseStack. It returns null when the group is not in the stack, when a
		/// listener cancels, or when the group left the stack before the pop. Otherwise it returns
		/// the processed groups from top to bottom.
		/// </summary>
		private IReadOnlyList<TGroup> Process<TGroup, TReverseGroup> (
				TGroup group,
				UndoRedoStack<TGroup> stack,
				UndoRedoStack<TReverseGroup> reverseStack,
				Action<WorkUnit.ExecuteParameters, Func<WorkUnit, WorkUnit.WorkOutcome>> executeAction,
				Action<TGroup> prepareAction,
				Action<TGroup, WorkUnit> performAction,
				Action<TGroup> cleanupAction,
				Func<EventHandler<CancelUndoRedoEventArgs<TGroup>>> getBeforeDoingEvent,
				Func<EventHandler<UndoRedoEventArgs<TGroup>>> getDoingEvent,
				Func<EventHandler<UndoRedoEventArgs<TGroup>>> getDoneEvent,
				out IReadOnlyList<TReverseGroup> resultingReverseGroups
		)
		where TGroup : UndoRedoStackItem
		where TReverseGroup : UndoRedoStackItem
		{
			Contract.RequiresNotNull(group, nameof(group));
			resultingReverseGroups = Array.Empty<TReverseGroup>();

			// Peek, not Pop, so the stack stays untouched until listeners have had the chance to
			// cancel. With A, B, C from the top, passing C yields A, B, C.
			var groupsToProcess = stack.Peek(group);
			if (groupsToProcess == null) return null;
			// Every peeked group is prepared before any listener runs. The outer finally cleans
			// them up on every exit path, including cancel and exceptions.
			foreach (var groupToProcess in groupsToProcess)
			{
				prepareAction(groupToProcess);
			}
			try
			{
				// The handler is read at this point, so subscribers added after the call started
				// are included. The null check and the call use the same delegate.
				var beforeDoingEvent = getBeforeDoingEvent();
				if (beforeDoingEvent != null)
				{
					var eventArgs = new CancelUndoRedoEventArgs<TGroup>(groupsToProcess);
					beforeDoingEvent( this, eventArgs );
					// Cancelling leaves both stacks as they were; the outer finally still cleans
					// up the prepared groups.
					if (eventArgs.Cancel) return null;
				}
	
				// Items pushed on top between Peek and here are popped too. The call returns null
				// if the group has left the stack meanwhile.
				var processedGroups = stack.Pop(group);
				if (processedGroups == null) return null;
	
				// Late groups were not peeked and so not yet prepared. They get their own prepare
				// here and their cleanup in the inner finally, so each group is prepared once and
				// cleaned up once.
				foreach (var lateGroupToProcess in processedGroups.Except(groupsToProcess))
				{
					prepareAction(lateGroupToProcess);
				}
				try
				{
					// Doing gets processedGroups, which may hold more groups than BeforeDoing was
					// shown.
					getDoingEvent()?.Invoke(this, new (processedGroups));

					// One entry per processed group, in the same top-down order, so index i of the
					// out list matches index i of the returned list.
					var reverseGroups = new List<TReverseGroup>(processedGroups.Count);
					resultingReverseGroups = reverseGroups;
					foreach (var grp in processedGroups)
					{
						// Captured inside the callback. It stays null if executeAction never calls
						// the callback, and that case is handled like an incomplete unit.
						WorkUnit workUnit = null;
						executeAction(
								new WorkUnit.ExecuteParameters(Session.ApplicationSession, grp.Title, string.Empty),
								wu =>
								{
									workUnit = wu;
									performAction(grp, wu);
									return WorkUnit.WorkOutcome.Completed;
								}
						);
						// Only a completed unit looks for its reverse item: the item in
						// reverseStack whose InternalCommands is among the unit's UndoGroups.
						// FindItem can still yield null.
						if (workUnit?.Outcome == WorkUnit.WorkOutcome.Completed)
						{
							TReverseGroup reverseGroup =
									reverseStack.FindItem(tug => workUnit.UndoGroups.Contains(tug));
							reverseGroups.Add(reverseGroup);
						}
						else
						{
							// The placeholder keeps the two lists aligned when a unit did not
							// complete.
							reverseGroups.Add(default);
						}
					}
	
					// Done is raised only if no unit threw; an exception skips it, but both
					// finally blocks still run.
					getDoneEvent()?.Invoke(this, new (processedGroups));
				}
				finally
				{
					foreach (var lateGroupToCleanup in processedGroups.Except(groupsToProcess))
					{
						cleanupAction(lateGroupToCleanup);
					}
				}
	
				return processedGroups;
			}
			finally
			{
				foreach (var groupToCleanup in groupsToProcess) {
					cleanupAction(groupToCleanup);
				}
			}
		}

		/// <inheritdoc cref="BeforeUndoing"/>
		public event EventHandler<CancelUndoRedoEventArgs<RedoGroup>> BeforeRedoing;
		/// <inheritdoc cref="Undoing"/>
		public event EventHandler<UndoRedoEventArgs<RedoGroup>> Redoing;
		/// <inheritdoc cref="Undone"/>
		public event EventHandler<UndoRedoEventArgs<RedoGroup>> Redone;

		/// <summary>
		/// Cancelable arguments, raised before either stack changes; Groups holds the peeked groups
		/// from top to bottom.
		/// </summary>
		public class CancelUndoRedoEventArgs<TUndoRedoGroup>
			: CancelEventArgs, IUndoRedoEventArgs where TUndoRedoGroup : UndoRedoStackItem
		{
			public IReadOnlyList<TUndoRedoGroup> Groups { get; }
	
			internal CancelUndoRedoEventArgs(IReadOnlyList<TUndoRedoGroup> toRedo)
			{
				Contract.RequiresNotNull(toRedo, nameof(toRedo));
				Groups = toRedo;
			}

			/// <summary>
			/// True if any group in Groups reports it for obj.
			/// </summary>
			public bool IsObjectToBeDeletedFromDatabase(ProjectLibraryObject obj)
				=> Groups.Any(grp => grp.IsObjectToBeDeletedFromDatabase(obj));

			public bool IsObjectToBeAddedToDatabase(ProjectLibraryObject obj)
				=> Groups.Any(grp => grp.IsObjectToBeAddedToDatabase(obj));
		}

		public class UndoRedoEventArgs<TUndoRedoGroup>
			: System.EventArgs, IUndoRedoEventArgs where TUndoRedoGroup : UndoRedoStackItem
		{
			public IReadOnlyList<TUndoRedoGroup> Groups { get; }
			
			internal UndoRedoEventArgs(IReadOnlyList<TUndoRedoGroup> toRedo)
			{
				Contract.RequiresNotNull(toRedo, nameof(toRedo));
				Groups = toRedo;
			}

			public bool IsObjectToBeDeletedFromDatabase(ProjectLibraryObject obj)
				=> Groups.Any(grp => grp.IsObjectToBeDeletedFromDatabase(obj));

			public bool IsObjectToBeAddedToDatabase(ProjectLibraryObject obj)
				=> Groups.Any(grp => grp.IsObjectToBeAddedToDatabase(obj));
		}

		public interface IUndoRedoEventArgs
		{
			bool IsObjectToBeDeletedFromDatabase(ProjectLibraryObject obj);
			bool IsObjectToBeAddedToDatabase(ProjectLibraryObject obj);
		}
	}
}
