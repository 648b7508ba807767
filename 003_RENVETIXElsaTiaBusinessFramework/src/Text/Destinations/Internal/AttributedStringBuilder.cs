/*
 * Builds an AttributedString from appended text, images and whole attributed strings. Consecutive
 * text merges into the last substring when its attributes match or when no attributes are given.
 * Merged text collects in a pending StringBuilder seeded with the last substring's text;
 * FlushIfNeeded copies it back, and each path that adds a substring or returns the result flushes
 * first. Length includes pending text.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Sources.Internal;
using System.Linq;
using Attribute=RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Attribute;
using Image=RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Image;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Destinations.Internal;

public class AttributedStringBuilder
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    private static readonly bool IsDetailedTraceEnabled = false;

    private readonly AttributedString AttributedString;

    /// <summary>
    /// Non-null only while text is pending for the last substring.
    /// </summary>
    private StringBuilder SubstringBuilder;

    public AttributedStringBuilder()
    {
        AttributedString = new AttributedString();
    }

    /// <summary>
    /// Returns the builder's own instance rather than a copy, so later appends change it.
    /// </summary>
    public AttributedString FinalAttributedString()
    {
        FlushIfNeeded();
        return AttributedString;
    }

    public int Length()
    {
        int lengthOfStringBuilderContents = 0;
        if(SubstringBuilder is not null)
        {
            AttributedSubstring lastSubstring = LastSubstring();
            if(lastSubstring is not null)
            {
                // The builder repeats the last substring's current text, so only the surplus is
                // added: with 'ab' stored and 'cd' pending, the builder holds 'abcd' and adds 2.
                lengthOfStringBuilderContents = SubstringBuilder.Length - lastSubstring.PlainText.Length;
            }
        }
        return AttributedString.Length() + lengthOfStringBuilderContents;
    }

    public int TextTableCount()
    {
        return AttributedString.TextTables.Count;
    }

    public void SetTextTableForId(TextTable textTable, int tableId)
    {
        AttributedString.TextTables[tableId] = textTable;
    }

    /// <summary>
    /// Adds the other string's substrings and tables as they are, after flushing pending text and
    /// without merging runs.
    /// </summary>
    public void Append(AttributedString otherAttributedString)
    {
        // Flushing first matters because FlushIfNeeded writes into whichever substring is last,
        // which after AddRange would be the other string's.
        FlushIfNeeded();
        AttributedString.Substrings.AddRange(otherAttributedString.Substrings);
        AttributedString.TextTables.AddRange(otherAttributedString.TextTables);
    }

    public void Append(AttributedSubstring attributedSubstring)
    {
        if(attributedSubstring.Image is not null)
        {
            Append(attributedSubstring.Image, attributedSubstring.Attributes);
            return;
        }

        Append(attributedSubstring.PlainText, attributedSubstring.Attributes);
    }

    public void Append(string text, IEnumerable<Attribute> attributes = null)
    {
        text = text.Replace('\uFEFF', '\u2060');

        AttributedSubstring substring = LastSubstring();

        // Null attributes continue the previous ones. New attributes that follow null ones start a
        // new substring.
        bool shouldAppendTextWithPreviousAttributes =
                 substring is not null &&
                 substring.Image is null &&
                 ((attributes is null && substring.Attributes is null) ||
                  Equals(substring.Attributes, attributes) ||
                  (substring.Attributes is not null && attributes is null));

        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace(nameof(shouldAppendTextWithPreviousAttributes) +
                      $": {shouldAppendTextWithPreviousAttributes}");
        }

        if(shouldAppendTextWithPreviousAttributes)
        {
            if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
            {
                Log.Trace("Adding text to previous substring: '{Text}'",
                          text);
            }

            if(SubstringBuilder is null)
            {
                SubstringBuilder = new StringBuilder(substring.PlainText.Length * 5);
                SubstringBuilder.Append(substring.PlainText);
            }

            SubstringBuilder.Append(text);
            return;
        }

        // Pending text belongs to the current last substring, so it is flushed before another
        // substring takes that place.
        FlushIfNeeded();

        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("Creating new substring: '{Text}'",
                      text);
        }

        var attributedSubstringWithoutAttributes = new AttributedSubstring { PlainText = text };

        Append(attributedSubstringWithoutAttributes, attributes);
    }

    public void Append(Image image, IEnumerable<Attribute> attributes = null)
    {
        FlushIfNeeded();

        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("Creating new substring: [{ImageWidth}×{ImageHeight} px] <{Image}>",
                      image.Width, image.Height, image);
        }

        var attributedSubstringWithoutAttributes = new AttributedSubstring { Image = image };

        Append(attributedSubstringWithoutAttributes, attributes);
    }

    private void Append(AttributedSubstring attributedSubstringWithoutAttributes,
                        IEnumerable<Attribute> attributes)
    {
        // Attributes that are omitted are copied from the current last substring; with no
        // substrings yet, none are added.
        if(attributes is null && AttributedString.Substrings.Count > 0)
        {
            attributes = AttributedString.Substrings.Last().Attributes;
        }

        if(attributes is not null)
        {
            attributedSubstringWithoutAttributes.Attributes.AddRange(attributes);
        }
        AttributedString.Substrings.Add(attributedSubstringWithoutAttributes);
    }

    private AttributedSubstring LastSubstring()
    {
        return AttributedString.Substrings.Count > 0
                       ? AttributedString.Substrings.Last()
                       : null;
    }

    public void FlushIfNeeded()
    {
        if(SubstringBuilder is null)
        {
            return;
        }

        var substring = LastSubstring();
        if(substring is null)
        {
            return;
        }

        substring.PlainText = SubstringBuilder.ToString();

        if(Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("Flushed substring builder, length {SubstringLength}",
                      substring.PlainText.Length);
        }

        // Clearing the builder ends the merge; the next merge reseeds it from the updated text.
        SubstringBuilder = null;
    }
}
