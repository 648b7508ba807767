/*
 * Picks an action processor for a request from the storage URI's file name. The text before the
 * first underscore is split on hyphens, and the second piece names both a namespace and a class
 * under CoreServer.Clients. That type is loaded by reflection and created through its
 * parameterless constructor. The processor is returned only if it accepts the request; a missing
 * type, a failed creation or a refusal is logged as fatal and gives null.
 */
using System;
using System.IO;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common
{
    public static class ActionRequestExtensions
    {
        public static IAsyncActionProcessor? GetAsyncActionProcessor(this ActionRequest actionRequest, Uri storageUri)
        {
            var filename = Path.GetFileName(storageUri.AbsolutePath);

            var filenameParts = filename.Split("_");
            // The part before the first underscore must contain a hyphen. For example,
            // "Run-Text_1.json" yields "Text", which resolves to Clients.Text.TextActionProcessor.
            var commandAndFunction = filenameParts[0].Split("-");
            var functionPartOfActionRequestName = commandAndFunction[1];

            var fullQualifiedTypeName = $"RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.{functionPartOfActionRequestName}.{functionPartOfActionRequestName}ActionProcessor";
            // A name without an assembly makes Type.GetType search only the calling assembly and
            // the core library, so the processor class has to live there.
            var type = Type.GetType(fullQualifiedTypeName);
            if (type == null)
            {
                Log.Fatal("No action processor found for {Identifier}", fullQualifiedTypeName);
                return null;
            }

            // The "as" cast turns a type that does not implement IAsyncActionProcessor into null
            // rather than an exception.
            var actionProcessor = Activator.CreateInstance(type) as IAsyncActionProcessor;
            if (actionProcessor == null)
            {
                Log.Fatal("Failed to create instance of {Type}", type);
                return null;
            }

            if (actionProcessor.CanHandleRequest(actionRequest))
            {
                return actionProcessor;
            }

            Log.Fatal($"Action processor {actionProcessor} cannot handle request {actionRequest}");
            return null;
        }

        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
    }
}
