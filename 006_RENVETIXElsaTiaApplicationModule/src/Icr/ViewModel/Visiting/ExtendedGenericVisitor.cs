/*
 * Extends GenericVisitor to the extended visitor interface, so AddCoder, AddDocument,
 * AddSemanticDomain and AddCode nodes also reach the same callback. EventBroadcaster relies on
 * this to include them.
 */
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting
{
   internal class ExtendedGenericVisitor : GenericVisitor, IExtendedModelVisitor
   {
      public ExtendedGenericVisitor(Action<ModelBase> visitorFunction)
         : base(visitorFunction)
      {
      }

      #region IExtendedModelVisitor
      void IExtendedModelVisitor.Visit(AddCoder addCoder)
      {
         VisitorFunction(addCoder);
      }

      void IExtendedModelVisitor.Visit(AddDocument addDocument)
      {
         VisitorFunction(addDocument);
      }

      void IExtendedModelVisitor.Visit(AddSemanticDomain addSemanticDomain)
      {
         VisitorFunction(addSemanticDomain);
      }

      void IExtendedModelVisitor.Visit(AddCode addCode)
      {
         VisitorFunction(addCode);
      }
      #endregion
   }
}
