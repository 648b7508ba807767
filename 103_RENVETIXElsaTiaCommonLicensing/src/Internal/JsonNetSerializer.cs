/*
 * Lets RestSharp use Newtonsoft.Json. Request bodies, parameter values and response content are
 * all handled by JsonConvert with a single settings field shared by the three methods.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Serialization;

namespace RENVETIX.ElsaTia.Common.Licensing.Internal
{
    internal class JsonNetSerializer : IRestSerializer
    {
        private readonly JsonSerializerSettings Settings;

        public String Serialize(Object obj)
        {
            return JsonConvert.SerializeObject(obj, Settings);
        }

        public String Serialize(Parameter parameter)
        {
            // Only the parameter's Value is serialized; its name and type are not included.
            return JsonConvert.SerializeObject(parameter.Value, Settings);
        }

        public T Deserialize<T>(IRestResponse restResponse)
        {
            return JsonConvert.DeserializeObject<T>(restResponse.Content, Settings);
        }

        public String[] SupportedContentTypes {get;}

        public String ContentType { get; set; }

        public DataFormat DataFormat { get; }
    }
}
