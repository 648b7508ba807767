/*
 * Defines a chat session that is started from a tool configuration and then asked questions, each
 * returning the backend's chatbot reply.
 */
using System.Threading.Tasks;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;
internal interface IChatBot
{
   Task StartChatbotAsync(OpenAIToolConfiguration configuration);
   Task<TextAnalysisReply.Types.AskChatbot> AskChatBotAsync(string question);
}
