using System.Collections.Concurrent;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline
{
    /// <summary>
    /// Holds the actual processing state when <see cref="PipelineDefinition{TParameters,TInput,TOutput}"/> is  
    /// invoked. Allows to retrieves additional state from the pipeline (like <see cref="AbortExecution"/> or
    /// cancel the pipeline (like in <see cref="AbortExecution"/>).
    /// </summary>
    /// <typeparam name="TParameters">The user defined data that is passed along into every step. Setup through <see cref="IWorkClientBase.StatusText"/>
    /// on a per step basis, this is supposed to be used when spawning the pipeline terminal operation.</typeparam>
    /// <typeparam name="TInput">The input type to the pipeline (the type that is handed into <see cref="PipelineDefinition{TParameters,TInput,TOutput}.Execute(TParameters,RENVETIX.ElsaTia.Common.Async.IWorkClient,System.Collections.Generic.IReadOnlyList{TInput})"/>)</typeparam>
    /// <typeparam name="TOutput">The output type of the pipelkine. This type may even differ from the output
    /// as produced by the terminal operation if this is implemented as a lambda.</typeparam>
    public sealed class PipelineInstance<TParameters, TInput, TOutput> : PipelineInstance<TParameters>
    {
        /// <summary>
        /// The pipeline instance that created this object.
        /// </summary>
        public PipelineDefinition<TParameters, TInput, TOutput> Definition { get; }


        /// <summary>
        /// The items that were passed as <c>items</c> to the
        /// <see cref="PipelineDefinition{TParameters,TInput,TOutput}.Execute(TParameters,RENVETIX.ElsaTia.Common.Async.IWorkClient,System.Collections.Generic.IReadOnlyList{TInput})"/> call.
        /// </summary>
        public IReadOnlyList<TInput> InputItems { get; }


        /// <summary>
        /// The output items of the pipeline. This may be the identical object as said in <see cref="InputItems"/>
        /// however this is not necessarily the case. If the pipeline was aborted before the final stage was reached
        /// or the final stage produces a new list rather than modifying the input items this object may be
        /// totally different from <see cref="InputItems"/>. However this object's items are always of type <typeparamref name="TOutput"/>
        /// which may not be the case in  <see cref="InputItems"/> using <see cref="List{T}.ConvertAll{TOutput}"/> or Linq <c>Select</c> creates
        /// immutable lists which is preferred for concurrent access.
        ///
        /// <para>
        /// If <see cref="IsAborted"/> is set (and <see cref="AbortExecution"/> was called in a previous stage) this may not yet
        /// be set or even <c>null</c>
        /// </para>
        /// </summary>
        public IReadOnlyList<TOutput> OutputItems { get; private set; }


        /// <summary>
        /// Called once after the steps run. It receives null if the run was cancelled or aborted.
        /// </summary>
        internal void SetOutputItems(IReadOnlyList<TOutput> items)
        {
            OutputItems = items;
        }


        internal PipelineInstance(PipelineDefinition<TParameters, TInput, TOutput> definition, TParameters parameters, IWorkClient asyncClient, IReadOnlyList<TInput> inputItems)
            : base(parameters, asyncClient)
        {
            Contract.RequiresNotNull(definition, nameof(definition));
            Contract.RequiresNotNull(inputItems, nameof(inputItems));

            Definition = definition;
            InputItems = inputItems;
        }
    }


    /// <summary>
    /// Holds the actual processing state when <see cref="PipelineDefinition{TParameters,TInput,TOutput}"/> is  
    /// invoked. Allows to retrieves additional state from the pipeline (like <see cref="AbortExecution"/> or
    /// cancel the pipeline (like in <see cref="AbortExecution"/>).
    /// </summary>
    /// <typeparam name="TParameters">The user defined data that is passed along into every step. Setup through <see cref="IWorkClientBase.StatusText"/>
    /// on a per step basis, this is supposed to be used when spawning the pipeline terminal operation.</typeparam>
    public abstract class PipelineInstance<TParameters>
    {
        /// <summary>
        /// Creates the pipeline state. If no <see cref="IWorkClient"/> instance is given, a work client
        /// is used that only allows cancelation.
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="asyncClient"></param>
        internal PipelineInstance(TParameters parameters, IWorkClient asyncClient)
        {
            Parameters = parameters;

            // The fallback client means steps may always use AsyncClient without a null check.
            if (ReferenceEquals(asyncClient, null)) 
            { 
                AsyncClient = new NullWorkClient();
            }
            else
            {
                AsyncClient = asyncClient;
            }

            IsAborted = false;
        }


        /// <summary>
        /// An optional <typeparamref name="TParameters"/> instance that is passed along the pipeline and can be used
        /// for state storage and communication.
        /// </summary>
        public TParameters Parameters { get; }


        /// <summary>
        /// Caches the work client instance that was given with the initial <see cref="PipelineInstance{TParameters,TInput,TOutput}"/>
        /// call obviously.
        /// </summary>
        public IWorkClient AsyncClient { get; }


        /// <summary>
        /// Provides further state information beyond the <see cref="IWorkClientBase.IsCanceled"/> instance. After calling <see cref="AbortExecution"/>
        /// this will return <c>true</c>.
        /// <para>
        /// You may also query the work client and then implicitly call <see cref="AbortExecution"/> using <see cref="CheckForCancelAndAbort"/>
        /// but please note that after calling <see cref="AbortExecution"/> explicitly the work client <see cref="IWorkClientBase.Close"/> may be called
        /// prematurely - indefinitly  earlier and otherwise to that point in your code where you have finished processing all
        /// the items.
        /// </para>
        /// </summary>
        public bool IsAborted { get; private set; }


        /// <summary>
        /// Force aborting the pipeline execution.
        /// </summary>
        public void AbortExecution()
        {
            // A one-way flag; nothing clears it. Steps see it only on their next
            // CheckForCancelAndAbort or IsAborted check.
            IsAborted = true;
        }


        /// <summary>
        /// Will return <c>true</c> as soon as the pipelines waskas canceld it
        /// </summary>
        /// <returns></returns>
        public bool CheckForCancelAndAbort()
        {
            // ATTENTION: do not change the order if the operands!!
            // workClient.IsCanceled resets the IsCancel if it was true.
            // If IsAborted gets to true prior to calling IsCancel it may return false for a while
            // since the pipeline was aborted but did not terminate.

            if (IsAborted || AsyncClient.IsCanceled)
            {
                // Cancellation from the client is turned into the abort flag, so later checks stay
                // true even if the client's cancel state has been reset.
                if (!IsAborted)
                {
                    AbortExecution();
                }

                return true;
            }

            return false;
        }


        /// <summary>
        /// Allows a step to keep it's own <see cref="IDisposable"/> such that it can be
        /// disposed later in a convenient manner. Please note that there are scenarios when
        /// a specific step is run multiple times and in that case that disposable instanz is shared
        /// although it belongs to a specific step instance. It must be assured that this is not a problem.
        /// <para>
        /// If <paramref name="disposable"/> is <c>null</c> this call is a no-op
        /// </para>
        /// </summary>
        /// <param name="disposable"></param>
        public void RegisterDisposable(IDisposable disposable)
        {
            if (disposable != null)
            {
                Disposables.Add(disposable);
            }
        }


        /// <summary>
        /// Runs in a finally block after execution. Items are disposed in bag order, not in
        /// registration order. An exception from one Dispose skips the rest.
        /// </summary>
        internal void DisposeDisposables()
        {
            foreach (var disposable in Disposables)
            {
                disposable.Dispose();
            }
        }


        /// <summary>
        /// A concurrent bag, so steps on several threads may register disposables.
        /// </summary>
        private readonly ConcurrentBag<IDisposable> Disposables = new ConcurrentBag<IDisposable>();
    }
}
