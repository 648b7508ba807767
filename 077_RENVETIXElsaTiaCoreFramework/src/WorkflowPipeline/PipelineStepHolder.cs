/*
 * Wraps a typed step behind the untyped PipelineStepHolder base, so a pipeline can pass items
 * between steps as plain objects. It exposes each step's input and output types for matching.
 */
using RENVETIX.ElsaTia.Common;
using System;

namespace RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline
{
	internal class PipelineStepHolder<TParameters, TInput, TOutput> : PipelineStepHolder<TParameters>
	{
		private readonly PipelineStep<TParameters, TInput, TOutput> StepValue;

		public override Type InputType
		{
			get { return typeof(TInput); }
		}

		public override Type OutputType
		{
			get { return typeof(TOutput); }
		}

		public override PipelineStep Step
		{
			get { return StepValue; }
		}

		public PipelineStepHolder(PipelineStep<TParameters, TInput, TOutput> step)
		{
			Contract.RequiresNotNull(step, "step");

			StepValue = step;
		}

		internal override object Execute(PipelineInstance<TParameters> pipelineInstance, object items)
		{
			Contract.RequiresNotNull(pipelineInstance, "pipelineInstance");

			// The cast throws InvalidCastException when the previous step's output is not an
			// IReadOnlyList of this step's input type.
			return StepValue.InternalExecute(pipelineInstance, (System.Collections.Generic.IReadOnlyList<TInput>)items);
		}

		public override string ToString()
		{
			if (string.IsNullOrWhiteSpace(Step.DiagnosticString))
				return Step.ToString();
			else
				return Step.DiagnosticString;
		}
	}

}
