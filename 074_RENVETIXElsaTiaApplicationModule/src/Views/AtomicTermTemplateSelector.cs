/*
 * Picks the WPF data template for a query term view model from its term kind and, for atomic
 * terms, the entity it refers to. Undefined terms get the empty template. Atomic terms map
 * Document, Tag and Folder to their own templates, and map Everything to a group template chosen
 * by the entry type.
 */
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views
{
	public class AtomicTermTemplateSelector : DataTemplateSelector
	{
		public DataTemplate AtomicTermTemplate { get; set; }

		public DataTemplate DocumentTermTemplate { get; set; }

		public DataTemplate TagTermTemplate { get; set; }

		public DataTemplate TagGroupTermTemplate { get; set; }

		public DataTemplate DocumentGroupTermTemplate { get; set; }

		public DataTemplate MemoGroupTermTemplate { get; set; }

		public DataTemplate NetworkViewGroupTermTemplate { get; set; }

		public DataTemplate FolderTermTemplate { get; set; }

		public DataTemplate EmptyTermTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			var element = container as FrameworkElement;

			// Null is returned when the container is not a FrameworkElement or the item is not a
			// term view model.
			if (element == null)
				return null;

			var vm = item as ITermComponentType;

			if (vm == null)
				return null;

			DataTemplate result = null;

			switch (vm.TermType)
			{
				case QueryTermType.AtomicTerm:
					var atomicVm = item as IAtomicTermComponentType;
					if (atomicVm != null)
					{
						// An atomic term whose view model lacks IAtomicTermComponentType, or whose
						// entity type has no case here, ends with a null template.
						switch (atomicVm.EntityType)
						{
							case EntityType.Document:
								result = this.DocumentTermTemplate;
								break;
							case EntityType.Tag:
								result = this.TagTermTemplate;
								break;
							case EntityType.Folder:
								result = this.FolderTermTemplate;
								break;
							case EntityType.Everything:
								// Example: EntityType Everything with EntryType Memo yields
								// MemoGroupTermTemplate; an entry type other than these four
								// leaves result null.
								switch (atomicVm.EntryType)
								{
									case EntityType.Document:
										result = this.DocumentGroupTermTemplate;
										break;
									case EntityType.Memo:
										result = this.MemoGroupTermTemplate;
										break;
									case EntityType.Tag:
										result = this.TagGroupTermTemplate;
										break;
									case EntityType.NetworkView:
										result = this.NetworkViewGroupTermTemplate;
										break;
								}
								break;
							default:
								break;
						}
					}
					break;
				case QueryTermType.Undefined:
					result = this.EmptyTermTemplate;
					break;
			}

			// Term types other than AtomicTerm and Undefined reach this point with null.
			return result;
		}
	}
}
