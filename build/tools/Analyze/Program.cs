// Build tool: compiles the desktop program's C# files with Roslyn, which reports method-body errors
// even while declaration errors remain (csc does not), and recomputes build/excluded-files.txt.
//   analyze diag                 errors of the files that the list lets in
//   analyze fixpoint             from every file that the list leaves out for a compiler error, takes back
//                                 each one that compiles with the rest; rewrites the list
//   analyze gaps [N]             compiles every file (but duplicates) and counts the names that no file defines
//   analyze errors <path-prefix> every file in, errors of the files under the prefix
//   analyze deps <file>...      every file in; the files that these files use, transitively, which have errors
//                                 of their own (what keeps them out), with their first error
//   analyze strings              every file in; a member that a resource class (UiStrings, XamlStrings…) lacks and
//                                 exactly one other resource class of that name holds: the caller is pointed at it
//   analyze usings [path-prefix] every file in; adds the using directive that a missing name needs, where
//                                 one namespace of the project's own code (else of a few framework
//                                 namespaces) defines it, or Linq / a project extension method for a member
// Run from the repository's root through build/list.sh, which passes the references.
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;

var root = Directory.GetCurrentDirectory();
var mode = args.Length > 0 ? args[0] : "diag";
var refs = File.ReadAllLines(Environment.GetEnvironmentVariable("ANALYZE_REFS") ?? "/tmp/refs.txt")
    .Where(l => l.Length > 0).Select(p => (MetadataReference)MetadataReference.CreateFromFile(p)).ToList();
var listPath = Path.Combine(root, "build/excluded-files.txt");
var listLines = File.ReadAllLines(listPath).ToList();
var listed = new Dictionary<string, string>();
foreach (var line in listLines)
{
    var i = line.IndexOf('#');
    var path = (i < 0 ? line : line[..i]).Trim();
    if (path.Length > 0) listed[path] = i < 0 ? "" : line[(i + 1)..].Trim();
}
bool IsCompilerReason(string r) => Regex.IsMatch(r, @"^CS\d{4}");
var programParts = new[] { "023_", "052_", "055_", "056_" };
var all = Directory.GetDirectories(root).Select(Path.GetFileName)
    .Where(d => Regex.IsMatch(d!, @"^[01]\d\d_") && !programParts.Any(p => d!.StartsWith(p)))
    .SelectMany(d => Directory.Exists(Path.Combine(root, d!, "src"))
        ? Directory.GetFiles(Path.Combine(root, d!, "src"), "*.cs", SearchOption.AllDirectories) : [])
    .Select(p => Path.GetRelativePath(root, p).Replace('\\', '/')).OrderBy(p => p, StringComparer.Ordinal).ToList();
// Generated code of the pages that the last build compiled: obj/**/*.g.cs, mapped to their page.
var objDir = Path.Combine(root, "obj/Debug/net10.0-windows");
var generated = Directory.Exists(objDir)
    ? Directory.GetFiles(objDir, "*.g.cs", SearchOption.AllDirectories)
        .Where(f => !f.Contains("net10.0-windows/net10.0-windows") && !f.Contains("_wpftmp")).ToList() : new List<string>();
string PageOf(string gcs)
{
    foreach (var l in File.ReadLines(gcs).Take(20))
    {
        var m = Regex.Match(l, "#pragma checksum \"([^\"]+)\"");
        if (m.Success) return Path.GetRelativePath(root, Path.GetFullPath(Path.Combine(Path.GetDirectoryName(gcs)!, m.Groups[1].Value.Replace('\\', '/')))).Replace('\\', '/');
    }
    return null;
}
var parse = new CSharpParseOptions(LanguageVersion.Latest,
    preprocessorSymbols: ["TRACE", "DEBUG", "NET", "NETCOREAPP", "NET10_0", "WINDOWS", "NET5_0_OR_GREATER", "NET6_0_OR_GREATER", "NET8_0_OR_GREATER", "NET10_0_OR_GREATER", "NETCOREAPP3_0_OR_GREATER"]);
var trees = new ConcurrentDictionary<string, SyntaxTree>();
SyntaxTree Tree(string rel) => trees.GetOrAdd(rel, r =>
    CSharpSyntaxTree.ParseText(File.ReadAllText(Path.IsPathRooted(r) ? r : Path.Combine(root, r)), parse, path: r));
