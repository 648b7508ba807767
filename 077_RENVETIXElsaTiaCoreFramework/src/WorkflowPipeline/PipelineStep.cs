/*
 * Defines an untyped step base and a typed base that fixes the parameter, input and output types.
 * CreateHolder checks that the incoming item type and the pipeline's parameter type match the
 * step's own. It then wraps the step in a holder that runs it on untyped item lists.
 */
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline
{
	public abstract class PipelineStep
	{
		internal abstract PipelineStepHolder<TStepParameters> CreateHolder<TStepParameters>(Type input);

		public virtual UiString ProgressStatusText
		{
			get { return UiString.Null; }
		}

		public string DiagnosticString { get; set; }

		public override string ToString()
		{
			if (string.IsNullOrEmpty(DiagnosticString))
				return base.ToString();

			// The diagnostic text is put before the default type name, so messages show both.
			return DiagnosticString + Common.StringExtensions.NlsNeutral(" - ") + base.ToString();
		}
	}

	public abstract class PipelineStep<TParameters, TInput, TOutput> : PipelineStep
	{
		internal abstract IReadOnlyList<TOutput> InternalExecute(PipelineInstance<TParameters> pipelineInstance, IReadOnlyList<TInput> items);

		internal override PipelineStepHolder<TStepParameters> CreateHolder<TStepParameters>(Type input)
		{
			if (input != typeof(TInput))
				throw new ArgumentException(string.Format(Common.StringExtensions.NlsNeutral("Step {0} expects input type {1}, however the input available to it is {2}."), this, typeof(TInput).FullName, input.FullName));
			if (typeof(TStepParameters) != typeof(TParameters))
				throw new ArgumentException(string.Format(Common.StringExtensions.NlsNeutral("Step {0} expects parameter type {1}, however the parameters were of type {2}."), this, typeof(TParameters).FullName, typeof(TStepParameters).FullName));

			// The cast goes through object because the compiler cannot prove TStepParameters
			// equals TParameters. The check above makes this hold at run time.
			return (PipelineStepHolder<TStepParameters>)(object)new PipelineStepHolder<TParameters, TInput, TOutput>(this);
		}
	}
}
