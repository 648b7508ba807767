/*
 * Wraps a single int on the client side and converts it to and from
 * Api.Schema.Actions.ComplexSubPayload by copying IntPayload; ComplexPayload uses it for its
 * nested sub-payload fields.
 */
namespace Cydavio.Api.Schema.Client.Monitor
{

    public struct ComplexSubPayload
    {

        public int IntPayload { get; set; }

        public ComplexSubPayload(int intPayload)
        {
            IntPayload = intPayload;
        }

        public Api.Schema.Actions.ComplexSubPayload ToProtobuf()
        {
            return new Api.Schema.Actions.ComplexSubPayload
            {
                IntPayload = IntPayload
            };
        }

        public static ComplexSubPayload FromProtobuf(Api.Schema.Actions.ComplexSubPayload complexSubPayload)
        {
            var intPayload = complexSubPayload.IntPayload;
            return new ComplexSubPayload(intPayload);
        }
    }

}
