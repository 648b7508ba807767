using System;
using System.Windows;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI
{
   /// <summary>
   /// Provides Extensions for Styles and <see cref="Control"/>.
   /// </summary>
   public static class UiControlExtensions
   {
      /// <summary>
      /// Returns an element type recursively searched in the parent-child-tree
      /// default StackPanel: GetSubElement(panel, typeof(TextForCustomText))
      /// </summary>
      /// <param name="element">current element to check</param>
      /// <param name="type">kined of element as type</param>
      /// <returns></returns>
      public static DependencyObject GetDescendantByType(this DependencyObject element, Type type)
      {
         // Depth-first search in which the element itself can match, by exact type or subclass. An
         // interface type never matches.
         if (element == null) return null;
         if (element.GetType() == type) return element;
         if (element.GetType().IsSubclassOf(type)) return element;
         DependencyObject foundElement = null;

         // Applying the template creates template children, so controls that are not yet loaded
         // have visual children to search.
         if (element is FrameworkElement)
            (element as FrameworkElement).ApplyTemplate();

         // The first match in child order wins, and siblings after it are not searched.
         for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
         {
            foundElement = GetDescendantByType(VisualTreeHelper.GetChild(element, i), type);
            if (foundElement != null) break;
         }
         return foundElement;
      }

      /// <summary>
      /// Returns an element type recursively searched in the visual parent tree
      /// default StackPanel: GetSubElement(panel, typeof(TextForCustomText))
      /// </summary>
      /// <param name="element">current element to check</param>
      /// <param name="type">kined of element as type</param>
      /// <returns></returns>
      public static DependencyObject GetParentByType(this DependencyObject element, Type type)
      {
         // Anything that is not a Visual, including null and a Visual3D parent, ends the walk with
         // null.
         if (!(element is Visual))
            return null;

         if (element == null) return null;
         if (element.GetType() == type) return element;
         if (element.GetType().IsSubclassOf(type)) return element;
         var parent = VisualTreeHelper.GetParent(element);
         if (parent == null)
            return null;
         else
            return GetParentByType(parent, type);
      }
   }
}