var options = new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, allowUnsafe: true,
    nullableContextOptions: NullableContextOptions.Disable, concurrentBuild: true);

// The SDK's source generators (regular expressions, interop, JSON), as the build runs them.
var packs = Directory.GetDirectories("/usr/share/dotnet/packs/Microsoft.NETCore.App.Ref").OrderBy(d => d).Last();
// Layers of the program, lowest first: a file may be given a using of its own layer or a lower one.
static int Rank(string ns)
{
    var parts = ns.Split('.');
    if (parts.Length < 3 || parts[0] != "RENVETIX" || parts[1] != "ElsaTia") return 0;
    return parts[2] switch
    {
        "Common" or "Core" or "CoreFramework" or "I18N" or "Com" or "MsHtml" or "PDF" or "Native" or "ZipSupport" => 0,
        "Model" => 1,
        "UI" => 3,
        "ApplicationModules" or "ApplicationModule" or "Internals" or "License" or "Mcp" => 4,
        _ => 2,
    };
}
var generators = Directory.GetFiles(Path.Combine(packs, "analyzers/dotnet/cs"), "*.dll")
    .Select(p => new Microsoft.CodeAnalysis.Diagnostics.AnalyzerFileReference(p, new Loader()))
    .SelectMany(a => a.GetGenerators(LanguageNames.CSharp)).ToList();

List<Diagnostic> Compile(IEnumerable<string> files)
{
    var list = files.ToList();
    Parallel.ForEach(list, f => Tree(f));
    Compilation comp = CSharpCompilation.Create("ElsaTia", list.Select(Tree), refs, options);
    CSharpGeneratorDriver.Create(generators, parseOptions: parse).RunGeneratorsAndUpdateCompilation(comp, out comp, out _);
    return comp.GetDiagnostics().Where(d => d.Severity == DiagnosticSeverity.Error).ToList();
}
string FileOf(Diagnostic d) => d.Location.SourceTree?.FilePath;
string Describe(Diagnostic d) => $"{d.Id}: {d.GetMessage()}".Replace('\n', ' ').Replace('#', ' ');

