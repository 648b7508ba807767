// Test-run stand-in for WindowsBase's dispatcher (System.Windows.Threading), written from the
// program's callers: a dispatcher belongs to the thread that first asks for it. Synchronous calls
// made on that thread run in place; asynchronous calls are queued for that thread and run when it
// pushes a frame, as a dispatcher thread without a running message loop does.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace System.Windows.Threading
{
	/// <summary>Priorities of queued dispatcher work, with the framework's numeric values.</summary>
	public enum DispatcherPriority
	{
		Invalid = -1,
		Inactive = 0,
		SystemIdle = 1,
		ApplicationIdle = 2,
		ContextIdle = 3,
		Background = 4,
		Input = 5,
		Loaded = 6,
		Render = 7,
		DataBind = 8,
		Normal = 9,
		Send = 10,
	}

	/// <summary>States of a queued operation.</summary>
	public enum DispatcherOperationStatus
	{
		Pending = 0,
		Aborted = 1,
		Completed = 2,
		Executing = 3,
	}

	/// <summary>The work queue of one thread.</summary>
	public sealed class Dispatcher
	{
		[ThreadStatic]
		private static Dispatcher _current;

		private readonly object Gate = new object();
		private readonly List<DispatcherOperation> Queue = new List<DispatcherOperation>();

		private Dispatcher()
		{
			Thread = Thread.CurrentThread;
		}

		/// <summary>The dispatcher of the calling thread, made on its first use.</summary>
		public static Dispatcher CurrentDispatcher => _current ??= new Dispatcher();

		/// <summary>The thread that this dispatcher belongs to.</summary>
		public Thread Thread { get; }

		/// <summary>No shutdown is started: the stand-in's dispatchers live as long as their thread.</summary>
		public bool HasShutdownStarted => false;

		/// <summary>See <see cref="HasShutdownStarted"/>.</summary>
		public bool HasShutdownFinished => false;

		/// <summary>Whether the calling thread is this dispatcher's thread.</summary>
		public bool CheckAccess() => Thread == Thread.CurrentThread;

		/// <summary>Throws unless the calling thread is this dispatcher's thread.</summary>
		public void VerifyAccess()
		{
			if (!CheckAccess())
				throw new InvalidOperationException("The calling thread cannot access this object because a different thread owns it.");
		}

		/// <summary>Runs the callback on this dispatcher's thread and returns its result.</summary>
		public TResult Invoke<TResult>(Func<TResult> callback)
		{
			if (CheckAccess())
				return callback();
			var operation = Enqueue(callback, DispatcherPriority.Send, null);
			operation.Wait();
			return (TResult)operation.Result;
		}

		/// <summary>Queues the callback for this dispatcher's thread.</summary>
		public DispatcherOperation InvokeAsync(Action callback) => InvokeAsync(callback, DispatcherPriority.Normal);

		/// <summary>Queues the callback for this dispatcher's thread.</summary>
		public DispatcherOperation InvokeAsync(Action callback, DispatcherPriority priority) => Enqueue(callback, priority, null);

		/// <summary>Queues the callback for this dispatcher's thread.</summary>
		public DispatcherOperation<TResult> InvokeAsync<TResult>(Func<TResult> callback)
		{
			var operation = new DispatcherOperation<TResult>(this, DispatcherPriority.Normal, callback, null);
			Enqueue(operation);
			return operation;
		}

		/// <summary>Queues a call of the method with the arguments.</summary>
		public DispatcherOperation BeginInvoke(Delegate method, params object[] args) => Enqueue(method, DispatcherPriority.Normal, args);

		/// <summary>Queues a call of the method with the arguments.</summary>
		public DispatcherOperation BeginInvoke(Delegate method, DispatcherPriority priority, params object[] args) => Enqueue(method, priority, args);

		/// <summary>Queues a call of the method with the argument and the further arguments.</summary>
		public DispatcherOperation BeginInvoke(DispatcherPriority priority, Delegate method, object arg, params object[] args)
		{
			var all = new object[1 + (args?.Length ?? 0)];
			all[0] = arg;
			args?.CopyTo(all, 1);
			return Enqueue(method, priority, all);
		}

		/// <summary>Runs the queued work on this thread until the frame is told to stop.</summary>
		public static void PushFrame(DispatcherFrame frame)
		{
			var dispatcher = CurrentDispatcher;
			frame.Owner = dispatcher;
			while (frame.Continue)
			{
				if (!dispatcher.RunNext())
					dispatcher.WaitForWork(frame);
			}
		}

		private DispatcherOperation Enqueue(Delegate method, DispatcherPriority priority, object[] args)
		{
			var operation = new DispatcherOperation(this, priority, method, args);
			Enqueue(operation);
			return operation;
		}

		private void Enqueue(DispatcherOperation operation)
		{
			lock (Gate)
			{
				// Higher priorities run first; equal priorities in the order they came.
				var index = Queue.FindIndex(o => o.Priority < operation.Priority);
				Queue.Insert(index < 0 ? Queue.Count : index, operation);
				Monitor.PulseAll(Gate);
			}
		}

		internal void Wake()
		{
			lock (Gate)
				Monitor.PulseAll(Gate);
		}

		private bool RunNext()
		{
			DispatcherOperation next;
			lock (Gate)
			{
				if (Queue.Count == 0)
					return false;
				next = Queue[0];
				Queue.RemoveAt(0);
			}
			next.Run();
			return true;
		}

		private void WaitForWork(DispatcherFrame frame)
		{
			lock (Gate)
			{
				while (Queue.Count == 0 && frame.Continue)
					Monitor.Wait(Gate, 50);
			}
		}
	}

	/// <summary>One queued call on a dispatcher.</summary>
	public class DispatcherOperation
	{
		private readonly Delegate Method;
		private readonly object[] Args;
		private readonly TaskCompletionSource<object> Completion = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);

		internal DispatcherOperation(Dispatcher dispatcher, DispatcherPriority priority, Delegate method, object[] args)
		{
			Dispatcher = dispatcher;
			Priority = priority;
			Method = method;
			Args = args;
		}

		/// <summary>The dispatcher that the operation is queued on.</summary>
		public Dispatcher Dispatcher { get; }

		/// <summary>The operation's priority.</summary>
		public DispatcherPriority Priority { get; }

		/// <summary>Where the operation stands.</summary>
		public DispatcherOperationStatus Status { get; private set; }

		/// <summary>What the call returned, once it has run.</summary>
		public object Result { get; private set; }

		/// <summary>Completes when the call has run.</summary>
		public Task Task => Completion.Task;

		internal void Run()
		{
			Status = DispatcherOperationStatus.Executing;
			try
			{
				Result = Method is Action action ? Invoke(action) : Method.DynamicInvoke(Args);
				Status = DispatcherOperationStatus.Completed;
				Completion.SetResult(Result);
			}
			catch (Exception e)
			{
				Status = DispatcherOperationStatus.Completed;
				Completion.SetException(e);
				throw;
			}
		}

		private static object Invoke(Action action)
		{
			action();
			return null;
		}

		internal void Wait() => Task.GetAwaiter().GetResult();
	}

	/// <summary>A queued call that returns a result.</summary>
	public class DispatcherOperation<TResult> : DispatcherOperation
	{
		internal DispatcherOperation(Dispatcher dispatcher, DispatcherPriority priority, Delegate method, object[] args)
			: base(dispatcher, priority, method, args)
		{
		}

		/// <summary>Awaits the call's result.</summary>
		public System.Runtime.CompilerServices.TaskAwaiter<TResult> GetAwaiter() =>
			Task.ContinueWith(t => (TResult)((Task<object>)t).Result, TaskContinuationOptions.ExecuteSynchronously).GetAwaiter();
	}

	/// <summary>A loop of <see cref="Dispatcher.PushFrame"/> that runs while <see cref="Continue"/> holds.</summary>
	public class DispatcherFrame
	{
		private volatile bool _continue = true;

		internal Dispatcher Owner;

		/// <summary>Whether the frame keeps running; setting it to false ends the frame.</summary>
		public bool Continue
		{
			get => _continue;
			set
			{
				_continue = value;
				Owner?.Wake();
			}
		}
	}

	/// <summary>An object that belongs to the thread it was made on.</summary>
	public abstract class DispatcherObject
	{
		/// <summary>Binds the object to the calling thread's dispatcher.</summary>
		protected DispatcherObject()
		{
			Dispatcher = Dispatcher.CurrentDispatcher;
		}

		/// <summary>The dispatcher of the thread that made the object.</summary>
		public Dispatcher Dispatcher { get; }

		/// <summary>Whether the calling thread owns the object.</summary>
		public bool CheckAccess() => Dispatcher.CheckAccess();

		/// <summary>Throws unless the calling thread owns the object.</summary>
		public void VerifyAccess() => Dispatcher.VerifyAccess();
	}
}
