using System;

namespace RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline
{
	/// <summary>
	/// A pipeline step bound to the pipeline's parameter type. The pipeline holds its steps through
	/// this base and passes the item list from one step to the next untyped; the derived holder knows
	/// the step's input and output item types.
	/// </summary>
	internal abstract class PipelineStepHolder<TParameters>
	{
		/// <summary>
		/// Item type of the list the step takes.
		/// </summary>
		public abstract Type InputType { get; }

		/// <summary>
		/// Item type of the list the step returns; the next step's input type must match it.
		/// </summary>
		public abstract Type OutputType { get; }

		/// <summary>
		/// The step itself.
		/// </summary>
		public abstract PipelineStep Step { get; }

		/// <summary>
		/// Runs the step on <paramref name="items"/> (a list of <see cref="InputType"/> items) and
		/// returns its output list.
		/// </summary>
		internal abstract object Execute(PipelineInstance<TParameters> pipelineInstance, object items);
	}
}
