/*
 * Collects pipeline steps from every provider of a multiple-provider service and turns them into
 * one ordered array. Execute hands a fresh Parameters object to the session. Providers register
 * plain steps, composite steps identified by a key, and sub-steps for those keys. GetSteps then
 * validates the keys, sorts by sort index and builds each composite through its factory. Sub-steps
 * and composites are matched only by key, so they may be registered in any order across providers.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services
{
    public abstract class GetPipelineStepsService : MultipleProviderServiceBase<GetPipelineStepsService.Parameters>
    {
        protected GetPipelineStepsService()
        {
        }

        protected override void CheckParameters(Parameters parameters)
        {
            parameters.RequiresNotNull(nameof(parameters));
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return new ServiceMerit(ServiceMerit.MeritEnum.Highest);
        }

        /// <summary>
        /// The returned array holds whatever the providers registered, in sort-index order; with no
        /// registrations GetSteps yields an empty array.
        /// </summary>
        public static PipelineStep[] Execute(ProjectSession session)
        {
            session.RequiresNotNull(nameof(session));

            var parameters = new Parameters();

            session.ExecuteMultipleProviderService<GetPipelineStepsService, Parameters>(parameters);

            return parameters.GetSteps();
        }

        public class Parameters
        {
            /// <summary>
            /// Plain steps are kept in registration order, and this order breaks ties in GetSteps
            /// because OrderBy is stable and plain steps are concatenated ahead of composites.
            /// </summary>
            private readonly List<NormalStep> Steps = new List<NormalStep>();
            private readonly Dictionary<string, CompositeStep> CompositeSteps = new Dictionary<string, CompositeStep>(StringComparer.Ordinal);
            private readonly Dictionary<string, List<SubStep>> SubSteps = new Dictionary<string, List<SubStep>>();

            public void AddStep(double sortIndex, PipelineStep step)
            {
                step.RequiresNotNull(nameof(step));

                Steps.Add(new NormalStep() { SortIndex = sortIndex, Step = step });
            }

            public void AddCompositeStep<TSubSteps>(
                double sortIndex,
                string compositeStepKey,
                Func<TSubSteps[], PipelineStep> stepFactory) where TSubSteps : PipelineStep
            {
                compositeStepKey.RequiresNotEmptyOrWhiteSpace(nameof(compositeStepKey));
                stepFactory.RequiresNotNull(nameof(stepFactory));

                // A key may be defined only once; a second registration, even with another
                // sub-step type, throws instead of replacing the first.
                if (CompositeSteps.ContainsKey(compositeStepKey))
                {
                    throw new AggregateException(String.Format("Composite Step with key '{0}' is already defined.".NlsNeutral(), compositeStepKey));
                }

                CompositeSteps.Add(compositeStepKey, new CompositeStep<TSubSteps>()
                {
                    SortIndex = sortIndex,
                    Key = compositeStepKey,
                    StepFactory = stepFactory
                });
            }

            public void AddCompositeStepSubstep(double sortIndex, string compositeStepKey, PipelineStep step)
            {
                compositeStepKey.RequiresNotEmptyOrWhiteSpace(nameof(compositeStepKey));
                step.RequiresNotNull(nameof(step));

                // The list is created on first use of a key, so sub-steps can be added before
                // AddCompositeStep has run for that key.
                if (!SubSteps.ContainsKey(compositeStepKey))
                {
                    SubSteps.Add(compositeStepKey, new List<SubStep>());
                }

                SubSteps[compositeStepKey].Add(new SubStep()
                {
                    SortIndex = sortIndex,
                    Key = compositeStepKey,
                    Step = step
                });
            }

            /// <summary>
            /// Lists steps in the same order GetSteps produces, one line per plain step or
            /// composite, with each composite's sub-steps indented beneath it; unlike GetSteps, it
            /// does not check for sub-steps whose key has no composite.
            /// </summary>
            public string DiagnosticString
            {
                get
                {
                    var sb = new StringBuilder();
                    foreach (var step in Steps.Cast<StepBase>().Concat(CompositeSteps.Values).OrderBy(step => step.SortIndex))
                    {
                        step.PrintDiag(this, sb);
                    }
                    return sb.ToString();
                }
            }

            internal PipelineStep[] GetSteps()
            {
                // Every sub-step key must have a composite, because only composites read SubSteps,
                // so sub-steps under an unknown key would otherwise never reach the pipeline.
                if (SubSteps.Keys.Where(k => !CompositeSteps.ContainsKey(k)).Any())
                {
                    throw new Exception("Some sub-steps were register, but no composite steps for those sub-steps were register.".NlsNeutral());
                }

                // Example: AddStep(10, A) and AddCompositeStep(5, "x", f) with sub-steps at 2 and
                // 1 yield [f([sub1, sub2]), A], labelled "5. x" and "10." plus A's type; on equal
                // sort indexes, plain steps stay before composites.
                return (
                    from step in Steps.Cast<StepBase>().Concat(CompositeSteps.Values).OrderBy(step => step.SortIndex)
                    select step.GetStep(this)).ToArray();
            }

            private abstract class StepBase
            {
                public double SortIndex;

                public abstract void PrintDiag(Parameters parameters, StringBuilder sb);

                public abstract PipelineStep GetStep(Parameters parameters);
            }

            private class NormalStep : StepBase
            {
                public PipelineStep Step;

                public override void PrintDiag(Parameters parameters, StringBuilder sb)
                {
                    sb.AppendFormat("{0}. {1}".NlsNeutral(), SortIndex, Step.GetType());
                    sb.AppendLine();
                }

                public override PipelineStep GetStep(Parameters parameters)
                {
                    var step = Step;
                    // The registered step instance itself is labelled and returned, so each call
                    // of GetSteps rewrites the same object's DiagnosticString.
                    step.DiagnosticString = string.Format("{0}. {1}".NlsNeutral(), SortIndex, Step.GetType());
                    return step;
                }
            }
            /// <summary>
            /// This non-generic base lets CompositeSteps hold composites whose sub-step types
            /// differ.
            /// </summary>
            private abstract class CompositeStep : StepBase
            {
            }
            private class CompositeStep<TSubSteps> : CompositeStep where TSubSteps : PipelineStep
            {
                public string Key;
                public Func<TSubSteps[], PipelineStep> StepFactory;

                public override void PrintDiag(Parameters parameters, StringBuilder sb)
                {
                    sb.AppendFormat("{0}. {1}".NlsNeutral(), SortIndex, Key);
                    sb.AppendLine();

                    if (!parameters.SubSteps.ContainsKey(Key))
                    {
                        return;
                    }

                    foreach (var subStep in parameters.SubSteps[Key].OrderBy(s => s.SortIndex))
                    {
                        sb.AppendFormat("    {0}. {1}".NlsNeutral(), subStep.SortIndex, subStep.Step.GetType());
                        sb.AppendLine();
                    }
                }

                public override PipelineStep GetStep(Parameters parameters)
                {
                    // Sub-steps are passed ordered by their sort index, as in PrintDiag. With no
                    // sub-steps, the factory gets null rather than an empty array.
                    parameters.SubSteps.TryGetValue(Key, out var registeredSubSteps);
                    var subSteps = registeredSubSteps?.OrderBy(s => s.SortIndex).ToList();

                    TSubSteps[] subSteps2 = null;
                    if (subSteps != null)
                    {
                        subSteps2 = new TSubSteps[subSteps.Count];
                        for (int i = 0; i < subSteps2.Length; i++)
                        {
                            var subStep = subSteps[i];
                            // AddCompositeStepSubstep accepts any PipelineStep, so the sub-step
                            // type required by the factory is only checked here, when the steps
                            // are built.
                            if (!typeof(TSubSteps).IsAssignableFrom(subStep.Step.GetType()))
                            {
                                throw new Exception(String.Format("Sub-steps was added to composite step '{0}', but the type of the sub-step ({1}) does not assign to the required type for the composite step ({2}).".NlsNeutral(),
                                    Key, subStep.Step.GetType(), typeof(TSubSteps)));
                            }
                            // Sub-steps are labelled with both indexes; a composite at 5 with key
                            // x and a sub-step at 1 gives "5.1 x - " followed by the sub-step's
                            // type.
                            subStep.Step.DiagnosticString = string.Format("{0}.{1} {2} - {3}".NlsNeutral(),
                                SortIndex, subStep.SortIndex, Key, subStep.Step.GetType());
                            subSteps2[i] = (TSubSteps)subStep.Step;
                        }
                    }

                    // The step returned by the factory is labelled with the composite's index and
                    // key, replacing any label it already had.
                    var step = StepFactory(subSteps2);
                    step.DiagnosticString = string.Format("{0}. {1}".NlsNeutral(), SortIndex, Key);
                    return step;
                }
            }


            private class SubStep
            {
                public double SortIndex;
                public string Key;
                public PipelineStep Step;
            }
        }
    }
}
