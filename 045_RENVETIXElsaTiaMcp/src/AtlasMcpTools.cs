/*
 * Exposes a desktop analysis application's projects, documents, memos, codes, networks,
 * quotations, folders and groups as Model Context Protocol tools. Each public static method checks
 * its arguments, calls the matching IAtlasMCPContext method and wraps the outcome in a
 * CallToolResult. Project-scoped list tools validate the project, the sort and filter values, turn
 * a base64 cursor into an offset, fetch one page and encode the next cursor. Single-entity tools
 * take an id or a name and map the match count through InterpretLookup. Rejected arguments and
 * caught exceptions become IsError JSON error blocks through ErrorResult, and results go out
 * through StructuredResult with the shared snake-case JsonOptions.
 */
using ModelContextProtocol.Server;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.Mcp
{
    using ModelContextProtocol.Protocol;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.Json;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The attribute marks the class as a container of tools for the MCP server library. Each
    /// method below that carries [McpServerTool] is published under its Name, and its Description
    /// texts make up what the client sees. Every tool also takes an IAtlasMCPContext and a
    /// CancellationToken, and neither has a Description, unlike the client-facing arguments. Holds
    /// no instance state: every member is static.
    /// </summary>
    [McpServerToolType]
    public sealed class AtlasMcpTools
    {
        // ─── Constants ────────────────────────────────────────────────────────

        private const string ColorlessName = "None";
        /// <summary>
        /// Fixed text that each cursor starts with before base64 encoding. DecodeCursor accepts a
        /// cursor only when its decoded text begins with this prefix, so base64 of a bare number
        /// decodes to offset 0. Worked example: EncodeCursor(25) encodes "offset:25" and yields
        /// "b2Zmc2V0OjI1".
        /// </summary>
        private const string CursorPrefix = "offset:";

        /// <summary>
        /// The allowed values of the list_quotations type filter, all in lower case.
        /// ValidateQuotationType lower-cases the argument before searching and does not trim it, so
        /// "Video" passes while " video" is rejected. The error message joins this array, but the
        /// recovery hint in ValidateQuotationType spells the five values out by hand, so both
        /// places must change together.
        /// </summary>
        private static readonly string[] ValidQuotationTypes = { "text", "image", "audio", "video", "geo" };

        // Palette names (case-insensitive) → hex. Also valid as `set_code_color` color values.
        private static readonly (string Name, string Hex)[] CodeColorPalette =
        [
            ("Black",       "#000000"),
            ("Red",         "#DC0000"),
            ("Orange",      "#FF7800"),
            ("Yellow",      "#FFBE00"),
            ("Light Green", "#46AA00"),
            ("Dark Green",  "#008250"),
            ("Turquoise",   "#008C96"),
            ("Light Blue",  "#006EFF"),
            ("Dark Blue",   "#463CC8"),
            ("Purple",      "#8C32A0"),
            ("Pink",        "#F00082"),
            ("Brown",       "#966450"),
            ("Gray",        "#6E6E6E"),
        ];

        // ─── Shared validation helpers ────────────────────────────────────────

        private static readonly string RecoverMessage = "Please restart ATLAS.ti and try again. If the problem persists, contact support.";
        /// <summary>Validates the project exists, is open and ready.</summary>
        private static async Task<(CallToolResult? Error, ProjectResolutionDto? Resolved)> ValidateProject(
            IAtlasMCPContext ctx, string libraryId, CancellationToken ct)
        {
            // Returns a pair in which exactly one side is set: either an error to hand straight
            // back to the client, or the resolved project. Every caller checks Error first and
            // only then uses Resolved with the null-forgiving operator. A null, empty or
            // whitespace-only library_id stops here with missing_parameter, before any call into
            // the context.
            if (string.IsNullOrWhiteSpace(libraryId))
                return (ErrorResult("missing_parameter",
                    "Required parameter 'library_id' is missing.",
                    "library_id",
                    "Call list_projects to get available library IDs."), null);

            ProjectResolutionDto? resolved = null;
            // Any exception from ResolveProjectAsync is reported with the same not_found code and
            // text as an unknown id, and the exception itself is discarded. So no cause of a
            // failed resolution ever reaches the client.
            try { resolved = await ctx.ResolveProjectAsync(libraryId, ct); }
            catch (Exception) {
                return (ErrorResult("not_found",
                $"Project '{libraryId}' not found.",
                "library_id",
                "Call list_projects to verify the library ID."), null);
            }

            // The import check runs before the Found check. A resolution that reports an import in
            // progress therefore gives import_in_progress even if it also reports the project as
            // not found. The recovery text sends the client to poll get_project with the import
            // token.
            if (resolved.IsImporting)
                return (ErrorResult("import_in_progress",
                    $"Project '{libraryId}' is still importing and cannot be used yet.",
                    "library_id",
                    "The import is still running. Poll get_project with this import_token until it reports state \"open\", then use the returned project_instance_id."), null);

            // Reached only when no import is running. An id that resolves to nothing gets the same
            // not_found code and wording as a resolution that threw above.
            if (!resolved.Found)
                return (ErrorResult("not_found",
                    $"Project '{libraryId}' not found.",
                    "library_id",
                    "Call list_projects to verify the library ID."), null);

            // A project that is known but closed fails here. The message names the project by its
            // ProjectName, not by the id the caller passed, and the hint points to open_project.
            if (!resolved.IsOpen)
                return (ErrorResult("project_not_open",
                    $"Project '{resolved.ProjectName}' exists but is not open.",
                    "library_id",
                    "Call open_project to open it first."), null);

            // All checks passed. Callers normally copy ProjectInstanceId and ProjectName from this
            // resolved project into their responses, rather than echoing the argument.
            return (null, resolved);
        }

        /// <summary>Validates sort_by against allowed values.</summary>
        private static CallToolResult? ValidateSortBy(string sortBy, string[] validValues)
        {
            // Trims and lower-cases the value before comparing, and turns null into an empty
            // string. Example: " Name " becomes "name" and matches. Null becomes "", which no
            // caller's list contains, so a null sort_by is always rejected and the message shows
            // ''. Later Trim calls on sort_by without a null check depend on this rejection.
            string lower = sortBy?.Trim().ToLowerInvariant() ?? string.Empty;
            // Array.IndexOf uses default string equality, which is ordinal. The normalization
            // above is therefore what makes the check case-insensitive, and it works only because
            // every caller's list of allowed values is written in lower case.
            if (Array.IndexOf(validValues, lower) < 0)
                return ErrorResult("invalid_parameter",
                    $"Invalid sort_by value '{lower}'. Valid values: {string.Join(", ", validValues)}.",
                    "sort_by",
                    $"Use one of: " + string.Join(", ", validValues) + ".");
            // Null means the value is valid. Each caller returns any non-null result to the client
            // at once, without calling the context.
            return null;
        }

        /// <summary>Validates sort_order — only "asc" and "desc" allowed.</summary>
        private static CallToolResult? ValidateSortOrder(string sortOrder)
        {
            // Uses the same normalization as ValidateSortBy. Example: "DESC " becomes "desc" and
            // passes, while "descending", "" and null are all rejected.
            string lower = sortOrder?.Trim().ToLowerInvariant() ?? string.Empty;
            // Anything other than the two directions yields an invalid_parameter error naming
            // sort_order. The message echoes the normalized text, not the raw argument.
            return lower != "asc" && lower != "desc"
                ? ErrorResult("invalid_parameter",
                    $"Invalid sort_order value '{lower}'. Valid values: asc, desc.",
                    "sort_order",
                    $"Use one of: asc, desc.")
                : null;
        }

        /// <summary>Validates quotation type filter value.</summary>
        private static CallToolResult? ValidateQuotationType(string? type)
        {
            // Only null and "" skip the filter. A whitespace-only type is not treated as empty: it
            // reaches the search below and fails there. When the value passes, list_quotations
            // later turns it into the filter through NullIfEmpty.
            if (string.IsNullOrEmpty(type)) return null; // empty = no filter = valid
            // Example: "IMAGE" becomes "image" and passes. "images" fails, and the message quotes
            // the original argument as the caller sent it.
            return Array.IndexOf(ValidQuotationTypes, type.ToLowerInvariant()) < 0
                ? ErrorResult("invalid_parameter",
                    $"Invalid type '{type}'. Must be one of: {string.Join(", ", ValidQuotationTypes)}.",
                    "type",
                    $"Provide one of: \"text\", \"image\", \"audio\", \"video\", \"geo\".")
                : null;
        }

        /// <summary>Validates an entity type value against the allowed types.</summary>
        private static CallToolResult? ValidateEntityType(string? type, string[] entityTypes)
        {
            // Follows the same empty-means-no-filter rule as ValidateQuotationType, but the
            // allowed values come from the caller's array. This lets link_memo and delete_link
            // each pass their own list of entity types.
            if (string.IsNullOrEmpty(type)) return null; // empty = no filter = valid
            // The input is lower-cased but not trimmed before the search. Example with link_memo's
            // array: "Code-Group" becomes "code-group" and passes, while "group" fails. The tools
            // forward their original entity_type text afterwards, so this is the only place it
            // gets lower-cased.
            return Array.IndexOf(entityTypes, type.ToLowerInvariant()) < 0
                ? ErrorResult("invalid_parameter",
                    $"Invalid type '{type}'. Must be one of: document, code, quotation, memo",
                    "type",
                    $"Provide one of: \"document\", \"code\", \"quotation\", \"memo\".")
                : null;
        }

        /// <summary>
        /// Enforces the shared "exactly one of id/name" contract for the get_* tools.
        /// Returns an error when neither or both are provided; empty ok otherwise.
        /// </summary>
        private static (CallToolResult? Error, EntityLookup? Lookup) ValidateEntityLookup(
            string? id,
            string? name,
            string idParamName,
            string nameParamName,
            string listToolName)
        {
            // A field counts as present only if it holds at least one non-whitespace character, so
            // "" and "   " both count as absent. Example: id "abc" with name "  " is a valid
            // lookup by id.
            bool hasId = !string.IsNullOrWhiteSpace(id);
            bool hasName = !string.IsNullOrWhiteSpace(name);

            // Neither field was given. The result is missing_parameter, reported against the id
            // parameter, with a recovery hint naming whatever list tool text the caller passed in.
            if (!hasId && !hasName)
                return (ErrorResult("missing_parameter", $"Provide one of '{idParamName}' or '{nameParamName}'.", idParamName,
                    $"Call {listToolName} to look up IDs and names."), null);

            // Both fields were given. The call is rejected even if both would name the same
            // entity, and the error is reported against the name parameter.
            if (hasId && hasName)
                return (ErrorResult("invalid_parameter",
                    $"Parameters '{idParamName}' and '{nameParamName}' are mutually exclusive.", nameParamName,
                    $"Provide '{idParamName}' OR '{nameParamName}', not both."), null);

            // Exactly one field is present here. Both strings are stored as passed, untrimmed,
            // with null replaced by the empty string. InterpretLookup later picks the id wording
            // whenever Id is non-empty.
            return (null, new EntityLookup
            {
                Id = id ?? string.Empty,
                Name = name ?? string.Empty,
            });
        }

        /// <summary>
        /// Rejects URLs that are not valid deep links.
        /// </summary>
        private static CallToolResult? ValidateURL(string? URL)
        {
            // Null and empty both count as acceptable here. Any check that a URL is present is
            // left to the caller.
            if (string.IsNullOrEmpty(URL)) return null;
            // ParseUrl's result alone decides validity. A null result, or one whose IsValid is
            // false, gives invalid_parameter against "URL", and anything else passes with no
            // error.
            var result = ContentInformation.ParseUrl(URL);
            return result != null && result.IsValid ? null :
                ErrorResult("invalid_parameter",
                    $"Invalid URL '{URL}'. must be a valid deep link URL",
                    "URL",
                    $"Provide a valid deep link URL, e.g. https://links.example/<project_id>/<project_instance_id>/documents/<document_id> (legacy https://links.example/<project_instance_id>/documents/<document_id> is also accepted).");
        }

        /// <summary>Maps an existence lookup result to a uniform not_found error or delegates to the success builder.</summary>
        private static CallToolResult InterpretLookup<T, TResponse>(
            EntityLookupResult<T> result,
            EntityLookup lookup,
            string entityLabel,
            string idParamName,
            string nameParamName,
            string listToolName,
            Func<T, TResponse> ok)
        {
            // Reads the match count once. Zero means not found, and one means the single match is
            // in Value. Every other count is treated as ambiguous, and the candidate ids are
            // listed.
            int mc = result.MatchCount;

            if (mc == 0)
            {
                // The wording and the blamed parameter follow whichever lookup field is non-empty.
                // Example: lookup {Id="", Name="Interviews"} with label "Document" gives "Document
                // with name 'Interviews' not found in this project." against document_name.
                bool byId = !string.IsNullOrEmpty(lookup.Id);
                string what = byId ? $"ID '{lookup.Id}'" : $"name '{lookup.Name}'";
                string param = byId ? idParamName : nameParamName;
                return ErrorResult("not_found",
                    $"{entityLabel} with {what} not found in this project.",
                    param,
                    $"Call {listToolName} to verify.");
            }

            // One match: the caller's builder wraps the value, and StructuredResult serializes it.
            // The null-forgiving operator assumes the context always sets Value when MatchCount is
            // 1.
            if (mc == 1)
                return StructuredResult(ok(result.Value!));
            else
            {
                // Several matches: the candidate ids are joined with ", " into the recovery hint,
                // so the client can retry with one exact id.
                var candidates = string.Join(", ", result.CandidateIds);
                // The label is lower-cased and given an "s". Example: three matches for the name
                // "Pilot" with label "Code group" read "Name 'Pilot' matches 3 code groups in this
                // project." The error is reported against the name parameter.
                return ErrorResult("ambiguous_match",
                    $"Name '{lookup.Name}' matches {result.MatchCount} {entityLabel.ToLowerInvariant()}s in this project.",
                    nameParamName,
                    $"Use one of these IDs instead: {candidates}."
                );
            }
        }

        /// <summary>
        /// Resolves a <c>color</c> argument to its palette hex. Palette names are resolved case-insensitively to canonical hex, so every client stores the same value regardless of how the argument was cased. Returns null for any other value.
        /// </summary>
        internal static string? ResolvePaletteHex(string? name)
        {
            // A null, empty or whitespace-only name returns null, which callers treat as no
            // palette match.
            if (string.IsNullOrWhiteSpace(name))
                return null;

            // Only the ends of the name are trimmed, and case is ignored. So " light GREEN " finds
            // "#46AA00", while "LightGreen", or a name with a doubled inner space, finds nothing.
            var key = name.Trim();
            // Scans the thirteen palette entries in order, and the first matching name wins. The
            // hex is returned exactly as written in the table, in upper case.
            foreach (var (paletteName, hex) in CodeColorPalette)
            {
                if (string.Equals(paletteName, key, StringComparison.OrdinalIgnoreCase))
                    return hex;
            }

            // No palette name matched. "None" also ends here, because it is not a palette entry,
            // so both callers check for ColorlessName before calling this method.
            return null;
        }

        /// <summary>
        /// Exact palette hit → canonical name (first match in CodeColorPalette); else empty.
        /// </summary>
        internal static string? ResolveColorName(string? hex)
        {
            // Maps a stored hex back to a palette name. Blank input returns the empty string, not
            // null, so a colorless code gets an empty name.
            if (string.IsNullOrWhiteSpace(hex))
                return string.Empty;

            // The hex is trimmed and compared ignoring case, so "#dc0000" and " #DC0000" both give
            // "Red". No two palette entries share a hex, so the first match is also the only one.
            var key = hex.Trim();
            foreach (var (paletteName, paletteHex) in CodeColorPalette)
            {
                if (string.Equals(paletteHex, key, StringComparison.OrdinalIgnoreCase))
                    return paletteName;
            }

            // Any hex that is not in the palette, such as the custom value "#4A90D9", also yields
            // the empty string.
            return string.Empty;
        }

        /// <summary>
        /// Accepts exactly the #RRGGBB form: seven characters, a leading '#', then six hex digits
        /// in either case. Examples: "#4a90D9" passes, while "4A90D9", "#FFF" and "#GG0000" fail.
        /// </summary>
        internal static bool IsValidCustomHex(string? hex)
        {
            // Null, empty, a wrong length or a missing '#' fail at once. ResolveColorArguments
            // trims the value before calling, so surrounding spaces do not count toward the seven
            // characters.
            if (string.IsNullOrEmpty(hex) || hex.Length != 7 || hex[0] != '#')
                return false;
            // Index 0 holds the '#' already checked above, so only indices 1 through 6 are tested,
            // and each must be a hex digit.
            for (var i = 1; i < hex.Length; i++)
            {
                // Uri.IsHexDigit accepts 0-9, a-f and A-F. Lower-case input therefore passes here,
                // and ResolveColorArguments upper-cases it afterwards.
                if (!Uri.IsHexDigit(hex[i]))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Both <c>color</c> and <c>custom_color_hex</c> → error.
        /// </summary>
        internal static (CallToolResult? Error, string? HexToApply) ResolveColorArguments(string? color, string? customColorHex)
        {
            // Turns set_code_color's two arguments into one hex to store. Each argument counts as
            // present only if it holds non-whitespace text. The result holds either an error or a
            // hex, and a null error with a null hex means clear the color.
            bool hasName = !string.IsNullOrWhiteSpace(color);
            bool hasCustom = !string.IsNullOrWhiteSpace(customColorHex);

            // Neither argument was given. The result is missing_parameter against color, because
            // the caller must choose one of the two.
            if (!hasName && !hasCustom)
            {
                return (ErrorResult("missing_parameter",
                    "Provide one of 'color' or 'custom_color_hex'.",
                    "color",
                    "Supply a palette name (or \"None\" to clear) in 'color', or a #RRGGBB value in 'custom_color_hex'."), null);
            }

            // Both arguments were given. The call is rejected even when both describe the same
            // color: for example, color "Red" with custom_color_hex "#DC0000" is still an error.
            if (hasName && hasCustom)
            {
                return (ErrorResult("invalid_parameter",
                    "Parameters 'color' and 'custom_color_hex' are mutually exclusive.",
                    "custom_color_hex",
                    "Provide 'color' OR 'custom_color_hex', not both."), null);
            }

            if (hasCustom)
            {
                // The custom value is trimmed before the format check. Only a value that passes
                // IsValidCustomHex is then upper-cased.
                var hex = customColorHex!.Trim();
                if (!IsValidCustomHex(hex))
                {
                    // A value that fails the format check gives invalid_parameter, and the message
                    // echoes the untrimmed argument as the caller sent it.
                    return (ErrorResult("invalid_parameter",
                        $"Invalid custom_color_hex '{customColorHex}'. custom_color_hex must be #RRGGBB.",
                        "custom_color_hex",
                        "Provide a 7-character hex color, e.g. \"#4A90D9\"."), null);
                }

                // Upper-casing gives custom colors the same form as the palette, so " #4a90d9 " is
                // stored as "#4A90D9".
                return (null, hex.ToUpperInvariant());
            }

            // The word "None", in any case and after trimming, clears the color. The pair (null,
            // null) reaches SetCodeColorAsync as a null hex.
            if (string.Equals(color!.Trim(), ColorlessName, StringComparison.OrdinalIgnoreCase))
                return (null, null); // clear color

            // Any other name goes through the palette, and ResolvePaletteHex ignores case.
            // Example: "dark blue" gives "#463CC8".
            var resolved = ResolvePaletteHex(color);
            if (resolved == null)
            {
                // An unknown name gets an error that lists "None" first and then the palette names
                // in table order, both in the message and in the recovery hint.
                var validNames = string.Join(", ", CodeColorPalette.Select(c => c.Name));
                return (ErrorResult("invalid_parameter",
                    $"Invalid color '{color}'. Valid values: None, {validNames}.",
                    "color",
                    $"Use \"None\" or one of: " + validNames + "."), null);
            }

            // A palette hit returns the hex exactly as written in the table.
            return (null, resolved);
        }

        /// <summary>
        /// create_code color: "None" / null / WS → colorless;
        /// palette name → canonical hex. Error with the same candidate list as ResolveColorArguments.
        /// </summary>
        internal static (CallToolResult? Error, string? HexToApply) ResolveCreateCodeColor(string? color)
        {
            // The create_code version accepts no custom hex. A null, blank or "None" value means
            // colorless and returns (null, null), so create_code skips the color call entirely.
            if (string.IsNullOrWhiteSpace(color) || string.Equals(color.Trim(), ColorlessName, StringComparison.OrdinalIgnoreCase))
                return (null, null);

            // Any other name resolves through the palette exactly as in ResolveColorArguments:
            // "Purple" gives "#8C32A0". A hex value such as "#8C32A0" is not a palette name, so it
            // is rejected here.
            var resolved = ResolvePaletteHex(color);
            if (resolved == null)
            {
                // The error text and the list of names are built the same way as in
                // ResolveColorArguments, so create_code and set_code_color report an unknown color
                // identically.
                var validNames = string.Join(", ", CodeColorPalette.Select(c => c.Name));
                return (ErrorResult("invalid_parameter",
                    $"Invalid color '{color}'. Valid values: None, {validNames}.",
                    "color",
                    $"Use \"None\" or one of: " + validNames + "."), null);
            }

            return (null, resolved);
        }

        /// <summary>
        /// Decodes an opaque cursor to an integer offset.
        /// </summary>
        public static int DecodeCursor(string cursor)
        {
            // Decoding is lenient, and a null or empty cursor simply means the first page, offset
            // 0.
            if (string.IsNullOrEmpty(cursor))
                return 0;

            // Decodes in three steps: base64 to bytes, bytes to UTF-8 text, then a prefix check
            // and an integer parse of the rest. Worked example: "b2Zmc2V0OjI1" gives "offset:25",
            // which gives 25.
            try
            {
                // Convert.FromBase64String throws FormatException for text that is not valid
                // base64, and the catch below turns that into offset 0.
                var bytes = Convert.FromBase64String(cursor);
                var text = Encoding.UTF8.GetString(bytes);
                // Three conditions must all hold: the text starts with the prefix under ordinal
                // comparison, the rest parses as an int, and that int is not negative. Examples:
                // "offset:-5" and "offset:abc" fall through, and so does a number too large for
                // int, because TryParse fails on it.
                if (text.StartsWith(CursorPrefix, StringComparison.Ordinal) && int.TryParse(text.Substring(CursorPrefix.Length), out var offset) && offset >= 0)
                    return offset;
            }
            catch (FormatException)
            {
                // Invalid cursor — treat as first page
            }

            // Every failed path ends here, so a bad or stale cursor restarts paging at the first
            // item instead of producing an error.
            return 0;
        }

        /// <summary>
        /// Encodes an integer offset as an opaque base64 string.
        /// </summary>
        public static string EncodeCursor(int offset)
        {
            // The inverse of DecodeCursor: the offset is written in decimal after the prefix and
            // then base64-encoded, so clients see an opaque token. Example: 50 becomes "offset:50"
            // before encoding.
            var payload = $"{CursorPrefix}{offset}";
            var bytes = Encoding.UTF8.GetBytes(payload);
            // Standard base64 is used, so the token may contain '+', '/' or '=' characters, and
            // DecodeCursor reads it back with the same alphabet.
            return Convert.ToBase64String(bytes);
        }

        // ─── Response builders ────────────────────────────────────────────────

        private static CallToolResult TextResult(string text, bool isError = false)
        {
            // Builds a result with a single text block. ErrorResult uses it with isError set to
            // true, and no structured content is attached, so error payloads reach the client as
            // text only.
            return new CallToolResult
            {
                Content =
                [
                    new TextContentBlock { Text = text },
                ],
                IsError = isError,
            };
        }

        /// <summary>
        /// Builds a <see cref="CallToolResult"/> that returns a strongly-typed response
        /// as structured JSON content for the client's consumption. The serialized form is also copied into the text
        /// content block for clients that only inspect the text representation.
        /// </summary>
        /// <typeparam name="TResponse">The response DTO type.</typeparam>
        /// <param name="response">The response object to return to the client.</param>
        /// <returns>A <see cref="CallToolResult"/> with both text and structured content.</returns>
        internal static CallToolResult StructuredResult<TResponse>(TResponse response)
        {
            // Serializes the response twice with the same JsonOptions: once to a string for the
            // text block and once to a JsonElement for StructuredContent, so both carry the same
            // JSON. Under the snake-case policy a ProjectInstanceId property becomes
            // project_instance_id unless the property names itself. Because the ignore condition
            // is Never, null properties are still written.
            string text = JsonSerializer.Serialize(response, JsonOptions);
            // IsError is left unset, so the client sees a successful call. This happens even when
            // the serialized response itself reports a failed status.
            return new CallToolResult
            {
                Content = [new TextContentBlock { Text = text }],
                StructuredContent = JsonSerializer.SerializeToElement(response, JsonOptions),
            };
        }

        /// <summary>
        /// Gives every error produced here one shape. ErrorJson builds the JSON, and TextResult
        /// sends it as text with IsError set. The param argument names the offending tool argument
        /// or, for failures not tied to one argument, the tool itself.
        /// </summary>
        internal static CallToolResult ErrorResult(string code, string message, string param, string recovery)
            => TextResult(ErrorJson(code, message, param, recovery), isError: true);

        /// <summary>
        /// Supplies recovery text for the error codes returned by the context's move. Codes missing
        /// from the switch, such as name_conflict or target_not_found, fall back to the generic
        /// RecoverMessage. Example: "not_found" gets the hint about the list tools and
        /// create_folder.
        /// </summary>
        internal static string MoveToFolderRecovery(string code) => code switch
        {
            "missing_parameter"    => "Provide \"entity_id\" for item_kind \"entity\", or \"source_folder_path\" for item_kind \"folder\".",
            "invalid_parameter"    => "Check \"item_kind\", \"entity_id\" and the source/target folder paths, then retry.",
            "invalid_entity_type"  => "Use one of: \"document\", \"code\", \"memo\", \"network\".",
            "not_found"            => "Verify the id or folder path with list_documents / list_codes / list_memos / list_networks. The target folder must already exist; create it with create_folder.",
            "project_not_open"     => "Call open_project to open the project first.",
            _                      => RecoverMessage,
        };

        private static string ErrorJson(string code, string message, string param, string recovery)
        {
            // The four fields are nested under a single error object and serialized with
            // JsonOptions like every other payload. Clients therefore read the same envelope from
            // every tool.
            var error = new ErrorResponse
            {
                Error = new ErrorDetail
                {
                    Code = code,
                    Message = message,
                    Param = param,
                    Recovery = recovery
                }
            };
            // The output is compact, because JsonOptions turns indentation off. The string becomes
            // the text of the error block as it is.
            return JsonSerializer.Serialize(error, JsonOptions);
        }

        /// <summary>
        /// Clamps a user-supplied limit to [1, 50], defaulting to 25 when zero or negative.
        /// </summary>
        private static int ClampLimit(int limit) =>
            limit <= 0 ? 25 : limit > 50 ? 50 : limit;

        /// <summary>
        /// Returns null when the value is null or whitespace; otherwise returns the value unchanged.
        /// </summary>
        private static string? NullIfEmpty(string? value) =>
            !string.IsNullOrWhiteSpace(value) ? value : null;

        /// <summary>
        /// Packs the list arguments that several tools share. Blank filters become null through
        /// NullIfEmpty, non-blank ones keep their spaces, and offset and limit pass through as the
        /// caller computed them. Sort values get the same trim and lower-casing the validators
        /// used, so the context receives exactly the values that passed validation.
        /// </summary>
        private static ListParams BuildListParams(
            string? name,
            string? folderPath,
            string? groupId,
            int offset,
            int limit,
            string? sortBy,
            string? sortOrder) => new()
        {
            Name = NullIfEmpty(name),
            FolderPath = NullIfEmpty(folderPath),
            GroupId = NullIfEmpty(groupId),
            Offset = offset,
            Limit = limit,
            SortBy = sortBy?.Trim().ToLowerInvariant() ?? string.Empty,
            SortOrder = sortOrder?.Trim().ToLowerInvariant() ?? string.Empty,
        };

        /// <summary>
        /// Encodes the next cursor string, or null when the page is the last one.
        /// </summary>
        private static string? BuildNextCursor(int offset, int itemCount, int totalCount)
        {
            // The next page starts right after the items just returned, and a cursor is issued
            // only while that position is below the total. Examples: offset 25 with 25 items and
            // total 60 gives a cursor for 50. Offset 50 with 10 items and total 60 gives null. A
            // page past the end with 0 items also gives null.
            int nextOffset = offset + itemCount;
            return nextOffset < totalCount ? EncodeCursor(nextOffset) : null;
        }

        /// <summary>
        /// Shared core for the four <c>get_*_group</c> tools. Validates input, resolves the
        /// project and lookup mode, delegates to the given context call, and maps the result.
        /// </summary>
        private static async Task<CallToolResult> GetGroupCore(
            IAtlasMCPContext ctx,
            string libraryId,
            string? groupId,
            string? groupName,
            string entityType,
            Func<string, EntityLookup, CancellationToken, Task<EntityLookupResult<GroupDetailDto>>> contextCall,
            CancellationToken cancellationToken)
        {
            // Backs the four get_*_group tools, which differ only in the entity type word and the
            // context method they pass in. The project is validated first, so a bad project id is
            // reported before any group argument is looked at.
            var (projectError, project) = await ValidateProject(ctx, libraryId, cancellationToken);
            if (projectError is not null) return projectError;
            var resolvedProject = project!;

            // This hint names list_groups together with its type filter and is used as the list
            // tool text in every message below. Example for "memo": the not_found recovery reads
            // Call list_groups with entity_type="memo" to verify.
            var listFilterHint = $"list_groups with entity_type=\"{entityType}\"";
            var (paramError, lookup) = ValidateEntityLookup(
                groupId, groupName, "group_id", "group_name", listFilterHint);
            // Id and name rules are the shared ones: exactly one of group_id or group_name must be
            // non-blank.
            if (paramError is not null) return paramError;

            EntityLookupResult<GroupDetailDto> lookupResult;
            try
            {
                // The context receives the caller's libraryId as given, not the resolved project's
                // id. Any exception from it is reported as lookup_failed against group_id with the
                // generic recovery text.
                lookupResult = await contextCall(libraryId, lookup!, cancellationToken);
            }
            catch (Exception)
            {
                return ErrorResult(
                    "lookup_failed",
                    $"An error occurred while looking up the {entityType} group.",
                    "group_id",
                    RecoverMessage);
            }

            // The label is built from the type word by upper-casing its first letter, so "network"
            // becomes "Network group". An empty type would give "Entity group", but the four tool
            // methods always pass a non-empty word.
            var entityLabel = string.IsNullOrEmpty(entityType)
                ? "Entity group"
                : $"{char.ToUpperInvariant(entityType[0])}{entityType[1..]} group";

            // Match-count handling is shared with the other getters. A single match is wrapped
            // together with the resolved project's id and name.
            return InterpretLookup(lookupResult, lookup!, entityLabel,
                "group_id", "group_name", listFilterHint,
                detail => new GetGroupResponse
                {
                    ProjectInstanceId = resolvedProject.ProjectInstanceId,
                    ProjectName = resolvedProject.ProjectName,
                    Group = detail,
                });
        }

        // ─── Tools: Projects ──────────────────────────────────────────────────

        /// <summary>
        /// Retrieves the current status of the ElsaTia application, including whether it is ready to serve selected project/document content and which projects are currently open.
        /// </summary>
        [McpServerTool(
            Name = "get_status",
            Title = "Get Status",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(AppStatusDto)
        )]
        [Description(
        @"Purpose: Report the current state of ATLAS.ti - readiness, open projects, application version and build number, current date/time, and license state (is_licensed / is_trial). Call this first when the user asks what is going on, before any project tool.

Parameters: none.

Returns: AppStatusDto.
Fields:
- is_ready - whether the application is ready.
- open_projects - names of currently open projects.
- elsatia_version, platform - version and build number of ATLAS.ti.
- date_and_time - current date and time.
- is_licensed, is_trial - license state.

Always show: is_ready, open_projects (or 'no projects open'), elsatia_version, platform, and date_and_time.

Error guidance:
- If not ready, inform the user and do NOT call other tools.
- If is_licensed is false, ATLAS.ti is in restricted mode and every other tool is refused with error code ""license_required""; tell the user a license (a trial is sufficient) is required.")]
        public static async Task<CallToolResult> GetStatusAsync(
            IAtlasMCPContext ctx,
            CancellationToken cancellationToken = default)
        {
            // get_status takes no project and checks no argument, and the context's status object
            // is returned as it is. Unlike the other tools there is no try/catch here, so an
            // exception from GetStatusAsync propagates out of this method.
            var status = await ctx.GetStatusAsync(cancellationToken);
            return StructuredResult(status);
        }

        /// <summary>
        /// Retrieves project projects without their document details.
        /// </summary>
        [McpServerTool(
            Name = "list_projects",
            Title = "List Projects",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(ProjectListResponse)
        )]
        [Description(
            @"Purpose: List all projects in the ATLAS.ti workspace. Use whenever the user asks to retrieve, browse, or display projects.

Parameters: limit, cursor, sort_by, sort_order (all optional).

Returns: ProjectListResponse (paginated).
Fields per project:
- name - display name.
- created_at, modified_at, last_opened_at - timestamps.
- state - project state (open, closed, archived).
- cloud_status (local only, cloud only, local and cloud, local and cloud - local newer, local and cloud - cloud newer, uploading, downloading)

Sorting: sort_by = name | created_at | modified_at | last_opened_at (default last_opened_at); sort_order = asc | desc (default desc).
Map intent: ""by name A-Z""->name/asc; ""name descending""->name/desc; ""most recently modified""->modified_at/desc; ""oldest first""->created_at/asc.

Pagination: limit = max items per page (1-50, default 25); cursor = opaque cursor from a previous response, omit/empty for the first page.

Always show: name, state, cloud_status, last_opened_at.
If TotalCount exceeds the returned items, tell the user there are more pages and offer to fetch the next one.")]
        public static async Task<CallToolResult> ListProjectsAsync(
            IAtlasMCPContext ctx,
            [Description("Maximum number of projects to return. Defaults to 25.")]
            int limit = 25,
            [Description("Opaque pagination cursor returned by a previous call. Omit or pass empty string for the first page.")]
            string cursor = "",
            [Description("Field to sort results by. Accepted values: 'name', 'created_at', 'modified_at', 'last_opened_at'. Defaults to 'last_opened_at'.")]
            string sort_by = "last_opened_at",
            [Description("Direction of sorting. Accepted values: 'asc' (A→Z / oldest first) or 'desc' (Z→A / newest first). Defaults to 'desc'.")]
            string sort_order = "desc",
            CancellationToken cancellationToken = default)
        {
            // Validate sort params
            string[] validSortBy = { "name", "created_at", "modified_at", "last_opened_at" };

            // list_projects is not tied to a project, so only the sort arguments are validated.
            // Both validators run before any call into the context, so invalid values never reach
            // it.
            var sortByError = ValidateSortBy(sort_by, validSortBy);
            if (sortByError is not null) return sortByError;

            // The direction is checked only after sort_by passes, so when both values are wrong,
            // only the sort_by error is reported.
            var sortOrderError = ValidateSortOrder(sort_order);
            if (sortOrderError is not null) return sortOrderError;

            // Clamp and decode inputs
            int clampedLimit = ClampLimit(limit);
            // The limit has just been clamped: 0 or a negative value becomes 25, and anything
            // above 50 becomes 50, so 100 gives 50 and -1 gives 25. The cursor then becomes the
            // starting offset, and an unreadable cursor means 0.
            int offset = DecodeCursor(cursor);

            PaginatedResult<ProjectDto> page = null;
            // Sort values are normalized again here, because the validators only checked the
            // normalized form without changing the arguments. Both are known to be non-null at
            // this point, since null fails validation.
            try { page = await ctx.ListProjectsAsync(offset, clampedLimit, sort_by.Trim().ToLowerInvariant(), sort_order.Trim().ToLowerInvariant(), cancellationToken); }
            catch (Exception) {
                // Any exception becomes service_unavailable, with the tool name as param and the
                // generic restart hint.
                return ErrorResult("service_unavailable",
                    $"An error occurred while listing projects.",
                    "list_projects",
                    RecoverMessage); }

            // The total comes from the context. The next cursor is computed from the decoded
            // offset and the number of items actually returned, not from the clamped limit, so a
            // short page still yields the right next offset.
            return StructuredResult(new ProjectListResponse
            {
                Items = page.Items,
                TotalCount = page.TotalCount,
                NextCursor = BuildNextCursor(offset, page.Items.Count, page.TotalCount),
            });

        }

        /// <summary>
        /// Creates a new, empty ATLAS.ti project from a name (and optional comment) and opens it as the foreground project. No existing project is required; after the call the new project is open and can be used immediately by project-scoped tools.
        /// </summary>
        [McpServerTool(
            Name = "create_project",
            Title = "Create Project",
            ReadOnly = false,
            Destructive = false,
            Idempotent = false,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(CreateProjectResponse)
        )]
        [Description(
        @"Purpose: Create a new, empty ATLAS.ti project from a name (and optional comment) and open it as the foreground project in the same call. No existing project is required; after the call the new project is open and can be used immediately by project-scoped tools (pass its project_instance_id).

Parameters: name (required); comment (optional).

Returns: CreateProjectResponse (same shape as a list_projects item).
Fields:
- id (content-stable id); project_instance_id (the id to pass to other tools).
- name - authoritative; the app may trim/normalize or deduplicate the requested name (e.g. ""Name (2)""), so it can differ from the input. Rely on the returned name.
- state - ""open""; cloud_status - ""local_only"".
- created_at, modified_at (empty for a brand-new project), last_opened_at.
- url - project deep link.

Always show: name, state, cloud_status.")]
        public static async Task<CallToolResult> CreateProjectAsync(
            IAtlasMCPContext ctx,
            [Description("The requested name for the new project. The app may trim/normalize it or resolve duplicates, so the created name (returned in 'name') can differ from this value.")] string name,
            [Description("Optional plaintext comment for the new project.")] string comment = "",
            CancellationToken cancellationToken = default)
        {
            // A blank name is rejected before the context is called. The comment may be empty and
            // is forwarded unchanged.
            if (string.IsNullOrWhiteSpace(name))
                return ErrorResult("missing_parameter",
                    "Required parameter 'name' is missing.",
                    "name",
                    "Provide a non-empty project name.");

            CreateProjectResponse response = null;
            // The name is passed exactly as given, untrimmed. The response carries whatever name
            // the context settles on, and that is what the client should use.
            try { response = await ctx.CreateProjectAsync(name, comment, cancellationToken); }
            catch (Exception) {
                // Any exception becomes service_unavailable against create_project. A response
                // that reports failure is handled separately below.
                return ErrorResult("service_unavailable",
                    $"An error occurred while creating the project.",
                    "create_project",
                    RecoverMessage); }

            // Status is compared ignoring case, and anything other than "success" is turned into
            // an error result.
            if (!string.Equals(response.Status, "success", StringComparison.OrdinalIgnoreCase))
            {
                // Preserve the handler's structured code; fall back to a sensible code.
                var errorCode = !string.IsNullOrEmpty(response.Code)
                    ? response.Code
                    : "service_unavailable";
                // The blamed parameter depends on the code: invalid_parameter points at name, and
                // every other code at the tool itself. Example: a response with Code "" becomes
                // service_unavailable against create_project, with the hint to make sure the
                // application is running with a window open.
                var param = errorCode == "invalid_parameter" ? "name" : "create_project";
                // Recovery text is chosen per code, and unknown codes fall back to RecoverMessage.
                var recovery = errorCode switch
                {
                    "invalid_parameter" => "Provide a valid, non-empty project name and retry.",
                    "service_unavailable" => "Ensure ATLAS.ti is running with a window open, then retry.",
                    _ => RecoverMessage,
                };
                // The context's own Message becomes the error message, or "Unknown error." when it
                // is null.
                return ErrorResult(errorCode, response.Message ?? "Unknown error.", param, recovery);
            }

            // On success the context's response is returned as it is, including the name the
            // application chose and the ids the client needs for later tools.
            return StructuredResult(response);
        }

        /// <summary>
        /// Imports an ATLAS.ti project file as a NEW project and opens it. Asynchronous: validates the file and returns IMMEDIATELY with a token; the import then runs in the background and is tracked by polling get_project.
        /// </summary>
        [McpServerTool(
            Name = "import_project",
            Title = "Import Project",
            ReadOnly = false,
            Destructive = false,
            Idempotent = false,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(ImportProjectResponse)
        )]
        [Description(
        @"Purpose: Import an ATLAS.ti project file as a NEW project and open it. Supported files: transfer bundles (.atlproj, .atlpac, .elsatia, .atlproj9/22/23) and QDPX (.qdpx). No existing project is required.

Asynchronous: the call validates the file and returns IMMEDIATELY with an import_token and state ""importing""; id / project_instance_id / url are null until the import finishes. The import then runs in the background and opens the project as foreground on completion.

How to track it: poll get_project(project_instance_id = <import_token>). It returns state ""importing"" until done, then the full project (state ""open"", real id/project_instance_id/url, and import_report for QDPX), or an import_failed error. Any other project-scoped tool called with the token returns import_in_progress until the import completes.

Parameters: path (required); name (optional override); comment (optional).

Returns: ImportProjectResponse — import_token, project_name, state (""importing""), cloud_status (""local_only""); ids/url/import_report null until completion.")]
        public static async Task<CallToolResult> ImportProjectAsync(
            IAtlasMCPContext ctx,
            [Description("Absolute path to the project file to import (.atlproj/.atlpac/.elsatia/.atlproj9/22/23 or .qdpx).")] string path,
            [Description("Optional name for the new project; the app trims/normalizes and deduplicates it. Omit to use the source project's own name.")] string name = "",
            [Description("Optional plaintext comment applied to the new project once the import completes.")] string comment = "",
            CancellationToken cancellationToken = default)
        {
            // A blank path is rejected before any call into the context. Name and comment may be
            // empty, and they are forwarded unchanged.
            if (string.IsNullOrWhiteSpace(path))
                return ErrorResult("missing_parameter",
                    "Required parameter 'path' is missing.",
                    "path",
                    "Provide the absolute path to a .atlproj/.atlpac/.elsatia/.atlproj9/22/23 or .qdpx file.");

            ImportProjectResponse response = null;
            // This method only forwards the request and its response. It does not wait for or poll
            // the import itself; the client tracks it later through get_project.
            try { response = await ctx.ImportProjectAsync(path, name, comment, cancellationToken); }
            catch (Exception) {
                // An exception while starting the import becomes service_unavailable against
                // import_project.
                return ErrorResult("service_unavailable",
                    $"An error occurred while starting the import.",
                    "import_project",
                    RecoverMessage); }

            // Uses the same status test and code fallback as create_project, except that every
            // error below blames path, since the file is the only required input.
            if (!string.Equals(response.Status, "success", StringComparison.OrdinalIgnoreCase))
            {
                var errorCode = !string.IsNullOrEmpty(response.Code)
                    ? response.Code
                    : "service_unavailable";
                // Example: Code "unsupported_extension" gives the hint listing the accepted
                // extensions, an empty Code becomes service_unavailable, and an unlisted code gets
                // RecoverMessage.
                var recovery = errorCode switch
                {
                    "not_found" => "Check the file path and that the file exists, then retry.",
                    "unsupported_extension" => "Use a .atlproj/.atlpac/.elsatia/.atlproj9/22/23 or .qdpx file.",
                    "corrupt_archive" => "The file is not a readable ATLAS.ti project archive. Verify it is not corrupt or truncated.",
                    "unsupported_schema_version" => "The project's format version is not supported by this ATLAS.ti version.",
                    "service_unavailable" => "Ensure ATLAS.ti is running with a window open, then retry.",
                    _ => RecoverMessage,
                };
                // The context's message is reused as the error message, with "Unknown error." used
                // when it is null.
                return ErrorResult(errorCode, response.Message ?? "Unknown error.", "path", recovery);
            }

            // On success the import token and pending state from the context are returned as they
            // are.
            return StructuredResult(response);
        }


        /// <summary>
        /// Opens an ATLAS.ti project.
        /// </summary>
        [McpServerTool(
            Name = "open_project",
            Title = "Open Project",
            ReadOnly = false,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(OpenProjectResponse)
        )]
        [Description(
@"Purpose: Open an ATLAS.ti project by project_instance_id (from list_projects). Safe to call if the project is already open. Cloud projects are downloaded before opening - this may take time.

Parameters: project_instance_id (required).

Returns: OpenProjectResponse.
Fields: project name, state after opening, cloud status.

Always show: project name, state after opening, and cloud status. Show the SyncNote if present.

Error guidance (read the error Code):
- sync_in_progress -> a cloud sync is already running; wait for it to finish, then retry.
- cloud_version_newer -> the cloud copy is newer; tell the user to open ATLAS.ti, review the project, and download/open the latest version before retrying.
- cloud_download_failed -> check the network and that the user is signed in to the cloud, then retry.
- cloud_download_cancelled -> the download was cancelled; call open_project again to retry.
- any other error -> call list_projects to verify project_instance_id, then retry.")]
        public static async Task<CallToolResult> OpenProjectAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project")]
            string project_instance_id,
            CancellationToken cancellationToken = default)
        {
            // Only a non-blank project_instance_id is required. No ValidateProject call is made
            // here, because the project is usually not open yet.
            if (string.IsNullOrWhiteSpace(project_instance_id))
            {
                return ErrorResult("missing_parameter",
                    $"Required parameter 'project_instance_id' is missing.",
                    "project_instance_id",
                    "Call list_projects to get available library IDs.");
            }

            OpenProjectResponse response = null;
            // Any exception while opening becomes service_unavailable against open_project.
            try { response = await ctx.OpenProjectAsync(project_instance_id, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while opening the project.",
                    "open_project",
                    RecoverMessage); }
            // A response counts as success if its status is "success" or its state is "opening",
            // both compared ignoring case. So a project that is still opening is returned as a
            // normal result, not as an error.
            if(!string.Equals(response.Status, "success", StringComparison.OrdinalIgnoreCase) && 
                !string.Equals(response.State, "opening", StringComparison.OrdinalIgnoreCase))
            {
                // The code is chosen in this order: the context's Code when non-empty; otherwise
                // not_found if the message contains "not found" in any case; otherwise
                // service_unavailable. Example: no code and the message "Project X not found"
                // gives not_found.
                var errorCode = !string.IsNullOrEmpty(response.Code)
                    ? response.Code
                    : response.Message?.Contains("not found", StringComparison.OrdinalIgnoreCase) == true
                        ? "not_found"
                        : "service_unavailable";
                // Only the cloud-related codes get their own recovery text. Every other code,
                // not_found included, gets the hint to check the id with list_projects.
                var recovery = errorCode switch
                {
                    "sync_in_progress" => "A cloud sync is already running for this project. Wait for it to finish, then retry.",
                    "cloud_version_newer" => "The cloud version is newer than your local copy. Open ATLAS.ti, review the project, and use ATLAS.ti to download or open the latest version before retrying.",
                    "cloud_download_failed" => "Check your network connection and that you are signed in to the cloud, then retry.",
                    "cloud_download_cancelled" => "The download was cancelled. Call open_project again to retry.",
                    _ => "Call list_projects to verify the library ID, then retry.",
                };
                // Every error here is reported against project_instance_id, whatever the code.
                return ErrorResult(
                    errorCode,
                    response.Message ?? "Unknown error.",
                    "project_instance_id",
                    recovery);
            }

            // Success is rebuilt into a new OpenProjectResponse that copies only the listed
            // fields. Fields such as Status, Code and Message keep their default values instead of
            // the context's.
            return StructuredResult(
                new OpenProjectResponse
                {
                    ProjectInstanceId = response.ProjectInstanceId,
                    ProjectName = response.ProjectName,
                    State = response.State,
                    CloudStatus = response.CloudStatus,
                    Downloaded = response.Downloaded,
                    SyncNote = response.SyncNote,
                });
        }

        /// <summary>
        /// Closes an ATLAS.ti project.
        /// </summary>
        [McpServerTool(
            Name = "close_project",
            Title = "Close Project",
            ReadOnly = false,
            Destructive = true,
            Idempotent = false,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(CloseProjectResponse)
        )]
        [Description(
@"    Purpose: Close an open ATLAS.ti project by project_instance_id (from list_projects or get_status).

    Parameters: project_instance_id (required); save_changes (optional, default false = discard unsaved changes).

    Returns: CloseProjectResponse.
    Fields: project name, and whether changes were saved or discarded.

    Always show: project name and whether changes were saved or discarded.

    Usage: If the user has not explicitly stated whether to save or discard, ALWAYS ask before calling. Do not assume save_changes=false. Not idempotent - do not retry if the project is already closed.")]
        public static async Task<CallToolResult> CloseProjectAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project")]
            string project_instance_id,
            bool save_changes = false,
            CancellationToken cancellationToken = default)
        {
            // Only presence of the id is checked, and no ValidateProject call is made here.
            // Whether the project is actually open is left to the context's response.
            if (string.IsNullOrWhiteSpace(project_instance_id))
            {
                return ErrorResult("missing_parameter",
                    $"Required parameter 'project_instance_id' is missing.",
                    "project_instance_id",
                    "Call list_projects to get open project library IDs.");
            }

            CloseProjectResponse response = null;
            // save_changes defaults to false, so unless the caller opts in, the context is asked
            // to close without saving.
            try { response = response = await ctx.CloseProjectAsync(project_instance_id, save_changes, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while closing the project.",
                    "close_project",
                    RecoverMessage); }
            // Unlike open_project and create_project, Status is compared exactly here, so only
            // "success" in lower case counts as success.
            if (response.Status != "success")
            {
                // The code is not_open when the message contains "currently open" in any case, and
                // close_failed otherwise. Both codes get the same recovery text.
                return ErrorResult(
                    response.Message?.Contains("currently open", StringComparison.OrdinalIgnoreCase) == true ? "not_open" : "close_failed",
                    response.Message ?? "Unknown error.",
                    "project_instance_id",
                    "The project is currently not open and cannot be closed");
            }

            // Success is rebuilt with Status fixed to "success" and the context's id, name and
            // message.
            return StructuredResult(
                new CloseProjectResponse
                {
                    Status = "success",
                    ProjectInstanceId = response.ProjectInstanceId,
                    ProjectName = response.ProjectName,
                    Message = response.Message,
                });
        }

        // ─── Tools: Documents ────────────────────────────────────────────────────────
        /// <summary>
        /// Returns a paginated list of documents in a project, with optional filtering by name, folder path, and group membership. Use this tool whenever the user asks to retrieve, browse, list, or display documents from a specific project (library). Cursor-based pagination guards against the default VS Code 1 MB tool-output limit.
        /// </summary>
        [McpServerTool(
            Name = "list_documents",
            Title = "List Documents",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(DocumentListResponse)
        )]
        [Description(
@"    Purpose: List documents in an open project (project_instance_id from list_projects), paginated.

    Parameters: project_instance_id (required); optional filters name (case-insensitive substring), folder_path (exact path, e.g. 'Text Documents\Surveys'), group_id (UUID); limit, cursor, sort_by, sort_order. To filter by group name, resolve it via list_groups first, then pass group_id.

    Returns: DocumentListResponse (paginated).
    Fields per document:
    - name; type (media type: text, pdf, image, geo, audio, video, survey); document_number (auto sequence); folder_path; quotation_count (quotations coding it).
    - creator, created_at, modifier, modified_at; comment; url (deep link - use get_document_content and open_entity).
    - row_count, column_count - the size of a survey document's grid, that is its responses by its questions. Null for every other document type.

    Sorting: sort_by = document_number (default) | name | created_at | modified_at | type; sort_order = asc (default) | desc.
    Map intent: ""by name""->name; ""by type""->type; ""newest first""->created_at/desc; ""recently modified""->modified_at/desc; ""A-Z""->name/asc; ""oldest first""->created_at/asc.

    Pagination: limit = max items per page (1-50, default 25); cursor = opaque cursor from a previous response, omit/empty for the first page.

    Always show: name, type, document_number, folder_path, quotation_count.
    If TotalCount exceeds the returned items, tell the user there are more pages and offer to fetch the next one.")]
        public static async Task<CallToolResult> ListDocumentsAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Filter for limiting documents by names matching the pattern.")]
            string name = "",
            [Description("Prefix filter on folder path.")]
            string folder_path = "",
            [Description("Filter to documents in this group (UUID).")]
            string group_id = "",
            [Description("Maximum items per page (1-50). Default 25.")]
            int limit = 25,
            [Description("Opaque pagination cursor from a previous response.")]
            string cursor = "",
            [Description("Sort field. Default \"document_number\".")]
            string sort_by = "document_number",
            [Description("Sort direction. Default \"asc\".")]
            string sort_order = "asc",
            CancellationToken cancellationToken = default)
        {
            // The project is validated before anything else, so an unknown or closed project is
            // reported before a bad sort value or filter.
            var (projectError, project) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;

            var resolvedProject = project!;

            // These five are the only sort keys accepted for documents.
            string[] validSortBy = { "document_number", "name", "created_at", "modified_at", "type" };

            var sortByError = ValidateSortBy(sort_by, validSortBy);
            // As in list_projects, sort_by is checked before sort_order and only the first failure
            // is returned.
            if (sortByError is not null) return sortByError;

            var sortOrderError = ValidateSortOrder(sort_order);
            if (sortOrderError is not null) return sortOrderError;

            int clampedLimit = ClampLimit(limit);
            // The limit was clamped to 1 through 50 on the previous line. The cursor now gives the
            // start offset, and an invalid cursor quietly means the first page.
            int offset = DecodeCursor(cursor);

            // The name argument is passed through, so the name filter applies together with
            // the folder and group filters.
            var listParams = BuildListParams(name, folder_path, group_id, offset, clampedLimit, sort_by, sort_order);

            // The page is declared nullable, but the catch below always returns. So the page!
            // below runs only after a successful call.
            PaginatedResult<DocumentDto>? page = null;

            // The context receives the caller's project_instance_id string, and the response below
            // uses the resolved one.
            try { page = await ctx.ListDocumentsAsync(project_instance_id, listParams, cancellationToken); }
            catch (Exception) {
                // Any exception while listing becomes service_unavailable with the generic restart
                // hint.
                return ErrorResult("service_unavailable",
                    $"An error occurred while listing documents.",
                    "list_documents",
                    RecoverMessage); }

            // The page is paired with the resolved project's id and name, taken from
            // ValidateProject rather than from the argument.
            return StructuredResult(new DocumentListResponse
            {
                ProjectInstanceId = resolvedProject.ProjectInstanceId,
                ProjectName = resolvedProject.ProjectName,
                Items = page!.Items,
                TotalCount = page.TotalCount,
                NextCursor = BuildNextCursor(offset, page.Items.Count, page.TotalCount),
            });
        }

        /// <summary>
        /// Returns a flat list of all folders in a project's tree, with optional filtering by entity type, name substring, and full path prefix. Use this tool whenever the user asks to browse the folder hierarchy, find a folder, or retrieve folder UUIDs. 
        /// Folder paths are slash-delimited (e.g. "Themes/Plan A") and are unique within each tree but may recur across trees. 
        /// Provide the returned folder_id to rename_entity, delete_entity, set_comment, or move_to_folder when targeting a folder. 
        /// Use get_folder instead when you need the child-folder list or the comment text of a single folder without paging the entire project.
        /// </summary>
        [Description(
@"Purpose: Return a flat list of folders (with full paths and UUIDs) in an open project, optionally scoped to a tree and/or subtree. The only tool that returns folder UUIDs, required for rename_entity, delete_entity, set_comment, and move_to_folder when targeting a folder.

Folders form four independent trees (document, memo, code, network); a path is unique within its tree but may recur across trees. A single unfiltered call returns every folder in every tree - no recursive browsing needed.

Parameters: project_instance_id (required); optional entity_type (one tree: document|memo|code|network), name (case-insensitive substring), folder_path (prefix filter - matches the folder and its descendants, e.g. ""Themes"" -> ""Themes"", ""Themes/Positive""); limit, cursor, sort_by, sort_order.

Returns: FolderListResponse (paginated).
Fields per folder:
- id - UUID (use with rename_entity/delete_entity/set_comment[entity_type:""folder""]/move_to_folder).
- name; folder_path (full path from tree root); entity_type (tree); parent_path (empty for root folders).
- has_comment (use get_folder for the text); child_folder_count; entity_count (entities directly in this folder).

Sorting: sort_by = name | folder_path (default) | entity_type | entity_count; sort_order = asc (default) | desc.

Pagination: limit = max items per page (1-50, default 25); cursor = opaque cursor from a previous response, omit/empty for the first page.

Always show: name, folder_path, entity_type, entity_count.
If TotalCount exceeds the returned items, tell the user there are more pages and offer to fetch the next one.")]
        [McpServerTool(
            Name = "list_folders",
            Title = "List Folders",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(FolderListResponse)
        )]
        public static async Task<CallToolResult> ListFoldersAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Restrict results to one folder tree. Omit to return folders from all four trees (document, memo, code, network).")]
            string entity_type = "",
            [Description("Case-insensitive substring filter on folder name.")]
            string name = "",
            [Description("Prefix filter on the full folder path. Returns the matching folder and all of its descendants. E.g. 'Themes' returns 'Themes', 'Themes/Positive', 'Themes/Positive/Primary', etc.")]
            string folder_path = "",
            [Description("Maximum number of folders to return. Defaults to 25.")]
            int limit = 25,
            [Description("Opaque pagination cursor returned by a previous call. Omit or pass empty string for the first page.")]
            string cursor = "",
            [Description("Field to sort results by. Accepted values: 'name', 'folder_path', 'entity_type', 'entity_count'. Defaults to 'folder_path'.")]
            string sort_by = "folder_path",
            [Description("Direction of sorting. Accepted values: 'asc' (A→Z) or 'desc' (Z→A). Defaults to 'asc'.")]
            string sort_order = "asc",
            CancellationToken cancellationToken = default)
        {
            // Validates the project first, in the same order as the other list tools.
            var (projectError, project) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;

            var resolvedProject = project!;

            // entity_type is trimmed and lower-cased, and an empty value means all four trees.
            // Example: " Code " becomes "code", while "codes" fails the check below.
            string entityTypeFilter = entity_type?.Trim().ToLowerInvariant() ?? string.Empty;
            // The four tree names are checked inline rather than through ValidateEntityType. The
            // error echoes the original argument.
            if (entityTypeFilter.Length > 0 && Array.IndexOf(new[] { "document", "memo", "code", "network" }, entityTypeFilter) < 0)
                return ErrorResult(
                    "invalid_parameter",
                    $"Invalid entity_type '{entity_type}'. Must be one of: document, memo, code, network.",
                    "entity_type",
                    "Provide one of: \"document\", \"memo\", \"code\", \"network\", or omit to include all trees.");

            // Folders sort by name, path, tree or entity count, and no other keys are accepted.
            string[] validSortBy = { "name", "folder_path", "entity_type", "entity_count" };

            var sortByError = ValidateSortBy(sort_by, validSortBy);
            if (sortByError is not null) return sortByError;

            var sortOrderError = ValidateSortOrder(sort_order);
            if (sortOrderError is not null) return sortOrderError;

            int clampedLimit = ClampLimit(limit);
            int offset = DecodeCursor(cursor);

            // Folders take no group filter: string.Empty is passed, and NullIfEmpty turns it into
            // null. The tree filter travels to the context as its own argument, outside the list
            // parameters.
            var listParams = BuildListParams(name, folder_path, string.Empty, offset, clampedLimit, sort_by, sort_order);

            PaginatedResult<FolderDto>? page = null;
            try
            {
                // The empty string for entityTypeFilter tells the context not to restrict the
                // trees.
                page = await ctx.ListFoldersAsync(project_instance_id, entityTypeFilter, listParams, cancellationToken);
            }
            catch (Exception)
            {
                return ErrorResult(
                    "service_unavailable",
                    $"An error occurred while listing folders.",
                    "list_folders",
                    RecoverMessage);
            }

            // Uses the same response shape as the other list tools, with NextCursor computed from
            // the items actually returned.
            return StructuredResult(new FolderListResponse
            {
                ProjectInstanceId = resolvedProject.ProjectInstanceId,
                ProjectName = resolvedProject.ProjectName,
                Items = page!.Items,
                TotalCount = page.TotalCount,
                NextCursor = BuildNextCursor(offset, page.Items.Count, page.TotalCount),
            });
        }

        /// <summary>
        /// Returns full detail for a single folder including its UUID and full comment text. 
        /// Use this tool when you need the complete comment, the child-folder list, or a type-checked fetch by folder UUID or by folder_path+entity_type. 
        /// Use list_folders instead when you want to browse or filter many folders in one paginated call.
        /// </summary>
        [Description(
@"Purpose: Retrieve full details of a single folder, including UUID, full comment text, and immediate child folders.

Parameters: project_instance_id (required); exactly one lookup mode:
- folder_id (UUID from list_folders) - fastest; nothing else needed.
- entity_type + folder_path together - the tree (document|memo|code|network) plus full path (e.g. ""Themes/Emotional""). Both required together since a path is not unique across trees.
Providing both modes, or a path without entity_type (or vice versa), returns an error.

Returns: GetFolderResponse.
Fields:
- id; name; folder_path; entity_type (tree); parent_path (empty for root).
- comment - full plaintext, or empty (set via set_comment entity_type ""folder"").
- child_folders - immediate children (id, name, folder_path); empty for leaves.
- child_folder_count; entity_count (entities directly in this folder).

Error guidance: missing_lookup (supply one mode); ambiguous_lookup (supply only one); missing_entity_type (path needs a tree); missing_folder_path; not_found (verify via list_folders).

Usage: Use list_folders to enumerate/browse or find UUIDs; get_folder when you have a UUID/exact path and need the comment, children, or a type-check before move_to_folder/rename_entity.")]
        [McpServerTool(
            Name = "get_folder",
            Title = "Get Folder",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(GetFolderResponse)
        )]
        public static async Task<CallToolResult> GetFolderAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("UUID of the folder (from list_folders). Mutually exclusive with entity_type + folder_path.")]
            string folder_id = "",
            [Description("Tree the folder belongs to. Required when using folder_path lookup. Mutually exclusive with folder_id. Accepted values: \"document\", \"memo\", \"code\", \"network\".")]
            string entity_type = "",
            [Description("Full folder path from the tree root (e.g. \"Themes/Emotional\"). Required when using path lookup. Mutually exclusive with folder_id. Must be combined with entity_type — a path alone is not unique across trees.")]
            string folder_path = "",
            CancellationToken cancellationToken = default)
        {
            // Validates the project before the lookup rules, so a closed project is reported ahead
            // of any lookup error.
            var (projectError, project) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;

            var resolvedProject = project!;

            // ── parameter contract: exactly one lookup mode ──
            bool hasId   = !string.IsNullOrWhiteSpace(folder_id);
            // Each lookup field counts as present only with non-whitespace text. The checks below
            // run in a fixed order and report the first failure: both modes, no mode, a path
            // without a type, a type without a path, then an unknown type.
            bool hasType = !string.IsNullOrWhiteSpace(entity_type);
            bool hasPath = !string.IsNullOrWhiteSpace(folder_path);

            // An id combined with either half of the path mode is ambiguous. Example: folder_id
            // plus only entity_type "code" fails here, not as missing_folder_path.
            if (hasId && (hasType || hasPath))
                return ErrorResult("ambiguous_lookup",
                    "Both folder_id and folder_path (or entity_type) were provided. Supply exactly one lookup mode.",
                    "folder_id",
                    "Remove either folder_id or the entity_type+folder_path pair.");

            // All three fields are blank, so no lookup mode was chosen.
            if (!hasId && !hasType && !hasPath)
                return ErrorResult("missing_lookup",
                    "Neither folder_id nor entity_type+folder_path was provided.",
                    "folder_id",
                    "Supply folder_id, or supply both entity_type and folder_path.");

            // A path without a tree is refused, because the same path can exist in several trees.
            if (!hasId && hasPath && !hasType)
                return ErrorResult("missing_entity_type",
                    "folder_path was provided without entity_type. A path alone is not unique across trees.",
                    "entity_type",
                    "Add entity_type (\"document\", \"memo\", \"code\", or \"network\").");

            // A tree without a path is refused too, since a tree name alone cannot identify a
            // folder.
            if (!hasId && hasType && !hasPath)
                return ErrorResult("missing_folder_path",
                    "entity_type was provided without folder_path.",
                    "folder_path",
                    "Add folder_path, or use list_folders to browse the tree.");

            // The normalized type matters only in path mode. In id mode entity_type must be blank
            // here, because a non-blank type would have failed the ambiguity check, so the value
            // passed on is the empty string.
            string normalizedType = entity_type.Trim().ToLowerInvariant();
            // Path mode accepts only the four tree names. Example: entity_type "Memo" with a path
            // becomes "memo" and passes, while "memos" fails with invalid_parameter.
            if (!hasId && normalizedType != "document" && normalizedType != "memo"
                        && normalizedType != "code"   && normalizedType != "network")
                return ErrorResult("invalid_parameter",
                    $"Unknown entity_type \"{entity_type}\". Accepted values: \"document\", \"memo\", \"code\", \"network\".",
                    "entity_type",
                    "Use one of the accepted values.");

            FolderDetailDto? detail;
            try
            {
                // The context receives the fields of both modes. In id mode the type is empty, and
                // folder_path is passed untrimmed in either mode.
                detail = await ctx.GetFolderAsync(project_instance_id, folder_id, normalizedType, folder_path, cancellationToken);
            }
            catch (Exception)
            {
                return ErrorResult("service_unavailable",
                    $"An error occurred while retrieving the folder.",
                    "get_folder",
                    RecoverMessage);
            }

            // A null detail means nothing matched. The message and the blamed parameter follow the
            // mode used, and the path message quotes the original entity_type.
            if (detail is null)
            {
                return ErrorResult("not_found",
                    hasId
                        ? $"No folder with id \"{folder_id}\" exists in the project."
                        : $"No folder at path \"{folder_path}\" exists in the \"{entity_type}\" tree.",
                    hasId ? "folder_id" : "folder_path",
                    "Call list_folders to verify the path or UUID, then retry.");
            }

            // The folder detail is returned along with the resolved project's id and name.
            return StructuredResult(new GetFolderResponse
            {
                ProjectInstanceId = resolvedProject.ProjectInstanceId,
                ProjectName       = resolvedProject.ProjectName,
                Folder            = detail,
            });
        }

        /// <summary>
        /// Returns full detail for a single document. Use this tool whenever the user asks to retrieve, browse, or get more details about a documents within a project.
        /// </summary>
        [Description(
@"    Purpose: Retrieve full details of a single document, looked up by ID or by name.

    Parameters: project_instance_id (required); provide one of document_id (from list_documents) or document_name (case-insensitive; if several share the name, ask the user which). The two are mutually exclusive.

    Returns: GetDocumentResponse.
    Fields:
    - name; type (text, pdf, image, geo, audio, video, survey); document_number; folder_path; word_count (text only, else 0); comment; url (use get_document_content and open_entity).
    - creator, created_at, modifier, modified_at.
    - quotation_count; quotations (id + name); groups (id + name); linked_memos (id + name). Call list_quotations for the codes and locations.
    - row_count, column_count - the size of a survey document's grid, that is its responses by its questions. Null for every other document type. A survey reports these instead of a word count; use them to size a get_document_content request.

    Usage: Use get_document for metadata/links; get_document_content for the text or file path; list_quotations for full quotation objects.")]
        [McpServerTool(
            Name = "get_document",
            Title = "Get Document",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(GetDocumentResponse)
        )]
        public static async Task<CallToolResult> GetDocumentAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Document UUID (from list_documents). Mutually exclusive with document_name.")]
            string document_id = "",
            [Description("Exact document name (case-insensitive). Mutually exclusive with document_id.")]
            string document_name = "",
            CancellationToken cancellationToken = default)
        {
            // Validates the project first, then the id/name rule, so a closed project hides any
            // parameter error.
            var (projectError, project) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;
            var resolvedProject = project!;

            // document_id and document_name must not both be given, and at least one must be
            // non-blank.
            var (paramError, lookup) = ValidateEntityLookup(
                document_id, document_name, "document_id", "document_name", "list_documents");
            if (paramError is not null) return paramError;

            EntityLookupResult<DocumentDetailDto>? lookupResult = null;
            // An exception while looking up becomes service_unavailable, with a hint to check the
            // id or name through list_documents.
            try { lookupResult = await ctx.GetDocumentAsync(project_instance_id, lookup!, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while retrieving the document.",
                    "get_document",
                    "Call list_documents to verify the document ID or name, then retry."); }

            // lookupResult is non-null here because the catch returns. Zero matches and several
            // matches become not_found and ambiguous_match errors labelled "Document".
            return InterpretLookup(lookupResult!, lookup!, "Document", "document_id", "document_name", "list_documents",
                detail => new GetDocumentResponse
                {
                    ProjectInstanceId = resolvedProject.ProjectInstanceId,
                    ProjectName = resolvedProject.ProjectName,
                    Document = detail,
                });
        }

        /// <summary>
        /// Retrieves the content of a selected document by its resource url. If the document is a text document, its content is returned as a text string. Otherwise, a file path to the originating document is returned in order to access the documents binary content directly. Use this tool to retrieve full content of a specifically selected document.
        /// </summary>
        [Description(
@"    Purpose: Retrieve the raw content of a document. Returns full text for text/PDF documents, the responses as CSV for a survey document, or a local file path for non-text media (image, audio, video, geo).

    Parameters: url (required) - the resource url from the ""url"" field of list_documents or get_document. The four survey parameters are ignored for every other document type.

    Returns: ResourceDto.
    Fields:
    - url - the resource url passed in.
    - resource_type - source of content (""Document"").
    - mime_type - e.g. ""text/plain"", ""application/pdf"", ""text/csv"" for a survey, ""image/jpeg"".
    - content - full text for text/PDF, the CSV for a survey; empty for non-text (use resource_path).
    - resource_path - absolute file path to the source file; use for non-text media or direct file access. Empty for a survey.
    - quotation_ranges - position ranges in the document matching existing quotations; locate marked segments without calling list_quotations. For a survey, only the ranges of the returned cells, so every offset refers to text you have in front of you.

    Survey documents: the content is CSV - a header row of question names, then one row per response - and the following fields describe the window it holds. They are absent for every other document type.
    - survey_columns - the returned columns in order, each with its absolute ""index"", its ""name"", and whether it is ""codable"". Only a codable column accepts a quotation.
    - first_row, row_count - where the returned rows start and how many there are.
    - total_row_count, total_column_count - the size of the whole survey. A next page exists only when first_row + row_count is less than total_row_count; request it with first_row set to first_row + row_count.
    A window reaching past the end of the survey returns the rows that exist rather than an error, so paging forward is safe. Cell offsets for create_quotation count characters in a cell's own text, not in this CSV, whose quoting would shift them.

    Usage: Use get_document for metadata/counts/links; get_document_content for the actual text or file location; list_quotations for full quotation objects with codes.")]
        [McpServerTool(
            Name = "get_document_content",
            Title = "Get Document Content",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(ResourceDto)
        )]
        public static async Task<CallToolResult> GetDocumentContentAsync(
            IAtlasMCPContext ctx,
            [Description("The resource url from the \"url\" field of list_documents or get_document.")]
            string url,
            [Description("Survey documents only. Zero-based index of the first response to return. Defaults to the first.")]
            int first_row = 0,
            [Description("Survey documents only. How many responses to return, at most 100. Zero or less asks for as many as are allowed, which is also the default.")]
            int row_count = 100,
            [Description("Survey documents only. Zero-based index of the first question to return. Defaults to the first.")]
            int first_column = 0,
            [Description("Survey documents only. How many questions to return. Defaults to all of them.")]
            int column_count = 0,
            CancellationToken cancellationToken = default)
        {
            // Neither the project nor the url is checked here. The four survey arguments are
            // copied into the window unchanged, without clamping, so limits on rows or columns are
            // left to the context.
            var window = new SurveyContentWindow
            {
                FirstRow = first_row,
                RowCount = row_count,
                FirstColumn = first_column,
                ColumnCount = column_count,
            };

            ResourceDto? resourceDto = null;
            try
            {
                // The same context method serves documents and memos; here the survey window goes
                // with it.
                resourceDto = await ctx.GetResourceContentAsync(url, window, cancellationToken);
            }
            catch (Exception)
            {
                // Errors here blame the tool and suggest checking the url, instead of the generic
                // restart hint.
                return ErrorResult("service_unavailable",
                    $"An error occurred while retrieving the document content.",
                    "get_document_content",
                    $"Verify the url is correct, then retry.");
            }

            // The context's resource is returned as it is.
            return StructuredResult(resourceDto);
        }

        /// <summary>
        /// Retrieves the content of a selected memo by its resource url. Memos are always text-based. Use this tool to retrieve full content of a specifically selected memo, instead of retrieving the entire list of memos.
        /// </summary>
        [Description(
@"    Purpose: Retrieve the raw content of a memo. Memos are always text-based, so content is always a readable string.

    Parameters: url (required) - the resource url from the ""url"" field of list_memos or get_memo.

    Returns: ResourceDto.
    Fields:
    - url - the resource url passed in.
    - resource_type - source of content (""memo"").
    - mime_type - e.g. ""text/plain"".
    - content - full text body of the memo.
    - quotation_ranges - position ranges in the memo matching existing quotations; locate marked segments without calling list_quotations.

    Usage: Use get_memo for metadata/linked entities/counts; get_memo_content for the text body; list_quotations (memo_id) for full quotation objects with codes; get_document_content for documents instead of memos.")]
        [McpServerTool(
            Name = "get_memo_content",
            Title = "Get Memo Content",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(ResourceDto)
        )]
        public static async Task<CallToolResult> GetMemoContentAsync(
            IAtlasMCPContext ctx,
            [Description("The resource url from the \"url\" field of list_memos or get_memo.")]
            string url,
            CancellationToken cancellationToken = default)
        {
            ResourceDto? resourceDto = null;
            try
            {
                // Memos have no survey window, so null is passed for it. No url check happens here
                // either.
                resourceDto = await ctx.GetResourceContentAsync(url, null, cancellationToken);
            }
            catch (Exception)
            {
                // Any exception becomes service_unavailable against get_memo_content.
                return ErrorResult("service_unavailable",
                    $"An error occurred while retrieving the memo content.",
                    "get_memo_content",
                    RecoverMessage);
            }

            return StructuredResult(resourceDto);
        }

        // ─── Tools: Memos ────────────────────────────────────────────────────────
        /// <summary>
        /// Returns a paginated list of memos in a project, with optional filtering by name, folder path, and group membership. Use this tool whenever the user asks to retrieve, browse, list, or display memos from a specific project (library). Cursor-based pagination guards against the default VS Code 1 MB tool-output limit.
        /// </summary>
        [Description(
@"    Purpose: List memos in an open project (project_instance_id from list_projects), paginated.

    Parameters: project_instance_id (required); optional filters name (case-insensitive substring), folder_path (exact path, e.g. 'Analysis\Surveys'), group_id (UUID); limit, cursor, sort_by, sort_order. To filter by group name, resolve it via list_groups first, then pass group_id.

    Returns: MemoListResponse (paginated).
    Fields per memo:
    - name; folder_path; quotation_count (quotations coding it); comment; url (use get_memo_content and open_entity).
    - creator, created_at, modifier, modified_at.

    Sorting: sort_by = name (default) | created_at | modified_at | quotation_count; sort_order = asc (default) | desc.
    Map intent: ""by name""->name; ""newest first""->created_at/desc; ""recently modified""->modified_at/desc; ""A-Z""->name/asc; ""oldest first""->created_at/asc.

    Pagination: limit = max items per page (1-50, default 25); cursor = opaque cursor from a previous response, omit/empty for the first page.

    Always show: name, folder_path, quotation_count, created_at.
    If TotalCount exceeds the returned items, tell the user there are more pages and offer to fetch the next one.")]
        [McpServerTool(
            Name = "list_memos",
            Title = "List Memos",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(MemoListResponse)
        )]
        public static async Task<CallToolResult> ListMemosAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Case-insensitive sub string filter on memo name.")]
            string name = "",
            [Description("Prefix filter on folder path.")]
            string folder_path = "",
            [Description("Filter to memos in this group (UUID).")]
            string group_id = "",
            [Description("Maximum items per page (1-50). Default 25.")]
            int limit = 25,
            [Description("Opaque pagination cursor from a previous response.")]
            string cursor = "",
            [Description("Sort field. Default \"name\".")]
            string sort_by = "name",
            [Description("Sort direction. Default \"asc\".")]
            string sort_order = "asc",
            CancellationToken cancellationToken = default)
        {
            // As in list_documents, the project is validated before the sort values.
            var (projectError, project) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;

            var resolvedProject = project!;

            // Memos accept these four sort keys, and quotation_count is accepted here but not for
            // documents.
            string[] validSortBy = { "name", "quotation_count", "created_at", "modified_at" };

            var sortByError = ValidateSortBy(sort_by, validSortBy);
            if (sortByError is not null) return sortByError;

            var sortOrderError = ValidateSortOrder(sort_order);
            if (sortOrderError is not null) return sortOrderError;

            int clampedLimit = ClampLimit(limit);
            // The clamped limit and decoded offset feed both the query and BuildNextCursor below.
            int offset = DecodeCursor(cursor);

            // As for documents, the name argument is passed through, so the name filter
            // applies to memos.
            var listParams = BuildListParams(name, folder_path, group_id, offset, clampedLimit, sort_by, sort_order);

            // Declared without an initial value, because the catch always returns, so the page is
            // certainly assigned wherever it is used.
            PaginatedResult<MemoDto> page;
            // Any exception while listing memos becomes service_unavailable against list_memos.
            try { page = await ctx.ListMemosAsync(project_instance_id, listParams, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while retrieving the memos.",
                    "list_memos",
                    RecoverMessage); }

            // The response pairs the memo page with the resolved project and the next cursor, if
            // any.
            return StructuredResult(new MemoListResponse
            {
                ProjectInstanceId = resolvedProject.ProjectInstanceId,
                ProjectName = resolvedProject.ProjectName,
                Items = page.Items,
                TotalCount = page.TotalCount,
                NextCursor = BuildNextCursor(offset, page.Items.Count, page.TotalCount),
            });
        }

        /// <summary>
        /// Retrieves the details of a single memo, looked up by ID or by name. Use this tool when the user selects a memo, to retrieve full details of the selected memo.
        /// </summary>
        [Description(
@"    Purpose: Retrieve full details of a single memo, looked up by ID or by name.

    Parameters: project_instance_id (required); provide one of memo_id (from list_memos) or memo_name (case-insensitive; if several share the name, ask the user which). Mutually exclusive.

    Returns: GetMemoResponse.
    Fields:
    - name; folder_path; comment; url (use get_memo_content and open_entity).
    - creator, created_at, modifier, modified_at.
    - quotation_count; quotations (id + name); groups (id + name); linked_entities (id + name of documents, codes, memos, quotations linked to this memo).

    Usage: Use get_memo for metadata/links; get_memo_content for the text body.")]
        [McpServerTool(
            Name = "get_memo",
            Title = "Get Memo",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(GetMemoResponse)
        )]
        public static async Task<CallToolResult> GetMemoAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Memo UUID (from list_memos). Mutually exclusive with memo_name.")]
            string memo_id = "",
            [Description("Exact memo name (case-insensitive). Mutually exclusive with memo_id.")]
            string memo_name = "",
            CancellationToken cancellationToken = default)
        {
            // Validates the project first, as the other single-entity getters do.
            var (projectError, project) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;

            var resolvedProject = project!;

            // memo_id and memo_name follow the exactly-one rule, with list_memos named in the
            // hints.
            var (paramError, lookup) = ValidateEntityLookup(
                memo_id, memo_name, "memo_id", "memo_name", "list_memos");
            if (paramError is not null) return paramError;

            EntityLookupResult<MemoDetailDto>? lookupResult = null;
            // Any exception from the lookup becomes service_unavailable with the generic restart
            // hint.
            try { lookupResult = await ctx.GetMemoAsync(project_instance_id, lookup!, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while retrieving the memo.",
                    "get_memo",
                    RecoverMessage); }

            // Match counts map as in get_document, with the label "Memo".
            return InterpretLookup(lookupResult!, lookup!, "Memo", "memo_id", "memo_name", "list_memos",
                detail => new GetMemoResponse
                {
                    ProjectInstanceId = resolvedProject.ProjectInstanceId,
                    ProjectName = resolvedProject.ProjectName,
                    Memo = detail,
                });
        }

        // ─── Tools: Codes ────────────────────────────────────────────────────────
        /// <summary>
        /// Returns a paginated list of codes in a project, with optional filtering by name, folder path, and group membership. Use this tool whenever the user asks to retrieve, browse, list, or display codes from a specific project (library). Cursor-based pagination guards against the default VS Code 1 MB tool-output limit.
        /// </summary>
        [Description(
@"    Purpose: List codes in an open project (project_instance_id from list_projects), paginated.

    Parameters: project_instance_id (required); optional filters name (case-insensitive substring), folder_path (exact path), group_id (UUID); limit, cursor, sort_by, sort_order. To filter by group name, resolve it via list_groups first, then pass group_id.

    Returns: CodeListResponse (paginated).
    Fields per code:
    - name; folder_path; color (e.g. red, blue); groundedness (number of quotations coded); category_id (parent ID for a sub-code; empty otherwise); comment; url (use open_entity).
    - creator, created_at, modifier, modified_at.

    Sorting: sort_by = name (default) | created_at | modified_at | groundedness; sort_order = asc (default) | desc.
    Map intent: ""by name""->name; ""newest first""->created_at/desc; ""recently modified""->modified_at/desc; ""A-Z""->name/asc; ""oldest first""->created_at/asc.

    Pagination: limit = max items per page (1-50, default 25); cursor = opaque cursor from a previous response, omit/empty for the first page.

    Always show: name, folder_path, groundedness, created_at.
    If TotalCount exceeds the returned items, tell the user there are more pages and offer to fetch the next one.")]
        [McpServerTool(
            Name = "list_codes",
            Title = "List Codes",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(CodeListResponse)
        )]
        public static async Task<CallToolResult> ListCodesAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Case-insensitive substring filter on code name.")]
            string name = "",
            [Description("Prefix filter on folder path.")]
            string folder_path = "",
            [Description("Filter to codes in this group (UUID).")]
            string group_id = "",
            [Description("Maximum items per page (1-50). Default 25.")]
            int limit = 25,
            [Description("Opaque pagination cursor from a previous response.")]
            string cursor = "",
            [Description("Sort field. Default \"name\".")]
            string sort_by = "name",
            [Description("Sort direction. Default \"asc\".")]
            string sort_order = "asc",
            CancellationToken cancellationToken = default)
        {
            // The project is validated before any other argument.
            var (projectError, project) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;

            var resolvedProject = project!;

            // Codes sort by name, by date, or by groundedness, and no other keys are accepted.
            string[] validSortBy = { "name", "created_at", "modified_at", "groundedness" };

            var sortByError = ValidateSortBy(sort_by, validSortBy);
            if (sortByError is not null) return sortByError;

            var sortOrderError = ValidateSortOrder(sort_order);
            if (sortOrderError is not null) return sortOrderError;

            int clampedLimit = ClampLimit(limit);
            // The cursor is decoded the same way as in every other list tool.
            int offset = DecodeCursor(cursor);

            // Codes pass the name argument through, like the document and memo lists.
            var listParams = BuildListParams(name, folder_path, group_id, offset, clampedLimit, sort_by, sort_order);

            PaginatedResult<CodeListItemDto> page;
            // The context receives the caller's id together with the shared list parameters.
            try { page = await ctx.ListCodesAsync(project_instance_id, listParams, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while retrieving the codes.",
                    "list_codes",
                    RecoverMessage); }

            // The code page is returned with the resolved project and the next cursor.
            return StructuredResult(new CodeListResponse
            {
                ProjectInstanceId = resolvedProject.ProjectInstanceId,
                ProjectName = resolvedProject.ProjectName,
                Items = page.Items,
                TotalCount = page.TotalCount,
                NextCursor = BuildNextCursor(offset, page.Items.Count, page.TotalCount),
            });
        }

        /// <summary>
        /// Retrieves the details of a single code, looked up by ID or by name. Returns full metadata without the associated quotations.
        /// </summary>
        [Description(
@"    Purpose: Retrieve full details of a single code, looked up by ID or by name (without listing its quotations).

    Parameters: project_instance_id (required); provide one of code_id (from list_codes) or code_name (case-insensitive; if several share the name, ask the user which). Mutually exclusive.

    Returns: GetCodeResponse.
    Fields:
    - name; folder_path; color; groundedness (quotations coded); comment; url (use open_entity)..
    - children (set for parent codes; empty for independent/child codes)
    - parent_code (set for children codes; empty for independent/parent codes).
    - creator, created_at, modifier, modified_at.
    - groups (id + name); linked_memos (id + name); linked_codes (id + name); children_codes (id + name).

    Usage: Use get_code for code details; use list_quotations (code_id) to retrieve the quotations of a code.")]
        [McpServerTool(
            Name = "get_code",
            Title = "Get Code",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(GetCodeResponse)
        )]
        public static async Task<CallToolResult> GetCodeAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Code UUID (from list_codes). Mutually exclusive with code_name.")]
            string code_id = "",
            [Description("Exact code name (case-insensitive). Mutually exclusive with code_id.")]
            string code_name = "",
            CancellationToken cancellationToken = default)
        {
            // Follows the same order as the other getters: project, then the id/name rule, then
            // the lookup.
            var (projectError, project) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;

            var resolvedProject = project!;

            var (paramError, lookup) = ValidateEntityLookup(
                code_id, code_name, "code_id", "code_name", "list_codes");
            if (paramError is not null) return paramError;

            EntityLookupResult<CodeDetailDto>? lookupResult = null;
            // Any exception from the code lookup becomes service_unavailable.
            try { lookupResult = await ctx.GetCodeAsync(project_instance_id, lookup!, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while retrieving the code.",
                    "get_code",
                    RecoverMessage); }

            // Match counts map as in get_document, with the label "Code".
            return InterpretLookup(lookupResult!, lookup!, "Code", "code_id", "code_name", "list_codes",
                detail => new GetCodeResponse
                {
                    ProjectInstanceId = resolvedProject.ProjectInstanceId,
                    ProjectName = resolvedProject.ProjectName,
                    Code = detail,
                });
        }

        // ─── Tools: Networks ────────────────────────────────────────────────────────
        /// <summary>
        /// Returns a paginated list of networks in a project, with optional filtering by name, folder path, and group membership. Use this tool whenever the user asks to retrieve, browse, list, or display networks from a specific project (library). Cursor-based pagination guards against the default VS Code 1 MB tool-output limit.
        /// </summary>
        [Description(
@"    Purpose: List networks in an open project (project_instance_id from list_projects), paginated.

    Parameters: project_instance_id (required); optional filters name (case-insensitive substring), folder_path (exact path), group_id (UUID); limit, cursor, sort_by, sort_order. To filter by group name, resolve it via list_groups first, then pass group_id.

    Returns: NetworkListResponse (paginated).
    Fields per network:
    - name; folder_path; node_count (nodes in the network); comment; url (use open_entity)..
    - creator, created_at, modifier, modified_at.

    Sorting: sort_by = name (default) | created_at | modified_at | node_count; sort_order = asc (default) | desc.
    Map intent: ""by name""->name; ""newest first""->created_at/desc; ""recently modified""->modified_at/desc; ""A-Z""->name/asc; ""oldest first""->created_at/asc.

    Pagination: limit = max items per page (1-50, default 25); cursor = opaque cursor from a previous response, omit/empty for the first page.

    Always show: name, folder_path, node_count, created_at.
    If TotalCount exceeds the returned items, tell the user there are more pages and offer to fetch the next one.")]
        [McpServerTool(
            Name = "list_networks",
            Title = "List Networks",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(NetworkListResponse)
        )]
        public static async Task<CallToolResult> ListNetworksAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Case-insensitive substring filter on network name.")]
            string name = "",
            [Description("Prefix filter on folder path.")]
            string folder_path = "",
            [Description("Filter to networks in this group (UUID).")]
            string group_id = "",
            [Description("Maximum items per page (1-50). Default 25.")]
            int limit = 25,
            [Description("Opaque pagination cursor from a previous response.")]
            string cursor = "",
            [Description("Sort field. Default \"name\".")]
            string sort_by = "name",
            [Description("Sort direction. Default \"asc\".")]
            string sort_order = "asc",
            CancellationToken cancellationToken = default)
        {
            // The project is validated first.
            var (projectError, project) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;

            var resolvedProject = project!;

            // These four strings are the only sort keys ValidateSortBy accepts for networks.
            string[] validSortBy = { "name", "created_at", "modified_at", "member_count" };

            var sortByError = ValidateSortBy(sort_by, validSortBy);
            if (sortByError is not null) return sortByError;

            var sortOrderError = ValidateSortOrder(sort_order);
            if (sortOrderError is not null) return sortOrderError;

            int clampedLimit = ClampLimit(limit);
            int offset = DecodeCursor(cursor);

            var listParams = BuildListParams(name, folder_path, group_id, offset, clampedLimit, sort_by, sort_order);

            PaginatedResult<NetworkDto> page;
            // The context receives the shared list parameters built from the tool arguments.
            try { page = await ctx.ListNetworksAsync(project_instance_id, listParams, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while retrieving the network views.",
                    "list_networks",
                    RecoverMessage); }

            // The network page is returned with the resolved project and the next cursor.
            return StructuredResult(new NetworkListResponse
            {
                ProjectInstanceId = resolvedProject.ProjectInstanceId,
                ProjectName = resolvedProject.ProjectName,
                Items = page.Items,
                TotalCount = page.TotalCount,
                NextCursor = BuildNextCursor(offset, page.Items.Count, page.TotalCount),
            });
        }

        /// <summary>
        /// Retrieves the details of a single network, looked up by ID or by name. Use this tool when the user selects a network, to retrieve full details of the selected network.
        /// </summary>
        [Description(
@"    Purpose: Retrieve full details of a single network, looked up by ID or by name.

    Parameters: project_instance_id (required); provide one of network_id (from list_networks) or network_name (case-insensitive; if several share the name, ask the user which). Mutually exclusive.

    Returns: GetNetworkResponse.
    Fields:
    - name; folder_path; node_count; comment; url (use open_entity)..
    - creator, created_at, modifier, modified_at.
    - nodes (id + name of nodes in the network); groups (id + name); linked_memos (id + name).")]
        [McpServerTool(
            Name = "get_network",
            Title = "Get Network",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(GetNetworkResponse)
        )]
        public static async Task<CallToolResult> GetNetworkAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Network view UUID (from list_networks). Mutually exclusive with network_name.")]
            string network_id = "",
            [Description("Exact network view name (case-insensitive). Mutually exclusive with network_id.")]
            string network_name = "",
            CancellationToken cancellationToken = default)
        {
            // Validates the project, then the id/name rule, as the other getters do.
            var (projectError, project) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;

            var resolvedProject = project!;

            var (paramError, lookup) = ValidateEntityLookup(
                network_id, network_name, "network_id", "network_name", "list_networks");
            if (paramError is not null) return paramError;

            EntityLookupResult<NetworkDetailDto>? lookupResult = null;
            // Any exception from the network lookup becomes service_unavailable.
            try { lookupResult = await ctx.GetNetworkAsync(project_instance_id, lookup!, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while retrieving the network view.",
                    "get_network",
                    RecoverMessage); }

            // Match counts map as in get_document, with the label "Network".
            return InterpretLookup(lookupResult!, lookup!, "Network", "network_id", "network_name", "list_networks",
                detail => new GetNetworkResponse
                {
                    ProjectInstanceId = resolvedProject.ProjectInstanceId,
                    ProjectName = resolvedProject.ProjectName,
                    Network = detail,
                });
        }

        // ─── Tools: Quotations ───────────────────────────────────────────────────────
        /// <summary>
        /// Returns a paginated list of quotations for a project, with optional filtering by document/memo, code, uncoded status, and type. Use this tool whenever the user asks to retrieve, browse, list, or display quotations from a specific project (library). Cursor-based pagination guards against the default VS Code 1 MB tool-output limit.
        /// </summary>
        [Description(
@"    Purpose: List quotations in an open project (project_instance_id from list_projects), paginated. A quotation is a marked segment of a document or memo; it may be coded (one or more codes) or uncoded.

    Parameters: project_instance_id (required); optional filters document_id, memo_id, code_id (UUIDs), uncoded (bool, default false; mutually exclusive with code_id), type (text|image|geo|audio|video); limit, cursor, sort_by, sort_order.

    Returns: QuotationListResponse (paginated).
    Fields per quotation:
    - name; type (text, image, audio, video, geo); source (document/memo it belongs to); location (char offsets for text, timestamp for audio/video, coordinates for geo, row/column plus offsets within the cell for a survey); comment; url (use open_entity).
    - creator, created_at, modifier, modified_at.

    A survey quotation covers the text of a cell, so it reports type ""text"" - filter with type: text to include them - while its location reports kind ""survey"" with the cell it sits in. There is no ""survey"" quotation type.

    Sorting: sort_by = source (default) | created_at | codes; sort_order = asc (default) | desc.
    Map intent: ""by source""->source; ""by codes""->codes; ""newest first""->created_at/desc.
    Sorting by source puts the survey quotations of each document in cell order: row, then column, then offset.

    Pagination: limit = max items per page (1-50, default 25); cursor = opaque cursor from a previous response, omit/empty for the first page.

    Always show: name, type, location, created_at.
    If TotalCount exceeds the returned items, tell the user there are more pages and offer to fetch the next one.")]
        [McpServerTool(
            Name = "list_quotations",
            Title = "List Quotations",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(QuotationListResponse)
        )]
        public static async Task<CallToolResult> ListQuotationsAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Filter to quotations in this document (UUID).")]
            string document_id = "",
            [Description("Filter to quotations in this memo (UUID).")]
            string memo_id = "",
            [Description("Filter to quotations coded with this code (UUID).")]
            string code_id = "",
            [Description("If true, return only quotations with zero codes. Mutually exclusive with code_id.")]
            bool uncoded = false,
            [Description("Filter by quotation type.")]
            string type = "",
            [Description("Maximum items per page (1-50). Default 25.")]
            int limit = 25,
            [Description("Opaque pagination cursor from a previous response.")]
            string cursor = "",
            [Description("Sort field. Default \"source\".")]
            string sort_by = "source",
            [Description("Sort direction. Default \"asc\".")]
            string sort_order = "asc",
            CancellationToken cancellationToken = default)
        {
            var (projectError, project) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;

            // The remaining checks run in a fixed order: code_id against uncoded, then sort, then
            // type, then whether each id filter exists, and the first failure is returned. The
            // mutual-exclusion test treats only null and "" as an absent code_id.
            var resolvedProject = project!;

            // ── uncoded / code_id mutually exclusive ──
            if (!string.IsNullOrEmpty(code_id) && uncoded)
                return ErrorResult("invalid_parameter",
                    "Parameters 'code_id' and 'uncoded' are mutually exclusive.",
                    "uncoded",
                    "Use code_id to filter by a specific code, OR uncoded=true to find uncoded quotations, but not both.");

            // ── sort ──
            string[] validSortBy = { "source", "created_at", "codes" };

            // Quotations accept only three sort keys: source, created_at and codes.
            var sortByError = ValidateSortBy(sort_by, validSortBy);
            if (sortByError is not null) return sortByError;

            var sortOrderError = ValidateSortOrder(sort_order);
            if (sortOrderError is not null) return sortOrderError;

            // ── type filter ──
            var typeError = ValidateQuotationType(type);
            // A type outside the five allowed values is rejected before any existence check
            // reaches the context.
            if (typeError is not null) return typeError;

            // ── filter/scope validation ──
            if (!string.IsNullOrEmpty(document_id))
            {
                // Each id filter is confirmed to exist before listing, so an unknown document id
                // gives not_found rather than an empty page. A failing existence call is reported
                // exactly like a missing document.
                bool documentExists = false;
                try { documentExists = await ctx.DocumentExistsAsync(project_instance_id, document_id, cancellationToken); }
                catch (Exception) {
                    return ErrorResult("not_found",
                        $"Document '{document_id}' not found in this project.",
                        "document_id",
                        "Call list_documents to find valid document IDs."); }
                // The context reported no such document in this project.
                if (!documentExists)
                    return ErrorResult("not_found",
                        $"Document '{document_id}' not found in this project.",
                        "document_id",
                        "Call list_documents to find valid document IDs.");
            }

            // The memo filter goes through the same two-step check as the document filter: an
            // exception and a false result give the same not_found.
            if (!string.IsNullOrEmpty(memo_id))
            {
                bool memoExists = false;
                try { memoExists = await ctx.MemoExistsAsync(project_instance_id, memo_id, cancellationToken); }
                catch (Exception) {
                    return ErrorResult("not_found",
                        $"Memo '{memo_id}' not found in this project.",
                        "memo_id",
                        "Call list_memos to find valid memo IDs."); }
                if (!memoExists)
                    return ErrorResult("not_found",
                        $"Memo '{memo_id}' not found in this project.",
                        "memo_id",
                        "Call list_memos to find valid memo IDs.");
            }

            // The code filter is checked the same way. When uncoded is true, code_id is already
            // known to be empty, so this block does not run.
            if (!string.IsNullOrEmpty(code_id))
            {
                bool codeExists = false;
                try { codeExists = await ctx.CodeExistsAsync(project_instance_id, code_id, cancellationToken); }
                catch (Exception) {
                    return ErrorResult("not_found",
                        $"Code '{code_id}' not found in this project.",
                        "code_id",
                        "Call list_codes to find valid code IDs."); }
                if (!codeExists)
                    return ErrorResult("not_found",
                        $"Code '{code_id}' not found in this project.",
                        "code_id",
                        "Call list_codes to find valid code IDs.");
            }

            // ── decode cursor and fetch ──
            int clampedLimit = ClampLimit(limit);
            // Offset and clamped limit are computed only after every filter has passed.
            int offset = DecodeCursor(cursor);

            // Built directly rather than through BuildListParams. Blank ids become null, uncoded
            // passes unchanged, and type is lower-cased before NullIfEmpty. Example: type "Audio"
            // becomes "audio", and type "" becomes null, meaning no type filter.
            var listParams = new QuotationListParams
            {
                DocumentId = NullIfEmpty(document_id),
                MemoId = NullIfEmpty(memo_id),
                CodeId = NullIfEmpty(code_id),
                Uncoded = uncoded,
                Type = NullIfEmpty(type?.ToLowerInvariant()),
                Offset = offset,
                Limit = clampedLimit,
                SortBy = sort_by.Trim().ToLowerInvariant(),
                SortOrder = sort_order.Trim().ToLowerInvariant(),
            };

            PaginatedResult<QuotationDto>? page = null;
            // Any exception while listing becomes service_unavailable against list_quotations.
            try { page = await ctx.ListQuotationsAsync(project_instance_id, listParams, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while retrieving the quotations.",
                    "list_quotations",
                    RecoverMessage); }

            // The quotation page is returned with the resolved project and the next cursor.
            return StructuredResult(new QuotationListResponse
            {
                ProjectInstanceId = resolvedProject.ProjectInstanceId,
                ProjectName = resolvedProject.ProjectName,
                Items = page!.Items,
                TotalCount = page.TotalCount,
                NextCursor = BuildNextCursor(offset, page.Items.Count, page.TotalCount),
            });
        }

        /// <summary>
        /// Retrieves the details of a single quotation, looked up by ID or by name. Use this tool when the user selects a quotation, to retrieve full details of the selected quotation.
        /// </summary>
        [Description(
@"    Purpose: Retrieve full details of a single quotation, looked up by ID or by name.

    Parameters: project_instance_id (required); provide one of quotation_id (from list_quotations) or quotation_name (case-insensitive; if several share the name, ask the user which). Mutually exclusive.

    Returns: GetQuotationResponse.
    Fields:
    - name; type (text, image, audio, video, geo); source (document/memo); location (char offsets for text, timestamp for audio/video, coordinates for geo, row/column plus offsets within the cell for a survey); comment; url (use open_entity).
    - content (a preview of at most 120 characters, for a text quotation and for a survey cell; empty for non-text); resource_path (file path to the source document file).
    A survey quotation reports type ""text"" with a location of kind ""survey"": there is no ""survey"" quotation type.
    - creator, created_at, modifier, modified_at.
    - codes (id + name coding this quotation); linked_quotations (id + name); linked_memos (id + name).")]
        [McpServerTool(
            Name = "get_quotation",
            Title = "Get Quotation",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(GetQuotationResponse)
        )]
        public static async Task<CallToolResult> GetQuotationAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Quotation UUID (from list_quotations). Mutually exclusive with quotation_name.")]
            string quotation_id = "",
            [Description("Exact quotation name (case-insensitive). Mutually exclusive with quotation_id.")]
            string quotation_name = "",
            CancellationToken cancellationToken = default)
        {
            // Validates the project, then the id/name rule, in the same order as the other
            // getters.
            var (projectError, project) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;

            var resolvedProject = project!;

            var (paramError, lookup) = ValidateEntityLookup(
                quotation_id, quotation_name, "quotation_id", "quotation_name", "list_quotations");
            if (paramError is not null) return paramError;

            EntityLookupResult<QuotationDetailDto>? lookupResult = null;
            // Any exception from the quotation lookup becomes service_unavailable.
            try { lookupResult = await ctx.GetQuotationAsync(project_instance_id, lookup!, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while retrieving the quotation.",
                    "get_quotation",
                    RecoverMessage); }

            // Match counts map as in get_document, with the label "Quotation".
            return InterpretLookup(lookupResult!, lookup!, "Quotation", "quotation_id", "quotation_name", "list_quotations",
                detail => new GetQuotationResponse
                {
                    ProjectInstanceId = resolvedProject.ProjectInstanceId,
                    ProjectName = resolvedProject.ProjectName,
                    Quotation = detail,
                });
        }

        /// <summary>
        /// Retrieves the project info, looked up by ID or by name. Use this tool when the user want to inspect details of a project.
        /// </summary>
        [Description(
@"            Purpose: Retrieve full details of a single project, looked up by ID or by name.

            Parameters: provide one of project_instance_id (from list_projects) or project_name (case-insensitive). Mutually exclusive.

            Returns: GetProjectResponse.
            Fields:
            - name; state (available, open), cloud_status (local only, cloud only, local and cloud, local and cloud - local newer, local and cloud - cloud newer, uploading, downloading)
            - created_at, modified_at, last_opened_at.
            - document_count, code_count, memo_count, network_count, quotation_count - totals within the project.")]
        [McpServerTool(
            Name = "get_project",
            Title = "Get Project",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(GetProjectResponse)
        )]
        public static async Task<CallToolResult> GetProjectAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.. Mutually exclusive with project_name.")]
            string project_instance_id = "",
            [Description("Exact project name (case-insensitive). Mutually exclusive with project_instance_id.")]
            string project_name = "",
            CancellationToken cancellationToken = default)
        {
            // Import-token intercept: a token matches no project, so any id the
            // caller passes may BE one. Consult the import status BEFORE the
            // normal lookup so the caller gets typed errors instead of a
            // generic not_found.
            if (!string.IsNullOrWhiteSpace(project_instance_id))
            {
                // Only a non-blank id is checked against imports; a call by project_name alone
                // skips this block. No ValidateProject call is made, because a token never
                // resolves as an open project.
                ImportStatusDto? importStatus = null;
                try
                {
                    // Any exception here is swallowed and importStatus stays null, so the call
                    // goes on to the normal lookup.
                    importStatus = await ctx.GetImportStatusAsync(project_instance_id, cancellationToken);
                }
                catch (Exception)
                {
                    // Fail-soft to the normal path below, which reports
                    // not_found for the unknown token.
                }

                // A non-null status means the id is an import token. Status strings are compared
                // ordinally, so only exactly "failed" and "importing" are special, and any other
                // value is taken to mean the import finished.
                if (importStatus is not null)
                {
                    // A failed import becomes import_failed, using the stored error message or a
                    // fixed fallback text.
                    if (string.Equals(importStatus.Status, "failed", StringComparison.Ordinal))
                    {
                        return ErrorResult(
                            "import_failed",
                            string.IsNullOrEmpty(importStatus.ErrorMessage) ? "The import failed." : importStatus.ErrorMessage,
                            "project_instance_id",
                            "The import did not complete. Start a new import_project.");
                    }

                    // While importing, a placeholder is returned: an empty ProjectInstanceId, the
                    // pending name, and a detail whose State is "importing".
                    if (string.Equals(importStatus.Status, "importing", StringComparison.Ordinal))
                    {
                        return StructuredResult(new GetProjectResponse
                        {
                            ProjectInstanceId = string.Empty,
                            ProjectName = importStatus.ProjectName,
                            Project = new ProjectDetailDto
                            {
                                Name = importStatus.ProjectName,
                                State = "importing",
                            },
                        });
                    }

                    // Otherwise the import finished: return the imported project
                    // so the client can switch to it directly.
                    return StructuredResult(new GetProjectResponse
                    {
                        ProjectInstanceId = importStatus.Project?.ProjectInstanceId ?? string.Empty,
                        ProjectName = importStatus.Project?.Name ?? importStatus.ProjectName,
                        Project = importStatus.Project,
                    });
                }
                // No active or terminal import by this token -> normal project
                // lookup below.
            }

            // Reached for names, for ids that are not import tokens, and after a swallowed
            // exception. The usual exactly-one rule applies here.
            var (paramError, lookup) = ValidateEntityLookup(
                project_instance_id, project_name, "project_instance_id", "project_name", "list_projects");
            if (paramError is not null) return paramError;

            EntityLookupResult<ProjectDetailDto>? lookupResult = null;
            // The lookup needs no project id, since the project is what is being resolved, and no
            // ValidateProject call is made, so the project need not be open.
            try { lookupResult = await ctx.GetProjectAsync(lookup!, cancellationToken); }
            catch (Exception) {
                // Any exception becomes service_unavailable, with a hint to check the id or name
                // through list_projects.
                return ErrorResult("service_unavailable",
                    $"An error occurred while retrieving the project.",
                    "get_project",
                    "Call list_projects to verify the project ID or name, then retry."); }

            // The id and name come from the detail itself, unlike the project-scoped getters,
            // which copy them from ValidateProject.
            return InterpretLookup(lookupResult!, lookup!, "Project", "project_instance_id", "project_name", "list_projects",
                detail => new GetProjectResponse
                {
                    ProjectInstanceId = detail.ProjectInstanceId,
                    ProjectName = detail.Name,
                    Project = detail,
                });
        }

        // ─── Tools: Document groups ─────────────────────────────────────────────────────────
        /// <summary>
        /// Returns a project's groups, filtered by entity type (document, memo, code, or network), with optional name filtering. Use this tool whenever the user asks to retrieve, browse, list, or display groups from a specific project (library). Cursor-based pagination guards against the default VS Code 1 MB tool-output limit.
        /// </summary>
        [Description(
@"    Purpose: List groups of a given entity type in an open project (project_instance_id from list_projects), paginated.

    Parameters: project_instance_id (required); entity_type (required: document | memo | code | network); optional name (case-insensitive substring); limit, cursor, sort_by, sort_order.

    Returns: GroupListResponse (paginated).
    Fields per group:
    - name; entity_type (type of entities the group holds); member_count; comment.
    - creator, created_at, modifier, modified_at.

    Sorting: sort_by = name (default) | created_at | member_count; sort_order = asc (default) | desc.
    Map intent: ""by name""->name; ""newest first""->created_at/desc; ""A-Z""->name/asc; ""most members""->member_count/desc.

    Pagination: limit = max items per page (1-50, default 25); cursor = opaque cursor from a previous response, omit/empty for the first page.

    Always show: name, entity_type, member_count, created_at.
    If TotalCount exceeds the returned items, tell the user there are more pages and offer to fetch the next one.")]
        [McpServerTool(
            Name = "list_groups",
            Title = "List Groups",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(GroupListResponse)
        )]
        public static async Task<CallToolResult> ListGroupsAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Group type.")]
            string entity_type,
            [Description("Case-insensitive sub string filter on group name.")]
            string name = "",
            [Description("Maximum items per page (1-50). Default 25.")]
            int limit = 25,
            [Description("Opaque pagination cursor from a previous response.")]
            string cursor = "",
            [Description("Sort field. Default \"name\".")]
            string sort_by = "name",
            [Description("Sort direction. Default \"asc\".")]
            string sort_order = "asc",
            CancellationToken cancellationToken = default)
        {
            // The project is validated before entity_type and the sort values.
            var (projectError, project) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;

            var resolvedProject = project!;

            // ── entity_type validation (group-tool-specific vocabulary) ──
            if (string.IsNullOrWhiteSpace(entity_type))
                return ErrorResult("missing_parameter",
                    "Required parameter 'entity_type' is missing.",
                    "entity_type",
                    "Provide one of: \"document\", \"memo\", \"code\", \"network\".");

            // The type is trimmed and lower-cased, so " Memo " becomes "memo". Unlike
            // list_folders, an empty type was rejected above rather than meaning all types.
            string et = entity_type.Trim().ToLowerInvariant();
            // The error echoes the normalized type rather than the raw argument.
            if (Array.IndexOf(new[] { "document", "memo", "code", "network" }, et) < 0)
                return ErrorResult(
                    "invalid_parameter",
                    $"Invalid entity_type '{et}'. Must be one of: document, memo, code, network.",
                    "entity_type",
                    "Provide one of: \"document\", \"memo\", \"code\", \"network\".");

            // ── sort ──
            string[] validSortBy = { "name", "created_at", "member_count" };

            // Groups accept only name, created_at and member_count as sort keys.
            var sortByError = ValidateSortBy(sort_by, validSortBy);
            if (sortByError is not null) return sortByError;

            var sortOrderError = ValidateSortOrder(sort_order);
            if (sortOrderError is not null) return sortOrderError;

            int clampedLimit = ClampLimit(limit);
            int offset = DecodeCursor(cursor);

            // A ListParams is built by hand with only name, paging and sort. Folder path and group
            // filter are not set, and the normalized type goes to the context separately.
            var listParams = new ListParams
            {
                Name = NullIfEmpty(name),
                Offset = offset,
                Limit = clampedLimit,
                SortBy = sort_by.Trim().ToLowerInvariant(),
                SortOrder = sort_order.Trim().ToLowerInvariant(),
            };

            PaginatedResult<GroupDto>? page = null;
            // Any exception while listing groups becomes service_unavailable against list_groups.
            try { page = await ctx.ListGroupsAsync(project_instance_id, et, listParams, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while retrieving the groups.",
                    "list_groups",
                    RecoverMessage); }

            // The group page is returned with the resolved project and the next cursor.
            return StructuredResult(new GroupListResponse
            {
                ProjectInstanceId = resolvedProject.ProjectInstanceId,
                ProjectName = resolvedProject.ProjectName,
                Items = page!.Items,
                TotalCount = page.TotalCount,
                NextCursor = BuildNextCursor(offset, page.Items.Count, page.TotalCount),
            });
        }

        /// <summary>
        /// Retrieves the details of a single document group, looked up by ID or by name. Use this tool when the user selects a document group, to retrieve full details of the selected group.
        /// </summary>
        [Description(
@"    Purpose: Retrieve full details of a single document group, looked up by ID or by name.

    Parameters: project_instance_id (required); provide one of group_id (from list_groups) or group_name (case-insensitive; if several share the name, ask the user which). Mutually exclusive.

    Returns: GetGroupResponse.
    Fields:
    - name; comment; is_smart (whether the group is a smart group).
    - creator, created_at, modifier, modified_at.
    - member_count - total members.
    - members - list of documents contained in the group.")]
        [McpServerTool(
            Name = "get_document_group",
            Title = "Get Document Group",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(GetGroupResponse)
        )]
        public static async Task<CallToolResult> GetDocumentGroupAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Document group UUID (from list_groups). Mutually exclusive with group_name.")]
            string group_id = "",
            [Description("Exact document group name (case-insensitive). Mutually exclusive with group_id.")]
            string group_name = "",
            CancellationToken cancellationToken = default)
        {
            // Delegates with "document" and the context's document-group lookup. The three sibling
            // tools differ only in these two arguments.
            return await GetGroupCore(ctx, project_instance_id, group_id, group_name, "document", ctx.GetDocumentGroupAsync, cancellationToken);
        }

        /// <summary>
        /// Retrieves the details of a single memo group, looked up by ID or by name. Use this tool when the user selects a memo group, to retrieve full details of the selected group.
        /// </summary>
        [Description(
@"    Purpose: Retrieve full details of a single memo group, looked up by ID or by name.

    Parameters: project_instance_id (required); provide one of group_id (from list_groups) or group_name (case-insensitive; if several share the name, ask the user which). Mutually exclusive.

    Returns: GetGroupResponse.
    Fields:
    - name; comment; is_smart (whether the group is a smart group).
    - creator, created_at, modifier, modified_at.
    - member_count - total members.
    - members - list of memos contained in the group.")]
        [McpServerTool(
            Name = "get_memo_group",
            Title = "Get Memo Group",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(GetGroupResponse)
        )]
        public static async Task<CallToolResult> GetMemoGroupAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("The group instance ID as returned in list_groups or get_group.")]
            string group_id = "",
            [Description("Exact memo group name (case-insensitive). Mutually exclusive with group_id.")]
            string group_name = "",
            CancellationToken cancellationToken = default)
        {
            // Same delegation, with "memo" and the memo-group lookup, which gives labels such as
            // "Memo group".
            return await GetGroupCore(ctx, project_instance_id, group_id, group_name, "memo", ctx.GetMemoGroupAsync, cancellationToken);
        }

        /// <summary>
        /// Retrieves the details of a single code group, looked up by ID or by name. Use this tool when the user selects a code group, to retrieve full details of the selected group.
        /// </summary>
        [Description(
@"    Purpose: Retrieve full details of a single code group, looked up by ID or by name.

    Parameters: project_instance_id (required); provide one of group_id (from list_groups) or group_name (case-insensitive; if several share the name, ask the user which). Mutually exclusive.

    Returns: GetGroupResponse.
    Fields:
    - name; comment; is_smart (whether the group is a smart group).
    - creator, created_at, modifier, modified_at.
    - member_count - total members.
    - members - list of codes contained in the group.")]
        [McpServerTool(
            Name = "get_code_group",
            Title = "Get Code Group",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(GetGroupResponse)
        )]
        public static async Task<CallToolResult> GetCodeGroupAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Code group UUID (from list_groups). Mutually exclusive with group_name.")]
            string group_id = "",
            [Description("Exact code group name (case-insensitive). Mutually exclusive with group_id.")]
            string group_name = "",
            CancellationToken cancellationToken = default)
        {
            // Same delegation, with "code" and the code-group lookup.
            return await GetGroupCore(ctx, project_instance_id, group_id, group_name, "code", ctx.GetCodeGroupAsync, cancellationToken);
        }

        /// <summary>
        /// Retrieves the details of a single network group, looked up by ID or by name. Use this tool when the user selects a network group, to retrieve full details of the selected group.
        /// </summary>
        [Description(
@"    Purpose: Retrieve full details of a single network group, looked up by ID or by name.

    Parameters: project_instance_id (required); provide one of group_id (from list_groups) or group_name (case-insensitive; if several share the name, ask the user which). Mutually exclusive.

    Returns: GetGroupResponse.
    Fields:
    - name; comment; is_smart (whether the group is a smart group).
    - creator, created_at, modifier, modified_at.
    - member_count - total members.
    - members - list of networks contained in the group.")]
        [McpServerTool(
            Name = "get_network_group",
            Title = "Get Network Group",
            ReadOnly = true,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(GetGroupResponse)
        )]
        public static async Task<CallToolResult> GetNetworkGroupAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Network group UUID (from list_groups). Mutually exclusive with group_name.")]
            string group_id = "",
            [Description("Exact network group name (case-insensitive). Mutually exclusive with group_id.")]
            string group_name = "",
            CancellationToken cancellationToken = default)
        {
            // Same delegation, with "network" and the network-group lookup.
            return await GetGroupCore(ctx, project_instance_id, group_id, group_name, "network", ctx.GetNetworkGroupAsync, cancellationToken);
        }

        /// <summary>
        /// Creates a folder to organize entity types (document, code, memo, network).
        /// </summary>
        [Description(
@"    Purpose: Create a typed folder to organise entities of one kind. Idempotent - if a folder with the same name already exists at the path, it is returned without duplicating.

    Parameters:
    - project_instance_id (required).
    - folder_name (required) - display name.
    - entity_type (required) - document | memo | code | network.
    - folder_path (optional) - parent folder path (e.g. ""Reports/2024""); omit for the root of the entity type's tree.
    - comment (optional) - free-text note.

    Returns: NewFolderResponse.
    Fields:
    - folder_id - ID of the created/existing folder; use it in later operations.
    - folder_name - display name as created.
    - folder_path - full path including the new folder (e.g. ""Reports/2024/Interviews"").
    - comment - the comment, if provided.

    Use cases: create a top-level document folder -> folder_name + entity_type=""document""; create a subfolder -> also set folder_path to the parent.")]
        [McpServerTool(
            Name = "create_folder",
            Title = "Create Folder",
            ReadOnly = false,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(NewFolderResponse)
        )]
        public static async Task<CallToolResult> CreateFolderAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Name of the new folder.")]
            string folder_name = "",
            [Description("An absolute path for a folder where to create the new folder.")]
            string folder_path = "",
            [Description("The type of entities contained in the folder.")]
            string entity_type = "",
            [Description("A comment for the folder.")]
            string comment = "",
            CancellationToken cancellationToken = default)
        {
            // No argument is checked here. Every value goes straight to the context, and its
            // response is returned as it is. Only an exception becomes service_unavailable.
            NewFolderResponse? response = null;
            try { response = await ctx.CreateFolderAsync(project_instance_id, folder_name, folder_path, entity_type, comment, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while creating the folder.",
                    "create_folder",
                    RecoverMessage); }

            // Whatever the context reports, success or failure, is serialized as a normal result.
            return StructuredResult(response);
        }

        /// <summary>
        /// Moves a document/code/memo/network into a destination folder, or reparents a folder.
        /// </summary>
        [Description(
@"Purpose: Move a leaf entity into a folder, or reparent a folder (with all its contents), within one typed tree (code, document, memo, network). Path-based addressing; an empty/omitted target_folder_path means the tree root. Idempotent - moving to the current location succeeds as a no-op.

Parameters:
- project_instance_id (required); entity_type (required: code|document|memo|network).
- item_kind (optional, default ""entity"") - ""entity"" moves one leaf entity (requires entity_id); ""folder"" reparents a folder and its contents (requires source_folder_path). A reparented folder keeps its own name (e.g. ""Themes/Emotional"" -> target ""Archive"" becomes ""Archive/Emotional"").
- entity_id - UUID of the entity (item_kind=""entity"").
- source_folder_path - path of the folder to reparent (item_kind=""folder""), from list_folders.
- target_folder_path (optional) - destination parent path; omit/"""" for root. Must already exist (this tool does NOT auto-create; create_folder first).

Constraints: target must exist in the same tree (else target_not_found); name-conflict among same-type siblings returns name_conflict (except document entities, which allow duplicates); parent/child code relationships are unaffected.

Returns: MoveToFolderResponse.
Fields: entity_type, item_kind (echoed); id; name; old_folder_path; new_folder_path (empty string = tree root).

Error guidance: missing_entity_id; missing_source_path; entity_not_found; source_not_found; target_not_found (verify with list_folders[entity_type], create_folder if needed); name_conflict (rename_entity or pick another folder); invalid_type.")]
        [McpServerTool(
            Name = "move_to_folder",
            Title = "Move to Folder",
            ReadOnly = false,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(MoveToFolderResponse)
        )]
        public static async Task<CallToolResult> MoveToFolderAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("The folder tree to operate in. Accepted values: 'document', 'code', 'memo', 'network'.")]
            string entity_type = "",
            [Description("What to move: 'entity' (default) to move a single entity, or 'folder' to reparent a folder with its contents.")]
            string item_kind = "entity",
            [Description("UUID of the entity to move. Required when item_kind is 'entity'. Must belong to entity_type.")]
            string entity_id = "",
            [Description("Slash-delimited path of the folder to reparent (e.g. 'Themes/Emotions'). Required when item_kind is 'folder'.")]
            string source_folder_path = "",
            [Description("Slash-delimited destination parent folder path (e.g. 'Reports/2024'). Leave empty to move to the root level of the tree. The folder must already exist.")]
            string target_folder_path = "",
            CancellationToken cancellationToken = default)
        {
            MoveToFolderResponse? response = null;
            // The six arguments go through unchecked, and item_kind defaults to "entity" when the
            // client omits it.
            try { response = await ctx.MoveToFolderAsync(project_instance_id, entity_type, item_kind, entity_id, source_folder_path, target_folder_path, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while moving the item.",
                    "move_to_folder",
                    RecoverMessage); }

            // A null response gets the same service_unavailable error as an exception.
            if (response == null)
                return ErrorResult("service_unavailable",
                    $"An error occurred while moving the item.",
                    "move_to_folder",
                    RecoverMessage);

            // Status is compared ordinally. A non-success response becomes an error with the
            // context's own code, message and param, plus recovery text from MoveToFolderRecovery.
            if (!string.Equals(response.Status, "success", StringComparison.Ordinal))
                return ErrorResult(response.Code, response.Message, response.Param, MoveToFolderRecovery(response.Code));

            // On success the context's response is returned as it is.
            return StructuredResult(response);
        }

        /// <summary>
        /// Creates a memo, optionally with content and optionally members in groups.
        /// </summary>
        [McpServerTool(
            Name = "create_memo",
            Title = "Create Memo",
            ReadOnly = false,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(NewMemoResponse)
        )]
        [Description(
@"    Purpose: Create a memo (free-text analytical note), optionally with content, group memberships, and linked quotation ranges. Idempotent - if a memo with the same name exists in the folder, it is returned without duplicating.

    Parameters:
    - project_instance_id (required); memo_name (required).
    - content (optional) - initial text body; omit for blank.
    - comment (optional) - note about the memo object, separate from the body.
    - folder_path (optional) - existing memo folder; omit for root. Must already exist (create_folder with entity_type ""memo"" first).
    - group_ids (optional) - UUIDs of existing static (is_smart=false) memo groups. A single invalid id rejects the whole call - the memo is not created.
    - quotations (optional) - quotation range objects to link at creation; obtain ranges from quotation_ranges in get_document_content / get_memo_content.

    Returns: NewMemoResponse.
    Fields:
    - memo_id - ID of created/existing memo (use with get_memo, get_memo_content, list_quotations).
    - memo_name; folder_path; url (pass to get_memo_content and open_entity); content; comment.
    - quotations - id + name for created quotations (input order); empty if none.
    - groups - id + name for groups joined; empty if none.")]
        public static async Task<CallToolResult> CreateMemoAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Name of the new memo.")]
            string memo_name = "",
            [Description("An absolute path for a folder where to create the new memo.")]
            string folder_path = "",
            [Description("The content of the memo.")]
            string content = "",
            [Description("A comment for the memo.")]
            string comment = "",
            [Description("UUIDs of existing static memo groups to add the new memo to at creation time (from list_groups, entity_type \"memo\"). All groups must be is_smart=false and of entity_type \"memo\". A single invalid group_id rejects the entire call — the memo is not created. Omit to create without any group memberships.")]
            string[] group_ids = null,
            [Description("some quotation ranges to create quotations for the memo.")]
            QuotationRangeDto[] quotations = null,
            CancellationToken cancellationToken = default)
        {
            NewMemoResponse response = null;
            // group_ids and quotations default to null and are forwarded as null, not as empty
            // arrays, unlike the group tools further down.
            try { response = await ctx.CreateMemoAsync(project_instance_id, memo_name, folder_path, content, comment, group_ids, quotations, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while creating the memo.",
                    "create_memo",
                    RecoverMessage); }
            // The memo response is returned as it is.
            return StructuredResult(response);
        }

        /// <summary>
        /// Links a memo to an entity (document, code, memo, network, quotation). Entity can also be a group of the specified type.
        /// </summary>
        [McpServerTool(
            Name = "link_memo",
            Title = "Link Memo",
            ReadOnly = false,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(LinkMemoResponse)
        )]
        [Description(
@"    Purpose: Link an existing memo to another entity (document, code, memo, network, quotation, or their groups) to capture an analytical relationship. Idempotent - an existing link is returned without duplicating.

    Parameters:
    - project_instance_id (required).
    - memo_id (required) - the memo to link (from create_memo, list_memos, get_memo).
    - entity_id (required) - the target entity, from the relevant list/get tool for its type.
    - entity_type (required) - document | memo | code | network | quotation (group variants also accepted, e.g. document-group).

    Constraint: a memo cannot be linked to itself; identical memo_id and entity_id returns an error.

    Returns: LinkMemoResponse.
    Fields:
    - memo_id, memo_name, memo_url (pass to get_memo_content).
    - entity_id, entity_name, entity_type (echoed).
    - entity_url - resource url of the target (pass to get_document_content / get_memo_content where applicable and open_entity).")]
        public static async Task<CallToolResult> LinkMemoToEntityAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description(
@"The unique ID of the memo to link. Obtain this from 'create_memo', 'list_memos', or 'get_memo'.")]
            string memo_id = "",
            [Description(
@"The unique ID of the target entity to link the memo to. Obtain this from the relevant listing tool for the entity type: 
- Document ID           → 'list_documents' or 'get_document'; 
- Document GroupID      → 'list_documents' or 'get_document'; 
- Code ID               → 'list_codes' or 'get_code'; 
- Code Group ID         → 'list_codes' or 'get_code'; 
- Memo ID               → 'list_memos' or 'get_memo'; 
- Memo  GroupID         → 'list_memos' or 'get_memo'; 
- Network ID            → 'list_networks'; 
- Network Group ID      → 'list_networks'; 
- Quotation ID          → 'list_quotations'.")]
            string entity_id = "",
            [Description("The type of the target entity. Accepted values: 'document', 'code', 'memo', 'network', 'quotation'.")]
            string entity_type = "",
            CancellationToken cancellationToken = default)
        {
            // These nine types are accepted here: the five entity types plus the four group types.
            string[] validEntityTypes = { "document", "document-group", "code", "code-group", "quotation", "memo", "memo-group", "network", "network-group" };
            var tpv = ValidateEntityType(entity_type, validEntityTypes);
            // An unknown type is rejected before the context call, while empty or null passes this
            // check.
            if (tpv is not null) return tpv;
            LinkMemoResponse response = null;
            // The context receives the original entity_type, not its lower-cased form, so a
            // mixed-case value that passes validation reaches the context unchanged.
            try { response = await ctx.LinkMemoAsync(project_instance_id, memo_id, entity_id, entity_type, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while linking the memo.",
                    "link_memo",
                    RecoverMessage); }
            // The link response is returned as it is.
            return StructuredResult(response);
        }

        /// <summary>
        /// Removes an existing link between a memo and another entity (document, code, or memo) — the inverse of link_memo. 
        /// Idempotent: if no such link exists, the call still succeeds (reported as no link removed). 
        /// Note a narrow cascade: when a memo is linked to a variable-value (category-value) code and removing this link leaves that code with no links at all, 
        /// the now-orphaned variable-value code is deleted as well. 
        /// Document, memo, and quotation targets — and the associated variables themselves — are never removed.
        /// </summary>
        [McpServerTool(
            Name = "delete_link",
            Title = "Delete Link",
            ReadOnly = false,
            Destructive = true,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(DeleteLinkResponse)
        )]
        [Description(
@"    Purpose: Remove an existing link between a memo and another entity (document, code, memo, or quotation) - the inverse of link_memo. Idempotent - if no such link exists, the call still succeeds with link_removed=false and nothing is changed.

    DESTRUCTIVE: removes the memo-entity relationship. Narrow cascade: if the memo is linked to a variable-value (category-value) code and removing this link leaves that code with no remaining links, the now-orphaned variable-value code is deleted as well. document, memo, and quotation targets never cascade.

    Parameters:
    - project_instance_id (required).
    - memo_id (required) - the memo whose link is to be removed (from create_memo, list_memos, get_memo).
    - entity_id (required) - the linked entity, from the relevant list/get tool for its type.
    - entity_type (required) - document | code | memo | quotation.

    Returns: DeleteLinkResponse.
    Fields:
    - memo_id, memo_name (echoed).
    - entity_id, entity_name, entity_type (echoed).
    - link_removed - true if a link was actually deleted; false if none existed (idempotent no-op).")]
        public static async Task<CallToolResult> DeleteLinkAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description(
@"The unique ID of the memo whose link is to be removed. Obtain this from 'create_memo', 'list_memos', or 'get_memo'.")]
            string memo_id = "",
            [Description(
@"The unique ID of the linked entity to unlink from the memo. Obtain this from the relevant listing tool for the entity type:
- Document ID   → 'list_documents' or 'get_document';
- Code ID       → 'list_codes' or 'get_code';
- Memo ID       → 'list_memos' or 'get_memo';
- Quotation ID  → 'list_quotations'.")]
            string entity_id = "",
            [Description("The type of the linked entity. Accepted values: 'document', 'code', 'memo', 'quotation'.")]
            string entity_type = "",
            CancellationToken cancellationToken = default)
        {
            // Only four types are accepted here: no group types and no network.
            string[] validEntityTypes = { "document", "code", "memo", "quotation" };
            var tpv = ValidateEntityType(entity_type, validEntityTypes);
            // Validation uses the same case-insensitive, untrimmed lookup as link_memo.
            if (tpv is not null) return tpv;
            DeleteLinkResponse response = null;
            // As in link_memo, the raw entity_type is forwarded.
            try { response = await ctx.DeleteLinkAsync(project_instance_id, memo_id, entity_id, entity_type, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while deleting the link.",
                    "delete_link",
                    RecoverMessage); }
            // The delete-link response is returned as it is.
            return StructuredResult(response);
        }

        /// <summary>
        /// Creates a code (tag) to classify quotations. A code may optionally be placed in a code folder or, to nest it in an already existing hierarchy, be inserted as a child code under a parent code — both cannot be supplied at the same time.
        /// </summary>
        [McpServerTool(
            Name = "create_code",
            Title = "Create Code",
            ReadOnly = false,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(CreateCodeResponse)
        )]
        [Description(
@"    Purpose: Create a code to tag quotations - as a top-level code, inside a code folder, or as a child code under a parent code. Idempotent - an existing code at the same location is returned without duplicating.

    Parameters:
    - project_instance_id (required); code_name (required).
    - color (optional) - palette name (e.g. ""Red"", ""Dark Blue"") or ""None""; custom hex not accepted here (use set_code_color after creation).
    - folder_path (optional) - existing code folder; omit for root. Mutually exclusive with parent_id.
    - parent_id (optional) - parent code under which to nest as a child code. Mutually exclusive with folder_path. The parent must be a parent code or an independent code that codes no quotations; supplying parent_id promotes the parent to a parent code.
    - comment (optional).

    Constraints: folder_path and parent_id are mutually exclusive. Nesting under a code that already codes quotations returns an error.

    Returns: CreateCodeResponse.
    Fields:
    - code_id - ID of created/existing code (use with get_code, link_memo, list_quotations).
    - code_name; folder_path; url (use open_entity)..")]
        public static async Task<CallToolResult> CreateCodeAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("The name of the new code.")]
            string code_name = "",
            [Description(
@"The path of the folder where the code will be created. Leave empty to create at the root level. 
The folder must already exist and must be a code folder. Cannot be combined with 'parent_id'.")]
            string folder_path = "",
            [Description(
@"The unique ID of an existing parent code under which the new code is created as a category value. 
The parent must be either a category code (a code that already has category values and codes no quotations itself) 
or an independent code that has not yet coded any quotations. Providing a 'parent_id' promotes the parent to a category code if it is not one already. 
Cannot be combined with 'folder_path'.")]
            string parent_id = "",
            [Description("Optional free-text description or note attached to the code.")]
            string comment = "",
            [Description("Optional palette color name to assign to the new code (e.g. \"Red\", \"Dark Blue\"), or \"None\". Omitted or \"None\" creates a colorless code. Custom hex is not accepted here — use set_code_color after creation.")]
            string color = "",
            CancellationToken cancellationToken = default)
        {
            // Validate color resolution up front so we do not create a code we
            // then fail to paint (and to surface candidate names the same way
            // as set_code_color).
            var (colorError, colorHex) = ResolveCreateCodeColor(color);
            // Checking the color first means an invalid color creates no code at all.
            if (colorError is not null) return colorError;

            CreateCodeResponse response;
            try
            {
                // The code is created without a color. If colorHex is non-null and the status is
                // "success", ignoring case, SetCodeColorAsync then runs with the new CodeId. Both
                // calls share this try, so an exception from either gives service_unavailable.
                response = await ctx.CreateCodeAsync(project_instance_id, code_name, folder_path, parent_id, comment, cancellationToken);

                // Color only when the code was created successfully.
                if (colorHex is not null && string.Equals(response.Status, "success", StringComparison.OrdinalIgnoreCase))
                    await ctx.SetCodeColorAsync(project_instance_id, response.CodeId, colorHex, cancellationToken);
            }
            catch (Exception)
            {
                return ErrorResult("service_unavailable",
                    $"An error occurred while creating the code.",
                    "create_code",
                    RecoverMessage);
            }

            // The CreateCodeAsync response is returned, and the color call's response is not used.
            return StructuredResult(response);
        }

        /// <summary>
        /// Sets or clears the color of a code. Accepts palette color names (case-insensitive), in which case the canonical hex is applied, or a hex string. "None" clears the color. Custom colors must use #RRGGBB format.
        /// </summary>
        [McpServerTool(
            Name = "set_code_color",
            Title = "Set Code Color",
            ReadOnly = false,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(SetCodeColorResponse)
        )]
        [Description(
@"Purpose: Set, change, or clear the color of a code. Codes may be colorless. Prefer palette names (resolved to canonical hex) for consistency; use custom hex only on explicit request.

Parameters:
- project_instance_id (required); code_id (required, from list_codes/get_code).
- Exactly one of: color (palette name, or ""None"" to clear) | custom_color_hex (#RRGGBB). Both or neither -> error.

Palette (name->hex): None=colorless; Black=#000000; Red=#DC0000; Orange=#FF7800; Yellow=#FFBE00; Light Green=#46AA00; Dark Green=#008250; Turquoise=#008C96; Light Blue=#006EFF; Dark Blue=#463CC8; Purple=#8C32A0; Pink=#F00082; Brown=#966450; Gray=#6E6E6E.

Returns: SetCodeColorResponse.
Fields:
- code_id; code_name.
- color_hex - stored hex (#RRGGBB), or empty when colorless.
- color_name - canonical palette name for color_hex, or empty when non-palette/colorless.

Error guidance: missing_color (supply one); ambiguous_color (supply only one); invalid_hex (use #RRGGBB); invalid_color_name (check palette); not_found (verify code_id via list_codes).

Usage: Use create_code's color to set at creation; set_code_color to change/clear later or to apply a non-palette hex.")]
        public static async Task<CallToolResult> SetCodeColorAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("The unique ID of the code to update (from list_codes or get_code).")]
            string code_id,
            [Description("A palette color name (e.g. \"Red\", \"Dark Blue\") or \"None\" to clear the color. Mutually exclusive with custom_color_hex.")]
            string color = "",
            [Description("A hex color in #RRGGBB format (e.g. \"#4A90D9\"). Use only for non-palette colors. Mutually exclusive with color.")]
            string custom_color_hex = "",
            CancellationToken cancellationToken = default)
        {
            // The project is checked first, but the resolved project is discarded, since the
            // response comes only from the context.
            var (projectError, _) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;

            // code_id must be non-blank. This is checked before the color arguments, so a missing
            // code_id is reported even when the colors are also wrong.
            if (string.IsNullOrWhiteSpace(code_id))
                return ErrorResult("missing_parameter",
                    $"Required parameter 'code_id' is missing.",
                    "code_id",
                    "Call list_codes to get available code IDs.");

            // ── Resolve mutually-exclusive inputs ──
            var (colorError, colorHex) = ResolveColorArguments(color, custom_color_hex);
            // A color error stops the call before the context is reached.
            if (colorError is not null) return colorError;

            // colorHex == null means "clear the color" — passed through as null to the context.
            SetCodeColorResponse response = null;
            // A null colorHex, coming from "None", is passed through and clears the color.
            try { response = await ctx.SetCodeColorAsync(project_instance_id, code_id, colorHex, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while setting the code color.",
                    "set_code_color",
                    RecoverMessage); }

            // The context's color response is returned as it is.
            return StructuredResult(response);
        }

        /// <summary>
        /// Creates a new quotation on a document, which is the specific part in a document where a code is applied, or where a memo is linked to. Can also apply ready to use codes to the quotation immediately.
        /// </summary>
        [McpServerTool(
            Name = "create_quotation",
            Title = "Create Quotation",
            ReadOnly = false,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(CreateQuotationResponse)
            )]
        [Description(
@"    Purpose: Create a quotation marking a segment of a document or memo (text range, image region, time span, geo point, or survey cell), optionally assigning codes.

    Parameters:
    - project_instance_id (required).
    - source_id (required) - document or memo ID (from list_documents/get_document/list_memos/get_memo).
    - location (required) - a range object; structure depends on media type.
    - codes (optional) - code IDs to assign now; ineligible ones are returned in ignored_codes (not an error).
    - comment (optional).

    Location by type:
    - Text:       { ""kind"": ""text"",      ""start"": int, ""end"": int }
    - PDF text:   { ""kind"": ""pdf_text"",  ""start"": int, ""end"": int }
    - Image:      { ""kind"": ""image"",     ""x"": number, ""y"": number, ""width"": number, ""height"": number }
    - PDF Image:  { ""kind"": ""pdf_image"", ""x"": number, ""y"": number, ""width"": number, ""height"": number, ""page"": int }
    - Audio:      { ""kind"": ""audio"",     ""start_ms"": int, ""end_ms"": int }
    - Video:      { ""kind"": ""video"",     ""start_ms"": int, ""end_ms"": int }
    - Geo:        { ""kind"": ""geo"",       ""longitude"": float, ""latitude"": float }
    - Survey:     { ""kind"": ""survey"",    ""row"": int, ""column"": int, ""start"": int, ""end"": int }
    `start`/`end` are char indices (from get_document_content), inclusive of start and of end for the text types. Audio and video take milliseconds in `start_ms`/`end_ms`. Rectangle values are in the image's own pixels, with x/y at its top left. Geo uses WGS84.

    Survey: the cell is addressed by its zero-based row and column as get_document_content reports them, and start/end count characters in that cell's own text - end exclusive - not in the CSV that get_document_content returns, whose quoting would shift them. A quotation covers one cell and no more, and only a column get_document_content reports as codable accepts one: the open-ended questions, since the name and closed-question columns are represented as codes. An unanswered cell holds no text, so nothing can be quoted in it.

    Returns: CreateQuotationResponse.
    Fields:
    - source_id; quotation_id (use with list_quotations, link_memo, add_codes_to_quotation).
    - content (<=120 chars for text and for a survey cell; empty otherwise); location (resolved); url (use open_entity).
    - codes (assigned); ignored_codes (could not be applied - resolve via list_codes/get_code).")]
        public static async Task<CallToolResult> CreateQuotationAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("The ID of the document or memo in which to create the quotation. Obtain this from 'list_documents', 'get_document', 'list_memos', or 'get_memo'.")]
            string source_id = "",
            [Description("The range or location within the source document or memo to create the quotation.")]
            QuotationRangeDto location = null,
            [Description(
@"    List of code IDs to assign to the new quotation at creation time. 
    Only independent codes or category values that are eligible to code quotations may be provided. 
    Obtain valid code IDs from 'list_codes' or 'get_code'. Any codes that cannot be applied 
    are returned in 'ignored_codes' rather than causing the whole call to fail. 
    Leave null to create the quotation without any codes.")]
            string[] codes = null,
            [Description("Optional free-text description or note attached to the code.")]
            string comment = "",
            CancellationToken cancellationToken = default)
        {
            CreateQuotationResponse response = null;
            // source_id, location, codes and comment are forwarded unchecked, and location and
            // codes may be null.
            try { response = await ctx.CreateQuotationAsync(project_instance_id, source_id, location, codes, comment, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while creating the quotation.",
                    "create_quotation",
                    RecoverMessage); }
            // The quotation response, including any ignored codes, is returned as it is.
            return StructuredResult(response);
        }

        /// <summary>
        /// Adds one or more additional codes to an existing quotation.
        /// </summary>
        [McpServerTool(
            Name = "add_codes_to_quotation",
            Title = "Add Codes to Quotation",
            ReadOnly = false,
            Destructive = false,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(AddCodesToQuotationResponse)
        )]
        [Description(
@"    Purpose: Assign one or more codes to an existing quotation (after creation, or to add more codes). Idempotent - codes already assigned are silently kept, no duplicates.

    Parameters:
        - project_instance_id (required).
    - quotation_id (required) - from create_quotation, list_quotations, or get_document.
    - codes (required) - one or more code IDs (from list_codes/get_code). Only independent codes or eligible child codes can code; parent codes are returned in ignored_codes.

    Returns: AddCodesToQuotationResponse.
    Fields:
    - quotation_id.
    - content (<=120 chars for text and for a survey cell; empty otherwise).
    - location - location object in the source's media format.
    - codes - complete list now assigned (including pre-existing).
    - ignored_codes - input codes that could not be applied (resolve via list_codes/get_code).

 Usage: Use create_quotation with codes to do both in one step; add_codes_to_quotation to code an existing quotation; list_quotations (code_id) to find quotations of a code.")]
        public static async Task<CallToolResult> AddCodesToQuotationAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("The unique ID of the quotation to assign codes to. Obtain this from 'create_quotation', 'list_quotations', or 'get_document'.")]
            string quotation_id,
            [Description(
@"    List of one or more code IDs to assign to the quotation. 
    Obtain valid code IDs from 'list_codes' or 'get_code'. 
    At least one code ID must be provided. Only independent codes or category values 
    that are eligible to code quotations may be assigned — category codes that serve as parents in a hierarchy 
    cannot directly code quotations and will be returned in 'ignored_codes'.")]
            string[] codes = null,
            CancellationToken cancellationToken = default)
        {
            AddCodesToQuotationResponse response = null;
            // codes defaults to null and is forwarded as null, and this tool makes no at-least-one
            // check.
            try { response = await ctx.AddCodesToQuotationAsync(project_instance_id, quotation_id, codes, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while adding codes to the quotation.",
                    "add_codes_to_quotation",
                    RecoverMessage); }
            // The add-codes response is returned as it is.
            return StructuredResult(response);
        }

        /// <summary>
        /// Removes (unlinks) one or more codes from an existing quotation, without deleting the quotation or the codes themselves. Destructive. A code that is not currently assigned is reported in ignored_codes rather than causing an error.
        /// </summary>
        [McpServerTool(
            Name = "remove_codes_from_quotation",
            Title = "Remove Codes from Quotation",
            ReadOnly = false,
            Destructive = true,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(RemoveCodesFromQuotationResponse)
        )]
        [Description(
@"    Purpose: Remove (unlink) one or more codes from a quotation, without deleting the quotation or the codes. A code not currently assigned is reported in ignored_codes, not an error.

    Parameters:
    - project_instance_id (required).
    - quotation_id (required) - from create_quotation, list_quotations, or get_document.
    - codes (required) - one or more code IDs to remove (from list_codes/get_code).

    Returns: RemoveCodesFromQuotationResponse.
    Fields:
    - quotation_id.
    - content (<=120 chars for text and for a survey cell; empty otherwise).
    - location - location object in the source's media format.
    - removed_codes - codes unlinked in this call.
    - remaining_codes - codes still assigned (empty means the quotation is now uncoded).
    - ignored_codes - input codes not removed (did not exist, or were not assigned).

    Usage: This is destructive - confirm with the user first. To uncode entirely, fetch all assigned codes (list_quotations/get_document) and pass them all. Use list_quotations (uncoded=true) to verify the result.")]
        public static async Task<CallToolResult> RemoveCodesFromQuotationAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("The unique ID of the quotation to remove codes from. Obtain this from 'create_quotation', 'list_quotations', or 'get_document'.")]
            string quotation_id,
            [Description(
@"    List of one or more code IDs to remove from the quotation. 
    Obtain valid code IDs from 'list_codes' or 'get_code'. 
    At least one code ID must be provided. Code IDs that are not currently assigned to 
    the quotation are reported in 'ignored_codes' and do not cause an error.")]
            string[] codes = null,
            CancellationToken cancellationToken = default)
        {
            RemoveCodesFromQuotationResponse response = null;
            // Like add_codes_to_quotation, a null codes array is forwarded unchanged.
            try { response = await ctx.RemoveCodesFromQuotationAsync(project_instance_id, quotation_id, codes, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while removing codes from the quotation.",
                    "remove_codes_from_quotation",
                    RecoverMessage); }
            // The remove-codes response is returned as it is.
            return StructuredResult(response);
        }

        /// <summary>
        /// Renames any entity (project, document, memo, code, network, folder, group, quotation, link) in an open project. For the project entity type, identifies by project_instance_id and ignores entity_id. 
        /// Stricter rules apply to projects: a project cannot be renamed while open (project_open error), and password-protected projects cannot be renamed (password_required). No project needs to be open in the session for this tool to work.
        /// </summary>
        [Description(
@"    Purpose: Rename any entity - project, document, memo, code, network, folder, group, quotation, or link. Idempotent - if the entity already has the name, it succeeds with no change.

    Parameters:
    - project_instance_id (required).
    - entity_id (required) - from the relevant list/create tool.
    - entity_type (required) - project | document | memo | code | network | folder | quotation | link, or group variants (document-group, code-group, memo-group, network-group).
    - new_name (required).

    Naming constraints: for document/memo/code/network the new name must be unique within the entity's current folder; for all other types it must be unique across the whole project. A conflict returns an error - check existing names first if unsure.

    For entity_type project, the project is identified by project_instance_id and entity_id is ignored. The project must be closed before renaming - attempting to rename the currently-open project returns error project_open. Password-protected projects cannot be renamed and return password_required. No project needs to be open in the session for this operation.

    Returns: RenameEntityResponse.
    Fields:
    - success (bool); error_code (empty on success; e.g. name_conflict, entity_not_found, invalid_type); error_message.
    - entity_id, entity_type (echoed); old_name; new_name; url (use open_entity).")]
        [McpServerTool(
            Name = "rename_entity",
            Title = "Rename Entity",
            ReadOnly = false,
            Destructive = true,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(RenameEntityResponse)
        )]
        public static async Task<CallToolResult> RenameEntityAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("The unique ID of the entity to rename. Obtain this from the relevant listing or creation tool for the entity type. Ignored when entity_type is project.")]
            string entity_id,
            [Description("The type of the entity to rename: project, document, memo, code, quotation, network, folder, document-group, code-group, memo-group, network-group, or link.")]
            string entity_type,
            [Description("The new name for the entity.")]
            string new_name,
            CancellationToken cancellationToken = default)
        {
            RenameEntityResponse response = null;
            // All four arguments are forwarded unchecked, and entity_id is passed even when
            // entity_type is project.
            try { response = await ctx.RenameEntityAsync(project_instance_id, entity_id, entity_type, new_name, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while renaming the entity.",
                    "rename_entity",
                    RecoverMessage); }

            // The rename response, including any error fields it carries, is returned as a normal
            // result.
            return StructuredResult(response);
        }

        // ─── Tools: Delete ────────────────────────────────────────────────────────
        /// <summary>
        /// Deletes any entity (document, memo, code, network, folder, group, quotation, link) in an open project.
        /// </summary>
        [Description(
@"    Purpose: Permanently delete any entity - document, memo, code, network, folder, group, quotation, or link. Not idempotent - deleting an entity that no longer exists returns an entity_not_found error (verify it exists first via the relevant list_* / get_* tool).

    DESTRUCTIVE and IRREVERSIBLE. Cascades: deleting a document removes its quotations/codings; a code removes its codings; a quotation removes its code assignments and memo links; a folder removes all contained entities; a memo removes its links; a network removes the view; a group removes only the group, not its members; a link removes only the relationship.

    Parameters:
    - project_instance_id (required).
    - entity_id (required) - from the relevant list/create tool.
    - entity_type (required) - document | memo | code | network | folder | quotation | link, or group variants (document-group, etc.).

    Constraints - deletion is blocked when the entity is referenced by a smart code or a smart group. Check first via get_document/get_code/etc. and inform the user.

    Returns: DeleteEntityResponse.
    Fields:
    - success (bool); error_code (empty on success; e.g. entity_not_found, in_use_smart_code, in_use_smart_group, invalid_type); error_message.
    - entity_id, entity_type (echoed).

    Usage: Confirm the target entity (list_* / get_*) before deleting, especially when named rather than given by ID. On in_use_smart_code/in_use_smart_group, tell the user and ask whether to remove the dependency first.")]
        [McpServerTool(
            Name = "delete_entity",
            Title = "Delete Entity",
            ReadOnly = false,
            Destructive = true,
            Idempotent = false,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(DeleteEntityResponse)
        )]
        public static async Task<CallToolResult> DeleteEntityAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("The ID of the entity to be deleted.")]
            string entity_id,
            [Description("The type of the entity to be deleted.")]
            string entity_type,
            CancellationToken cancellationToken = default)
        {
            DeleteEntityResponse response = null;
            // The arguments are forwarded unchecked; any verification is done by the context.
            try { response = await ctx.DeleteEntityAsync(project_instance_id, entity_id, entity_type, cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while deleting the entity.",
                    "delete_entity",
                    RecoverMessage); }

            // The delete response is returned as a normal result, even when it reports a failure.
            return StructuredResult(response);
        }

        // ─── Tools: Set Comment ───────────────────────────────────────────────────
        /// <summary>
        /// Set, replace, or clear the plaintext comment on a major entity (project, document, memo, code, quotation, network, document-group, memo-group, code-group, network-group, folder, link).
        /// </summary>
        [Description(
@"    Purpose: Set, replace, or clear the plaintext comment on any major entity - project, document, memo, code, quotation, network, document-group, memo-group, code-group, network-group, folder, link. Same entity_type taxonomy as rename_entity/delete_entity.

    Comments are plaintext over MCP: overwriting a rich-text comment authored in ATLAS.ti permanently converts it to plaintext (formatting lost). An overwrite guard protects human-authored notes.

    Parameters:
    - project_instance_id (required); entity_id (required); entity_type (required: project, document, memo, code, quotation, network, folder, document-group, memo-group, code-group, network-group, link).
    - comment (required) - new text; """" clears it (requires overwrite=true if a comment exists).
    - overwrite (optional, default false) - true replaces a non-empty existing comment.

    Overwrite guard: no/empty existing -> sets directly; non-empty + overwrite=false -> ""overwrite_required"" error (response ""comment"" holds the existing text - show it and ask before retrying); non-empty + overwrite=true -> replaces; """"+overwrite=true -> clears. When the user says replace/overwrite/change/update, set overwrite=true on the first call.

    Returns: SetCommentResponse. Not idempotent.
    Fields:
    - entity_id, entity_type (echoed); entity_name.
    - comment - the stored text on success (or empty if cleared); on overwrite_required, the existing comment that was NOT replaced.

    Error guidance: overwrite_required (show comment, confirm, retry with overwrite=true); not_found (verify entity_id); invalid_type (check the list above). Note: a comment is a short annotation, distinct from a memo's body content.")]
        [McpServerTool(
            Name = "set_comment",
            Title = "Set Comment",
            ReadOnly = false,
            Destructive = true,
            Idempotent = true,
            OpenWorld = false,
            UseStructuredContent = false,
            OutputSchemaType = typeof(SetCommentResponse)
        )]
        public static async Task<CallToolResult> SetCommentAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("The unique ID of the entity whose comment will be set. Obtain it from the relevant listing or detail tool.")]
            string entity_id,
            [Description("The type of the entity. One of: document, code, memo, quotation, network, folder, document-group, code-group, memo-group, network-group, link.")]
            string entity_type,
            [Description("The plaintext comment to store on the entity. An empty string clears the existing comment.")]
            string comment,
            [Description("When the entity already has a non-empty comment, set true to replace or clear it. Defaults to false.")]
            bool overwrite = false,
            CancellationToken cancellationToken = default)
        {
            // The project must be open. The resolved project is not used later.
            var (projectError, project) = await ValidateProject(ctx, project_instance_id, cancellationToken);
            if (projectError is not null) return projectError;

            // entity_id must be non-blank; it is forwarded untrimmed.
            if (string.IsNullOrWhiteSpace(entity_id))
                return ErrorResult("missing_parameter",
                    "Required parameter 'entity_id' is missing.",
                    "entity_id",
                    "Provide the UUID of the entity. Use the relevant listing tool to look it up.");

            // A null type becomes empty, then the value is trimmed and lower-cased. Example: "
            // Document-Group " becomes "document-group".
            string normalizedType = (entity_type ?? string.Empty).Trim().ToLowerInvariant();
            // The allowed values are the twelve in SetCommentEntityTypes, and the same list is
            // joined into the error text.
            if (Array.IndexOf(SetCommentEntityTypes, normalizedType) < 0)
                return ErrorResult("invalid_entity_type",
                    $"Invalid entity_type '{entity_type}'. Must be one of: {string.Join(", ", SetCommentEntityTypes)}.",
                    "entity_type",
                    $"Provide one of: {string.Join(", ", SetCommentEntityTypes)}.");

            SetCommentResponse response = null;
            try
            {
                // The normalized type is forwarded. A null comment becomes "", which clears an
                // existing comment.
                response = await ctx.SetCommentAsync(
                    project_instance_id,
                    entity_id,
                    normalizedType,
                    comment ?? string.Empty,
                    overwrite,
                    cancellationToken);
            }
            catch (Exception)
            {
                return ErrorResult("service_unavailable",
                    $"An error occurred while setting the comment.",
                    "set_comment",
                    RecoverMessage);
            }

            // Only the code comment_exists becomes an error, blamed on overwrite. Any other
            // response is returned as structured content.
            if (response is not null && response.Code == "comment_exists")
            {
                return ErrorResult(
                    "comment_exists",
                    response.Message,
                    "overwrite",
                    "Pass overwrite=true to replace the existing comment.");
            }

            // The context's response is returned as it is, including a stored comment of "" after
            // a clear.
            return StructuredResult(response);
        }

        /// <summary>
        /// Creates a text document in the library, optionally placing it in a document folder, adding the document to one or more static document groups, and optionally marking quotations in its content.
        /// </summary>
        [McpServerTool(
        Name = "create_text_document",
        Title = "Create Text Document",
        ReadOnly = false,
        Destructive = false,
        Idempotent = false,
        OpenWorld = false,
        UseStructuredContent = false,
        OutputSchemaType = typeof(CreateTextDocumentResponse)
        )]
        [Description(
@"Purpose: Create a new text document from inline plaintext content (always type ""text""). For importing existing files or non-text media, use import_documents. Documents may share names (no uniqueness constraint); calling twice creates two documents - NOT idempotent.

Parameters:
- project_instance_id (required); document_name (required).
- content (optional) - plaintext body; omit for blank. Must be non-empty to attach quotations.
- comment (optional) - note about the document object.
- folder_path (optional) - destination folder; intermediate folders are auto-created. Omit for root.
- group_ids (optional) - existing static document groups; unresolvable/smart/non-document IDs are silently ignored.
- quotations (optional) - text ranges within content to mark: { ""start"": int, ""end"": int } (0-based, end exclusive, within bounds). Codes may be attached per range. Out-of-bounds/null ranges are silently skipped.

Returns: CreateTextDocumentResponse.
Fields:
- document_id (use with get_document, get_document_content, list_quotations, link_memo).
- document_name (may be whitespace-normalised); folder_path (empty = root); url (pass to get_document_content and open_entity); content; comment.
- quotations - id + name created (input order); empty if none (created quotations are uncoded unless codes given).
- groups - id + name joined; empty if none.

Error guidance: document_creation_failed (project not open/known); missing_name. Bad group_ids and bad quotation ranges are NOT errors - silently ignored/skipped.")]
        public static async Task<CallToolResult> CreateTextDocumentAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Display name of the new document.")]
            string document_name,
            [Description("Plaintext body of the new document. Omit or leave empty to create a blank document. Must be non-empty to attach quotations.")]
            string content = "",
            [Description("Plaintext comment attached to the document object. Separate from the document body. Use set_comment to update it after creation.")]
            string comment = "",
            [Description("Destination folder, slash-delimited (e.g. 'Wave 1/Interviews'). Intermediate document folders that do not exist are created automatically. Omit or leave empty to place the document at the document tree root.")]
            string folder_path = "",
            [Description("UUIDs of existing static document groups to add the new document to at creation time (from list_groups, entity_type 'document'). All groups must be is_smart=false and of entity_type 'document'. A single invalid group_id rejects the entire call — the document is not created. Omit to create without any group memberships.")]
            string[] group_ids = null,
            [Description("Text ranges within the content provided in this call to mark as quotations. Each entry must be a text range: { \"start\": <int>, \"end\": <int> } with 0-based character offsets into content (end is exclusive). content must be non-empty when quotations are provided. Codes may be attached per range using the same QuotationRangeDto mechanism as create_quotation. Omit or pass null for no quotations.")]
            QuotationRangeDto[] quotations = null,
            CancellationToken cancellationToken = default)
        {
            CreateTextDocumentResponse response = null;
            try
            {
                // The arguments are forwarded unchecked; group_ids and quotations may be null.
                response = await ctx.CreateTextDocumentAsync(
                    project_instance_id,
                    document_name,
                    content,
                    comment,
                    folder_path,
                    group_ids,
                    quotations,
                    cancellationToken);
            }
            catch (Exception)
            {
                return ErrorResult("service_unavailable",
                    $"An error occurred while creating the text document.",
                    "create_text_document",
                    RecoverMessage);
            }

            // The document response is returned as it is.
            return StructuredResult(response);
        }

        // ─── import_documents ──────────────────────────────────────────────────────────────────

        /// <summary>
        /// Imports one or more documents, of any media type, into an open project.
        /// </summary>
        [McpServerTool(
        Name = "import_documents",
        Title = "Import Documents",
        ReadOnly = false,
        Destructive = false,
        Idempotent = false,
        OpenWorld = false,
        UseStructuredContent = false,
        OutputSchemaType = typeof(ImportDocumentsResponse)
        )]
        [Description(
@"Purpose: Import one or more existing local files as documents into an open project. A single call handles a mixed batch (text, rich text, PDF, audio, video, image) with type auto-detected per file. For inline text, use create_text_document. NOT idempotent.

Type detection by extension: text/rich text (.txt,.docx,.doc,.rtf,.odt,.md,.html,...)->text; subtitles (.vtt,.srt)->text (NOT synced to media - use import_transcript for synced); .pdf->pdf; audio (.mp3,.wav,.m4a,.aac,.ogg,.flac,.wma,.aiff)->audio; video (.mp4,.mov,.avi,.mkv,.wmv,.webm,.m4v)->video; image (.jpg,.jpeg,.png,.gif,.bmp,.tiff,.tif,.webp)->image.

Parameters:
- project_instance_id (required).
- files (required) - >=1 per-file specs. Each: file_path (required, absolute) and document_name (optional, defaults to filename).
- linked (optional, default false) - true imports only audio/video as linked references (not copied); all other files are always copied. Warn the user the file must stay at its path.
- folder_path (optional) - destination; intermediate folders auto-created; omit for root.
- group_ids (optional) - default static document groups; unresolvable/smart/non-document IDs silently ignored.

Partial-success: the batch always completes; a broken/unsupported/inaccessible file never fails the whole batch. Outer Status is always ""success"" - inspect counts and per-file results.

Returns: ImportDocumentsResponse.
Fields:
- imported_count; failed_count (sum = len(files)).
- results - per-file (input order): file_path; status (""imported""/""failed""); document_id, document_name, document_type, is_linked (when imported); error (when failed).

Error guidance (per file): bad/misspelled path; unsupported format; locked file; macOS security-scoped access (ask the user to open the file/folder once via the macOS file picker, then retry).")]
        public static async Task<CallToolResult> ImportDocumentsAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description(
@"One or more files to import. Each entry must have file_path. Optional per-file overrides:
document_name (preferred display name), folder_path (slash-delimited, auto-created; overrides
batch folder_path), group_ids (overrides batch group_ids).")]
            ImportFileSpec[] files,
            [Description(
@"When true, audio and video files are imported as linked references (pointer to the original
file); all other files (including images) are always copied. Default false.")]
            bool linked = false,
            [Description(
@"Default destination folder for files that do not specify their own folder_path. Slash-delimited
path, created automatically if absent. Empty string = document tree root.")]
            string folder_path = "",
            [Description(
@"Default document group UUIDs for files that do not specify their own group_ids. Unresolvable,
smart, and non-document group IDs are silently ignored.")]
            string[] group_ids = null,
            CancellationToken cancellationToken = default)
        {
            ImportDocumentsResponse? response = null;
            try
            {
                // The files array is forwarded without any count or null check, and the batch
                // defaults go with it.
                response = await ctx.ImportDocumentsAsync(
                    project_instance_id,
                    files,
                    linked,
                    folder_path,
                    group_ids,
                    cancellationToken);
            }
            catch (Exception)
            {
                return ErrorResult("service_unavailable",
                    $"An error occurred while importing documents.",
                    "import_documents",
                    RecoverMessage);
            }

            // The batch response, with its per-file results, is returned as it is.
            return StructuredResult(response);
        }

        // ─── import_transcript ─────────────────────────────────────────────────────────────────

        /// <summary>
        /// Imports a media file (audio or video) together with a transcript file of the file (plain text, rich text, subtitles, or other).
        /// </summary>
        [McpServerTool(
        Name = "import_transcript",
        Title = "Import Transcript",
        ReadOnly = false,
        Destructive = false,
        Idempotent = false,
        OpenWorld = false,
        UseStructuredContent = false,
        OutputSchemaType = typeof(CreateTranscriptResponse)
        )]
        [Description(
@"Purpose: Import a media file plus a separate transcript file together as one transcript document (a text document with a synchronized audio/video player; text quotations jump-link to the media). Use when both files are on disk and no media document exists yet; to attach a transcript to a media document already in the project, use convert_to_transcript. NOT idempotent.

Passing .vtt/.srt to import_documents makes a plain unsynced text document. Auto-transcription is not available via MCP (use ATLAS.ti's transcription UI).

Media: audio (.mp3,.wav,.m4a,.aac,.ogg,.flac,.wma,.aiff), video (.mp4,.mov,.avi,.mkv,.wmv,.webm,.m4v). Transcript (preference order): .vtt (best - timestamps + speaker labels), .srt, .txt, .doc, .docx, .rtf.

Parameters:
- project_instance_id (required); media_file_path (required); transcript_file_path (required).
- document_name (optional, defaults to transcript filename).
- folder_path (optional) - intermediate folders auto-created; omit for root.
- group_ids (optional) - static document groups; unresolvable/smart/non-document IDs silently ignored.
- code_speakers (optional, default true) - create a code per speaker label found and apply to matching quotations (best with VTT/SRT); no effect if no labels.
- linked (optional, default false) - true stores the media as a linked reference (transcript always copied); warn the user the media must stay at its path.

Returns: CreateTranscriptResponse.
Fields:
- document_id (use with get_document, get_document_content, list_quotations); document_name; folder_path (empty = root); url (use get_document_content and open_entity).; media_type (""audio""/""video""); is_linked; speaker_codes (id + name, encounter order; empty if none).

Error guidance: media_not_found; media_not_supported; transcript_not_found; transcript_not_supported (use VTT/SRT/TXT/DOC/DOCX/RTF); access_denied (macOS security-scoped access - open the file/folder once via the macOS file picker, then retry).")]
        public static async Task<CallToolResult> ImportTranscriptAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Absolute path to the audio or video file to import.")]
            string media_file_path,
            [Description("Absolute path to the transcript file.\r\nSupported formats: .vtt (preferred), .srt, .txt, .doc, .docx, .rtf.")]
            string transcript_file_path,
            [Description("Display name for the new transcript document.\r\nDefaults to the transcript filename (without extension).")]
            string document_name = "",
            [Description("Destination folder path, slash-delimited; created automatically if absent.\r\nEmpty string places the document at the tree root.")]
            string folder_path = "",
            [Description("UUIDs of document groups to add the transcript to.\r\nUnresolvable, smart, and non-document group IDs are silently ignored.")]
            string[] group_ids = null,
            [Description("When true (default), speaker labels in the transcript are created as codes\r\nand applied to the corresponding quotations.")]
            bool code_speakers = true,
            [Description("When true, the media file is imported as a linked reference.\r\nThe transcript document is always copied. Default false.")]
            bool linked = false,
            CancellationToken cancellationToken = default)
        {
            CreateTranscriptResponse? response = null;
            try
            {
                // The two paths and the options are forwarded unchecked; code_speakers defaults to
                // true.
                response = await ctx.ImportTranscriptAsync(
                    project_instance_id,
                    media_file_path,
                    transcript_file_path,
                    document_name,
                    folder_path,
                    group_ids,
                    code_speakers,
                    linked,
                    cancellationToken);
            }
            catch (Exception)
            {
                return ErrorResult("service_unavailable",
                    $"An error occurred while importing the transcript.",
                    "import_transcript",
                    RecoverMessage);
            }

            // The transcript response is returned as it is.
            return StructuredResult(response);
        }

        // ─── convert_to_transcript ─────────────────────────────────────────────────────────────

        /// <summary>
        /// Attaches a transcript file to an already-imported audio/video document, producing a synchronized transcript document.
        /// </summary>
        [McpServerTool(
        Name = "convert_to_transcript",
        Title = "Convert to Transcript",
        ReadOnly = false,
        Destructive = false,
        Idempotent = false,
        OpenWorld = false,
        UseStructuredContent = false,
        OutputSchemaType = typeof(CreateTranscriptResponse)
        )]
        [Description(
@"Purpose: Attach a transcript file to an existing audio/video document, creating a new synchronized transcript document. The source media document is left intact (not modified, renamed, or deleted). Use when the media is already in the project and a transcript file is now available; if both files are on disk and no media document exists yet, use import_transcript. NOT idempotent.

NOT carried over from the source: codings (the new document starts with no quotations) and the comment (use set_comment). No linked parameter - the new transcript is a copied text document (is_linked always false).

Transcript formats (preference order): .vtt (best - timestamps + speaker labels), .srt, .txt, .doc, .docx, .rtf.

Parameters:
- project_instance_id (required).
- document_id (required) - existing audio or video document (from list_documents/get_document); text/PDF/image/geo are rejected.
- transcript_file_path (required).
- document_name (optional, defaults to transcript filename).
- folder_path (optional) - intermediate folders auto-created; defaults to the source document's folder.
- group_ids (optional) - static document groups; unresolvable/smart/non-document IDs silently ignored; source memberships are NOT inherited.
- code_speakers (optional, default true) - create a code per speaker label and apply to matching quotations.

Returns: CreateTranscriptResponse.
Fields:
- document_id; document_name; folder_path (empty = root); url (use get_document_content and open_entity).; media_type (""audio""/""video""); is_linked (always false); speaker_codes (id + name; empty if none).

Error guidance: document_not_found; not_media_document (source must be audio/video - check the document's type); transcript_not_found; transcript_not_supported (use VTT/SRT/TXT/DOC/DOCX/RTF); access_denied (macOS security-scoped access - open the file/folder once via the file picker, then retry).")]
        public static async Task<CallToolResult> ConvertToTranscriptAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("UUID of the existing audio or video document to convert (from list_documents/get_document).")]
            string document_id,
            [Description("Absolute path to the transcript file.\r\nSupported formats: .vtt (preferred), .srt, .txt, .doc, .docx, .rtf.")]
            string transcript_file_path,
            [Description("Display name for the new transcript document.\r\nDefaults to the transcript file name (without extension).")]
            string document_name = "",
            [Description("Destination folder path, slash-delimited; created automatically if absent.\r\nDefaults to the source document's folder.")]
            string folder_path = "",
            [Description("UUIDs of document groups to add the transcript to.\r\nUnresolvable, smart, and non-document group IDs are silently ignored.")]
            string[] group_ids = null,
            [Description("When true (default), speaker labels in the transcript are created as codes\r\nand applied to the corresponding quotations.")]
            bool code_speakers = true,
            CancellationToken cancellationToken = default)
        {
            CreateTranscriptResponse? response = null;
            try
            {
                // Unlike import_transcript, there is no linked argument; the other values are
                // forwarded unchecked.
                response = await ctx.ConvertToTranscriptAsync(
                    project_instance_id,
                    document_id,
                    transcript_file_path,
                    document_name,
                    folder_path,
                    group_ids,
                    code_speakers,
                    cancellationToken);
            }
            catch (Exception)
            {
                return ErrorResult("service_unavailable",
                    $"An error occurred while converting to a transcript.",
                    "convert_to_transcript",
                    RecoverMessage);
            }

            // The conversion response is returned as it is.
            return StructuredResult(response);
        }

        #region: Groups

        /// <summary>
        /// Creates a group of documents, memos, codes, or network views, either a static group with fixed members or a smart group defined by a dynamic query. When creating a static group, members of the specified type may optionally be added. When creating a smart group, existing groups of the same type can be combined; member groups are merged using the 'union' operator.
        /// </summary>
        [McpServerTool(
        Name = "create_group",
        Title = "Create Group",
        ReadOnly = false,
        Destructive = false,
        Idempotent = true,
        OpenWorld = false,
        UseStructuredContent = false,
        OutputSchemaType = typeof(CreateGroupResponse)
        )]
        [Description(
@"Purpose: Create a static or smart group to organise entities of one type. Group type must match entity_type: document->DocumentGroup, code->TagGroup (codes/tags are the same concept), memo->MemoGroup, network->NetworkGroup. Idempotent - an existing static group with the same name+type is returned without duplicating (entity_ids then ignored).

Names must be unique within their entity_type namespace (different types may share a name). Static groups may be created empty and populated later; smart groups are auto-populated by criteria.

Parameters:
- project_instance_id (required); group_name (required); entity_type (required: document|code|memo|network); is_smart (required bool).
- comment (optional).
- entity_ids (optional) - initial member UUIDs, all of entity_type. A type mismatch or unknown UUID rejects the whole call - the group is not created. Use add_to_group to edit an existing group.

Returns: CreateGroupResponse.
Fields:
- group_id (use with add_to_group, remove_from_group, get_*_group, rename_entity, delete_entity, set_comment).
- group_name; entity_type; comment; is_smart.
- member_count (0 for new empty; N when entity_ids accepted; unchanged for an existing group).
- members - initial members (id + name) in input order; empty otherwise.

Error guidance: invalid_type; entity_not_found / type_mismatch (none added, group not created - verify IDs via the right list_* tool). Use list_groups[entity_type] to check existence first.")]
        public static async Task<CallToolResult> CreateGroupAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("Display name of the new group. A non-smart group with the same name and entity_type is returned without duplication.")]
            string group_name,
            [Description("Type of entities this group will hold:\r\n\"document\" → DocumentGroup, \"code\" → TagGroup, \"memo\" → MemoGroup, \"network\" → NetworkViewGroup.")]
            string entity_type,
            [Description("Plaintext annotation attached to the group. Use set_comment to update after creation.")]
            string comment = "",
            [Description("When true, create a smart (query-defined) group; when false (default), create a static group.")]
            bool is_smart = false,
            [Description("UUIDs to seed the group at creation time. Interpretation depends on is_smart:\r\n• is_smart=false → entity UUIDs of the given entity_type (documents, codes, memos, or network views).\r\n• is_smart=true  → group UUIDs of the matching group type, combined by Union into the smart query.\r\nAll IDs must resolve; an unknown or mismatched UUID rejects the whole call.\r\nIgnored when an existing group with the same name is returned.")]
            string[] entity_ids = null,
            CancellationToken cancellationToken = default)
        {
            CreateGroupResponse response = null;

            try
            {
                // A null entity_ids becomes an empty array before reaching the context; the other
                // arguments go through unchecked.
                response = await ctx.CreateGroupAsync(
                    project_instance_id,
                    group_name,
                    entity_type,
                    comment,
                    is_smart,
                    entity_ids ?? Array.Empty<string>(),
                    cancellationToken);
            }
            catch (Exception)
            {
                return ErrorResult("service_unavailable",
                    $"An error occurred while creating the group.",
                    "create_group",
                    RecoverMessage);
            }

            // The group response is returned as it is.
            return StructuredResult(response);
        }

        /// <summary>
        /// Adds one or more entities of a specified type to an existing, non-smart memo, document, code, or network group. Entities already in the group are silently skipped (idempotent).
        /// </summary>
        [McpServerTool(
        Name = "add_to_group",
        Title = "Add to Group",
        ReadOnly = false,
        Destructive = false,
        Idempotent = true,
        OpenWorld = false,
        UseStructuredContent = false,
        OutputSchemaType = typeof(AddToGroupResponse)
        )]
        [Description(
@"Purpose: Add one or more entities to an existing static group. Membership is many-to-many (no uniqueness concern). Idempotent - entities already in the group are silently skipped (no-op), the batch still succeeds.

Smart groups cannot be edited - membership is computed from a stored query; adding returns ""smart_group"". Check is_smart via list_groups / get_*_group first and pass only is_smart=false groups.

Parameters:
- project_instance_id (required).
- entity_type (required: document|memo|code|network) - every entity_id must be this type; a single mismatch rejects the whole batch.
- group_id (required) - target static group (from list_groups[entity_type] or get_*_group); must already exist.
- entity_ids (required) - one or more UUIDs (from the relevant list_* tool), all of entity_type.

Batch rules: hard reject (nothing applied) on entity_not_found or type_mismatch; per-item no-op when already a member (counted, not an error).

Returns: AddToGroupResponse.
Fields:
- group_id; group_name; entity_type.
- member_count (updated total); added_count (actually added); already_member_count (no-ops); added_members (id + name).

Error guidance: smart_group (use a static group); group_not_found; entity_not_found / type_mismatch (none added - verify IDs); invalid_type. Use remove_from_group to remove; get_*_group to read the updated membership.")]
        public static async Task<CallToolResult> AddToGroupAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("The type of entities in the group. All UUIDs in entity_ids must be of this type; a single mismatch rejects the whole batch.")]
            string entity_type,
            [Description("UUID of the target static group (from list_groups or get_*_group). Must be is_smart=false. The group must already exist.")]
            string group_id,
            [Description("One or more UUIDs of the entities to add. All must be of entity_type. Entities already in the group are silently skipped (no-op). Obtain UUIDs from list_documents, list_memos, list_codes, or list_networks.")]
            string[] entity_ids = null,
            CancellationToken cancellationToken = default)
        {
            AddToGroupResponse response = null;
            // A null entity_ids becomes an empty array; the other arguments are not checked here.
            try { response = await ctx.AddToGroupAsync(project_instance_id, entity_type, group_id, entity_ids ?? Array.Empty<string>(), cancellationToken); }
            catch (Exception)
            {
                return ErrorResult("service_unavailable",
                    $"An error occurred while adding to the group.",
                    "add_to_group",
                    RecoverMessage);
            }

            // The membership response, including its counts, is returned as it is.
            return StructuredResult(response);
        }

        /// <summary>
        /// Removes one or more entities of a specified type from an existing, non-smart memo, document, code, or network group. Entities not in the group are silently skipped (idempotent).
        /// </summary>
        [McpServerTool(
        Name = "remove_from_group",
        Title = "Remove from Group",
        ReadOnly = false,
        Destructive = false,
        Idempotent = true,
        OpenWorld = false,
        UseStructuredContent = false,
        OutputSchemaType = typeof(RemoveFromGroupResponse)
        )]
        [Description(
@"Purpose: Remove one or more entities from an existing static group. Membership is many-to-many - removal does not affect other groups or delete the entity. Idempotent - entities not in the group are silently skipped (no-op), the batch still succeeds.

Smart groups cannot be edited - membership is computed from a stored query; removing returns ""smart_group"". Check is_smart via list_groups / get_*_group first and pass only is_smart=false groups.

Parameters:
- project_instance_id (required).
- entity_type (required: document|memo|code|network) - every entity_id must be this type; a single mismatch rejects the whole batch.
- group_id (required) - target group (from list_groups[entity_type] or get_*_group); must already exist.
- entity_ids (required) - one or more UUIDs, all of entity_type (from get_*_group's member list or the relevant list_* tool).

Batch rules: hard reject (nothing applied) on entity_not_found or type_mismatch; per-item no-op when not a member (counted, not an error).

Returns: RemoveFromGroupResponse.
Fields:
- group_id; group_name; entity_type.
- member_count (updated total); removed_count (actually removed); removed_members (id + name); not_member_count (no-ops).

Error guidance: smart_group (use a static group); group_not_found; entity_not_found / type_mismatch (none removed - verify IDs); invalid_type. Use delete_entity to delete the whole group instead of its members.")]
        public static async Task<CallToolResult> RemoveFromGroupAsync(
            IAtlasMCPContext ctx,
            [Description("The project instance ID as returned in the project_instance_id field of list_projects or get_project.")]
            string project_instance_id,
            [Description("The type of entities in the group. All UUIDs in entity_ids must be of this type; a single mismatch rejects the whole batch.")]
            string entity_type,
            [Description("UUID of the target static group (from list_groups or get_*_group). Must be is_smart=false. The group must already exist.")]
            string group_id,
            [Description("One or more UUIDs of the entities to remove. All must be of entity_type. Entities not in the group are silently skipped (no-op). Obtain UUIDs from get_*_group (Members list) or the relevant list_* tool.")]
            string[] entity_ids = null,
            CancellationToken cancellationToken = default)
        {
            RemoveFromGroupResponse response = null;
            // As in add_to_group, a null entity_ids becomes an empty array.
            try { response = await ctx.RemoveFromGroupAsync(project_instance_id, entity_type, group_id, entity_ids ?? Array.Empty<string>(), cancellationToken); }
            catch (Exception) {
                return ErrorResult("service_unavailable",
                    $"An error occurred while removing from the group.",
                    "remove_from_group",
                    RecoverMessage); }

            // The removal response is returned as it is.
            return StructuredResult(response);
        }
        #endregion

        /// <summary>
        /// Opens an entity (document, code, memo, quotation, network view, or any of their groups) in the ATLAS.ti desktop app and brings it into focus. The project does not need to be open - ATLAS.ti will open the project referenced by the url (a cloud project may download first and can take time), then focus the requested entity. Use the 'url' field returned by listing tools such as list_documents, get_code, or list_memos.
        /// </summary>
        [McpServerTool(
        Name = "open_entity",
        Title = "Open Entity",
        ReadOnly = false,
        Destructive = false,
        Idempotent = false,
        OpenWorld = false,
        UseStructuredContent = false,
        OutputSchemaType = typeof(OpenEntityResponse)
        )]
        [Description(
@"Purpose: Open an entity in the ATLAS.ti desktop app (not the web app) and bring it into focus. The project need not be open - ATLAS.ti opens the project referenced by the url (a cloud project may download first and can take time), then focuses the entity. NOT idempotent.

Parameters:
- url (required) - a deep link of the form https://links.example/{project_id}/{project_instance_id}/{entity-type-plural}/{entity_id}. Obtain it from the ""url"" field of tools like list_documents, get_code, list_memos, list_quotations, or list_networks.

Returns: OpenEntityResponse.
Fields: the entity name and its project; on failure, a reason in Message (e.g. the project could not be opened and why, the url is malformed, or the entity no longer exists).

Always show: the entity name and its project; on failure, show the Message.")]
        public static async Task<CallToolResult> OpenEntityAsync(
            IAtlasMCPContext ctx,
            [Description("The deep link url of the entity to open.")]
            string url,
            CancellationToken cancellationToken = default)
        {
            // Only presence of the url is checked; its form is left to the context.
            if (string.IsNullOrWhiteSpace(url))
            {
                return ErrorResult("missing_parameter",
                    $"Required parameter 'url' is missing.",
                    "url",
                    "Obtain a deep link url from the 'url' field of list_documents, get_code, etc.");
            }

            OpenEntityResponse response = null;
            try
            {
                // The url is forwarded exactly as given, untrimmed.
                response = await ctx.OpenEntityAsync(url, cancellationToken);
            }
            catch (Exception)
            {
                return ErrorResult("service_unavailable",
                    $"An error occurred while opening the entity.",
                    "open_entity",
                    RecoverMessage);
            }

            // The open-entity response is returned as a normal result, so failures reported in its
            // Message are not marked IsError.
            return StructuredResult(response);
        }

        // ─── Shared JSON options ──────────────────────────────────────────────

        internal static readonly JsonSerializerOptions JsonOptions = new()
        {
            PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower,
            DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.Never,
            WriteIndented = false,    // compact by default; set to true for debugging
        };


        /// <summary>
        /// Targets for set_comment.
        /// </summary>
        private static readonly string[] SetCommentEntityTypes =
        [
            "project",
            "document",
            "code",
            "memo",
            "quotation",
            "network",
            "folder",
            "document-group",
            "code-group",
            "memo-group",
            "network-group",
            "link",
        ];
    }

}
