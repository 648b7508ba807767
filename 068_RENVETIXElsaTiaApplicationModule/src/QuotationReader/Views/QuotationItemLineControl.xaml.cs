/*
 * Hosts a WPF user control whose boolean IsToolBarVisible dependency property, true by default, is
 * passed on each change through a static callback to the instance, which branches to its show or
 * hide method.
 */
using System.Windows;
using System.Windows.Controls;
namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views
{
    public partial class QuotationItemLineControl : UserControl
    {
        public QuotationItemLineControl()
        {
            this.InitializeComponent();
        }


       /// <summary>
       /// Registered as attached, so it can be set on any element. The callback runs only on a
       /// change, so the default of true at construction does not call ShowToolBar.
       /// </summary>
       public static readonly DependencyProperty IsToolBarVisibleProperty = DependencyProperty.RegisterAttached("IsToolBarVisible", typeof(bool), typeof(QuotationItemLineControl),
            new UIPropertyMetadata(true, new PropertyChangedCallback(IsToolBarVisibleChanged)));

      public bool IsToolBarVisible
      {
         get { return (bool) GetValue(IsToolBarVisibleProperty); }
         set { SetValue(IsToolBarVisibleProperty, value); }
      }

      private static void IsToolBarVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
      {
         // Attached values set on other element types reach this callback too and are ignored.
         QuotationItemLineControl? control = d as QuotationItemLineControl;

         if (control == null)
            return;

         control.ShowToolBar((bool) e.NewValue);
      }

      /// <summary>
      /// Chooses between the parameterless show and hide methods.
      /// </summary>
      private void ShowToolBar(bool state)
      {
         if (state)
         {
            ShowToolBar();
         }
         else
         {
            HideToolBar();
         }
      }
      
      private void ShowToolBar()
      {
         
      }

      private void HideToolBar()
      {
      }
   }
}
