/*
 * Represents one selectable survey column, with a fixed ordinal, caption and kind. Its check flag
 * starts true and raises PropertyChanged only when the value actually changes.
 */
using System.ComponentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
	internal sealed class SurveyQuestionItem : INotifyPropertyChanged
	{
		private bool _isChecked;

		internal SurveyQuestionItem(int questionIndex, string caption, SurveyQuestionKind kind)
		{
			this.QuestionIndex = questionIndex;
			this.Caption = caption;
			this.Kind = kind;
			_isChecked = true;
		}

		public event PropertyChangedEventHandler? PropertyChanged;

		public int QuestionIndex { get; }

		public string Caption { get; }

		public SurveyQuestionKind Kind { get; }

		public bool IsClosed => Kind == SurveyQuestionKind.Closed;

		public bool IsChecked
		{
			get => _isChecked;
			set
			{
				// Writing an unchanged value returns early and raises nothing. A bulk write
				// therefore notifies only for items whose state really flips.
				if (_isChecked == value)
					return;
				_isChecked = value;
				OnPropertyChanged(nameof(IsChecked));
			}
		}

		private void OnPropertyChanged(string propertyName)
		{
			global::System.Threading.Volatile.Read(in PropertyChanged)?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