switch (mode)
{
    case "strings":
    {
        var inFiles = all.Where(f => !listed.TryGetValue(f, out var r) || IsCompilerReason(r)).ToList();
        Parallel.ForEach(inFiles, f => Tree(f));
        var comp = CSharpCompilation.Create("ElsaTia", inFiles.Concat(generated).Select(Tree), refs, options);
        var diags = comp.GetDiagnostics().Where(d => d.Id == "CS0117" && FileOf(d) != null && !Path.IsPathRooted(FileOf(d))).ToList();
        var holders = new Dictionary<(string, string), List<INamedTypeSymbol>>();
        // Names that differ only in how punctuation is spelled (〳Period〵 / _Period) or in the product's old name
        // (as 017 DeepReference's older deep-link scheme, its one ...Scheme property, spells it).
        var near = new Dictionary<(string, string), List<(INamedTypeSymbol Type, string Member)>>();
        var oldName = comp.GetTypeByMetadataName("RENVETIX.ElsaTia.Model.DeepReference")?.GetMembers().FirstOrDefault(m => m.Name.EndsWith("Scheme"))?.DeclaringSyntaxReferences
            .FirstOrDefault()?.GetSyntax().DescendantTokens().FirstOrDefault(t => t.IsKind(SyntaxKind.StringLiteralToken)).ValueText;
        string Norm(string name)
        {
            var norm = Regex.Replace(name, "[^A-Za-z0-9]", "").ToLowerInvariant();
            return string.IsNullOrEmpty(oldName) ? norm : norm.Replace(oldName, "elsatia");
        }
        void Collect(INamespaceSymbol ns)
        {
            foreach (var t in ns.GetTypeMembers().Where(t => t.Locations.Any(l => l.IsInSource) && t.Name is "UiStrings" or "XamlStrings" or "Resources"))
                foreach (var m in t.GetMembers().OfType<IPropertySymbol>().Where(m => m.IsStatic))
                {
                    (holders.TryGetValue((t.Name, m.Name), out var l) ? l : holders[(t.Name, m.Name)] = new()).Add(t);
                    (near.TryGetValue((t.Name, Norm(m.Name)), out var n) ? n : near[(t.Name, Norm(m.Name))] = new()).Add((t, m.Name));
                }
            foreach (var n in ns.GetNamespaceMembers()) Collect(n);
        }
        Collect(comp.GlobalNamespace);
        var edits = new Dictionary<string, List<(int Start, int End, string Text)>>();
        foreach (var d in diags)
        {
            var m = Regex.Match(d.GetMessage(), "^'([^']+)' does not contain a definition for '([^']+)'");
            if (!m.Success) continue;
            var cls = m.Groups[1].Value.Split('.').Last();
            string target;
            if (holders.TryGetValue((cls, m.Groups[2].Value), out var types) && types.Count == 1)
                target = "global::" + types[0].ToDisplayString() + "." + m.Groups[2].Value;
            else if (near.TryGetValue((cls, Norm(m.Groups[2].Value)), out var close) && close.Select(c => c.Type).Distinct().Count() == 1 && close.Select(c => c.Member).Distinct().Count() == 1)
                target = "global::" + close[0].Type.ToDisplayString() + "." + close[0].Member;
            else continue;
            var tree = d.Location.SourceTree;
            var node = tree.GetRoot().FindNode(d.Location.SourceSpan).AncestorsAndSelf()
                .OfType<Microsoft.CodeAnalysis.CSharp.Syntax.MemberAccessExpressionSyntax>()
                .FirstOrDefault(a => a.Name.Identifier.Text == m.Groups[2].Value);
            if (node == null) continue;
            (edits.TryGetValue(tree.FilePath, out var e) ? e : edits[tree.FilePath] = new())
                .Add((node.SpanStart, node.Span.End, target));
        }
        foreach (var (file, list) in edits)
        {
            var text = File.ReadAllText(file);
            foreach (var e in list.Distinct().OrderByDescending(e => e.Start)) text = text[..e.Start] + e.Text + text[e.End..];
            File.WriteAllText(file, text);
        }
        Console.Error.WriteLine($"{diags.Count} CS0117; {edits.Sum(e => e.Value.Count)} callers pointed at the resource class that holds the member, in {edits.Count} files");
        break;
    }
    case "deps":
    {
        var inFiles = all.Where(f => !listed.TryGetValue(f, out var r) || IsCompilerReason(r)).ToList();
        Parallel.ForEach(inFiles, f => Tree(f));
        Compilation comp = CSharpCompilation.Create("ElsaTia", inFiles.Concat(generated).Select(Tree), refs, options);
        CSharpGeneratorDriver.Create(generators, parseOptions: parse).RunGeneratorsAndUpdateCompilation(comp, out comp, out _);
        var errs = comp.GetDiagnostics().Where(d => d.Severity == DiagnosticSeverity.Error && FileOf(d) != null)
            .GroupBy(FileOf).ToDictionary(g => g.Key, g => g.OrderBy(d => d.Location.SourceSpan.Start).ToList());
        var seen = new HashSet<string>(args.Skip(1));
        var queue = new Queue<string>(seen);
        var usedBy = new Dictionary<string, string>();
        var upward = new HashSet<string>();
        string NamespaceOf(string f) => comp.SyntaxTrees.First(t => t.FilePath == f).GetRoot().DescendantNodes().OfType<Microsoft.CodeAnalysis.CSharp.Syntax.BaseNamespaceDeclarationSyntax>().FirstOrDefault()?.Name.ToString() ?? "";
        while (queue.Count > 0)
        {
            var f = queue.Dequeue();
            var tree = comp.SyntaxTrees.FirstOrDefault(t => t.FilePath == f);
            if (tree == null) continue;
            var model = comp.GetSemanticModel(tree);
            foreach (var node in tree.GetRoot().DescendantNodes().OfType<Microsoft.CodeAnalysis.CSharp.Syntax.SimpleNameSyntax>())
            {
                var sym = model.GetSymbolInfo(node).Symbol ?? model.GetSymbolInfo(node).CandidateSymbols.FirstOrDefault();
                if (sym == null) continue;
                var type = sym as INamedTypeSymbol ?? sym.ContainingType;
                while (type?.ContainingType != null) type = type.ContainingType;
                if (type == null) continue;
                foreach (var r in type.OriginalDefinition.DeclaringSyntaxReferences)
                {
                    if (r.SyntaxTree.FilePath is not { } p || Path.IsPathRooted(p) || !File.Exists(p)) continue;
                    if (Rank(type.ContainingNamespace.ToDisplayString()) > Rank(NamespaceOf(f)) && upward.Add($"{f} -> {type.ToDisplayString()}"))
                        Console.Error.WriteLine($"upward: {f}({node.GetLocation().GetLineSpan().StartLinePosition.Line + 1}) uses {type.ToDisplayString()}");
                    if (seen.Add(p)) { usedBy[p] = f; queue.Enqueue(p); }
                }
            }
        }
        foreach (var f in seen.Where(errs.ContainsKey).OrderBy(f => f))
        {
            var chain = new List<string>();
            for (var u = usedBy.GetValueOrDefault(f); u != null && chain.Count < 40; u = usedBy.GetValueOrDefault(u)) chain.Add(Path.GetFileNameWithoutExtension(u));
            Console.WriteLine($"{f}  [{errs[f].Count}] {Describe(errs[f][0])}   <- {string.Join(" <- ", chain)}");
        }
        Console.Error.WriteLine($"{seen.Count} files used, {seen.Count(errs.ContainsKey)} with errors");
        break;
    }
    case "usings":
    {
        var inFiles = all.Where(f => !listed.TryGetValue(f, out var r) || IsCompilerReason(r)).ToList();
        Parallel.ForEach(inFiles, f => Tree(f));
        var comp = CSharpCompilation.Create("ElsaTia", inFiles.Concat(generated).Select(Tree), refs, options);
        var diags = comp.GetDiagnostics().Where(d => d.Severity == DiagnosticSeverity.Error).ToList();
        var framework = new HashSet<string> { "System", "System.Collections.Generic", "System.Linq", "System.IO",
            "System.Text", "System.Threading", "System.Threading.Tasks", "System.Globalization", "System.Diagnostics",
            "System.ComponentModel", "System.Collections.ObjectModel", "System.Text.RegularExpressions",
            "System.Runtime.InteropServices", "System.Collections", "System.Collections.Specialized",
            "System.Collections.Concurrent", "System.Xml", "System.Xml.Linq", "System.Net.Http", "System.Reflection",
            "System.Runtime.CompilerServices", "System.Diagnostics.CodeAnalysis", "System.Windows", "System.Windows.Controls",
            "System.Windows.Media", "System.Windows.Input", "System.Windows.Data", "System.Windows.Threading", "System.Security.Cryptography" };
        var sourceTypes = new Dictionary<(string, int), HashSet<string>>();
        var frameworkTypes = new Dictionary<(string, int), HashSet<string>>();
        var extensions = new Dictionary<string, HashSet<string>>();
        // The stand-ins and the schema tool's classes count as the project's own.
        var ownAssemblies = File.ReadAllLines(Environment.GetEnvironmentVariable("ANALYZE_REFS") ?? "/tmp/refs.txt")
            .Where(l => l.Contains("stubs") || l.Contains("CydavioApiSchema")).Select(Path.GetFileNameWithoutExtension).ToHashSet();
        void Walk(INamespaceSymbol ns)
        {
            foreach (var t in ns.GetTypeMembers())
            {
                var nsName = ns.ToDisplayString();
                var inSource = t.Locations.Any(l => l.IsInSource) || ownAssemblies.Contains(t.ContainingAssembly?.Name);
                if (!inSource && (t.DeclaredAccessibility != Accessibility.Public || !framework.Contains(nsName))) continue;
                var map = inSource ? sourceTypes : frameworkTypes;
                (map.TryGetValue((t.Name, t.Arity), out var set) ? set : map[(t.Name, t.Arity)] = new()).Add(nsName);
                if (inSource && t.IsStatic && t.MightContainExtensionMethods)
                    foreach (var m in t.GetMembers().OfType<IMethodSymbol>().Where(m => m.IsExtensionMethod))
                        (extensions.TryGetValue(m.Name, out var e) ? e : extensions[m.Name] = new()).Add(nsName);
            }
            foreach (var n in ns.GetNamespaceMembers()) Walk(n);
        }
        Walk(comp.GlobalNamespace);
        var linq = typeof(Enumerable).GetMethods().Select(m => m.Name).ToHashSet();
        var prefix = args.Length > 1 ? args[1] : "";
        var adds = new Dictionary<string, SortedSet<string>>();
        foreach (var d in diags)
        {
            var file = FileOf(d);
            if (file == null || Path.IsPathRooted(file) || !file.StartsWith(prefix)) continue;
            string ns = null;
            var msg = d.GetMessage();
            var fileRank = Rank(Tree(file).GetRoot().DescendantNodes().OfType<Microsoft.CodeAnalysis.CSharp.Syntax.BaseNamespaceDeclarationSyntax>().FirstOrDefault()?.Name.ToString() ?? "");
            if (d.Id is "CS0246" or "CS0103")
            {
                var m = Regex.Match(msg, "'([A-Za-z_][A-Za-z0-9_]*)(<([,]*)>)?'");
                if (!m.Success) continue;
                var key = (m.Groups[1].Value, m.Groups[2].Success ? m.Groups[3].Value.Length + 1 : 0);
                HashSet<string> Find(Dictionary<(string, int), HashSet<string>> map) => d.Id == "CS0103"
                    ? map.Where(kv => kv.Key.Item1 == key.Item1).SelectMany(kv => kv.Value).ToHashSet()
                    : map.TryGetValue(key, out var c) ? c : new();
                // The framework's names first (the code's own classes of the same name are usually others),
                // then the project's, from no higher layer than the file's own.
                var cand = Find(frameworkTypes);
                if (cand.Count == 0) cand = Find(sourceTypes).Where(n => Rank(n) <= fileRank).ToHashSet();
                if (cand.Count == 1) ns = cand.First();
            }
            else if (d.Id == "CS1061")
            {
                var m = Regex.Match(msg, "does not contain a definition for '([^']+)'");
                if (!m.Success) continue;
                var name = m.Groups[1].Value;
                if (linq.Contains(name)) ns = "System.Linq";
                else if (extensions.TryGetValue(name, out var e) && e.Count(n => Rank(n) <= fileRank) == 1) ns = e.First(n => Rank(n) <= fileRank);
            }
            if (ns == null || ns.Length == 0 || ns == "<global namespace>") continue;
            (adds.TryGetValue(file, out var set) ? set : adds[file] = new()).Add(ns);
        }
        var changed = 0;
        foreach (var (file, namespaces) in adds)
        {
            var tree = Tree(file);
            var unit = (Microsoft.CodeAnalysis.CSharp.Syntax.CompilationUnitSyntax)tree.GetRoot();
            var have = unit.Usings.Select(u => u.Name?.ToString()).ToHashSet();
            foreach (var nsDecl in unit.DescendantNodes().OfType<Microsoft.CodeAnalysis.CSharp.Syntax.BaseNamespaceDeclarationSyntax>())
            {
                foreach (var u in nsDecl.Usings) have.Add(u.Name?.ToString());
                // Inside namespace N the names of N and its parents need no using.
                var parts = nsDecl.Name.ToString().Split('.');
                for (var i = 1; i <= parts.Length; i++) have.Add(string.Join(".", parts.Take(i)));
            }
            var missing = namespaces.Where(n => !have.Contains(n)).ToList();
            if (missing.Count == 0) continue;
            var text = File.ReadAllText(file);
            var nl = text.Contains("\r\n") ? "\r\n" : "\n";
            var insert = string.Concat(missing.Select(n => $"using {n};{nl}"));
            int pos;
            if (unit.Usings.Count > 0) pos = unit.Usings.Last().FullSpan.End;
            else
            {
                var first = (SyntaxNode)unit.Members.FirstOrDefault() ?? (SyntaxNode)unit.AttributeLists.FirstOrDefault();
                if (first == null) continue;
                pos = first.GetFirstToken().SpanStart;
                var lineStart = text.LastIndexOf('\n', Math.Max(0, pos - 1)) + 1;
                pos = lineStart;
                insert += nl;
            }
            File.WriteAllText(file, text.Insert(pos, insert));
            changed++;
        }
        Console.Error.WriteLine($"{diags.Count} errors; usings added to {changed} files");
        break;
    }
    case "diag":
    case "errors":
    {
        var inFiles = mode == "diag" ? all.Where(f => !listed.ContainsKey(f)).ToList()
            : all.Where(f => !listed.TryGetValue(f, out var r) || IsCompilerReason(r)).ToList();
        var gen = mode == "diag" ? generated.Where(g => { var p = PageOf(g); return p == null || !listed.ContainsKey(p); }) : generated;
        var diags = Compile(inFiles.Concat(gen));
        var prefix = mode == "errors" && args.Length > 1 ? args[1] : "";
        foreach (var d in diags.Where(d => (FileOf(d) ?? "").StartsWith(prefix)).OrderBy(FileOf))
            Console.WriteLine($"{FileOf(d)}({d.Location.GetLineSpan().StartLinePosition.Line + 1}): {Describe(d)}");
        Console.Error.WriteLine($"{diags.Count} errors");
        break;
    }
    case "gaps":
    {
        var inFiles = all.Where(f => !listed.TryGetValue(f, out var r) || IsCompilerReason(r)).ToList();
        var diags = Compile(inFiles.Concat(generated));
        var names = new Dictionary<string, HashSet<string>>();
        foreach (var d in diags.Where(d => d.Id is "CS0246" or "CS0103" or "CS0234" or "CS0117" or "CS1061" or "CS0426"))
        {
            var m = Regex.Match(d.GetMessage(), "'([^']+)'");
            var key = d.Id is "CS0117" or "CS1061" or "CS0234" or "CS0426"
                ? string.Join(".", Regex.Matches(d.GetMessage(), "'([^']+)'").Select(x => x.Groups[1].Value).Reverse())
                : m.Groups[1].Value;
            (names.TryGetValue(key, out var s) ? s : names[key] = new()).Add(FileOf(d));
        }
        var top = args.Length > 1 ? int.Parse(args[1]) : 200;
        foreach (var (k, v) in names.OrderByDescending(kv => kv.Value.Count).Take(top))
            Console.WriteLine($"{v.Count,5} {k}   e.g. {v.First()}");
        Console.Error.WriteLine($"{diags.Count} errors");
        break;
    }
    case "fixpoint":
    {
        // Grows the set of files that compile (S, the files the list lets in) by the candidates (C, the
        // files it leaves out for a compiler error): each round compiles S and C together and drops the
        // candidates with an error; an error in a file of S (a conflict: a duplicate member, an ambiguity)
        // drops the candidates that declare a type named in it, else that file.
        var pagesOut = listed.Where(kv => kv.Key.EndsWith(".xaml") && !kv.Value.StartsWith("MC3050: its code-behind")).Select(kv => kv.Key).ToHashSet();
        var good = all.Where(f => !listed.ContainsKey(f)).ToHashSet();
        var keep = all.Where(f => listed.TryGetValue(f, out var r) && IsCompilerReason(r) && !pagesOut.Contains(f + "")).ToHashSet();
        var gen = generated.Select(g => (g, PageOf(g))).Where(x => x.Item2 == null || !pagesOut.Contains(x.Item2)).ToList();
        var reasons = new Dictionary<string, string>();
        var declared = new Dictionary<string, HashSet<string>>();
        for (var round = 1; ; round++)
        {
            var diags = Compile(good.Concat(keep).Concat(gen.Select(x => x.g)));
            if (round == 1)
                foreach (var f in keep)
                    foreach (var t in Tree(f).GetRoot().DescendantNodes().OfType<Microsoft.CodeAnalysis.CSharp.Syntax.BaseTypeDeclarationSyntax>())
                        (declared.TryGetValue(t.Identifier.Text, out var set) ? set : declared[t.Identifier.Text] = new()).Add(f);
            var bad = diags.GroupBy(FileOf).Where(g => g.Key != null).ToList();
            Console.Error.WriteLine($"round {round}: {good.Count} + {keep.Count} files, {diags.Count} errors in {bad.Count} files");
            if (bad.Count == 0) break;
            var before = keep.ToHashSet();
            var goodBefore = good.Count;
            foreach (var g in bad)
            {
                var first = g.OrderBy(d => d.Location.SourceSpan.Start).First();
                var file = g.Key;
                var page = gen.FirstOrDefault(x => x.g == file).Item2;
                if (page != null)
                {
                    // An error in a page's generated code leaves the page out, with its code-behind.
                    gen.RemoveAll(x => x.g == file);
                    reasons[page] = Describe(first);
                    var behind = page + ".cs";
                    if (keep.Remove(behind) | good.Remove(behind)) reasons[behind] = "CS0103: the page " + Path.GetFileName(page) + " stays out";
                }
                else if (keep.Remove(file)) reasons[file] = Describe(first);
                else if (good.Contains(file) || gen.Any(x => x.g == file))
                {
                    var culprits = g.SelectMany(d => Regex.Matches(d.GetMessage(), "'([^']+)'").Select(m => m.Groups[1].Value))
                        .SelectMany(n => Regex.Matches(n, @"[A-Za-z_][A-Za-z0-9_]*").Select(m => m.Value))
                        .SelectMany(n => declared.TryGetValue(n, out var fs) ? fs : [])
                        .Where(before.Contains).ToList();
                    foreach (var c in culprits.Where(keep.Contains)) { keep.Remove(c); reasons[c] = Describe(first) + " (conflict, in " + file + ")"; }
                    if (culprits.Count == 0 && good.Remove(file)) reasons[file] = Describe(first);
                }
            }
            // Errors that no candidate causes (in generated code, which can't stay out) end the rounds.
            if (keep.SetEquals(before) && good.Count == goodBefore) { foreach (var d in diags.Take(20)) Console.Error.WriteLine("left: " + d); break; }
        }
        keep.UnionWith(good);
        // A page whose markup names its own class (or, without x:Class, its file's) can't compile without its code-behind: it stays out with it.
        foreach (var f in all.Where(f => f.EndsWith(".xaml.cs") && !keep.Contains(f) && File.Exists(Path.Combine(root, f[..^3]))))
        {
            var xaml = File.ReadAllText(Path.Combine(root, f[..^3]));
            var cls = Regex.Match(xaml, "x:Class=\"(?:[^\".]*\\.)*([^\"]+)\"").Groups[1].Value;
            if (cls.Length == 0) cls = Path.GetFileNameWithoutExtension(f[..^3]);
            if (Regex.IsMatch(xaml, "\\w:" + cls + "\\b") && !listed.ContainsKey(f[..^3]) && !reasons.ContainsKey(f[..^3]))
                reasons[f[..^3]] = "MC3050: its code-behind stays out";
        }
        // Rewrite the list: the lines that give another reason stay; compiler lines are recomputed.
        var output = new List<string>();
        var allSet = all.ToHashSet();
        foreach (var line in listLines)
        {
            var i = line.IndexOf('#');
            var path = (i < 0 ? line : line[..i]).Trim();
            if (path.Length == 0 || !listed.TryGetValue(path, out var r)) { output.Add(line); continue; }
            if (path.EndsWith(".xaml"))
            {
                if (!reasons.ContainsKey(path) && !(r.StartsWith("MC3050: its code-behind") && keep.Contains(path + ".cs"))) output.Add(line);
                continue;
            }
            if (!IsCompilerReason(r) || !allSet.Contains(path)) output.Add(line);
        }
        foreach (var (f, r) in reasons.Where(kv => kv.Key.EndsWith(".xaml") || !keep.Contains(kv.Key)))
            output.Add($"{f}  # {r}");
        var head = output.TakeWhile(l => l.TrimStart().StartsWith("#") || l.Trim().Length == 0).ToList();
        var body = output.Skip(head.Count).Where(l => l.Trim().Length > 0).Distinct()
            .OrderBy(l => l.Split('#')[0].Trim(), StringComparer.Ordinal).ToList();
        File.WriteAllLines(listPath, head.Concat(body));
        Console.Error.WriteLine($"list: {head.Count + body.Count} lines");
        break;
    }
}

class Loader : Microsoft.CodeAnalysis.IAnalyzerAssemblyLoader
{
    public void AddDependencyLocation(string fullPath) { }
    public System.Reflection.Assembly LoadFromPath(string fullPath) => System.Reflection.Assembly.LoadFrom(fullPath);
}
