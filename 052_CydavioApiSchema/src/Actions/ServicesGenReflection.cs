#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Cydavio.Api.Schema.Actions {

  /// <summary>Holder for reflection information generated from ServicesGen.proto</summary>
  public static class ServicesGenReflection {
    #region Descriptor

    /// <summary>
    /// Backing store for the file descriptor. Only the static constructor assigns it, so it holds
    /// one value for the life of the process. It is non-null whenever type initialization has
    /// finished without an exception.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// Read-only access to the shared descriptor. The first read of this property triggers the
    /// static constructor, if it has not run yet. Every later read returns the same FileDescriptor
    /// instance, so callers may compare message or field descriptors obtained through it by
    /// reference.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // No lazy check or lock is needed here, because the CLR runs the static constructor exactly
      // once before this getter can execute, even when several threads touch the class at the same
      // moment.
      get { return descriptor; }
    }

    /// <summary>
    /// Runs once, under the CLR's type-initialization guarantee, before any static member of this
    /// class is used. It must decode the descriptor bytes before building the FileDescriptor,
    /// because FromGeneratedCode parses those bytes. If either step throws, the CLR wraps the error
    /// in a TypeInitializationException. That same exception is then rethrown on every later access
    /// to Descriptor in the process, so a broken edit here makes all of these message types
    /// unusable, not just one.
    /// </summary>
    static ServicesGenReflection() {
      // The serialized descriptor is split into many string literals and joined with string.Concat
      // before decoding. The chunks must stay in this exact order, with no characters added or
      // lost. Convert.FromBase64String throws FormatException if the joined text is not valid
      // Base64, and even a valid edit yields different bytes that the runtime will parse as a
      // different schema. The byte array is local and is only read by the FromGeneratedCode call
      // below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFTZXJ2aWNlc0dlbi5wcm90bxIbbHVtaXZlcm8uYXBpLnNjaGVtYS5hY3Rp",
            "b25zGh9nb29nbGUvcHJvdG9idWYvdGltZXN0YW1wLnByb3RvIpICCghBcGlF",
            "cnJvchI4CgRjb2RlGAEgASgOMioubHVtaXZlcm8uYXBpLnNjaGVtYS5hY3Rp",
            "b25zLkFwaUVycm9yLkNvZGUSDwoHbWVzc2FnZRgCIAEoCRIRCglyZXRyeWFi",
            "bGUYAyABKAgipwEKBENvZGUSEwoPaW52YWxpZF9yZXF1ZXN0EAASEAoMdW5h",
            "dXRob3JpemVkEAESFwoTcmF0ZV9saW1pdF9leGNlZWRlZBACEhYKEnNvdXJj",
            "ZV91bmF2YWlsYWJsZRADEhMKD2xsbV91bmF2YWlsYWJsZRAEEhUKEXBheWxv",
            "YWRfdG9vX2xhcmdlEAUSDQoJY2FuY2VsbGVkEAYSDAoIaW50ZXJuYWwQByLn",
            "AQoLQ2hhdE1lc3NhZ2USOwoEcm9sZRgBIAEoDjItLmx1bWl2ZXJvLmFwaS5z",
            "Y2hlbWEuYWN0aW9ucy5DaGF0TWVzc2FnZS5Sb2xlEg8KB2NvbnRlbnQYAiAB",
            "KAkSPQoKdG9vbF9jYWxscxgDIAMoCzIpLmx1bWl2ZXJvLmFwaS5zY2hlbWEu",
            "YWN0aW9ucy5DaGF0VG9vbENhbGwSFAoMdG9vbF9jYWxsX2lkGAQgASgJIjUK",
            "BFJvbGUSCgoGc3lzdGVtEAASCAoEdXNlchABEg0KCWFzc2lzdGFudBACEggK",
            "BHRvb2wQAyJqCghDaGF0VG9vbBIMCgR0eXBlGAEgASgJEhUKDWZ1bmN0aW9u",
            "X25hbWUYAiABKAkSHAoUZnVuY3Rpb25fZGVzY3JpcHRpb24YAyABKAkSGwoT",
            "ZnVuY3Rpb25fcGFyYW1ldGVycxgEIAEoCSJbCgxDaGF0VG9vbENhbGwSCgoC",
            "aWQYASABKAkSDAoEdHlwZRgCIAEoCRIVCg1mdW5jdGlvbl9uYW1lGAMgASgJ",
            "EhoKEmZ1bmN0aW9uX2FyZ3VtZW50cxgEIAEoCSIYCgZDaXJjbGUSDgoGcmFk",
            "aXVzGAEgASgFIkkKDUNsaWVudENvbnRleHQSDwoHcHJvZHVjdBgBIAEoCRIX",
            "Cg9wcm9kdWN0X3ZlcnNpb24YAiABKAkSDgoGbG9jYWxlGAMgASgJIhUKE0Ns",
            "b3VkRHJpdmVEaXJlY3RvcnkisAIKD0Nsb3VkRHJpdmVFbnRyeRIQCghlbnRy",
            "eV9pZBgBIAEoCRIRCglwYXJlbnRfaWQYAiABKAkSDAoEbmFtZRgDIAEoCRIu",
            "CgpjcmVhdGVkX2F0GAQgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFt",
            "cBIuCgp1cGRhdGVkX2F0GAUgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVz",
            "dGFtcBI7CgRmaWxlGAYgASgLMisubHVtaXZlcm8uYXBpLnNjaGVtYS5hY3Rp",
            "b25zLkNsb3VkRHJpdmVGaWxlSAASRQoJZGlyZWN0b3J5GAcgASgLMjAubHVt",
            "aXZlcm8uYXBpLnNjaGVtYS5hY3Rpb25zLkNsb3VkRHJpdmVEaXJlY3RvcnlI",
            "AEIGCgRraW5kIlMKDkNsb3VkRHJpdmVGaWxlEhQKDGNvbnRlbnRfaGFzaBgB",
            "IAEoCRIVCg1vcmlnaW5hbF9zaXplGAIgASgDEhQKDGNvbnRlbnRfdHlwZRgD",
            "IAEoCSKiAQoSQ2xvdWREcml2ZUZpbGVJbmZvEhAKCGVudHJ5X2lkGAEgASgJ",
            "EgwKBG5hbWUYAiABKAkSFQoNb3JpZ2luYWxfc2l6ZRgDIAEoAxIXCg9jb21w",
            "cmVzc2VkX3NpemUYBCABKAMSFAoMY29udGVudF90eXBlGAUgASgJEhAKCGJs",
            "b2Jfa2V5GAYgASgJEhQKDGNvbnRlbnRfaGFzaBgHIAEoCSLYCQoOQ29tcGxl",
            "eFBheWxvYWQSEgoKb25lX3N0cmluZxgBIAEoCRIUCgxzb21lX3N0cmluZ3MY",
            "AiADKAkSEwoLb25lX2Jvb2xlYW4YAyABKAgSFQoNc29tZV9ib29sZWFucxgE",
            "IAMoCBIRCglvbmVfZmxvYXQYBSABKAISEwoLc29tZV9mbG9hdHMYBiADKAIS",
            "EgoKb25lX2RvdWJsZRgHIAEoARIUCgxzb21lX2RvdWJsZXMYCCADKAESMQoN",
            "b25lX3RpbWVzdGFtcBgJIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3Rh",
            "bXASMwoPc29tZV90aW1lc3RhbXBzGAogAygLMhouZ29vZ2xlLnByb3RvYnVm",
            "LlRpbWVzdGFtcBIRCglvbmVfaW50MzIYCyABKAUSEwoLc29tZV9pbnRzMzIY",
            "DCADKAUSGAoQb25lX3NpZ25lZF9pbnQzMhgNIAEoERIaChJzb21lX3NpZ25l",
            "ZF9pbnRzMzIYDiADKBESGgoSb25lX3Vuc2lnbmVkX2ludDMyGA8gASgNEhwK",
            "FHNvbWVfdW5zaWduZWRfaW50czMyGBAgAygNEhcKD29uZV9maXhlZF9pbnQz",
            "MhgRIAEoBxIZChFzb21lX2ZpeGVkX2ludHMzMhgSIAMoBxIRCglvbmVfaW50",
            "NjQYEyABKAMSEwoLc29tZV9pbnRzNjQYFCADKAMSGAoQb25lX3NpZ25lZF9p",
            "bnQ2NBgVIAEoEhIaChJzb21lX3NpZ25lZF9pbnRzNjQYFiADKBISGgoSb25l",
            "X3Vuc2lnbmVkX2ludDY0GBcgASgEEhwKFHNvbWVfdW5zaWduZWRfaW50czY0",
            "GBggAygEEhcKD29uZV9maXhlZF9pbnQ2NBgZIAEoBhIZChFzb21lX2ZpeGVk",
            "X2ludHM2NBgaIAMoBhJHCg9vbmVfc3ViX3BheWxvYWQYGyABKAsyLi5sdW1p",
            "dmVyby5hcGkuc2NoZW1hLmFjdGlvbnMuQ29tcGxleFN1YlBheWxvYWQSSQoR",
            "c29tZV9zdWJfcGF5bG9hZHMYHCADKAsyLi5sdW1pdmVyby5hcGkuc2NoZW1h",
            "LmFjdGlvbnMuQ29tcGxleFN1YlBheWxvYWQSTQoMb25lX2RlY2lzaW9uGB0g",
            "ASgOMjcubHVtaXZlcm8uYXBpLnNjaGVtYS5hY3Rpb25zLkNvbXBsZXhQYXls",
            "b2FkLk9uZURlY2lzaW9uEhIKCGFfc3RyaW5nGB4gASgJSAASOwoJcmVjdGFu",
            "Z2xlGB8gASgLMiYubHVtaXZlcm8uYXBpLnNjaGVtYS5hY3Rpb25zLlJlY3Rh",
            "bmdsZUgAEjUKBmNpcmNsZRggIAEoCzIjLmx1bWl2ZXJvLmFwaS5zY2hlbWEu",
            "YWN0aW9ucy5DaXJjbGVIABJKCghvbmVfZGljdBghIAMoCzI4Lmx1bWl2ZXJv",
            "LmFwaS5zY2hlbWEuYWN0aW9ucy5Db21wbGV4UGF5bG9hZC5PbmVEaWN0RW50",
            "cnkaLgoMT25lRGljdEVudHJ5EgsKA2tleRgBIAEoBRINCgV2YWx1ZRgCIAEo",
            "CToCOAEiKgoLT25lRGVjaXNpb24SCAoEbm9uZRAAEgcKA2FueRABEggKBHNv",
            "bWUQAkILCglvbmVfdW5pb24iKAoRQ29tcGxleFN1YlBheWxvYWQSEwoLaW50",
            "X3BheWxvYWQYASABKAUi0AEKEUNvbmZpZ3VyYXRpb25JdGVtEj4KBXZhbHVl",
            "GAEgASgLMi8ubHVtaXZlcm8uYXBpLnNjaGVtYS5hY3Rpb25zLkNvbmZpZ3Vy",
            "YXRpb25WYWx1ZRIuCgpjcmVhdGVkX2F0GAIgASgLMhouZ29vZ2xlLnByb3Rv",
            "YnVmLlRpbWVzdGFtcBIuCgp1cGRhdGVkX2F0GAMgASgLMhouZ29vZ2xlLnBy",
            "b3RvYnVmLlRpbWVzdGFtcBIbChNsYXN0X3VwZGF0ZV91c2VyX2lkGAQgASgJ",
            "IvYEChJDb25maWd1cmF0aW9uVmFsdWUSJwodZ2VuZXJhbF91c2VyX2ludGVy",
            "ZmFjZV9sb2NhbGUYASABKAlIABIdChNhaV9vcGVuYWlfYXBpX3Rva2VuGAIg",
            "ASgJSAASIAoWYWlfYW50aHJvcGljX2FwaV90b2tlbhgDIAEoCUgAEioKIGFp",
            "X2FvYWlfY2hhdF9jb21wbGV0aW9uX2VuZHBvaW50GAQgASgJSAASKQofYWlf",
            "YW9haV9jaGF0X2NvbXBsZXRpb25fYXBpX2tleRgFIAEoCUgAEjEKJ2FpX2Fv",
            "YWlfYnVkZ2V0X2NoYXRfY29tcGxldGlvbl9lbmRwb2ludBgGIAEoCUgAEjAK",
            "JmFpX2FvYWlfYnVkZ2V0X2NoYXRfY29tcGxldGlvbl9hcGlfa2V5GAcgASgJ",
            "SAASJQobYWlfYW9haV9lbWJlZGRpbmdzX2VuZHBvaW50GAggASgJSAASJAoa",
            "YWlfYW9haV9lbWJlZGRpbmdzX2FwaV9rZXkYCSABKAlIABIjChlhaV9nZW5l",
            "cmFsX21vZGVsX3Byb3ZpZGVyGAogASgJSAASHQoTYWlfZ2VuZXJhbF9kaXNh",
            "YmxlZBgLIAEoCUgAEkQKBXNjb3BlGAwgASgOMjUubHVtaXZlcm8uYXBpLnNj",
            "aGVtYS5hY3Rpb25zLkNvbmZpZ3VyYXRpb25WYWx1ZS5TY29wZRIQCghkaXNh",
            "YmxlZBgNIAEoCBIWCg5hbGxvd2VkX3ZhbHVlcxgOIAMoCSIwCgVTY29wZRIL",
            "CgdkZWZhdWx0EAASEAoMb3JnYW5pemF0aW9uEAESCAoEdXNlchACQgcKBXZh",
            "bHVlImAKBkNvdW50cxIQCghyZXR1cm5lZBgBIAEoBRIXCg90b3RhbF9yZXRy",
            "aWV2ZWQYAiABKAUSEwoLYWZ0ZXJfZGVkdXAYAyABKAUSFgoOZXhjbHVkZWRf",
            "a25vd24YBCABKAUilQIKC0RpYWdub3N0aWNzEhQKDHNvdXJjZXNfdXNlZBgB",
            "IAMoCRIYChBxdWVyaWVzX2V4ZWN1dGVkGAIgASgFEkoKDHJhbmtpbmdfbW9k",
            "ZRgDIAEoDjI0Lmx1bWl2ZXJvLmFwaS5zY2hlbWEuYWN0aW9ucy5EaWFnbm9z",
            "dGljcy5SYW5raW5nTW9kZRIQCgh3YXJuaW5ncxgEIAMoCRI5CglmYWxsYmFj",
            "a3MYBSABKAsyJi5sdW1pdmVyby5hcGkuc2NoZW1hLmFjdGlvbnMuRmFsbGJh",
            "Y2tzIj0KC1JhbmtpbmdNb2RlEgoKBnJhbmtlZBAAEhQKEHBhcnRpYWxseV9y",
            "YW5rZWQQARIMCgh1bnJhbmtlZBACIiEKD0VtYmVkZGluZ1ZlY3RvchIOCgZ2",
            "YWx1ZXMYASADKAIiYQoSRXhpc3RpbmdSZWZlcmVuY2VzEhoKEmluY2x1ZGVf",
            "YXNfY29udGV4dBgBIAEoCBIdChVleGNsdWRlX2tub3duX3Jlc3VsdHMYAiAB",
            "KAgSEAoIbWV0YWRhdGEYAyADKAkiVwoLRXh0ZXJuYWxJZHMSFAoMb3Blbl9h",
            "bGV4X2lkGAEgASgJEgsKA2RvaRgCIAEoCRISCgpwdWJfbWVkX2lkGAMgASgJ",
            "EhEKCWFyX3hpdl9pZBgEIAEoCSI0CglGYWxsYmFja3MSFgoOcXVlcnlfcGxh",
            "bm5pbmcYASABKAgSDwoHcmFua2luZxgCIAEoCCI0ChZMYWJlbGVkVmVjdG9y",
            "T2ZEb3VibGVzEgwKBG5hbWUYASABKAkSDAoEZGF0YRgCIAMoASI0ChZMYWJl",
            "bGVkVmVjdG9yT2ZTdHJpbmdzEgwKBG5hbWUYASABKAkSDAoEZGF0YRgCIAMo",
            "CSLBAQoFTW9kZWwSEAoIbW9kZWxfaWQYASABKAkSOQoGdmVuZG9yGAIgASgO",
            "MikubHVtaXZlcm8uYXBpLnNjaGVtYS5hY3Rpb25zLk1vZGVsLlZlbmRvchIM",
            "CgRuYW1lGAMgASgJEhMKC2Rlc2NyaXB0aW9uGAQgASgJIkgKBlZlbmRvchIL",
            "CgdvcGVuX2FpEAASEQoNYXp1cmVfb3Blbl9haRABEg8KC3NlbGZfaG9zdGVk",
            "EAISDQoJYW50aHJvcGljEAMi3AMKBVBhcGVyEgoKAmlkGAEgASgJEg0KBXRp",
            "dGxlGAIgASgJEg8KB2F1dGhvcnMYAyADKAkSDAoEeWVhchgEIAEoBRIPCgdq",
            "b3VybmFsGAUgASgJEgsKA2RvaRgGIAEoCRIQCghhYnN0cmFjdBgHIAEoCRIX",
            "Cg9vcGVuX2FjY2Vzc191cmwYCCABKAkSGAoQbGFuZGluZ19wYWdlX3VybBgJ",
            "IAEoCRIXCg9yZWxldmFuY2Vfc2NvcmUYCiABKAESGAoQcmVsZXZhbmNlX3Jl",
            "YXNvbhgLIAEoCRJBCgpjb25maWRlbmNlGAwgASgOMi0ubHVtaXZlcm8uYXBp",
            "LnNjaGVtYS5hY3Rpb25zLlBhcGVyLkNvbmZpZGVuY2USDwoHc291cmNlcxgN",
            "IAMoCRIWCg5jaXRhdGlvbl9jb3VudBgOIAEoBRIVCg1hbHJlYWR5X2tub3du",
            "GA8gASgIEj4KDGV4dGVybmFsX2lkcxgQIAEoCzIoLmx1bWl2ZXJvLmFwaS5z",
            "Y2hlbWEuYWN0aW9ucy5FeHRlcm5hbElkcxIYChByZWZlcmVuY2VkX3dvcmtz",
            "GBEgAygJIiYKCkNvbmZpZGVuY2USCgoGc3Ryb25nEAASDAoIYmFja2ZpbGwQ",
            "ASJ5CgZQZXJzb24SDAoEbmFtZRgBIAEoCRI0CgNzZXgYAiABKA4yJy5sdW1p",
            "dmVyby5hcGkuc2NoZW1hLmFjdGlvbnMuUGVyc29uLlNleCIrCgNTZXgSCAoE",
            "bWFsZRAAEgoKBmZlbWFsZRABEg4KCm5vbl9iaW5hcnkQAiIqCglSZWN0YW5n",
            "bGUSDQoFd2lkdGgYASABKAUSDgoGaGVpZ2h0GAIgASgFItIBChdTZW50aW1l",
            "bnRDbGFzc2lmaWNhdGlvbhJJCgV2YWx1ZRgBIAEoDjI6Lmx1bWl2ZXJvLmFw",
            "aS5zY2hlbWEuYWN0aW9ucy5TZW50aW1lbnRDbGFzc2lmaWNhdGlvbi5WYWx1",
            "ZSJsCgVWYWx1ZRIRCg12ZXJ5X25lZ2F0aXZlEAASFwoTbW9kZXJhdGVseV9u",
            "ZWdhdGl2ZRABEgsKB25ldXRyYWwQAhIXChNtb2RlcmF0ZWx5X3Bvc2l0aXZl",
            "EAMSEQoNdmVyeV9wb3NpdGl2ZRAEItQBCgpTb3VyY2VJbmZvEgoKAmlkGAEg",
            "ASgJEhQKDGRpc3BsYXlfbmFtZRgCIAEoCRI8CgVzdGF0ZRgDIAEoDjItLmx1",
            "bWl2ZXJvLmFwaS5zY2hlbWEuYWN0aW9ucy5Tb3VyY2VJbmZvLlN0YXRlEhIK",
            "CmNvbmZpZ3VyZWQYBCABKAgSFwoPbGFzdF9jaGVja2VkX2F0GAUgASgJIjkK",
            "BVN0YXRlEg0KCXJlYWNoYWJsZRAAEg8KC3VucmVhY2hhYmxlEAESEAoMdW5j",
            "b25maWd1cmVkEAIieQoHU3VtbWFyeRI5CgVzdHlsZRgBIAEoDjIqLmx1bWl2",
            "ZXJvLmFwaS5zY2hlbWEuYWN0aW9ucy5TdW1tYXJ5LlN0eWxlIjMKBVN0eWxl",
            "EgkKBWJyaWVmEAASDAoIZGV0YWlsZWQQARIRCg1idWxsZXRfcG9pbnRzEAIi",
            "rgIKDVRva2VuTWV0YWRhdGESHAoUaHVtYW5fcmVhZGFibGVfdG9rZW4YASAB",
            "KAkSDwoHdXNlcl9pZBgCIAEoCRISCgp1c2VyX2VtYWlsGAMgASgJEhEKCXVz",
            "ZXJfbmFtZRgEIAEoCRIXCg9vcmdhbml6YXRpb25faWQYBSABKAkSGQoRb3Jn",
            "YW5pemF0aW9uX25hbWUYBiABKAkSDAoEbmFtZRgHIAEoCRITCgtkZXNjcmlw",
            "dGlvbhgIIAEoCRI2ChJjcmVhdGlvbl90aW1lc3RhbXAYCSABKAsyGi5nb29n",
            "bGUucHJvdG9idWYuVGltZXN0YW1wEjgKFGV4cGlyYXRpb25fdGltZXN0YW1w",
            "GAogASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcCLOAQoEVW5pdBI6",
            "CgdtZWFzdXJlGAEgASgOMikubHVtaXZlcm8uYXBpLnNjaGVtYS5hY3Rpb25z",
            "LlVuaXQuTWVhc3VyZRINCgV2YWx1ZRgCIAEoBCJ7CgdNZWFzdXJlEhkKFWNw",
            "dV90aW1lX21pbGxpc2Vjb25kcxAAEhcKE2FpX3VzYWdlX21pY3JvY2VudHMQ",
            "ARIZChV0cmFuc2NyaXB0aW9uX3NlY29uZHMQAhIhCh1zZW50aW1lbnRfYW5h",
            "bHlzaXNfbWljcm9jZW50cxADItoBCgpVc2FnZUVudHJ5EjQKCW1heF91bml0",
            "cxgBIAEoCzIhLmx1bWl2ZXJvLmFwaS5zY2hlbWEuYWN0aW9ucy5Vbml0EjUK",
            "CnVzZWRfdW5pdHMYAiABKAsyIS5sdW1pdmVyby5hcGkuc2NoZW1hLmFjdGlv",
            "bnMuVW5pdBIbChN0aW1lX3dpbmRvd19zZWNvbmRzGAMgASgFEiwKCHJlc2V0",
            "X2F0GAQgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIUCgxoYXNf",
            "YWN0aXZpdHkYBSABKAhCHqoCG0x1bWl2ZXJvLkFwaS5TY2hlbWEuQWN0aW9u",
            "c2IGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ApiError), global::Cydavio.Api.Schema.Actions.ApiError.Parser, new[]{ "Code", "Message", "Retryable" }, null, new[]{ typeof(global::Cydavio.Api.Schema.Actions.ApiError.Types.Code) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ChatMessage), global::Cydavio.Api.Schema.Actions.ChatMessage.Parser, new[]{ "Role", "Content", "ToolCalls", "ToolCallId" }, null, new[]{ typeof(global::Cydavio.Api.Schema.Actions.ChatMessage.Types.Role) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ChatTool), global::Cydavio.Api.Schema.Actions.ChatTool.Parser, new[]{ "Type", "FunctionName", "FunctionDescription", "FunctionParameters" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ChatToolCall), global::Cydavio.Api.Schema.Actions.ChatToolCall.Parser, new[]{ "Id", "Type", "FunctionName", "FunctionArguments" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.Circle), global::Cydavio.Api.Schema.Actions.Circle.Parser, new[]{ "Radius" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ClientContext), global::Cydavio.Api.Schema.Actions.ClientContext.Parser, new[]{ "Product", "ProductVersion", "Locale" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.CloudDriveDirectory), global::Cydavio.Api.Schema.Actions.CloudDriveDirectory.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.CloudDriveEntry), global::Cydavio.Api.Schema.Actions.CloudDriveEntry.Parser, new[]{ "EntryId", "ParentId", "Name", "CreatedAt", "UpdatedAt", "File", "Directory" }, new[]{ "Kind" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.CloudDriveFile), global::Cydavio.Api.Schema.Actions.CloudDriveFile.Parser, new[]{ "ContentHash", "OriginalSize", "ContentType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.CloudDriveFileInfo), global::Cydavio.Api.Schema.Actions.CloudDriveFileInfo.Parser, new[]{ "EntryId", "Name", "OriginalSize", "CompressedSize", "ContentType", "BlobKey", "ContentHash" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ComplexPayload), global::Cydavio.Api.Schema.Actions.ComplexPayload.Parser, new[]{ "OneString", "SomeStrings", "OneBoolean", "SomeBooleans", "OneFloat", "SomeFloats", "OneDouble", "SomeDoubles", "OneTimestamp", "SomeTimestamps", "OneInt32", "SomeInts32", "OneSignedInt32", "SomeSignedInts32", "OneUnsignedInt32", "SomeUnsignedInts32", "OneFixedInt32", "SomeFixedInts32", "OneInt64", "SomeInts64", "OneSignedInt64", "SomeSignedInts64", "OneUnsignedInt64", "SomeUnsignedInts64", "OneFixedInt64", "SomeFixedInts64", "OneSubPayload", "SomeSubPayloads", "OneDecision", "AString", "Rectangle", "Circle", "OneDict" }, new[]{ "OneUnion" }, new[]{ typeof(global::Cydavio.Api.Schema.Actions.ComplexPayload.Types.OneDecision) }, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ComplexSubPayload), global::Cydavio.Api.Schema.Actions.ComplexSubPayload.Parser, new[]{ "IntPayload" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ConfigurationItem), global::Cydavio.Api.Schema.Actions.ConfigurationItem.Parser, new[]{ "Value", "CreatedAt", "UpdatedAt", "LastUpdateUserId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ConfigurationValue), global::Cydavio.Api.Schema.Actions.ConfigurationValue.Parser, new[]{ "GeneralUserInterfaceLocale", "AiOpenaiApiToken", "AiAnthropicApiToken", "AiAoaiChatCompletionEndpoint", "AiAoaiChatCompletionApiKey", "AiAoaiBudgetChatCompletionEndpoint", "AiAoaiBudgetChatCompletionApiKey", "AiAoaiEmbeddingsEndpoint", "AiAoaiEmbeddingsApiKey", "AiGeneralModelProvider", "AiGeneralDisabled", "Scope", "Disabled", "AllowedValues" }, new[]{ "Value" }, new[]{ typeof(global::Cydavio.Api.Schema.Actions.ConfigurationValue.Types.Scope) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.Counts), global::Cydavio.Api.Schema.Actions.Counts.Parser, new[]{ "Returned", "TotalRetrieved", "AfterDedup", "ExcludedKnown" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.Diagnostics), global::Cydavio.Api.Schema.Actions.Diagnostics.Parser, new[]{ "SourcesUsed", "QueriesExecuted", "RankingMode", "Warnings", "Fallbacks" }, null, new[]{ typeof(global::Cydavio.Api.Schema.Actions.Diagnostics.Types.RankingMode) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.EmbeddingVector), global::Cydavio.Api.Schema.Actions.EmbeddingVector.Parser, new[]{ "Values" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ExistingReferences), global::Cydavio.Api.Schema.Actions.ExistingReferences.Parser, new[]{ "IncludeAsContext", "ExcludeKnownResults", "Metadata" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.ExternalIds), global::Cydavio.Api.Schema.Actions.ExternalIds.Parser, new[]{ "OpenAlexId", "Doi", "PubMedId", "ArXivId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.Fallbacks), global::Cydavio.Api.Schema.Actions.Fallbacks.Parser, new[]{ "QueryPlanning", "Ranking" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.LabeledVectorOfDoubles), global::Cydavio.Api.Schema.Actions.LabeledVectorOfDoubles.Parser, new[]{ "Name", "Data" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.LabeledVectorOfStrings), global::Cydavio.Api.Schema.Actions.LabeledVectorOfStrings.Parser, new[]{ "Name", "Data" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.Model), global::Cydavio.Api.Schema.Actions.Model.Parser, new[]{ "ModelId", "Vendor", "Name", "Description" }, null, new[]{ typeof(global::Cydavio.Api.Schema.Actions.Model.Types.Vendor) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.Paper), global::Cydavio.Api.Schema.Actions.Paper.Parser, new[]{ "Id", "Title", "Authors", "Year", "Journal", "Doi", "Abstract", "OpenAccessUrl", "LandingPageUrl", "RelevanceScore", "RelevanceReason", "Confidence", "Sources", "CitationCount", "AlreadyKnown", "ExternalIds", "ReferencedWorks" }, null, new[]{ typeof(global::Cydavio.Api.Schema.Actions.Paper.Types.Confidence) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.Person), global::Cydavio.Api.Schema.Actions.Person.Parser, new[]{ "Name", "Sex" }, null, new[]{ typeof(global::Cydavio.Api.Schema.Actions.Person.Types.Sex) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.Rectangle), global::Cydavio.Api.Schema.Actions.Rectangle.Parser, new[]{ "Width", "Height" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.SentimentClassification), global::Cydavio.Api.Schema.Actions.SentimentClassification.Parser, new[]{ "Value" }, null, new[]{ typeof(global::Cydavio.Api.Schema.Actions.SentimentClassification.Types.Value) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.SourceInfo), global::Cydavio.Api.Schema.Actions.SourceInfo.Parser, new[]{ "Id", "DisplayName", "State", "Configured", "LastCheckedAt" }, null, new[]{ typeof(global::Cydavio.Api.Schema.Actions.SourceInfo.Types.State) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.Summary), global::Cydavio.Api.Schema.Actions.Summary.Parser, new[]{ "Style" }, null, new[]{ typeof(global::Cydavio.Api.Schema.Actions.Summary.Types.Style) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.TokenMetadata), global::Cydavio.Api.Schema.Actions.TokenMetadata.Parser, new[]{ "HumanReadableToken", "UserId", "UserEmail", "UserName", "OrganizationId", "OrganizationName", "Name", "Description", "CreationTimestamp", "ExpirationTimestamp" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.Unit), global::Cydavio.Api.Schema.Actions.Unit.Parser, new[]{ "Measure", "Value" }, null, new[]{ typeof(global::Cydavio.Api.Schema.Actions.Unit.Types.Measure) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Cydavio.Api.Schema.Actions.UsageEntry), global::Cydavio.Api.Schema.Actions.UsageEntry.Parser, new[]{ "MaxUnits", "UsedUnits", "TimeWindowSeconds", "ResetAt", "HasActivity" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
