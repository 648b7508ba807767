/*
 * Base for all selection kinds: it ties a selection to its source and optional quotation, collects
 * codings read from XML, and walks chains of split selections. Subclasses add location attributes
 * and may return a follow-up selection. WithAllSelectionsDo follows that selection recursively
 * after acting on the current one.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;

public abstract class QDPXSelection : QDPXEntity
{
   private readonly List <QDPXCoding> _Codings = new ();
   private Location _Location;
   public QDPXSource Source { get; }
   /// <summary>
   /// The quotation's location wins over the stored one, so a set value is only visible while there
   /// is no quotation or the quotation has no location.
   /// </summary>
   public Location Location
   {
      get => Quotation?.Location ?? _Location;
      set => _Location = value;
   }
   
   public Quotation Quotation { get; set; }
   public virtual bool IsInitialSelection => true;

   public IEnumerable<QDPXCoding> Codings => _Codings;

   public QDPXSelection(QDPXSource source, Quotation quotation)
   {
      Source = source;
      // Quotation is assigned after InitWith and before CheckName, which reads it for the fallback
      // name; derived constructors run only after all of this.
      InitWith(quotation);
      Quotation = quotation;

      CheckName();
   }

   /// <summary>
   /// An existing name is kept; otherwise the quotation's display name is used when it is not
   /// empty.
   /// </summary>
   private void CheckName()
   {
      if (! string.IsNullOrEmpty(Name))
      {
         return;
      }

      var name = Quotation?.GetDisplayName(false);

      if (string.IsNullOrEmpty(name))
      {
         return;
      }
      
      Name = name;
   }

   public abstract IEnumerable<XAttribute> GetLocationExportAttribues();

   protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
   {
      // Base elements are handled first, and returning false tells the caller the element is
      // unknown here.
      if(base.ProcessSubElement(subElement, projectBundle)) return true;

      if (subElement.Name.Equals(QDPXCoding.XMLElementName))
      {
         var coding = QDPXCoding.From(subElement, this, projectBundle);
         AddCoding(coding);
         return true;
      }

      return false;
   }

   internal virtual QDPXSelection GetFollowingSelectionFromSplit()
   {
      return null;
   }

   internal void AddCoding(QDPXCoding coding)
   {
      _Codings.Add(coding);
   }

   /// <summary>
   /// The action runs on this selection before the rest of the chain, and the recursion depth grows
   /// with the chain length.
   /// </summary>
   internal void WithAllSelectionsDo(System.Action<QDPXSelection> action)
   {
      action.Invoke(this);
      var followingSelection = GetFollowingSelectionFromSplit();
      if (followingSelection != null)
      {
         followingSelection.WithAllSelectionsDo(action);
      }
   }
}
