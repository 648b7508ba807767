/*
 * Carries one paragraph's deep references and its chat message index as the parameter of a link
 * command, so that the handler can act on all of them at once.
 */
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System.Collections.Generic;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;

internal class CodeAllReferencesCommandDescription
{
   /// <summary>
   /// Every such link shares the WPF GoToPage command.
   /// </summary>
   public static ICommand Command => System.Windows.Input.NavigationCommands.GoToPage;

   public IReadOnlyCollection<DeepReference> References { get; }
   public int MessageIndex { get; }

   public CodeAllReferencesCommandDescription(IReadOnlyCollection<DeepReference> references, int messageIndex)
   {
      this.References = references;
      this.MessageIndex = messageIndex;
   }
}
