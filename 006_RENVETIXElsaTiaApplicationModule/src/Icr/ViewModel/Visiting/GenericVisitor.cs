/*
 * Adapts the model visitor interface to a single callback: each Visit overload forwards its node
 * unchanged to VisitorFunction. Callers can thus act on every node type without writing a visitor.
 * The interface is implemented explicitly, so the overloads are reachable only through
 * IModelVisitor. Which nodes are visited, and in what order, depends on the model's Accept
 * methods.
 */
using RENVETIX.ElsaTia.Common;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting
{
   internal class GenericVisitor : IModelVisitor
   {
      /// <summary>
      /// Set once in the constructor, which rejects null, so the Visit methods call it without a
      /// check.
      /// </summary>
      protected readonly Action<ModelBase> VisitorFunction;

      public GenericVisitor(Action<ModelBase> visitorFunction)
      {
         Contract.RequiresNotNull(visitorFunction, nameof(visitorFunction));

         VisitorFunction = visitorFunction;
      }

      #region IModelVisitor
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

      void IModelVisitor.Visit(CodeTagDefinition code)
      {
         VisitorFunction(code);
      }

      void IModelVisitor.Visit(CodeTagGroupDefinition code)
      {
         VisitorFunction(code);
      }

      void IModelVisitor.Visit(SemanticDomain semanticDomain)
      {
         VisitorFunction(semanticDomain);
      }

      void IModelVisitor.Visit(CodeTag code)
      {
         VisitorFunction(code);
      }

      void IModelVisitor.Visit(CodeTagGroup code)
      {
         VisitorFunction(code);
      }

      void IModelVisitor.Visit(Codings codings)
      {
         VisitorFunction(codings);
      }
      #endregion
   }
}
