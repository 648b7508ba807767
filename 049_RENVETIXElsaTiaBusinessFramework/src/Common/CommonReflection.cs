/*
 * Builds the protobuf file descriptor for the common exception types once per process, in the
 * static constructor, from base64-encoded serialized descriptor bytes. It registers the
 * ExceptionCode enum and the ExceptionInfo message with its nested Exception message. This lets
 * the generated classes resolve their fields by the listed property names.
 */
using System;
using Cydavio.Api.Schema.Actions;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

public static class CommonReflection
{
    #region Descriptor

    public static Google.Protobuf.Reflection.FileDescriptor Descriptor => descriptor;

    private static Google.Protobuf.Reflection.FileDescriptor descriptor;

    static CommonReflection()
    {
        // The concatenated base64 text decodes to the serialized descriptor, which has to agree
        // with the generated ExceptionInfo and ExceptionCode types.
        byte[] descriptorData = Convert.FromBase64String(string.Concat(
            "CgxDb21tb24ucHJvdG8SDmF0bGFzdGkuY29tbW9uIoECCg1FeGNlcHRpb25J",
            "bmZvEjoKCWV4Y2VwdGlvbhgBIAEoCzInLmF0bGFzdGkuY29tbW9uLkV4Y2Vw",
            "dGlvbkluZm8uRXhjZXB0aW9uEkAKD2lubmVyX2V4Y2VwdGlvbhgCIAEoCzIn",
            "LmF0bGFzdGkuY29tbW9uLkV4Y2VwdGlvbkluZm8uRXhjZXB0aW9uGnIKCUV4",
            "Y2VwdGlvbhITCgtkZXNjcmlwdGlvbhgBIAEoCRIOCgZzb3VyY2UYAiABKAkS",
            "EwoLc3RhY2tfdHJhY2UYAyABKAkSKwoEY29kZRgEIAEoDjIdLmF0bGFzdGku",
            "Y29tbW9uLkV4Y2VwdGlvbkNvZGUqYgoNRXhjZXB0aW9uQ29kZRILCgdVTktO",
            "T1dOEAASFAoQT1VUX09GX0FJX1RPS0VOUxABEhcKE1NFUlZJQ0VfVU5BVkFJ",
            "TEFCTEUQAhIICgRURVNUEAMSCwoHVElNRU9VVBAEQjqiAgVTU0RQQqoCL1NT",
            "RC5BVExBU3RpLkJ1c2luZXNzRnJhbWV3b3JrLkNvcmVTZXJ2ZXIuQ29tbW9u",
            "YgZwcm90bzM="));
        // The name arrays give the C# property names for each message's fields, and no other file
        // descriptors are passed as dependencies.
        descriptor = Google.Protobuf.Reflection.FileDescriptor.FromGeneratedCode(descriptorData,
            new Google.Protobuf.Reflection.FileDescriptor[] { },
            new Google.Protobuf.Reflection.GeneratedClrTypeInfo(new[] { typeof(ExceptionCode) }, null, new Google.Protobuf.Reflection.GeneratedClrTypeInfo[]
            {
                new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(ExceptionInfo), ExceptionInfo.Parser, new[] { "Exception", "InnerException" }, null, null, null, new Google.Protobuf.Reflection.GeneratedClrTypeInfo[]
                {
                    new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(ExceptionInfo.Types.Exception), ExceptionInfo.Types.Exception.Parser, new[] { "Description", "Source", "StackTrace", "Code" }, null, null, null, null)
                })
            }));
    }

    #endregion
}
