using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline
{
    /// <summary>
    /// Defines a processing pipeline.
    /// </summary>
    /// <typeparam name="TParameters">The type of the extra data that stands along the pipeline</typeparam>
    /// <typeparam name="TInput">The type of the input data</typeparam>
    /// <typeparam name="TOutput">The type of the output data</typeparam>
    public sealed class PipelineDefinition<TParameters, TInput, TOutput>
    {
        private readonly PipelineStepHolder<TParameters>[] Steps;


        /// <summary>
        /// Creates a pipeline instance
        /// </summary>
        /// <param name="parameters">Additional data that is in every step available.</param>
        /// <param name="items">The items to process.</param>
        /// <returns>The pipeline instance.</returns>
        public PipelineInstance<TParameters, TInput, TOutput> Execute(TParameters parameters, IReadOnlyList<TInput> items)
        {
            return Execute(parameters, null, items);
        }


        /// <summary>
        /// Creates a pipeline instance
        /// </summary>
        /// <param name="parameters">Additional data that is in every step available.</param>
        /// <param name="asyncClient">The work client thats provides progress and status text used by the pipeline. May be <c>null</c>.</param>
        /// <param name="items">The items to process.</param>
        /// <returns>The pipeline instance.</returns>
        public PipelineInstance<TParameters, TInput, TOutput> Execute(TParameters parameters, IWorkClient asyncClient, IReadOnlyList<TInput> items)
        {
            // The item list is required. If a step throws, disposables are still disposed and the
            // exception goes to the caller with no instance returned.
            Contract.RequiresNotNull(items, nameof(items));

            var pipelineInstance = new PipelineInstance<TParameters, TInput, TOutput>(this, parameters, asyncClient, items);

            try
            {
                var outputItems = Execute(pipelineInstance, items);
                // After cancellation this sets OutputItems to null.
                pipelineInstance.SetOutputItems(outputItems);
            }
            finally
            {
                pipelineInstance.DisposeDisposables();
            }

            return pipelineInstance;
        }


        /// <summary>
        /// Populates the pipeline.
        /// </summary>
        /// <param name="steps">The steps in the order of invocation.</param>
        /// <returns>The pipeline object.</returns>
        /// <exception cref="System.ArgumentException"></exception>
        public static PipelineDefinition<TParameters, TInput, TOutput> CreateDefinition(params PipelineStep[] steps)
        {
            if (steps == null)
            {
                steps = Array.Empty<PipelineStep>();
            }

            // Null steps are dropped first, so a call with only nulls counts as the no-step case.
            steps = steps.Where(step => step != null).ToArray();


            if (steps.Length == 0)
            {
                // This is the degenerate case and since we know the output is RoList<TInput> we may assume
                // the input type to be the requested output type.

                if (typeof(IReadOnlyList<TOutput>) != typeof(IReadOnlyList<TInput>))
                {
                    throw new ArgumentException(
                        string.Format(
                            "No steps given and the input type ({0}) for the pipeline differs from the out type ({1}).".NlsNeutral(),
                            typeof(TInput).FullName,
                            typeof(TOutput).FullName));
                }

                return new PipelineDefinition<TParameters, TInput, TOutput>(Array.Empty<PipelineStepHolder<TParameters>>());
            }


            var inputType = typeof(TInput);
            var holders = new PipelineStepHolder<TParameters>[steps.Length];

            // Each step gets the type the step before it outputs and reports its own output type.
            // For example, int to string to double chains TInput=int with TOutput=double.
            // Mismatches inside the chain are left to CreateHolder.
            for (var i = 0; i < steps.Length; i++)
            {
                var holder = steps[i].CreateHolder<TParameters>(inputType);
                holders[i] = holder;
                inputType = holder.OutputType;
            }


            if (inputType != typeof(TOutput))
            {
                throw new ArgumentException(
                    string.Format(
                        "The output from the final step ({0}) is not compatible with the output type of the pipeline ({1}).".NlsNeutral(),
                        inputType.FullName,
                        typeof(TOutput).FullName));
            }

            return new PipelineDefinition<TParameters, TInput, TOutput>(holders);
        }


        private PipelineDefinition(PipelineStepHolder<TParameters>[] steps)
        {
            Contract.RequiresNotNull(steps, nameof(steps));

            Steps = steps;
        }


        public string DiagnosticString => null;


        private static string[] AddHeadingAndPad([NotNull] string[] items, [NotNull] string heading)
        {
            var len = items.Aggregate(0, (len, str) => Math.Max(len, str.Length));
            len = Math.Max(len, heading.Length);

            // The result holds the heading padded to the widest entry, a dash rule of that width,
            // then each item padded. With items "ab" and "abcd" and heading "x", the width is 4:
            // "x   ", "----", "ab  ", "abcd".
            var lines = new List<string>(items.Length + 2) { heading + new string(' ', len - heading.Length), new string('-', len) };

            foreach (var item in items)
            {
                lines.Add(item + new string(' ', len - item.Length));
            }

            return lines.ToArray();
        }


        /// <summary>
        ///  Do the actual pipeline execution
        /// </summary>
        /// <param name="inputItems">The list of items to process.</param>
        /// <returns>The output list from the pipeline. This may or may not be the same list as the input list.</returns>
        private IReadOnlyList<TOutput> Execute([NotNull] PipelineInstance<TParameters, TInput, TOutput> pipelineInstance, [NotNull] IReadOnlyList<TInput> inputItems)
        {
            // Typed as object because each step may change the item type; only the last one has to
            // yield IReadOnlyList<TOutput>.
            object items = inputItems;

            foreach (var step in Steps)
            {
                // Cancellation is checked only between steps; a step that is running must check it
                // itself. Returning null here leaves OutputItems null.
                if (pipelineInstance.CheckForCancelAndAbort())
                {
                    return null;
                }

                // AsyncClient is never null; a NullWorkClient stands in when none was given.
                pipelineInstance.AsyncClient.StatusText = step.Step.ProgressStatusText;
                items = step.Execute(pipelineInstance, items);
            }

            return (IReadOnlyList<TOutput>)items;
        }
    }
}
