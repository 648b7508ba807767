/*
 * A checkable list entry for a part-of-speech choice. It is either one PartOfSpeech with
 * SelectionType.POS, or an entry with only a SelectionType, whose PartOfSpeech is Undefined.
 * IsChecked is a dependency property so that bindings see changes.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model;
using PartOfSpeech = RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
	public class PartsOfSpeechViewModel : DependencyObject
	{
		public PartOfSpeech PartOfSpeech { get; private set; }

		public UiString Title { get; private set; }

		/// <summary>
		/// The All initializer runs first, but both constructors overwrite it.
		/// </summary>
		public SelectionType SelectionType { get; private set; } = SelectionType.All;

		public PartsOfSpeechViewModel(PartOfSpeech pos, UiString title, bool isChecked)
		{
			this.PartOfSpeech = pos;
			this.Title = title;
			this.SelectionType = SelectionType.POS;
			this.IsChecked = isChecked;
		}

		/// <summary>
		/// Used for entries that stand for a selection type rather than a single part of speech.
		/// </summary>
		public PartsOfSpeechViewModel(SelectionType type, UiString title, bool isChecked)
		{
			this.PartOfSpeech = PartOfSpeech.Undefined;
			this.Title = title;
			this.SelectionType = type;
			this.IsChecked = isChecked;
		}

		public bool IsChecked
		{
			get { return (bool) GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}

		/// <summary>
		/// The registered default of true is replaced at construction, since both constructors set
		/// IsChecked. No change callback is registered.
		/// </summary>
		public static readonly DependencyProperty IsCheckedProperty =
			DependencyProperty.Register("IsChecked", typeof(bool), typeof(PartsOfSpeechViewModel), new PropertyMetadata(true, null));

	}
}
