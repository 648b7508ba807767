/*
 * Walks the analysis model as a visitor, collects one MetricCalculation for each eligible metric,
 * and then runs the collected list. Visit(Main) clears the list and captures the coders' users
 * before the base visitor reaches the metrics. Each metric's Visit override resets the metric and
 * asks a virtual factory for a calculation; here the factories return null, so derived classes
 * choose the coefficient by overriding them. The intended call order is Visit(main), then Prepare,
 * then CalculateAgreement, then Completed, all sharing the Calculations list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations.MetricCalculations;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations
{
	internal abstract class CalculationBase : VisitorBase
	{
		/// <summary>
		/// The Visit overrides fill this list, and Prepare, CalculateAgreement, Completed and
		/// ToString read it; it is cleared at the start of each Visit(Main).
		/// </summary>
		protected readonly List<MetricCalculation> Calculations = new List<MetricCalculation>();

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected CalculationBase()
		{
		}

		/// <summary>
		/// Holds the users of the main model's coders with null users dropped. It is set in
		/// Visit(Main) before any metric is visited, so the factories can pass it on.
		/// </summary>
		protected User[] Users { get; private set; }
		public virtual CalculationMethod CalculationMethod => CalculationMethod.Unknown;

		public override void Visit(Main main)
		{
			// Clearing first keeps calculations from an earlier visit out of this run, and it must
			// come before base.Visit, which reaches the metrics that refill the list.
			Calculations.Clear();
			Users = main.Coders.Select(coder => coder.User).ExceptNulls().ToArray();
			base.Visit(main);
		}

		public override void Visit(DocumentRelevanceMetric metric)
		{
			base.Visit(metric);
			// The reset comes before every early return below, so each visited metric is reset
			// whether or not a calculation is created for it.
			ResetCalculation.ResetMetric(metric);

			if (metric.Document.MainModel.SemanticDomainDefinitions.Count == 0)
			{
				return;
			}

			if (ShouldExcludeFromCalculation(metric.Document))
			{
				return;
			}

			if (metric.Document.Continuum is not { } continuum)
			{
				return;
			}

			var calculation = GetDocumentRelevanceMetricCalculation(metric, continuum);
			if (calculation != null)
			{
				Calculations.Add(calculation);
			}
		}

		/// <summary>
		/// Factory hook; returning null, as here, means no calculation is queued for the metric.
		/// </summary>
		protected virtual MetricCalculation GetDocumentRelevanceMetricCalculation(DocumentRelevanceMetric metric, Continuum continuum)
		{
			return null;
		}

		public override void Visit(DocumentAllDomainsMetric metric)
		{
			base.Visit(metric);
			ResetCalculation.ResetMetric(metric);

			if (metric.Document.MainModel.SemanticDomainDefinitions.Count == 0)
			{
				return;
			}

			if (ShouldExcludeFromCalculation(metric.Document))
			{
				return;
			}

			if ((object)metric.Document.Continuum == null)
			{
				return;
			}

			var semanticDomains = metric.Document.MainModel.SemanticDomainDefinitions.ToArray();
			if (semanticDomains.Length == 0)
			{
				return;
			}

			var calculation = GetDocumentAllDomainsMetricCalculation(metric, metric.Document.Continuum, semanticDomains);
			if (calculation != null)
			{
				Calculations.Add(calculation);
			}
		}

		protected virtual MetricCalculation GetDocumentAllDomainsMetricCalculation(DocumentAllDomainsMetric metric, Continuum continuum, SemanticDomainDefinition[] semanticDomains)
		{
			return null;
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2")]
		public override void Visit(SemanticDomainIdentificationMetric metric)
		{
			base.Visit(metric);
			ResetCalculation.ResetMetric(metric);

			// Unlike the document metrics, this check uses the codes of the metric's own domain,
			// while the factory still receives every domain definition of the model.
			if (metric.SemanticDomain.Definition.Codes.Count == 0)
			{
				return;
			}

			// The metric is skipped when its document or its own domain is collapsed, unless the
			// document is the totals document.
			if (ShouldExcludeFromCalculation(metric.SemanticDomain))
			{
				return;
			}

			if ((object)metric.Document.Continuum == null)
			{
				return;
			}

			var semanticDomains = metric.Document.MainModel.SemanticDomainDefinitions.ToArray();
			if (semanticDomains.Length == 0)
			{
				return;
			}

			var calculation = GetSemanticDomainIdentificationMetricCalculation(metric, metric.Document.Continuum, semanticDomains);
			if (calculation != null)
			{
				Calculations.Add(calculation);
			}
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected virtual MetricCalculation GetSemanticDomainIdentificationMetricCalculation(SemanticDomainIdentificationMetric metric, Continuum continuum, SemanticDomainDefinition[] semanticDomains)
		{
			return null;
		}

		public override void Visit(SemanticDomainCodingMetric metric)
		{
			base.Visit(metric);
			ResetCalculation.ResetMetric(metric);

			if (metric.SemanticDomain.Definition.Codes.Count == 0)
			{
				return;
			}

			if (ShouldExcludeFromCalculation(metric.SemanticDomain))
			{
				return;
			}

			if ((object)metric.Document.Continuum == null)
			{
				return;
			}

			var codes = metric.SemanticDomain.Definition.Codes.Select(def => def.WrappedTag).ToArray();
			if (codes.Length == 0)
			{
				return;
			}

			var calculation = GetSemanticDomainCodingMetricCalculation(metric, metric.Document.Continuum, codes);
			if (calculation != null)
			{
				Calculations.Add(calculation);
			}
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected virtual MetricCalculation GetSemanticDomainCodingMetricCalculation(SemanticDomainCodingMetric metric, Continuum continuum, Tag[] codes)
		{
			return null;
		}

		/// <summary>
		/// True only for a document that is not the totals document and is collapsed.
		/// </summary>
		private static bool ShouldExcludeFromCalculation(DocumentBase document)
		{
			return (document is not TotalsDocument)
			&& (!document.IsExpanded);
		}

		private static bool ShouldExcludeFromCalculation(SemanticDomain semanticDomain)
		{
			var document = semanticDomain.Document;
			// For a document other than the totals document, a collapsed document or a collapsed
			// domain excludes the metric; under the totals document nothing is excluded, so a
			// collapsed domain there is still calculated.
			return (document is not TotalsDocument)
			? (!document.IsExpanded || !semanticDomain.IsExpanded)
			: false;
		}

		public virtual bool Prepare()
		{
			// Iterates over a copy because removing from a List while enumerating it directly
			// would throw.
			foreach (var calculation in Calculations.ToArray())
			{
				if (!calculation.Prepare())
				{
					Calculations.Remove(calculation);
				}
			}
			return Calculations.Count != 0;
		}

		public virtual void CalculateAgreement(CalculationParameters parameters)
		{
			// A missing work client is replaced by a NullWorkClient, so the progress calls below
			// need no null checks.
			var workClient = parameters.WorkClient ?? new NullWorkClient();

			if (workClient.IsCancelable)
			{
				workClient.IsCancelEnabled = true;
			}
			// Progress runs from 0 up to the calculation count and rises by one after each
			// calculation, e.g. from 0 to 3 for three calculations.
			workClient.SetProgress(0, Calculations.Count, 0);
			workClient.IsProgressVisible = true;

			foreach (var calculation in Calculations)
			{
				// Cancellation is checked before each calculation, so an AbortException leaves the
				// earlier calculations done and the later ones not started.
				if (workClient.IsCanceled)
				{
					throw new AbortException();
				}
				workClient.StatusText = calculation.ProgressText;
				calculation.Calculate(parameters);
				workClient.SetProgress(workClient.ProgressValue + 1);
			}
		}

		public virtual void Completed()
		{
			foreach (var calculation in Calculations)
			{
				calculation.Complete();
			}
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.AppendLine(GetType().Name);
			if (Calculations != null)
			{
				foreach (MetricCalculation metricCalculation in Calculations)
				{
					sb.AppendLine($"  - {metricCalculation}");
				}
			}
			return sb.ToString();
		}
	}
}
