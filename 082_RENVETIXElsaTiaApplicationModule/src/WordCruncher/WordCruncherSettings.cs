/*
 * Holds the word-count tool's options for one ApplicationSession: the constructor loads each
 * option from the session and falls back to built-in defaults where nothing is stored, and each
 * setter of the session-backed properties writes the new value straight back to the session.
 * ReadSettings runs from the constructor right after Session is assigned, and some options are
 * reset on every load and saved back during that run. A few values (current word list, parts of
 * speech, recreate flag, minimum weight) live only in this object. AsWordCountSettings hands a
 * subset of the options to the counting model.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Net;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Model.Settings;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    public class WordCruncherSettings
    {
        /// <summary>
        /// Set once in the constructor before ReadSettings runs; every read and write below goes
        /// through it, so a null session makes the constructor throw on the first HasSetting call.
        /// </summary>
        private readonly ApplicationSession Session;

        /// <summary>
        /// Each option is described by a static setting built from a fixed Guid string. All
        /// instances share these objects, and the same object is passed to HasSetting, GetSetting
        /// and SetSetting, so reading and writing one option always use one definition.
        /// </summary>
        private static readonly ApplicationSetting<string> CachedWordListName = new
            (new StringSettingDefinition(new Guid("{D1727DA1-E8CF-4C04-B473-7B8B16DBC0D9}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedUseLemma = new
           (new BooleanSettingDefinition(new Guid("{22789F0C-E9B6-4BE8-841A-2322E521EADA}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedIgnoreCase = new
            (new BooleanSettingDefinition(new Guid("{D7186DEE-2B6D-4A4C-B97E-1A5E653E0F6E}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedDropSpecialCharacters = new
            (new BooleanSettingDefinition(new Guid("{E3D966B3-3B54-4696-9017-473F73E03FA9}".NlsNeutral())));
        private static readonly ApplicationSetting<string> CachedSpecialCharacters = new
            (new StringSettingDefinition(new Guid("{2F74EE4E-9B2B-4C4C-9D64-88840E45A4B3}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedTrimWordEnds = new
            (new BooleanSettingDefinition(new Guid("{DA23CCC9-2128-470E-9D27-4C37F5916F67}".NlsNeutral())));

        private static readonly ApplicationSetting<bool> CachedShowAll = new
            (new BooleanSettingDefinition(new Guid("{18C9CE1C-984B-4F85-97CF-96181EC5C6ED}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedExcldeStopWords = new
            (new BooleanSettingDefinition(new Guid("{634D6F3C-F3E7-4BA4-A098-B277E32053C6}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedAcceptGoLists = new
            (new BooleanSettingDefinition(new Guid("{2763F89A-FCF1-4D0D-AE78-35E7A7C678BD}".NlsNeutral())));

        private static readonly ApplicationSetting<bool> CachedExcelCountPD = new
            (new BooleanSettingDefinition(new Guid("{52C2BEEA-10B5-4B09-AC9A-867704BB7711}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedExcelAbsoluteCounts = new
            (new BooleanSettingDefinition(new Guid("{79249364-9017-43A0-987B-93ADEC0057F7}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedExcelRelativeCounts = new
            (new BooleanSettingDefinition(new Guid("{BA0F319E-1F70-4904-B0D0-DE209A6BC0C8}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedExcelRowTotal = new
            (new BooleanSettingDefinition(new Guid("{01435E3A-4EDD-4E90-BB23-8A7CED49AF1B}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedExcelColumnTotal = new
            (new BooleanSettingDefinition(new Guid("{1F30A5F4-FFF2-48F2-8BF4-0EC43B7F386C}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedExcelWordLenghts = new
            (new BooleanSettingDefinition(new Guid("{065E5D3B-4283-4DDA-A130-ECD5F588877A}".NlsNeutral())));
        private static readonly ApplicationSetting<int> CachedOutPutType = new
            (new IntegerSettingDefinition(new Guid("{6D45FFD5-65AE-4A73-BBE4-F069D327D809}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedExcludeSingleCharacterWords = new
            (new BooleanSettingDefinition(new Guid("{F7046FFB-168D-4710-9E09-4AE85311DD12}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedExcludeNumbers = new
            (new BooleanSettingDefinition(new Guid("{1F0578BF-462C-4EB8-8FDF-D3B988631D63}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedExcludeHyphens = new
            (new BooleanSettingDefinition(new Guid("{E324C7BD-2E9F-4C39-B222-EAB0DFE5A0D9}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedExcludeUnderscores = new
            (new BooleanSettingDefinition(new Guid("{A64B1569-0F70-400C-B3F6-A497124CF0B7}".NlsNeutral())));

        private static readonly ApplicationSetting<double> CachedScopeListWidth =
            new(new DoubleSettingDefinition(new Guid("{50F97240-1EBE-4F59-979D-37E97DB8DF49}".NlsNeutral())));
        private static readonly ApplicationSetting<double> CachedWordListWidth =
            new(new DoubleSettingDefinition(new Guid("{8DC8439C-2187-4BC6-8E32-37A8BB59B3CD}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedShowScopeList =
            new(new BooleanSettingDefinition(new Guid("{664C2538-B363-40A3-A917-3366C79503E9}".NlsNeutral())));

        private static readonly ApplicationSetting<bool> CachedUseStopWordList =
            new(new BooleanSettingDefinition(new Guid("{7D2E3A29-6F93-4F96-8611-6D72FE695681}".NlsNeutral())));
        private static readonly ApplicationSetting<string> CachedLanguage =
            new(new StringSettingDefinition(new Guid("{036C6A8F-EEF1-4296-959C-7290F793B8E4}".NlsNeutral())));

        private static readonly ApplicationSetting<bool> CachedShowDetails =
            new(new BooleanSettingDefinition(new Guid("{D5202CE8-FB2E-4898-B624-B045958878CA}".NlsNeutral())));
        private static readonly ApplicationSetting<bool> CachedShowPercent =
            new(new BooleanSettingDefinition(new Guid("{0C2DD6F2-D8EE-4B71-8BAB-68F77376E511}".NlsNeutral())));

        /// <summary>
        /// Backing fields for the properties below; ReadSettings fills them directly for most
        /// options, so loading does not trigger the setters' session writes for those.
        /// </summary>
        private bool _IgnoreCase;
        private bool _ShowAll;
        private bool _ExcldeStopWords;
        private bool _AcceptGoLists;
        private string _WordListName;

        private bool _DropSpecialCharacters;
        private bool _TrimWordEnds;
        private string _SpecialCharacters;

        private bool _ExcelCountPD;
        private bool _ExcelAbsoluteCounts;
        private bool _ExcelRelativeCounts;
        private bool _ExcelRowTotal;
        private bool _ExcelColumnTotal;
        private bool _ExcelWordLenghts;

        /// <summary>
        /// Public, so code can assign it directly; doing so skips the session write that the
        /// OutputType setter performs.
        /// </summary>
        public WordCruncherOutPutType _OutputType;

        /// <summary>
        /// Also public; writing these fields directly leaves the stored ShowDetails and ShowPercent
        /// values unchanged.
        /// </summary>
        public bool _ShowDetails;
        public bool _ShowPercent;

        private bool _UseStopWordList;
        private string _StopListLanguage;
        private bool _ExcludeSingleCharacterWords;
        private bool _ExcludeNumbers;
        private bool _ExcludeHyphens;
        private bool _ExcludeUnderscores;

        private double _ScopeListWidth;
        private bool _ShowScopeList;
        private double _WordCruncherWidth;
        private bool _UseLemma;

        /// <summary>
        /// Each option follows one pattern: use the stored value if HasSetting reports one,
        /// otherwise a fixed default. Most defaults are true; ExcelRelativeCounts and
        /// UseStopWordList default to false, WordListName and StopListLanguage to an empty string.
        /// </summary>
        private void ReadSettings()
        {
            if (Session.HasSetting(CachedExcelCountPD))
            {
                _ExcelCountPD = Session.GetSetting(CachedExcelCountPD);
            }
            else
            {
                _ExcelCountPD = true;
            }
            if (Session.HasSetting(CachedExcelAbsoluteCounts))
            {
                _ExcelAbsoluteCounts = Session.GetSetting(CachedExcelAbsoluteCounts);
            }
            else
            {
                _ExcelAbsoluteCounts = true;
            }
            if (Session.HasSetting(CachedExcelRelativeCounts))
            {
                _ExcelRelativeCounts = Session.GetSetting(CachedExcelRelativeCounts);
            }
            else
            {
                _ExcelRelativeCounts = false;
            }

            if (Session.HasSetting(CachedExcelRowTotal))
            {
                _ExcelRowTotal = Session.GetSetting(CachedExcelRowTotal);
            }
            else
            {
                _ExcelRowTotal = true;
            }
            if (Session.HasSetting(CachedExcelColumnTotal))
            {
                _ExcelColumnTotal = Session.GetSetting(CachedExcelColumnTotal);
            }
            else
            {
                _ExcelColumnTotal = true;
            }
            if (Session.HasSetting(CachedExcelWordLenghts))
            {
                _ExcelWordLenghts = Session.GetSetting(CachedExcelWordLenghts);
            }
            else
            {
                _ExcelWordLenghts = true;
            }

            // The stored value is an int, so it is checked against the enum before casting. For
            // example, a stored 99 that matches no WordCruncherOutPutType member falls back to
            // BuiltIn instead of producing an undefined enum value.
            if (Session.HasSetting(CachedOutPutType))
            {
                var outputtype = Session.GetSetting(CachedOutPutType);
                if (Enum.IsDefined(typeof(WordCruncherOutPutType), outputtype))
                {
                    _OutputType = (WordCruncherOutPutType)outputtype;
                }
                else
                {
                    // When no output type is stored at all, this block is skipped and _OutputType
                    // keeps the enum's zero value rather than BuiltIn.
                    _OutputType = WordCruncherOutPutType.BuiltIn;
                }
            }
            if (Session.HasSetting(CachedIgnoreCase))
            {
                _IgnoreCase = Session.GetSetting(CachedIgnoreCase);
            }
            else
            {
                _IgnoreCase = true;
            }
            if (Session.HasSetting(CachedShowAll))
            {
                _ShowAll = Session.GetSetting(CachedShowAll);
            }
            else
            {
                _ShowAll = true;
            }
            if (Session.HasSetting(CachedExcldeStopWords))
            {
                _ExcldeStopWords = Session.GetSetting(CachedExcldeStopWords);
            }
            else
            {
                _ExcldeStopWords = true;
            }
            if (Session.HasSetting(CachedAcceptGoLists))
            {
                _AcceptGoLists = Session.GetSetting(CachedAcceptGoLists);
            }
            else
            {
                _AcceptGoLists = true;
            }
            // An empty string stands for no word list chosen; WordListName is passed on unchanged
            // by AsWordCountSettings.
            if (Session.HasSetting(CachedWordListName))
            {
                _WordListName = Session.GetSetting(CachedWordListName);
            }
            else
            {
                _WordListName = String.Empty;
            }
            // These two start as true on every load; the values their setters store under
            // CachedDropSpecialCharacters and CachedTrimWordEnds are not read back here.
            _DropSpecialCharacters = true;
            _TrimWordEnds = true;
            // Three cases: a stored non-empty value is used as is; a stored empty or null value is
            // replaced by the localized default and saved back; no stored value gets the same
            // default but nothing is saved.
            if (Session.HasSetting(CachedSpecialCharacters))
            {
                _SpecialCharacters = Session.GetSetting(CachedSpecialCharacters);
                if (string.IsNullOrEmpty(_SpecialCharacters))
                {
                    // The UI string is passed through HtmlDecode, so any HTML entities in it
                    // become their characters (for example "&amp;" becomes "&") before it is used
                    // as the character set.
                    var Global__ParenOpenParenCloseSqrBracketOpenSqrBracketClose__Plus_Hyphen_Percent_QuotOpenQuotClose_SglQuotOpen_ = System.Net.WebUtility.HtmlDecode(
                                    (string)UiStrings.Global__〳ParenOpen〵〳ParenClose〵〳〵〳SqrBracketOpen〵〳SqrBracketClose〵_〳Plus〵〳Hyphen〵_〳Percent〵_〳QuotOpen〵〳QuotClose〵_〳SglQuotOpen〵.UiString());

                    _SpecialCharacters = Global__ParenOpenParenCloseSqrBracketOpenSqrBracketClose__Plus_Hyphen_Percent_QuotOpenQuotClose_SglQuotOpen_;
                    // Saving the default here means the next load finds a non-empty stored value
                    // and takes the first branch.
                    Session.SetSetting(CachedSpecialCharacters, _SpecialCharacters);
                }
            }
            else
            {
                // Same default as the branch above, but it is not written to the session, so
                // HasSetting stays false until the SpecialCharacters setter is used.
                var Global__ParenOpenParenCloseSqrBracketOpenSqrBracketClose__Plus_Hyphen_Percent_QuotOpenQuotClose_SglQuotOpen_ = System.Net.WebUtility.HtmlDecode(
                                    (string)UiStrings.Global__〳ParenOpen〵〳ParenClose〵〳〵〳SqrBracketOpen〵〳SqrBracketClose〵_〳Plus〵〳Hyphen〵_〳Percent〵_〳QuotOpen〵〳QuotClose〵_〳SglQuotOpen〵.UiString());

                _SpecialCharacters = Global__ParenOpenParenCloseSqrBracketOpenSqrBracketClose__Plus_Hyphen_Percent_QuotOpenQuotClose_SglQuotOpen_;
            }
            if (Session.HasSetting(CachedUseStopWordList))
            {
                _UseStopWordList = Session.GetSetting(CachedUseStopWordList);
            }
            else
            {
                _UseStopWordList = false;
            }
            // The stop list language is kept as a plain string; an empty string is the value when
            // none is stored.
            if (Session.HasSetting(CachedLanguage))
            {
                _StopListLanguage = Session.GetSetting(CachedLanguage);

            }
            else
            {
                _StopListLanguage = string.Empty;
            }
            // These go through the property setters, not the fields, so every construction stores
            // true for all four options in the session; values stored under their settings are
            // overwritten and never read.
            ExcludeSingleCharacterWords = true;
            ExcludeNumbers = true;
            ExcludeHyphens = true;
            ExcludeUnderscores = true;
            // Width setters are used here as well, so the loaded or default width is written back
            // to the session during construction.
            if (Session.HasSetting(CachedScopeListWidth))
            {
                ScopeListWidth = Session.GetSetting(CachedScopeListWidth);
            }
            else
            {
                // The two layout defaults 0.2 and 0.8 add up to 1.0.
                ScopeListWidth = 0.2;
            }
            if (Session.HasSetting(CachedWordListWidth))
            {
                WordCruncherWidth = Session.GetSetting(CachedWordListWidth);
            }
            else
            {
                WordCruncherWidth = 0.8;
            }
            // The stored value is read and then replaced by the forced assignment below; because
            // that assignment uses the setter, true is also saved to the session on every load.
            if (Session.HasSetting(CachedShowScopeList))
            {
                ShowScopeList = Session.GetSetting(CachedShowScopeList);
            }
            else
            {
                ShowScopeList = true;
            }
            //Always show scopeList
            ShowScopeList = true;
            // ShowDetails and ShowPercent both default to true when nothing is stored.
            if (Session.HasSetting(CachedShowDetails))
            {
                _ShowDetails = Session.GetSetting(CachedShowDetails);
            }
            else
            {
                _ShowDetails = true;
            }
            if (Session.HasSetting(CachedShowPercent))
            {
                _ShowPercent = Session.GetSetting(CachedShowPercent);
            }
            else
            {
                _ShowPercent = true;
            }
            // There is no else branch: with nothing stored, _UseLemma keeps the bool default.
            if (Session.HasSetting(CachedUseLemma))
            {
                _UseLemma = Session.GetSetting(CachedUseLemma);
            }
        }

        /// <summary>
        /// Constructing this object reads the session and also writes to it (the four exclusion
        /// flags, both widths and ShowScopeList), so it has side effects on stored settings.
        /// </summary>
        public WordCruncherSettings(ApplicationSession session)
        {
            Session = session;
            ReadSettings();
        }

        public bool IgnoreCase
        {
            get => _IgnoreCase;
            // The field is updated before the session write, so the getter reflects the new value
            // even if SetSetting fails afterwards.
            set
            {
                _IgnoreCase = value;
                Session.SetSetting(CachedIgnoreCase, _IgnoreCase);
            }
        }
        public bool ShowAll
        {
            get => _ShowAll;
            set
            {
                _ShowAll = value;
                Session.SetSetting(CachedShowAll, _ShowAll);
            }
        }
        public bool ExcludeStopWords
        {
            get => _ExcldeStopWords;
            set
            {
                _ExcldeStopWords = value;
                Session.SetSetting(CachedExcldeStopWords, _ExcldeStopWords);
            }
        }
        public bool AcceptGoLists
        {
            get => _AcceptGoLists;
            set
            {
                _AcceptGoLists = value;
                Session.SetSetting(CachedAcceptGoLists, _AcceptGoLists);
            }
        }
        /// <summary>
        /// Accepts any string, including empty; no check is made that a list with this name exists.
        /// </summary>
        public string WordListName
        {
            get => _WordListName;
            set
            {
                _WordListName = value;
                Session.SetSetting(CachedWordListName, _WordListName);
            }
        }

        public bool DropSpecialCharacters
        {
            get => _DropSpecialCharacters;
            set
            {
                _DropSpecialCharacters = value;
                Session.SetSetting(CachedDropSpecialCharacters, _DropSpecialCharacters);
            }
        }
        public bool TrimWordEnds
        {
            get => _TrimWordEnds;
            set
            {
                _TrimWordEnds = value;
                Session.SetSetting(CachedTrimWordEnds, _TrimWordEnds);
            }
        }
        /// <summary>
        /// No fallback is applied here: assigning an empty string stores it, and only the next
        /// ReadSettings call swaps it for the localized default.
        /// </summary>
        public string SpecialCharacters
        {
            get => _SpecialCharacters;
            set
            {
                _SpecialCharacters = value;
                Session.SetSetting(CachedSpecialCharacters, _SpecialCharacters);
            }
        }

        public bool ExcelCountPD
        {
            get => _ExcelCountPD;
            set
            {
                _ExcelCountPD = value;
                Session.SetSetting(CachedExcelCountPD, _ExcelCountPD);
            }
        }
        public bool ExcelAbsoluteCounts
        {
            get => _ExcelAbsoluteCounts;
            set
            {
                _ExcelAbsoluteCounts = value;
                Session.SetSetting(CachedExcelAbsoluteCounts, _ExcelAbsoluteCounts);
            }
        }
        public bool ExcelRelativeCounts
        {
            get => _ExcelRelativeCounts;
            set
            {
                _ExcelRelativeCounts = value;
                Session.SetSetting(CachedExcelRelativeCounts, _ExcelRelativeCounts);
            }
        }
        public bool ExcelRowTotal
        {
            get => _ExcelRowTotal;
            set
            {
                _ExcelRowTotal = value;
                Session.SetSetting(CachedExcelRowTotal, _ExcelRowTotal);
            }
        }
        public bool ExcelColumnTotal
        {
            get => _ExcelColumnTotal;
            set
            {
                _ExcelColumnTotal = value;
                Session.SetSetting(CachedExcelColumnTotal, _ExcelColumnTotal);
            }
        }
        public bool ExcelWordLenghts
        {
            get => _ExcelWordLenghts;
            set
            {
                _ExcelWordLenghts = value;
                Session.SetSetting(CachedExcelWordLenghts, _ExcelWordLenghts);
            }
        }
        /// <summary>
        /// The enum is stored as its int value, which ReadSettings validates with Enum.IsDefined
        /// when loading.
        /// </summary>
        public WordCruncherOutPutType OutputType
        {
            get => _OutputType;
            set
            {
                _OutputType = value;
                // Any value is cast and stored, including one that is not a defined member; on the
                // next load such a value is replaced by BuiltIn.
                Session.SetSetting(CachedOutPutType, (int)_OutputType);
            }
        }

        public bool ShowDetails
        {
            get => _ShowDetails;
            set
            {
                _ShowDetails = value;
                Session.SetSetting(CachedShowDetails, _ShowDetails);
            }
        }
        public bool ShowPercent
        {
            get => _ShowPercent;
            set
            {
                _ShowPercent = value;
                Session.SetSetting(CachedShowPercent, _ShowPercent);
            }
        }

        /// <summary>
        /// Stored as a separate option from ExcludeStopWords; both are persisted independently.
        /// </summary>
        public bool UseStopWordList
        {
            get => _UseStopWordList;
            set
            {
                _UseStopWordList = value;
                Session.SetSetting(CachedUseStopWordList, _UseStopWordList);
            }
        }
        /// <summary>
        /// Stored under CachedLanguage, the same setting ReadSettings reads into _StopListLanguage.
        /// </summary>
        public string StopListLanguage
        {
            get => _StopListLanguage;
            set
            {
                _StopListLanguage = value;
                Session.SetSetting(CachedLanguage, _StopListLanguage);
            }
        }

        /// <summary>
        /// The value set here lasts for the life of this object, but the next construction resets
        /// it to true as ReadSettings assigns all four exclusion flags.
        /// </summary>
        public bool ExcludeSingleCharacterWords
        {
            get => _ExcludeSingleCharacterWords;
            set
            {
                _ExcludeSingleCharacterWords = value;
                Session.SetSetting(CachedExcludeSingleCharacterWords, _ExcludeSingleCharacterWords);
            }
        }
        public bool ExcludeNumbers
        {
            get => _ExcludeNumbers;
            set
            {
                _ExcludeNumbers = value;
                Session.SetSetting(CachedExcludeNumbers, _ExcludeNumbers);
            }
        }
        public bool ExcludeHyphens
        {
            get => _ExcludeHyphens;
            set
            {
                _ExcludeHyphens = value;
                Session.SetSetting(CachedExcludeHyphens, _ExcludeHyphens);
            }
        }
        public bool ExcludeUnderscores
        {
            get => _ExcludeUnderscores;
            set
            {
                _ExcludeUnderscores = value;
                Session.SetSetting(CachedExcludeUnderscores, _ExcludeUnderscores);
            }
        }

        /// <summary>
        /// Stored as a double with no range check; ReadSettings uses 0.2 when none is stored.
        /// </summary>
        public double ScopeListWidth
        {
            get => _ScopeListWidth;
            set
            {
                _ScopeListWidth = value;
                Session.SetSetting(CachedScopeListWidth, _ScopeListWidth);
            }
        }
        public bool ShowScopeList
        {
            get => _ShowScopeList;
            set
            {
                _ShowScopeList = value;
                Session.SetSetting(CachedShowScopeList, _ShowScopeList);
            }
        }
        /// <summary>
        /// Persisted under CachedWordListWidth, so the property name and the setting name differ
        /// for the same value.
        /// </summary>
        public double WordCruncherWidth
        {
            get => _WordCruncherWidth;
            set
            {
                _WordCruncherWidth = value;
                Session.SetSetting(CachedWordListWidth, _WordCruncherWidth);
            }
        }
        /// <summary>
        /// UseLemma starts as false when no value has been stored.
        /// </summary>
        public bool UseLemma
        {
            get => _UseLemma;
            set
            {
                _UseLemma = value;
                Session.SetSetting(CachedUseLemma, _UseLemma);
            }
        }
        /// <summary>
        /// Held only in memory; nothing in this class sets it, so it is null until a caller assigns
        /// a list, and the caller's list instance is kept, not copied.
        /// </summary>
        protected List<RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech> _selectedPartsOfSpeech;
        public List<RENVETIX.ElsaTia.Common.MachineLearning.PartOfSpeech> SelectedPartsOfSpeech
        {
            get => _selectedPartsOfSpeech;
            set => _selectedPartsOfSpeech = value;
        }

        /// <summary>
        /// Not persisted; it is null until assigned and is not part of AsWordCountSettings.
        /// </summary>
        public WordList? CurrentWordList { get; set; }

        /// <summary>
        /// Can only be changed through SetRecreateWordList, which lets it move one way.
        /// </summary>
        public bool RecreateWordList { get; private set; } = false;

        /// <summary>
        /// Once it is true, later calls with false are ignored and nothing in this class resets it.
        /// For example, calls with true then false leave it true; false then true leaves it true.
        /// </summary>
        public void SetRecreateWordList(bool recreateWordList)
        {
            //Only allow change from false to true
            if (!RecreateWordList)
            {
                // While it is still false, assigning false again is harmless, so any argument is
                // simply copied.
                RecreateWordList = recreateWordList;
            }
        }

        /// <summary>
        /// In-memory only and starts at 0; it is not read from or written to the session.
        /// </summary>
        public int MinWordWeight { get; set; } = 0;

        /// <summary>
        /// Builds a new WordCountSettings on each call from the current property values.
        /// </summary>
        public WordCountSettings AsWordCountSettings()
        {
            // Only six values are carried over: case handling, lemma use, word-list name, the
            // strip flag, the special character set and word trimming. The Excel, stop-list,
            // exclusion, output and layout options stay in this object, and DropSpecialCharacters
            // and TrimWordEnds map to StripSpecialCharacters and TrimWords.
            return new WordCountSettings()
            {
                IgnoreCase = IgnoreCase,
                UseLemma = UseLemma,
                WordListName = WordListName,

                StripSpecialCharacters = DropSpecialCharacters,
                SpecialCharacters = this.SpecialCharacters,
                TrimWords = TrimWordEnds

            };
        }

    }
}
