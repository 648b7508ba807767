/*
 * Opens a chatbot session through the global authorized backend and routes questions into it.
 * StartChatbotAsync sends the configuration's content list and keeps the returned assistant and
 * thread ids, which AskChatBotAsync passes with every question. Asking before starting sends the
 * initial empty ids. Both methods throw when no global backend is set.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using System;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;

internal class ChatBot : IChatBot
{
   private string ThreadId = string.Empty;
   private string AssistantId = string.Empty;

   public async Task StartChatbotAsync(OpenAIToolConfiguration configuration)
   {
      var authorizedBackend = IAuthorizedBackend.Global ?? throw new Exception("Authorization Failed".NlsNeutral());
      var reply = await authorizedBackend.StartChatBotAsync(configuration.ContentList);
      this.AssistantId = reply.AssistantId;
      this.ThreadId = reply.ThreadId;
   }

   public async Task<TextAnalysisReply.Types.AskChatbot> AskChatBotAsync(string question)
   {
      var authorizedBackend = IAuthorizedBackend.Global ?? throw new Exception("Authorization Failed".NlsNeutral());
      return await authorizedBackend.AskChatBotAsync(this.AssistantId, this.ThreadId, question);
   }
}
