// Stand-in for the XAML compiler's generated code. The XAML compiler (the Windows-only build task that writes
// the *.g.cs / *.g.i.cs files of a Windows Store app) cannot run on this machine, so this Roslyn incremental
// source generator writes the same members into each XAML page's partial class:
//   - one field per x:Name, typed by its element (private, or as x:FieldModifier says);
//   - InitializeComponent(), loading ms-appx:///<file>.xaml through Application.LoadComponent;
//   - IComponentConnector.Connect(int, object), which sets the named fields and attaches every event
//     attribute's handler, the connection ids being given in document order.
// The XAML file is not compiled to XBF and nothing here runs at build time besides this generator.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;

namespace XamlCodeGen
{
    [Generator(LanguageNames.CSharp)]
    public sealed class XamlCodeGenerator : IIncrementalGenerator
    {
        private const string XamlNs = "http://schemas.microsoft.com/winfx/2006/xaml";
        private const string PresentationNs = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private const string MarkupCompatibilityNs = "http://schemas.openxmlformats.org/markup-compatibility/2006";

        /// <summary>Classes whose partial part is hand-written (App.cs holds App's own InitializeComponent/Connect).</summary>
        private static readonly HashSet<string> SkippedClasses = new HashSet<string>(StringComparer.Ordinal) { "Eldelia.App" };

        /// <summary>The CLR namespaces behind the default XAML namespace, searched in this order.</summary>
        private static readonly string[] PresentationClrNamespaces =
        {
            "Windows.UI.Xaml",
            "Windows.UI.Xaml.Controls",
            "Windows.UI.Xaml.Controls.Primitives",
            "Windows.UI.Xaml.Shapes",
            "Windows.UI.Xaml.Media",
            "Windows.UI.Xaml.Media.Animation",
            "Windows.UI.Xaml.Media.Imaging",
            "Windows.UI.Xaml.Media.Media3D",
            "Windows.UI.Xaml.Documents",
            "Windows.UI.Xaml.Input",
            "Windows.UI.Xaml.Data",
            "Windows.UI.Xaml.Navigation",
            "Windows.UI.Xaml.Automation",
            "Windows.UI.Xaml.Interop",
            "Windows.UI.Xaml.Markup",
            "Windows.UI.Xaml.Controls.Maps",
        };

        private const string Category = "XamlCodeGen";

        private static readonly DiagnosticDescriptor XamlParseError = new DiagnosticDescriptor(
            "XCG001", "XAML file could not be read",
            "{0}: not well-formed XML, no code generated for it: {1}", Category, DiagnosticSeverity.Warning, true);

        private static readonly DiagnosticDescriptor UnresolvedElementType = new DiagnosticDescriptor(
            "XCG002", "XAML element type not found",
            "{0}: element <{1}> (line {2}): type '{3}' is not found in the compilation; its events are not attached",
            Category, DiagnosticSeverity.Warning, true);

        private static readonly DiagnosticDescriptor ClassNotFound = new DiagnosticDescriptor(
            "XCG003", "x:Class type not found",
            "{0}: x:Class '{1}' has no code-behind declaration in the compilation", Category, DiagnosticSeverity.Warning, true);

        private static readonly DiagnosticDescriptor ClassNotPartial = new DiagnosticDescriptor(
            "XCG004", "Code-behind class is not partial",
            "{0}: the code-behind of x:Class '{1}' is not declared partial (at {2})", Category, DiagnosticSeverity.Warning, true);

        private static readonly DiagnosticDescriptor UnknownPrefix = new DiagnosticDescriptor(
            "XCG005", "XAML namespace not understood",
            "{0}: element <{1}> (line {2}): XML namespace '{3}' does not map to a CLR namespace", Category, DiagnosticSeverity.Warning, true);

        private static readonly DiagnosticDescriptor BadHandlerName = new DiagnosticDescriptor(
            "XCG006", "Event handler name is not an identifier",
            "{0}: element <{1}> (line {2}): event {3}=\"{4}\" does not name a method; not attached", Category, DiagnosticSeverity.Warning, true);

