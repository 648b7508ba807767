/*
 * Wraps a Quotation as an EntityVM and tests it against a predicate.
 */
using System;
using RENVETIX.ElsaTia.Model.CoreModel;



namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public class AddQuotationVM : EntityVM
	{
		#region Properties

		public Quotation Quotation => Entity as Quotation;
		#endregion
		
		#region Ctor
		public AddQuotationVM( Quotation quotation, Action<EntityVM> action )
			: base( quotation, action )
		{
			
		}
		#endregion

		
		#region Misc

		#region Filters

		/// <summary>
		/// The predicate receives null when the wrapped entity is not a Quotation.
		/// </summary>
		public bool Filter(Predicate<Quotation> predicate)
		{
			return predicate(Quotation);
		}

		#endregion

		#endregion
	}
}
