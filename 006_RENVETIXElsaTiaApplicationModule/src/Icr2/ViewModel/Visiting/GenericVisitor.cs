/*
 * Adapts IModelVisitor to a single callback: every Visit overload, one per model node type, passes
 * its node as ModelBase to the same delegate. The methods are implemented explicitly, so they are
 * reached only through the interface. None of them visits children itself, so which nodes are
 * reached depends on the Accept implementations.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting
{
	internal class GenericVisitor : IModelVisitor
	{
		/// <summary>
		/// Protected so that derived visitors can reuse the callback; it is set once in the
		/// constructor and must not be null.
		/// </summary>
		protected readonly Action<ModelBase> VisitorFunction;

		public GenericVisitor(Action<ModelBase> visitorFunction)
		{
			Contract.RequiresNotNull(visitorFunction, "visitorFunction");
			VisitorFunction = visitorFunction;
		}

		void IModelVisitor.Visit(Main main)
		{
			VisitorFunction(main);
		}

		void IModelVisitor.Visit(Coder coder)
		{
			VisitorFunction(coder);
		}

		void IModelVisitor.Visit(Document document)
		{
			VisitorFunction(document);
		}

		void IModelVisitor.Visit(TotalsDocument document)
		{
			VisitorFunction(document);
		}

		void IModelVisitor.Visit(SemanticDomainDefinition semanticDomain)
		{
			VisitorFunction(semanticDomain);
		}

		void IModelVisitor.Visit(CodeDefinition code)
		{
			VisitorFunction(code);
		}

		void IModelVisitor.Visit(SemanticDomain semanticDomain)
		{
			VisitorFunction(semanticDomain);
		}

		void IModelVisitor.Visit(Codings codings)
		{
			VisitorFunction(codings);
		}

		void IModelVisitor.Visit(DocumentRelevanceMetric metric)
		{
			VisitorFunction(metric);
		}

		void IModelVisitor.Visit(DocumentAllDomainsMetric metric)
		{
			VisitorFunction(metric);
		}

		void IModelVisitor.Visit(SemanticDomainIdentificationMetric metric)
		{
			VisitorFunction(metric);
		}

		void IModelVisitor.Visit(SemanticDomainCodingMetric metric)
		{
			VisitorFunction(metric);
		}

		void IModelVisitor.Visit(CoderCodings coderCodings)
		{
			VisitorFunction(coderCodings);
		}
	}
}
