/*
 * Code-behind for the questions area. It makes the questions popup close on outside clicks. If the
 * popup was open when the drop-down button was pressed, the Checked event that follows is undone,
 * so that click leaves the drop-down closed. ArrangeSideBySide moves the closed-questions part
 * into row 0, column 1 with a left gap and centres both parts vertically.
 */
using RENVETIX.ElsaTia.UI.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter
{
	public partial class SurveyQuestionsRegion : UserControl
	{
		private static readonly Thickness SideBySideGap = new Thickness(12, 0, 0, 0);

		private bool _isClosedByOwnButton;

		public SurveyQuestionsRegion()
		{
			InitializeComponent();
			SurveyDropDown.CloseWhenClickedOutside(PART_QuestionsPopup, PART_QuestionsDropDown);
		}

		private void OnDropDownPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Records the popup state on preview, before the click is processed.
			_isClosedByOwnButton = PART_QuestionsPopup.IsOpen;
		}

		internal void ArrangeSideBySide()
		{
			Grid.SetRow(PART_ClosedQuestions, 0);
			Grid.SetColumn(PART_ClosedQuestions, 1);
			PART_ClosedQuestions.Margin = SideBySideGap;
			PART_ClosedQuestions.VerticalAlignment = VerticalAlignment.Center;
			PART_QuestionsDropDownArea.VerticalAlignment = VerticalAlignment.Center;
		}

		private void OnDropDownChecked(object sender, RoutedEventArgs e)
		{
			if (!_isClosedByOwnButton)
				return;

			// The flag is cleared so that only one Checked event per recorded press is undone.
			_isClosedByOwnButton = false;
			PART_QuestionsDropDown.IsChecked = false;
		}
	}
}
