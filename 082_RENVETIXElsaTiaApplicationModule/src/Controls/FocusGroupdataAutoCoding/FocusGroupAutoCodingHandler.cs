namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Model.BusinessModel.Coding;
    using Model.BusinessModel.Text;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Text;
    using Model.Core;
    using Model.CoreModel;
    using Model.QuotationLocation;
    using Model.Services.Documents;
    using Model.Services.Text;
    using Model.Services.Text.SearchCriteria;
    using Model.TextualContentIteration;
    using I18N;
    using UI;
    using Range = RENVETIX.ElsaTia.Common.Range;
    using TextDocument = RENVETIX.ElsaTia.Common.Text.Analytics.Document;

    public class FocusGroupAutoCodingHandler
    {
        private FocusGroupAutoCodingHelper focusGroupAutoCodingHelper;
        private FocusGroupRegexHelper regexHelper = new FocusGroupRegexHelper();
        private NameValueCollection codes = new NameValueCollection();
        private List<CodeMappingUnit> codeMapping = new List<CodeMappingUnit>();
        private List<LocationDocumentItem> sortedLocationList = new List<LocationDocumentItem>();
        private IUiService UiService;

        public FocusGroupAutoCodingHandler(ProjectUiSession session, IUiService service)
        {
            Session = session;
            UiService = service;
            focusGroupAutoCodingHelper = new FocusGroupAutoCodingHelper(Session);
        }

        #region Properties

        public IEnumerable<Document> Documents { get; set; }

        public Pattern Pattern
        {
            get { return regexHelper.Pattern; }
            set { regexHelper.Pattern = value; }
        }

        public PatternTyp Typ
        {
            get { return regexHelper.Typ; }
            set { regexHelper.Typ = value; }
        }
        public string Regex
        {
            get { return regexHelper.Regex; }
            set { regexHelper.Regex = value; }
        }
        public ProjectUiSession Session { get; set; }
        #endregion

        /// <summary>
        /// Processes the codings that were proposed and edited by the user and sent to this method as a
        /// collection of ChooseCodingItem items.
        /// The method calls the helper methods in the correct order which will result in properly generated codings
        /// for the project.
        /// </summary>
        /// <param name="items">The codings that the user selected and edited for the coding process.</param>
        public void Process(ObservableCollection<ChooseCodingItem> items)
        {
            // The codes collection is only added to here and never cleared, so calling Process
            // again on the same handler adds the earlier selections again.
            GetMappedCodes(items);
            UiService.ExecuteWork(false,
                global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Focus_Group_Coding.UiString(),
                global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Focus_Group_Coding.UiString(),
                wu =>
                {
                    // The steps depend on their order: mappings, then marker search, then segment
                    // computation, then sharing segments between duplicates, then quotation
                    // creation.
                    CreateCodeMappingObjects();
                    ExtractLocations(wu);
                    FindCorrespondingTextLocations();
                    UpdateCodeMappingsItemsWithoutTextLocations();
                    CreateQuotations(wu);
                    return WorkUnit.WorkOutcome.Done;
                });
        }

        /// <summary>
        /// Extracts the codes from the selected documents.
        /// </summary>
        public HashSet<string> GetCodes()
        {
            var uniqueCodes = new HashSet<string>();
            foreach (var doc in Documents)
                GetCodes(doc, uniqueCodes);
            return uniqueCodes;
        }

        /// <summary>
        /// Exctracts the user edited and checked codings from the codings list and stores them in a Codes-list
        /// which is the basis for all following method calls.
        /// </summary>
        /// <param name="items">The user edited and checked codings from the coding process.</param>
        public void GetMappedCodes(ObservableCollection<ChooseCodingItem> items)
        {
            foreach (var item in items)
                ExtractCodes(item);
        }

        /// <summary>
        /// Creates the CodeMapping objects based on the Codes list. These objects will serve as the basis for the
        /// coding creation process.
        /// </summary>
        public void CreateCodeMappingObjects()
        {
            codeMapping.Clear();
            foreach (var key in codes.AllKeys)
            {
                foreach (var value in codes.GetValues(key))
                {
                    // A code name that matches one or more existing project tags yields one
                    // mapping per tag with CodeExists true. Otherwise, a single mapping is created
                    // with no tag.
                    var tags = GetTag(value);
                    if (tags != null)
                    {
                        foreach (var tag in tags)
                        {
                            var item = CreateCodeMappingObject(key, value.Trim(), tag);
                            codeMapping.Add(item);
                        }
                    }
                    else
                    {
                        var item = CreateCodeMappingObject(key, value.Trim());
                        codeMapping.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Gathers the locations of the code-elements (for example @CODE: or <CODE></CODE>) in the texts.
        /// For each mapped code (from the CodeMapping objects) one search action is created and executed.
        /// </summary>
        public void ExtractLocations(AsyncWorkUnit workUnit)
        {
            foreach (var cmElement in codeMapping)
            {
                // The speaker marker is searched literally and case-sensitively, so "@sp1:" does
                // not match a mapping for "@SP1:".
                var searchCriterion = new TextSearchCriterion(cmElement.Speaker, false);
                searchCriterion.SearchCaseSensitive = true;
                foreach (var d in Documents)
                {
                    var action = new TextualContentSearchAction(Session, d.Medium, searchCriterion)
                    {
                        ExpansionType = ExpansionType.None,
                        EnumerationType = RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType.Occurrence
                    };
                    workUnit.AsyncClient.StatusText = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings
                        .FocusGroupAutoCodingHandler__Find_code_〳QuotOpen〵〳0〵〳QuotClose〵_in_document_〳QuotOpen〵〳1〵〳QuotClose〵.UiString(),
                        cmElement.Code, d.Name).UiString();
                    var locations = action.Execute(workUnit);
                    foreach (ITextLocation loc in locations)
                    {
                        LocationDocumentItem cmd =
                            new LocationDocumentItem() {Document = d, CodeLocation = loc, Parent = cmElement};
                        cmElement.Locations.Add(cmd);
                    }
                }
            }

            // Validation has to wait until every speaker has been searched in every document,
            // since overlaps are checked across all mappings.
            ValidateCodeLocations();
        }

        private void ValidateCodeLocations()
        {
            // Removals are collected first and applied afterwards because cmeItem.Locations cannot
            // be modified while it is being enumerated.
            var toRemove = new List<LocationDocumentItem>();
            foreach (var cmeItem in codeMapping)
            {
                toRemove.Clear();
                foreach (var ldi in cmeItem.Locations)
                {
                    if (IsCodeLocationInsideOfAnotherCodeLocation(ldi.CodeLocation, ldi.Document))
                    {
                        toRemove.Add(ldi);
                    }
                }

                foreach (var td in toRemove)
                {
                    cmeItem.Locations.Remove(td);
                }
            }
        }

        private bool IsCodeLocationInsideOfAnotherCodeLocation(ITextLocation loc, Document doc)
        {
            foreach (var cmeItem in codeMapping)
            {
                foreach (var ldi in cmeItem.Locations)
                {
                    // An item is never compared with itself, and only locations in the same
                    // document are compared.
                    if (doc.Equals(ldi.Document) && !ldi.CodeLocation.Equals(loc))
                    {
                        var currentLoc = loc.ToLibraryLocation();
                        var otherLoc = ldi.CodeLocation.ToLibraryLocation();
                        // A marker found inside, or overlapping, any other marker's hit is
                        // dropped. For example, a search for "@S:" that also matches within a
                        // longer speaker hit is removed. Two hits that overlap each other are both
                        // removed.
                        if (currentLoc.Within(otherLoc) || currentLoc.OverlappedBy(otherLoc) ||
                            currentLoc.Overlaps(otherLoc))
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// For each CodeMapping object the method checks, if a speaker is found in the documents without a proper speaker element.
        /// In such a case the value of the existing element will be given to the newly found speaker.
        /// </summary>
        /// <example>
        /// Assume the speaker @SPEAK: was existing 10 times in the document and @S: (it's a tag) only one time.
        /// In such a case the value of @SPEAK will be given to @S.
        /// </example>
        public void UpdateCodeMappingsItemsWithoutTextLocations()
        {
            // Mappings whose first location got no segment are those skipped by
            // GetUniqueCodeMappingItems as duplicates of the same speaker. They take over the
            // location items of the first mapping of that speaker that has segments, so every code
            // of a speaker is applied to the same quotations.
            foreach (var al in codeMapping.Where(item => item.Locations.Any() && item.Locations.First().CorrespondingTextLocation == null)
                .ToList())
            {
                if (ExistsCodeMappingItemWithValidTextLocation(al.Speaker))
                {
                    var item = GetCodeMappingItemWithValidTextLocation(al.Speaker);
                    al.Locations.Clear();
                    foreach (var loc in item.Locations)
                        al.Locations.Add(loc);
                }
            }
        }

        /// <summary>
        /// For each document, this method extracts all the CodeLocationItems. Two consecutive locations (sorted by their start-index) will be compared
        /// with each other. This is necessary to determine the correct text-location of the speaker.
        ///
        /// Short summary: all the locations of a document are extracted, then sorted by their start-index, and finally compared with each other.
        /// </summary>
        public void FindCorrespondingTextLocations()
        {
            // Patterns other than PATTERN_1 and PATTERN_2 shift every computed segment one code
            // unit to the left; the offset is applied only to the start and end handed to
            // GetCorrectedTextLocation, not to the range used to build the raw text location.
            var offset = Pattern == Pattern.PATTERN_1 || Pattern == Pattern.PATTERN_2 ? 0 : -1;
            foreach (var d in Documents)
            {
                var locDocItemList = GetAllDocumentItemOfDocument(d);
                // The sorted list is a field because MergeRelatedLocations iterates the field
                // rather than its parameter, so it must still hold this document's items when that
                // call runs.
                sortedLocationList.Clear();
                // Markers of every speaker in this document are sorted by start index, so each
                // item's segment ends where the next marker in the text begins, whoever the
                // speaker is.
                sortedLocationList = locDocItemList.OrderBy(o => o.CodeLocation.NaturalRange.Start).ToList();
                var textDocument = Session.GetTextDocument(d);
                var textDocumentLength = textDocument.NaturalLength;
                LocationDocumentItem? first = null;
                LocationDocumentItem? second = null;
                if (sortedLocationList.Any())
                {
                    foreach (var element in sortedLocationList)
                    {
                        if (second == null)
                            second = element;
                        else
                        {
                            first = second;
                            second = element;
                            // get the range of the first code item (e.g. '@SP1: John wants to go. ' without speaker and the beginning whitespace)
                            var firstCodeItemRangeOfSpeaker =
                                textDocument.CodeUnitRangeForTextLocation(first.CodeLocation);
                            var secondCodeItemRangeOfSpeaker =
                                textDocument.CodeUnitRangeForTextLocation(second.CodeLocation);
                            var diff = firstCodeItemRangeOfSpeaker.Length;
                            var startCorrespondingTextLocation = firstCodeItemRangeOfSpeaker.Start;
                            // A speaker's segment runs from the start of its own marker up to one
                            // code unit before the next marker. For example, markers at 10 and 40
                            // give the range 10..39, which is then trimmed of surrounding
                            // whitespace.
                            var endCorrespondingTextLocation = secondCodeItemRangeOfSpeaker.Start - 1;
                            var corrTextLocationRange =
                                Range.StartEnd(startCorrespondingTextLocation, endCorrespondingTextLocation);
                            // get the corresponding text location range based on the start and end index
                            var correspondingTextLocation =
                                textDocument.TextLocationCodeUnitRange(corrTextLocationRange);
                            var correctedTextLocation = GetCorrectedTextLocation(correspondingTextLocation,
                                textDocument,
                                startCorrespondingTextLocation + offset, endCorrespondingTextLocation + offset);
                            first.CorrespondingTextLocation = correctedTextLocation;
                        }
                    }

                    // After the loop, second holds the last marker of the document, which has no
                    // following marker, so its segment runs to the last code unit of the document.
                    var lastCodeItemRangeOfSpeaker =
                        textDocument.CodeUnitRangeForTextLocation(second.CodeLocation);
                    var lastDiff = lastCodeItemRangeOfSpeaker.Length;
                    var lastStartCorrespondingTextLocation = lastCodeItemRangeOfSpeaker.Start;
                    var lastEndCorrespondingTextLocation = textDocument.CodeUnitLength - 1;
                    Range lastTextLocationRange;
                    // If the marker range does not run past the end of the document, the segment
                    // starts at the marker. Otherwise the start is moved past the marker plus one
                    // code unit and capped at the last code unit.
                    if (lastCodeItemRangeOfSpeaker.Start + lastCodeItemRangeOfSpeaker.Length <=
                        textDocument.CodeUnitLength)
                    {
                        lastTextLocationRange =
                            Range.StartEnd(lastStartCorrespondingTextLocation, lastEndCorrespondingTextLocation);
                    }
                    else
                    {
                        lastTextLocationRange = Range.StartEnd(
                            lastCodeItemRangeOfSpeaker.Start + lastDiff + 1,
                            textDocument.CodeUnitLength - 1);
                    }

                    var secondCorrespondingTextLocation = textDocument.TextLocationCodeUnitRange(lastTextLocationRange);
                    var secondCorrectedTextLocation = GetCorrectedTextLocation(secondCorrespondingTextLocation, textDocument,
                        lastStartCorrespondingTextLocation + offset, lastEndCorrespondingTextLocation + offset);
                    second.CorrespondingTextLocation = secondCorrectedTextLocation;
                }

                // Merging runs on every document, including one with no markers, in which case the
                // list is empty and nothing happens.
                MergeRelatedLocations(sortedLocationList, textDocument);
            }
        }

        private void MergeRelatedLocations(List<LocationDocumentItem> sortedLocList, TextDocument textDocument)
        {
            var mergeList = new List<LocationDocumentItem>();
            // This loops over the field, not sortedLocList; both refer to the same list when
            // called from FindCorrespondingTextLocations.
            foreach (var item in sortedLocationList)
            {
                // A run of items whose segment ends exactly where its marker ends is collected.
                // The first item that does not qualify closes the run and is added as its final
                // member before merging. A run that is still open when the loop ends is not
                // merged.
                if(IdentifyPossibleMergeItem(item))
                    mergeList.Add(item);
                else
                {
                    if (mergeList.Any())
                    {
                        mergeList.Add(item);
                        var correctedMergeList = CorrectLocationsWithGap(mergeList, textDocument);
                        MergeAllTextLocations(correctedMergeList, textDocument);
                        mergeList.Clear();
                    }
                }
            }
        }

        private void MergeAllTextLocations(List<LocationDocumentItem> mergeList, TextDocument textDocument)
        {
            // A single item has nothing to join with. Items from different documents are never
            // merged into one location.
            if (mergeList.Count < 2)
                return;
            var first = mergeList.First();
            var last = mergeList.Last();
            if (!first.Document.Equals(last.Document))
                return;
            // The merged segment spans from the first item's segment start to the last item's
            // segment end, and every item in the group then shares that one location.
            var startIndex = first.CorrespondingTextLocation.NaturalRange.Start;
            var endIndex = last.CorrespondingTextLocation.NaturalRange.End;
            var corrTextLocationRange =
                Range.StartEnd(startIndex, endIndex);
            var correspondingTextLocation = textDocument.TextLocationCodeUnitRange(corrTextLocationRange);
            var correctedTextLocation = GetCorrectedTextLocation(correspondingTextLocation, textDocument, startIndex,
                endIndex);
            foreach (var locDocItem in mergeList)
            {
                locDocItem.CorrespondingTextLocation = correctedTextLocation;
            }
        }
        
        private List<LocationDocumentItem> CorrectLocationsWithGap(List<LocationDocumentItem> locList, TextDocument textDocument)
        {
            var toMerge = new List<LocationDocumentItem>();
            LocationDocumentItem? first = null;
            LocationDocumentItem? second = null;
            foreach (var locationDocumentItem in locList)
            {
                if (first == null)
                    first = locationDocumentItem;
                else if (second == null)
                {
                    second = locationDocumentItem;
                    // The first pair is added as a whole when adjacent; after that, each later
                    // item is added only if it is adjacent to its predecessor. A non-adjacent pair
                    // in the middle therefore leaves a gap in the returned list, but items on both
                    // sides can still be included.
                    if (CheckLocationItemIndexGap(first, second, textDocument))
                    {
                        toMerge.Add(first);
                        toMerge.Add(second);
                    }
                }
                else
                {
                    first = second;
                    second = locationDocumentItem;
                    if (CheckLocationItemIndexGap(first, second, textDocument))
                        toMerge.Add(second);
                }
            }

            return toMerge;
        }

        private bool CheckLocationItemIndexGap(LocationDocumentItem first, LocationDocumentItem second, TextDocument textDocument)
        {
            // Markers count as adjacent when the next one starts exactly one code unit after the
            // previous one ends, or when no newline lies between them.
            if ((second.CodeLocation.NaturalRange.Start - first.CodeLocation.NaturalRange.End) == 1)
                return true;
            if (CheckIndexBetween(first, second, textDocument))
                return true;
            return false;
        }

        private bool CheckIndexBetween(LocationDocumentItem first, LocationDocumentItem second, TextDocument textDocument)
        {
            // Only merge CorrespondingTextLocations that are in the same line, meaning that possible empty lines should lead to a gap.
            // I.e. no new lines between 'first' and 'second'.
            var start = first.CodeLocation.NaturalRange.End + 1;
            var end = second.CodeLocation.NaturalRange.Start;
            var hasNewLine = false;
            // Every code unit from just after the first marker's end up to, but not including, the
            // second marker's start is checked. If the markers touch or overlap, the loop body
            // never runs and the pair counts as being on one line.
            while (end > start)
            {
                if (textDocument.SubstringForCodeUnitIndex(start, 1).Equals("\n".NlsNeutral()))
                    hasNewLine = true;
                start++;
            }

            if (!hasNewLine)
                return true;
            return false;
        }

        private bool IdentifyPossibleMergeItem(LocationDocumentItem item)
        {
            var end = item.CodeLocation.NaturalRange.End;
            // A segment ending at the same index as its marker means the marker carries no text of
            // its own, which makes it a candidate for merging with the following items.
            if (end.Equals(item.CorrespondingTextLocation.NaturalRange.End))
                return true;
            return false;
        }

        /// <summary>
        /// After having identified the corresponding text location, it might be the case that it contains
        /// the whole text up to and including the following location.
        /// For that reason, the exceed of these text locations have to be cut off.
        /// F.e. in the text ... @ID1: :ID1 ... :ID1 @ID2: ... :ID2 ... the corresponding text location of @ID1: would be the :ID1 after :ID1.
        /// With this method, we are cutting off the surplus text.
        /// </summary>
        private ITextLocation GetCorrectedTextLocation(ITextLocation loc, TextDocument textDocument, int startIdx, int endIdx)
        {
            var subString = textDocument.SubstringForTextLocation(loc);
            // Leading whitespace of the raw segment moves the start forward, and trailing
            // whitespace moves the end back. For example, "  hi " with start 10 and end 14 becomes
            // 12..13. The start is clamped at 0 so that a negative offset cannot produce a
            // negative index.
            var whiteSpaceCount = subString
                .TakeWhile(Char.IsWhiteSpace)
                .Count();
            var startIndex = Math.Max((startIdx + whiteSpaceCount), 0);
            whiteSpaceCount = Reverse(subString)
                .TakeWhile(Char.IsWhiteSpace)
                .Count();
            var endIndex = endIdx - whiteSpaceCount;
            var textLocationRange = Range.StartEnd(startIndex, endIndex);
            return textDocument.TextLocationCodeUnitRange(textLocationRange);
        }

        private string Reverse(string s)
        {
            char[] charArray = s.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }

        /// <summary>
        /// Iterated through all CodeLocationItems and extracts all elements that point to the
        /// passed document object.
        /// </summary>
        private List<LocationDocumentItem> GetAllDocumentItemOfDocument(Document doc)
        {
            var listOfDocumentElements = new List<LocationDocumentItem>();
            foreach (var item in GetUniqueCodeMappingItems())
            {
                foreach (var locDocItem in item.Locations)
                {
                    if (locDocItem.Document == doc)
                        listOfDocumentElements.Add(locDocItem);
                }
            }

            return listOfDocumentElements;
        }

        /// <summary>
        /// It might be the case that a given code has different written versions. F.e. @SP1: and @Speaker 1:
        /// For that reason, it is sometimes necessary to retrieve only the unique CodeMappingObject items.
        /// Otherwise the following necessary methods wouldn't work properly.
        /// </summary>
        private List<CodeMappingUnit> GetUniqueCodeMappingItems()
        {
            var uniqueItemList = new List<CodeMappingUnit>();
            foreach (var codeItem in codeMapping)
            {
                // Only the first mapping for each speaker is kept. Segments are computed on its
                // location items, and the other mappings get them later through
                // UpdateCodeMappingsItemsWithoutTextLocations.
                if (!uniqueItemList.Any(item => item.Speaker == codeItem.Speaker))
                    uniqueItemList.Add(codeItem);
            }

            return uniqueItemList;
        }

        private bool ExistsCodeMappingItemWithValidTextLocation(string speaker)
        {
            // This calls First() on each mapping's locations, so it assumes that every mapping
            // with this speaker has at least one location.
            return codeMapping.Any(item => item.Speaker == speaker && item.Locations.First().CorrespondingTextLocation != null);
        }

        private CodeMappingUnit GetCodeMappingItemWithValidTextLocation(string speaker)
        {
            return codeMapping.Where(item => item.Speaker == speaker && item.Locations.First().CorrespondingTextLocation != null)
                .First();
        }

        /// <summary>
        /// Final step for the creation process of the codings.
        /// Each mapping object will go through all locations and creates the codings.
        /// </summary>
        public void CreateQuotations(AsyncWorkUnit workUnit)
        {
            foreach (var cm in codeMapping)
                focusGroupAutoCodingHelper.Codes.Add(cm);
            focusGroupAutoCodingHelper.CreateCodings(workUnit);
        }

        /// <summary>
        /// Returns the number of Codings that were created while processing. Method shall be used after processing is finished.
        /// </summary>
        public int NrOfCodeMappings()
        {
            return GetNumberOfCodedCodeLocations();
        }

        private int GetNumberOfCodedCodeLocations()
        {
            var nrOfCodings = 0;
            // This counts location items per mapping, so a speaker whose items are shared across
            // several mappings, or a merged segment, is counted once per mapping and per item.
            foreach (var item in codeMapping)
                nrOfCodings = nrOfCodings + item.Locations.Count();
            return nrOfCodings;
        }

        /// <summary>
        /// Creates one object of the CodeMappingUnit type. Passed parameters are the Speaker (which is the key of the KeyValuePair entry),
        /// the value of the same entry and the tag of the project which was coupled with the value. If no tag existed, it will be null.
        /// </summary>
        private CodeMappingUnit CreateCodeMappingObject(string key, string value, Tag t = null)
        {
            var item = new CodeMappingUnit();
            item.Speaker = key;
            // An empty code value falls back to the speaker string as the code.
            if (!string.IsNullOrEmpty(value))
                item.Code = value;
            else
                item.Code = key;
            if (t == null)
                item.CodeExists = false;
            else
                item.CodeExists = true;
            item.Tag = t;
            return item;
        }

        private List<Tag>? GetTag(string name)
        {
            if (Session.Project.Tags.Any(t => t.Name == name))
                return Session.Project.Tags.Where(t => t.Name == name).ToList();
            return null;
        }

        private void GetCodes(Document doc, HashSet<string> uniqueCodes)
        {
            var r = new Regex(regexHelper.GetRegex());
            var p = new TextualContentIteratorService.Parameters {Medium = doc.Medium};

            // Built-in patterns take only the named group "code". A custom pattern adds every
            // non-blank group, including group 0, which is the whole match.
            if (regexHelper.Pattern != Pattern.CUSTOMPATTERN)
            {
                var result = TextualContentIteratorService.Execute(Session, p);
                var cd = result.Result;
                if (cd != null)
                {
                    var text = cd.UpToEnd();
                    foreach (Match match in r.Matches(text))
                    {
                        var code = match.Groups["code".NlsNeutral()];
                        if (!string.IsNullOrEmpty(code.Value.Trim()))
                            uniqueCodes.Add(code.Value.Trim());
                    }
                }
            }
            else
            {
                var result = TextualContentIteratorService.Execute(Session, p);
                var cd = result.Result;
                if (cd != null)
                {
                    var text = cd.UpToEnd();
                    foreach (Match match in r.Matches(text))
                    {
                        foreach (Group group in match.Groups)
                        {
                            if (!string.IsNullOrEmpty(group.Value.Trim()))
                                uniqueCodes.Add(group.Value.Trim());
                        }
                    }
                }
            }
        }

        private void ExtractCodes(ChooseCodingItem item)
        {
            if (!item.Checked)
                return;
            var codes = new List<string>();
            ExtractSpeaker(item.Codes, codes);
            if (codes.Count > 0)
                foreach (var c in codes)
                    this.codes.Add(item.Speaker, c.Trim());
            else
            {
                // When the user gives no codes, the speaker marker itself, with spaces, colons and
                // @ stripped from both ends, becomes the code. For example, "@SP1:" gives "SP1".
                this.codes.Add(item.Speaker, item.Speaker.Trim(new char[] {' ', ':', '@'}));
            }
        }

        private void ExtractSpeaker(string value, List<string> extractedCodes, char delimiter = ';')
        {
            // Entries are separated by ';', and blank entries are skipped, so "A;;B " yields "A"
            // and "B".
            var split = value.Split(delimiter);
            foreach (var entry in split)
            {
                if (!string.IsNullOrWhiteSpace(entry))
                    extractedCodes.Add(entry.Trim());
            }
        }
    }
}
