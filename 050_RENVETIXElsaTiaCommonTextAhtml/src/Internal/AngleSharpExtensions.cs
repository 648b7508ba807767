/*
 * Builds the list of CSS style rules that apply to an AngleSharp document and orders them for a
 * given element. User-agent sheets and the document's own author sheets are first filtered by
 * their disabled flag and media list. The user-agent sheets are the built-in default sheet, unless
 * it is turned off, plus any extra sheets from the parameters. Their @media and @supports blocks
 * are then flattened, and each style rule is tagged with its origin and position as a CssRule.
 * SortBySpecificity keeps the rules whose selector matches an element and orders them by origin,
 * specificity and position. CssStyleSheet pairs a sheet with its origin during this pass.
 */
using AngleSharp;
using AngleSharp.Browser;
using AngleSharp.Css;
using AngleSharp.Css.Dom;
using AngleSharp.Css.Parser;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AngleSharp.Text;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
  internal static class AngleSharpExtensions
  {
    /// <summary>
    /// Read from resources once, when the type is first used.
    /// </summary>
    private static readonly string DefaultStyleSheet = Resources.DefaultStyleSheet;

    public static IEnumerable<ICssStyleSheet> GetUserAgentRules(this AhtmlDocumentSourceParameters self, IBrowsingContext context)
    {
      var sources = new List<string>();
      if (!self.IgnoreDefaultUserAgentStylesheet)
        sources.Add(DefaultStyleSheet);
      if (self.UserAgentStylesheets != null)
        sources.AddRange(self.UserAgentStylesheets.Where(e => !string.IsNullOrWhiteSpace(e)));

      if (sources.Count == 0)
        return Array.Empty<ICssStyleSheet>();

      var parser = new CssParser(new CssParserOptions(), context);
      // Parsing is deferred until the sequence is enumerated, and one parser is shared by all
      // sources.
      return sources.Select(source => parser.ParseStyleSheet(source)).ExceptNulls();
    }

    public static CssRule[] GetStyleRules(this IHtmlDocument document, AhtmlDocumentSourceParameters parameters)
    {
      Contract.RequiresNotNull(document, nameof(document));

      // The render device decides which media lists and @media or @supports blocks apply.
      var device = document.Context.GetService<IRenderDevice>();
      var userSheets = from sheet in CssStyleSheet.FromSheets(CssOrigin.UserAgent, parameters.GetUserAgentRules(document.Context))
                       where !sheet.StyleSheet.IsDisabled && Validate(sheet.StyleSheet.Media, device)
                       select sheet;
      var authorSheets = from sheet in CssStyleSheet.FromSheets(CssOrigin.AuthorNormal, document.GetStyleSheets().OfType<ICssStyleSheet>())
                         where !sheet.StyleSheet.IsDisabled && Validate(sheet.StyleSheet.Media, device)
                         select sheet;
      // User-agent sheets come before author sheets in the combined sequence.
      var ruleSource = userSheets.Concat(authorSheets);

      // FromRules numbers rules from 1 within each sheet, so Order restarts for every sheet.
      // ToArray materializes the whole flattened list at this point.
      return ruleSource.SelectMany(sheet => CssRule.FromRules(sheet.Origin, GetRules(sheet.StyleSheet.Rules, device))).ToArray();
    }

    public static IEnumerable<CssRule> SortBySpecificity(this IEnumerable<CssRule> rules, IElement element)
    {
      // Sorting is ascending by origin, then selector specificity, then position. OrderBy is
      // stable, so rules with equal keys keep their source order; for example, rule #1 of the
      // first sheet stays ahead of rule #1 of the second.
      return rules
        .Where(m => m.Rule.Selector.Match(element))
        .OrderBy(m => m.Origin)
        .ThenBy(m => m.Rule.Selector.Specificity)
        .ThenBy(m => m.Order);
    }

    private static IEnumerable<ICssStyleRule> GetRules(this ICssRuleList rules, IRenderDevice device)
    {
      // Recurses into valid @media and @supports blocks, so nested style rules come out in source
      // order. Rules of any other type are skipped.
      foreach (var rule in rules)
      {
        if (rule.Type == CssRuleType.Media)
        {
          var mediaRule = (ICssMediaRule)rule;
          if (mediaRule.IsValid(device))
          {
            var list = GetRules(mediaRule.Rules, device);
            foreach (var inner in list)
              yield return inner;
          }
        }
        else if (rule.Type == CssRuleType.Supports)
        {
          var supportsRule = (ICssSupportsRule)rule;
          if (supportsRule.IsValid(device))
          {
            var list = GetRules(supportsRule.Rules, device);
            foreach (var inner in list)
              yield return inner;
          }
        }
        else if (rule.Type == CssRuleType.Style)
        {
          yield return (ICssStyleRule)rule;
        }
      }
    }

    /// <summary>
    /// A list passes only when every medium passes, so an empty list passes.
    /// </summary>
    private static bool Validate(this IMediaList list, IRenderDevice device) => !list.Any(m => !m.Validate(device));

    private static bool Validate(this ICssMedium medium, IRenderDevice device)
    {
      // A listed type passes unless negated, and an unlisted type passes only when negated. For
      // example, "print" passes this step and "not print" fails it.
      if (!string.IsNullOrEmpty(medium.Type))
        if (KnownTypes.Contains(medium.Type, StringComparison.Ordinal) == medium.IsInverse)
          return false;

      if (medium.IsInvalid(device))
        return false;

      // Feature validation always yields false. As a result, any feature rejects a non-negated
      // medium, e.g. "screen and (min-width: 500px)", while a negated medium passes this step
      // whatever its features.
      return !medium.Features.Any(m => m.Validate(device) == medium.IsInverse);
    }

    private static bool IsInvalid(this ICssMedium medium, IRenderDevice device) =>
      medium.IsInvalid(device, CssKeywords.Screen, DeviceCategory.Screen) ||
      medium.IsInvalid(device, CssKeywords.Speech, DeviceCategory.Speech) ||
      medium.IsInvalid(device, CssKeywords.Print, DeviceCategory.Printer);

    /// <summary>
    /// Invalid when the medium names this keyword and the device-category match equals IsInverse.
    /// E.g. "print" on a screen device gives match false and IsInverse false, so it is invalid;
    /// "not print" there is not invalid.
    /// </summary>
    private static bool IsInvalid(this ICssMedium medium, IRenderDevice device, String keyword, DeviceCategory category) => 
      keyword.Is(medium.Type) && (device.Category == category) == medium.IsInverse;

    private static bool Validate(this IMediaFeature feature, IRenderDevice device) => false;

    private static readonly String[] KnownTypes = { CssKeywords.Screen, CssKeywords.Speech, CssKeywords.Print, CssKeywords.All };
  }

  /// <summary>
  /// Pairs a style rule with its cascade origin and its 1-based position within its sheet.
  /// </summary>
  internal struct CssRule : IEquatable<CssRule>, IComparable<CssRule>
  {
    public CssOrigin Origin { get; }
    public ICssStyleRule Rule { get; }
    public int Order { get; }

    public static IEnumerable<CssRule> FromRules(CssOrigin origin, IEnumerable<ICssStyleRule> rules) => rules.Select((rule, idx) => new CssRule(origin, idx + 1, rule));

    public CssRule(CssOrigin origin, int order, ICssStyleRule rule) : this()
    {
      this.Origin = origin;
      this.Order = order;
      this.Rule = rule;
    }

    /// <summary>
    /// Equality and hashing combine Origin, Order and the reference identity of Rule.
    /// </summary>
    public override int GetHashCode() => this.Origin.GetHashCode() ^ this.Order.GetHashCode() ^ (this.Rule?.GetHashCode() ?? 0);

    public bool Equals(CssRule other) => this.Origin == other.Origin && this.Order == other.Order && this.Rule == other.Rule;

    public override bool Equals(object obj)
    {
      if (obj is CssRule other)
        return this.Equals(other);
      return false;
    }

    public static bool operator ==(CssRule left, CssRule right) => left.Equals(right);

    public static bool operator !=(CssRule left, CssRule right) => !left.Equals(right);


    /// <summary>
    /// Compares Order first and, on a tie, selector specificity when both rules have one. Origin
    /// takes no part, and SortBySpecificity does not use this method.
    /// </summary>
    public int CompareTo(CssRule other)
    {
      var result = Order.CompareTo(other.Order);
      if (result != 0)
        return result;

      var priority1 = Rule?.Selector?.Specificity;
      var priority2 = other.Rule?.Selector?.Specificity;
      if (priority1.HasValue && priority2.HasValue)
      {
        result = priority1.Value.CompareTo(priority2.Value);
        if (result != 0)
          return result;
      }

      return Order.CompareTo(other.Order);
    }

    public override string ToString()
    {
      return $"§{Origin} #{Order} {Rule?.Selector?.Text} {Rule?.Selector?.Specificity}";
    }

  }

  /// <summary>
  /// Pairs a parsed sheet with the cascade origin it was loaded under, and compares by origin
  /// alone.
  /// </summary>
  internal struct CssStyleSheet : IEquatable<CssStyleSheet>, IComparable<CssStyleSheet>
  {
    public CssOrigin Origin { get; }
    public ICssStyleSheet StyleSheet { get; }

    public static IEnumerable<CssStyleSheet> FromSheets(CssOrigin origin, IEnumerable<ICssStyleSheet> sheets) => sheets.Select(sheet => new CssStyleSheet(origin, sheet));

    public CssStyleSheet(CssOrigin origin, ICssStyleSheet styleSheet) : this()
    {
      this.Origin = origin;
      this.StyleSheet = styleSheet;
    }

    public override int GetHashCode() => this.Origin.GetHashCode() ^ (this.StyleSheet?.GetHashCode() ?? 0);

    public bool Equals(CssStyleSheet other) => this.Origin == other.Origin && this.StyleSheet == other.StyleSheet;

    public override bool Equals(object obj)
    {
      if (obj is CssStyleSheet other)
        return this.Equals(other);
      return false;
    }

    public static bool operator ==(CssStyleSheet left, CssStyleSheet right) => left.Equals(right);

    public static bool operator !=(CssStyleSheet left, CssStyleSheet right) => !left.Equals(right);


    public int CompareTo(CssStyleSheet other)
    {
      return Origin.CompareTo(other.Origin);
    }
  }


  /// <summary>
  /// Suggests UTF-8 whatever locale is passed.
  /// </summary>
  internal class EncodingProvider : IEncodingProvider
  {
    public System.Text.Encoding Suggest(System.String locale) => System.Text.Encoding.UTF8;
  }
}
