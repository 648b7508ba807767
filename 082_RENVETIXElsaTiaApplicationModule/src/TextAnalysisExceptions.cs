/*
 * Nests a small exception hierarchy for text analysis inside a container class: a base type, a
 * chatbot startup failure, a general chatbot error, and a session timeout derived from the chatbot
 * error. Catching the base therefore catches all of them. Each carries only a message.
 */
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public class TextAnalysisExceptions
    {
        public class TextAnalysisException : Exception
        {
            public TextAnalysisException(string message) : base(message)
            {
            }
        }

        public class ChatBotStartupException : TextAnalysisException
        {
            public ChatBotStartupException(string message) : base(message)
            {
            }
        }

        public class ChatBotException : TextAnalysisException
        {
            public ChatBotException(string message) : base(message)
            {
            }
        }

        public class ChatBotSessionTimeout : ChatBotException
        {
            public ChatBotSessionTimeout(string message) : base(message)
            {
            }
        }
    }
}
