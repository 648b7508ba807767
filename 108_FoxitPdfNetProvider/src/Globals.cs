/*
 * Declares one internal string constant that the whole assembly can use.
 */
using System;

internal static class Globals
{
    internal const String WpfXamlNamespace = @"http://net.example/Schemas/Wpf";
}
