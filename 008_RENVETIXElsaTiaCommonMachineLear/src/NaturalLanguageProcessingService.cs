using System;
using System.Collections.Generic;
using System.Globalization;
using Google.Protobuf;
using MachineLearningEngine;
using NLog;

namespace RENVETIX.ElsaTia.Common.MachineLearning
{
    /// <summary>
    /// How a <see cref="NaturalLanguageProcessingService"/> reaches its machine-learning engine.
    /// </summary>
    public enum StartupMode
    {
        /// <summary>Starts an engine instance of its own for the service.</summary>
        StartServerInstance,
    }

    /// <summary>
    /// Client of the machine-learning engine that holds the language models: each call sends one
    /// <see cref="ActionRequest"/> and reads the engine's <see cref="ActionReply"/>. A reply that
    /// carries exception information is thrown as an <see cref="InvalidOperationException"/>.
    /// </summary>
    public class NaturalLanguageProcessingService
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private readonly EngineServer Engine;

        /// <summary>
        /// Starts the engine with the directories that hold the language models.
        /// </summary>
        public NaturalLanguageProcessingService(IList<string> workDirectories, StartupMode startupMode)
        {
            Log.Debug("Starting the machine-learning engine ({StartupMode}) for {WorkDirectories}", startupMode, workDirectories);
            Engine = new EngineServer(workDirectories);
        }

        /// <summary>
        /// Has the engine load its models now, so that the first request does not wait for them.
        /// </summary>
        public void WarmUp()
        {
            Request(new ActionRequest { WarmUp = new ActionRequest.Types.WarmUp() });
        }

        /// <summary>
        /// Hands this logger's lowest enabled level on to the engine.
        /// </summary>
        public void UpdateLogging()
        {
            var logLevel = Log.IsDebugEnabled ? ExternalLogLevel.Debug
                : Log.IsInfoEnabled ? ExternalLogLevel.Info
                : Log.IsWarnEnabled ? ExternalLogLevel.Warn
                : Log.IsErrorEnabled ? ExternalLogLevel.Error
                : ExternalLogLevel.Fatal;

            Request(new ActionRequest
            {
                Logging = new ActionRequest.Types.Logging
                {
                    LogLevel = logLevel,
                    LogFormat = (uint)(ExternalLogFormat.Date | ExternalLogFormat.Time),
                },
            });
        }

        /// <summary>
        /// The engine's internals: the language models that it has.
        /// </summary>
        public ActionReply.Types.GetInternals GetInternals()
        {
            return Request(new ActionRequest { GetInternals = new ActionRequest.Types.GetInternals() }).GetInternals;
        }

        /// <summary>
        /// The lexemes of the text (lemma, original form, range and part of speech of each word).
        /// </summary>
        public IReadOnlyList<Lexeme> Lexemise(string text, CultureInfo cultureInfo)
        {
            return Request(new ActionRequest
            {
                Lexemizer = new ActionRequest.Types.Lexemizer { Text = text ?? "", Language = LanguageOf(cultureInfo) },
            }).Lexemizer.Lexemes;
        }

        /// <summary>
        /// The named entities of the text.
        /// </summary>
        public IReadOnlyList<NamedEntity> NamedEntityRecognition(string text, CultureInfo cultureInfo)
        {
            return Request(new ActionRequest
            {
                NamedEntityRecognizer = new ActionRequest.Types.NamedEntityRecognizer { Text = text ?? "", Language = LanguageOf(cultureInfo) },
            }).NamedEntityRecognizer.NamedEntities;
        }

        /// <summary>
        /// The sentiment of the text, with the models that the engine used for it.
        /// </summary>
        public Sentiment SentimentAnalysis(string text, CultureInfo cultureInfo, out IList<MachineLearningModel> usedMachineLearningModels)
        {
            var reply = Request(new ActionRequest
            {
                SentimentAnalyzer = new ActionRequest.Types.SentimentAnalyzer { Text = text ?? "", Language = LanguageOf(cultureInfo) },
            }).SentimentAnalyzer;

            usedMachineLearningModels = reply.UsedMachineLearningModels;
            return reply.Sentiment;
        }

        /// <summary>
        /// The concepts (nouns with their noun phrases) of the text, with the models that the engine
        /// used for them.
        /// </summary>
        public IReadOnlyList<Concept> Conceptualizer(string text, CultureInfo cultureInfo, out IList<MachineLearningModel> usedMachineLearningModels)
        {
            var reply = Request(new ActionRequest
            {
                Conceptualizer = new ActionRequest.Types.Conceptualizer { Text = text ?? "", Language = LanguageOf(cultureInfo) },
            }).Conceptualizer;

            usedMachineLearningModels = reply.UsedMachineLearningModels;
            return reply.Concepts;
        }

        /// <summary>
        /// The aspects of the text (the words that opinions are about, with their affections).
        /// </summary>
        public IReadOnlyList<Aspect> AspectAnalyzer(string text, CultureInfo cultureInfo)
        {
            return Request(new ActionRequest
            {
                AspectAnalyzer = new ActionRequest.Types.AspectAnalyzer { Text = text ?? "", Language = LanguageOf(cultureInfo) },
            }).AspectAnalyzer.Aspects;
        }

        private static string LanguageOf(CultureInfo cultureInfo)
        {
            return cultureInfo?.TwoLetterISOLanguageName ?? "";
        }

        /// <summary>
        /// Sends the request to the engine and reads its reply; a reply with exception information
        /// is thrown.
        /// </summary>
        private ActionReply Request(ActionRequest request)
        {
            var reply = ActionReply.Parser.ParseFrom(Engine.Process(request.ToByteArray()));
            if (reply.ExceptionInfo != null)
            {
                Log.Error("The machine-learning engine failed on {RequestCase}: {Name} {Description}", request.RequestCase, reply.ExceptionInfo.Name, reply.ExceptionInfo.Description);
                throw new InvalidOperationException($"{reply.ExceptionInfo.Name} in the machine-learning engine ({reply.ExceptionInfo.Source}): {reply.ExceptionInfo.Description}");
            }

            return reply;
        }
    }
}