        private static readonly DiagnosticDescriptor BadClassName = new DiagnosticDescriptor(
            "XCG007", "x:Class is not a class name",
            "{0}: x:Class '{1}' is not a valid class name, no code generated for it", Category, DiagnosticSeverity.Warning, true);

        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            IncrementalValuesProvider<AdditionalText> xamlFiles = context.AdditionalTextsProvider
                .Where(static f => f.Path.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase));

            IncrementalValueProvider<string> projectDir = context.AnalyzerConfigOptionsProvider
                .Select(static (o, _) => o.GlobalOptions.TryGetValue("build_property.ProjectDir", out string d) ? d : null);

            var input = xamlFiles.Combine(projectDir).Combine(context.CompilationProvider);

            context.RegisterSourceOutput(input, static (spc, t) =>
                Generate(spc, t.Left.Left, t.Left.Right, t.Right));
        }

        // ------------------------------------------------------------------------------------------------

        private sealed class Hookup
        {
            public string Event;
            public string Handler;
        }

        private sealed class Connection
        {
            public int Id;
            public int Line;
            public bool IsRoot;
            public string ElementText;      // e.g. "Grid" or "bm:Map"
            public string TypeName;         // global::-qualified, or null when unresolved
            public string FieldName;        // x:Name, or null
            public string FieldModifier;
            public List<Hookup> Hookups = new List<Hookup>();
        }

        private static void Generate(SourceProductionContext spc, AdditionalText file, string projectDir, Compilation compilation)
        {
            string path = file.Path;
            string displayName = RelativePath(path, projectDir);
            SourceText text = file.GetText(spc.CancellationToken);
            if (text == null)
                return;

            XDocument doc;
            try
            {
                doc = XDocument.Parse(text.ToString(), LoadOptions.SetLineInfo | LoadOptions.PreserveWhitespace);
            }
            catch (XmlException e)
            {
                spc.ReportDiagnostic(Diagnostic.Create(XamlParseError, At(path, e.LineNumber, e.LinePosition), displayName, e.Message));
                return;
            }

            XElement root = doc.Root;
            string className = (string)root?.Attribute(XName.Get("Class", XamlNs));
            if (string.IsNullOrWhiteSpace(className))
                return;
            className = className.Trim();
            if (SkippedClasses.Contains(className))
                return;

            int lastDot = className.LastIndexOf('.');
            string ns = lastDot < 0 ? null : className.Substring(0, lastDot);
            string shortName = lastDot < 0 ? className : className.Substring(lastDot + 1);
            if (!SyntaxFacts.IsValidIdentifier(shortName) || (ns != null && ns.Split('.').Any(p => !SyntaxFacts.IsValidIdentifier(p))))
            {
                spc.ReportDiagnostic(Diagnostic.Create(BadClassName, At(path, root), displayName, className));
                return;
            }

            CheckCodeBehind(spc, compilation, className, path, displayName, root);

            var ignorable = IgnorableNamespaces(root);
            var connections = new List<Connection>();
            var resolved = new Dictionary<string, INamedTypeSymbol>(StringComparer.Ordinal);

            foreach (XElement el in root.DescendantsAndSelf())
            {
                spc.CancellationToken.ThrowIfCancellationRequested();

                string localName = el.Name.LocalName;
                string elNs = el.Name.NamespaceName;
                if (localName.IndexOf('.') >= 0)
                    continue;                                   // property element (Grid.RowDefinitions, Page.Resources ...)
                if (elNs == XamlNs || elNs == MarkupCompatibilityNs || ignorable.Contains(elNs) || HasIgnorableAncestor(el, ignorable))
                    continue;                                   // x:String, mc:AlternateContent, d:... design-time content

                bool isRoot = el == root;
                string name = isRoot ? null : ((string)el.Attribute(XName.Get("Name", XamlNs)))?.Trim();
                var eventAttrs = el.Attributes()
                    .Where(a => !a.IsNamespaceDeclaration && a.Name.NamespaceName.Length == 0 && a.Name.LocalName.IndexOf('.') < 0)
                    .ToList();

                if (string.IsNullOrEmpty(name) && eventAttrs.Count == 0)
                    continue;

                int line = LineOf(el);
                string elementText = Prefixed(el);
                INamedTypeSymbol type = ResolveType(el, compilation, resolved, out string guess, out bool knownNamespace);
                if (type == null)
                {
                    if (knownNamespace)
                        spc.ReportDiagnostic(Diagnostic.Create(UnresolvedElementType, At(path, el), displayName, elementText, line, guess));
                    else
                        spc.ReportDiagnostic(Diagnostic.Create(UnknownPrefix, At(path, el), displayName, elementText, line, elNs));
                }

                var hookups = new List<Hookup>();
                if (type != null)
                {
                    foreach (XAttribute a in eventAttrs)
                    {
                        if (!HasEvent(type, a.Name.LocalName))
                            continue;
                        string handler = a.Value.Trim();
                        if (!SyntaxFacts.IsValidIdentifier(handler))
                        {
                            spc.ReportDiagnostic(Diagnostic.Create(BadHandlerName, At(path, a), displayName, elementText, line, a.Name.LocalName, a.Value));
                            continue;
                        }
                        hookups.Add(new Hookup { Event = a.Name.LocalName, Handler = handler });
                    }
                }

                if (string.IsNullOrEmpty(name) && hookups.Count == 0)
                    continue;

                connections.Add(new Connection
                {
                    Id = connections.Count + 1,
                    Line = line,
                    IsRoot = isRoot,
                    ElementText = elementText,
                    TypeName = type != null ? Global(type) : guess,
                    FieldName = string.IsNullOrEmpty(name) ? null : name,
                    FieldModifier = FieldModifier((string)el.Attribute(XName.Get("FieldModifier", XamlNs))),
                    Hookups = hookups,
                });
            }

            string source = Emit(ns, shortName, displayName, connections);
            spc.AddSource(className + ".g.cs", SourceText.From(source, Encoding.UTF8));
        }

        // ------------------------------------------------------------------------------------------------

        private static string Emit(string ns, string shortName, string displayName, List<Connection> connections)
        {
            var sb = new StringBuilder();
            sb.AppendLine("// <auto-generated>");
            sb.AppendLine("// Stand-in for the XAML compiler's generated code (the XAML compiler is a Windows-only build tool and");
            sb.AppendLine("// cannot run on this machine), written by stubs/XamlCodeGen from " + displayName + ".");
            sb.AppendLine("// </auto-generated>");
            sb.AppendLine();

            string indent = "";
            if (ns != null)
            {
                sb.AppendLine("namespace " + ns);
                sb.AppendLine("{");
                indent = "    ";
            }

            const string GeneratedCode = "[global::System.CodeDom.Compiler.GeneratedCodeAttribute(\"XamlCodeGen\", \"1.0\")]";
            const string NonUserCode = "[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]";
            string i1 = indent + "    ", i2 = i1 + "    ", i3 = i2 + "    ", i4 = i3 + "    ", i5 = i4 + "    ";

            sb.AppendLine(indent + "partial class " + shortName + " : global::Windows.UI.Xaml.Markup.IComponentConnector");
            sb.AppendLine(indent + "{");

            foreach (Connection c in connections.Where(c => c.FieldName != null))
            {
                sb.AppendLine(i1 + GeneratedCode);
                sb.AppendLine(i1 + c.FieldModifier + " " + c.TypeName + " " + c.FieldName + ";");
            }
            sb.AppendLine(i1 + GeneratedCode);
            sb.AppendLine(i1 + "private bool _contentLoaded;");
            sb.AppendLine();

            string uri = "ms-appx:///" + displayName.Replace('\\', '/');
            sb.AppendLine(i1 + "/// <summary>");
            sb.AppendLine(i1 + "/// InitializeComponent()");
            sb.AppendLine(i1 + "/// </summary>");
            sb.AppendLine(i1 + GeneratedCode);
            sb.AppendLine(i1 + NonUserCode);
            sb.AppendLine(i1 + "public void InitializeComponent()");
            sb.AppendLine(i1 + "{");
            sb.AppendLine(i2 + "if (_contentLoaded)");
            sb.AppendLine(i3 + "return;");
            sb.AppendLine();
            sb.AppendLine(i2 + "_contentLoaded = true;");
            sb.AppendLine();
            sb.AppendLine(i2 + "global::System.Uri resourceLocator = new global::System.Uri(" + Literal(uri) + ");");
            sb.AppendLine(i2 + "global::Windows.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);");
            sb.AppendLine(i1 + "}");
            sb.AppendLine();

            sb.AppendLine(i1 + "/// <summary>");
            sb.AppendLine(i1 + "/// Connect()");
            sb.AppendLine(i1 + "/// </summary>");
            sb.AppendLine(i1 + GeneratedCode);
            sb.AppendLine(i1 + NonUserCode);
            sb.AppendLine(i1 + "public void Connect(int connectionId, object target)");
            sb.AppendLine(i1 + "{");
            if (connections.Count > 0)
            {
                sb.AppendLine(i2 + "switch (connectionId)");
                sb.AppendLine(i2 + "{");
                foreach (Connection c in connections)
                {
                    sb.AppendLine(i3 + "case " + c.Id.ToString(CultureInfo.InvariantCulture) + ": // " + displayName +
                                  " line " + c.Line.ToString(CultureInfo.InvariantCulture) + ", <" + c.ElementText + ">" +
                                  (c.IsRoot ? " (root: target is this)" : ""));
                    sb.AppendLine(i4 + "{");
                    string cast = "((" + c.TypeName + ")(target))";
                    string element = cast;
                    if (c.FieldName != null)
                    {
                        sb.AppendLine(i5 + "this." + c.FieldName + " = " + cast + ";");
                        element = "this." + c.FieldName;
                    }
                    foreach (Hookup h in c.Hookups)
                        sb.AppendLine(i5 + element + "." + h.Event + " += this." + h.Handler + ";");
                    sb.AppendLine(i4 + "}");
                    sb.AppendLine(i4 + "break;");
                }
                sb.AppendLine(i3 + "default:");
                sb.AppendLine(i4 + "break;");
                sb.AppendLine(i2 + "}");
            }
            sb.AppendLine(i2 + "this._contentLoaded = true;");
            sb.AppendLine(i1 + "}");

            sb.AppendLine(indent + "}");
            if (ns != null)
                sb.AppendLine("}");
            return sb.ToString();
        }

        // ------------------------------------------------------------------------------------------------

        private static void CheckCodeBehind(SourceProductionContext spc, Compilation compilation, string className,
                                            string path, string displayName, XElement root)
        {
            INamedTypeSymbol cls = compilation.GetTypeByMetadataName(className);
            if (cls == null)
            {
                spc.ReportDiagnostic(Diagnostic.Create(ClassNotFound, At(path, root), displayName, className));
                return;
            }
            foreach (SyntaxReference r in cls.DeclaringSyntaxReferences)
            {
                if (r.GetSyntax(spc.CancellationToken) is TypeDeclarationSyntax decl &&
                    !decl.Modifiers.Any(m => m.IsKind(SyntaxKind.PartialKeyword)))
                {
                    FileLinePositionSpan span = decl.Identifier.GetLocation().GetLineSpan();
                    string where = Path.GetFileName(span.Path) + ":" + (span.StartLinePosition.Line + 1).ToString(CultureInfo.InvariantCulture);
                    spc.ReportDiagnostic(Diagnostic.Create(ClassNotPartial, decl.Identifier.GetLocation(), displayName, className, where));
                }
            }
        }

        /// <summary>
        /// Resolves an element to its type: 'using:NS' and 'clr-namespace:NS' map to NS, the default XAML namespace
        /// to the first Windows.UI.Xaml namespace holding the name.
        /// </summary>
        private static INamedTypeSymbol ResolveType(XElement el, Compilation compilation, Dictionary<string, INamedTypeSymbol> cache,
                                                    out string guess, out bool knownNamespace)
        {
            string xmlns = el.Name.NamespaceName;
            string local = el.Name.LocalName;
            knownNamespace = true;
            guess = null;

            if (xmlns == PresentationNs)
            {
                foreach (string clrNs in PresentationClrNamespaces)
                {
                    INamedTypeSymbol t = Lookup(compilation, cache, clrNs + "." + local);
                    if (t != null)
                    {
                        guess = Global(t);
                        return t;
                    }
                }
                guess = "global::Windows.UI.Xaml.Controls." + local;
                return null;
            }

            string clr = ClrNamespace(xmlns);
            if (clr == null)
            {
                knownNamespace = false;
                guess = "object";
                return null;
            }
            string full = clr.Length == 0 ? local : clr + "." + local;
            guess = "global::" + full;
            return Lookup(compilation, cache, full);
        }

        private static INamedTypeSymbol Lookup(Compilation compilation, Dictionary<string, INamedTypeSymbol> cache, string metadataName)
        {
            if (!cache.TryGetValue(metadataName, out INamedTypeSymbol t))
            {
                t = compilation.GetTypeByMetadataName(metadataName);
                if (t != null && t.TypeKind != TypeKind.Class && t.TypeKind != TypeKind.Struct)
                    t = null;                           // an enum, interface or error type is no element
                cache[metadataName] = t;
            }
            return t;
        }

        private static string ClrNamespace(string xmlns)
        {
            if (xmlns.StartsWith("using:", StringComparison.Ordinal))
                return xmlns.Substring("using:".Length).Trim();
            if (xmlns.StartsWith("clr-namespace:", StringComparison.Ordinal))
            {
                string rest = xmlns.Substring("clr-namespace:".Length);
                int semi = rest.IndexOf(';');
                return (semi < 0 ? rest : rest.Substring(0, semi)).Trim();
            }
            return null;
        }

        private static bool HasEvent(INamedTypeSymbol type, string name)
        {
            for (INamedTypeSymbol t = type; t != null; t = t.BaseType)
            {
                foreach (ISymbol m in t.GetMembers(name))
                {
                    if (m.Kind == SymbolKind.Event && !m.IsStatic)
                        return true;
                }
            }
            return false;
        }

        private static HashSet<string> IgnorableNamespaces(XElement root)
        {
            var result = new HashSet<string>(StringComparer.Ordinal);
            string ignorable = (string)root.Attribute(XName.Get("Ignorable", MarkupCompatibilityNs));
            if (string.IsNullOrWhiteSpace(ignorable))
                return result;
            foreach (string prefix in ignorable.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                XNamespace ns = root.GetNamespaceOfPrefix(prefix);
                if (ns != null)
                    result.Add(ns.NamespaceName);
            }
            return result;
        }

        private static bool HasIgnorableAncestor(XElement el, HashSet<string> ignorable)
        {
            if (ignorable.Count == 0)
                return false;
            for (XElement p = el.Parent; p != null; p = p.Parent)
            {
                if (ignorable.Contains(p.Name.NamespaceName))
                    return true;
            }
            return false;
        }

        private static string FieldModifier(string value)
        {
            switch ((value ?? "").Trim().ToLowerInvariant())
            {
                case "public": return "public";
                case "internal":
                case "notpublic": return "internal";
                case "protected": return "protected";
                case "protected internal": return "protected internal";
                default: return "private";
            }
        }

        private static string Global(INamedTypeSymbol t) =>
            t.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat);

        private static string Prefixed(XElement el)
        {
            string prefix = el.GetPrefixOfNamespace(el.Name.Namespace);
            return string.IsNullOrEmpty(prefix) ? el.Name.LocalName : prefix + ":" + el.Name.LocalName;
        }

        private static string Literal(string s) =>
            SymbolDisplay.FormatLiteral(s, quote: true);

        private static int LineOf(XObject o) =>
            o is IXmlLineInfo li && li.HasLineInfo() ? li.LineNumber : 0;

        private static Location At(string path, XObject o)
        {
            var li = o as IXmlLineInfo;
            return li != null && li.HasLineInfo() ? At(path, li.LineNumber, li.LinePosition) : At(path, 1, 1);
        }

        private static Location At(string path, int line, int column)
        {
            var pos = new LinePosition(Math.Max(0, line - 1), Math.Max(0, column - 1));
            return Location.Create(path, new TextSpan(0, 0), new LinePositionSpan(pos, pos));
        }

        /// <summary>The XAML file's path relative to the project directory, with forward slashes.</summary>
        private static string RelativePath(string path, string projectDir)
        {
            string full = path.Replace('\\', '/');
            if (!string.IsNullOrEmpty(projectDir))
            {
                string dir = projectDir.Replace('\\', '/');
                if (!dir.EndsWith("/", StringComparison.Ordinal))
                    dir += "/";
                if (full.StartsWith(dir, StringComparison.OrdinalIgnoreCase))
                    return full.Substring(dir.Length);
            }
            return Path.GetFileName(path);
        }
    }
}
