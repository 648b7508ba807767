/*
 * Question list view that gives its IntentionalCodingQuestionsViewModel a way back into the UI.
 * When the list becomes visible, it hands itself to the view model through SetData. The view model
 * can then call BringIntoView to scroll to a question and focus its text box.
 */
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.UI;
using System;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    public partial class IntentionalCodingQuestionsList : UserControl, IUserInterfaceAbstraction
    {
        private IntentionalCodingQuestionsViewModel ViewModel => DataContext as IntentionalCodingQuestionsViewModel;

        public IntentionalCodingQuestionsList()
        {
            InitializeComponent();
            Loaded += IntentionalCodingQuestionsList_Loaded;
        }

        private void IntentionalCodingQuestionsList_Loaded(object sender, RoutedEventArgs e)
        {
            if (ViewModel is null) return;
            ViewModel.SetEstimationText(true);
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ViewModel is null) return;
            // Acts only on becoming visible; hiding does nothing.
            if ((bool)e.NewValue) ViewModel.SetData(this);
        }

        void IUserInterfaceAbstraction.BringIntoView(IntentionalCodingQuestion question)
        {
            // Scrolling first makes the list create the item's container. Without that container,
            // the lookup below finds no ListBoxItem and nothing is focused.
            QuestionsList.ScrollIntoView(question);
            if (QuestionsList.ItemContainerGenerator.ContainerFromItem(question) is ListBoxItem itemContainer)
            {
                itemContainer.GetChildOfType<TextBox>(child => child is TextBox tb && tb.Name.Equals("QuestionTextBox"))?.Focus();
            }
        }
    }
}
