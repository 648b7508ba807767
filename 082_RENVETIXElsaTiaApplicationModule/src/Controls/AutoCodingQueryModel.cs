/*
 * Holds the settings of one auto-coding query: search term, code name, case sensitivity, match
 * confirmation, search strategy, text context and expansion. It records in IsChanged whether any
 * setting has changed since the model was built. Each setter sets IsChanged only when the new
 * value differs, and all three constructors reset it to false after assigning, so a new model
 * starts unchanged. ReadFromXML and WriteToXLM map the model to and from a Query element with text
 * for the term and code, integers for the enum values, and 1 or 0 for the two flags.
 */
using System;
using System.Linq;
using System.Xml;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Services.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    public class AutoCodingQueryModel
    {
        private string _SearchTerm;
        private string _CodeName;
        private bool _CaseSensitive;
        private bool _ConfirmMatches;
        private SearchExpressionType _SearchStrategy;
        private ExpansionType _ExpansionStrategy;
        private TextEnumerationType _SearchContext;

        /// <summary>
        /// Only the property setters set this true; nothing here resets it except the constructors.
        /// </summary>
        public bool IsChanged { get; private set; }

        /// <summary>
        /// The defaults match those of ReadFromXML except CodeName, which stays null here while
        /// ReadFromXML uses an empty string.
        /// </summary>
        public AutoCodingQueryModel()
        {
            SearchTerm = string.Empty;
            SearchStrategy = SearchExpressionType.Text;
            SearchContext = TextEnumerationType.Character;
            ExpansionStrategy = ExpansionType.None;
            CaseSensitive = true;
            ConfirmMatches = false;
            IsChanged = false;
        }

        /// <summary>
        /// Arguments run term, code, case sensitivity, confirmation, search strategy, context,
        /// expansion; ReadFromXML passes its values in this order.
        /// </summary>
        public AutoCodingQueryModel(string searchTerm, string codeName, bool caseSensitive, bool confirm,
            SearchExpressionType searchStrategy, TextEnumerationType context, ExpansionType expand)
        {
            SearchTerm = searchTerm;
            CodeName = codeName;
            SearchStrategy = searchStrategy;
            SearchContext = context;
            ExpansionStrategy = expand;
            CaseSensitive = caseSensitive;
            ConfirmMatches = confirm;
            IsChanged = false;
        }

        /// <summary>
        /// Copies the values but not IsChanged, so the copy starts unchanged even when the source
        /// has changes.
        /// </summary>
        public AutoCodingQueryModel(AutoCodingQueryModel model)
        {
            SearchTerm = model.SearchTerm;
            CodeName = model.CodeName;
            SearchStrategy = model.SearchStrategy;
            SearchContext = model.SearchContext;
            ExpansionStrategy = model.ExpansionStrategy;
            CaseSensitive = model.CaseSensitive;
            ConfirmMatches = model.ConfirmMatches;
            IsChanged = false;
        }

        public string SearchTerm
        {
            get { return _SearchTerm; }
            set
            {
                // String != compares by value, so assigning equal text does not mark a change,
                // while null and empty are different values and do.
                if (_SearchTerm != value)
                {
                    _SearchTerm = value;
                    IsChanged = true;
                }
            }
        }

        public string CodeName
        {
            get { return _CodeName; }
            set
            {
                if (_CodeName != value)
                {
                    _CodeName = value;
                    IsChanged = true;
                }
            }
        }

        public bool CaseSensitive
        {
            get { return _CaseSensitive; }
            set
            {
                if (_CaseSensitive != value)
                {
                    _CaseSensitive = value;
                    IsChanged = true;
                }
            }
        }

        public bool ConfirmMatches
        {
            get { return _ConfirmMatches; }
            set
            {
                if (_ConfirmMatches != value)
                {
                    _ConfirmMatches = value;
                    IsChanged = true;
                }
            }
        }

        public SearchExpressionType SearchStrategy
        {
            get { return _SearchStrategy; }
            set
            {
                if (_SearchStrategy != value)
                {
                    _SearchStrategy = value;
                    IsChanged = true;
                }
            }
        }

        public ExpansionType ExpansionStrategy
        {
            get { return _ExpansionStrategy; }
            set
            {
                if (_ExpansionStrategy != value)
                {
                    _ExpansionStrategy = value;
                    IsChanged = true;
                }
            }
        }

        public TextEnumerationType SearchContext
        {
            get { return _SearchContext; }
            set
            {
                if (_SearchContext != value)
                {
                    _SearchContext = value;
                    IsChanged = true;
                }
            }
        }

        #region Reading and Writing from / into XML

        /// <summary>
        /// LoadXml throws XmlException on malformed input. Query is looked up at document level, so
        /// if the root element has another name every setting keeps its default. A missing child
        /// also leaves its default.
        /// </summary>
        public static AutoCodingQueryModel ReadFromXML(string xml)
        {
            string term = string.Empty;
            string code = string.Empty;
            SearchExpressionType searchStrategy = SearchExpressionType.Text;
            TextEnumerationType searchContext = TextEnumerationType.Character;
            ExpansionType expansionStrategy = ExpansionType.None;
            bool confirm = false;
            bool caseSensitive = true;

            
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            XmlNode node = document.SelectSingleNode(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("Query"));
            if (node != null)
            {
                XmlNode child = node.SelectSingleNode(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("Term"));
                if (child != null)
                {
                    term = child.InnerText;
                }
                child = node.SelectSingleNode(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("Code"));
                if (child != null)
                {
                    code = child.InnerText;
                }
                child = node.SelectSingleNode(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SearchStrategy"));
                if (child != null)
                {
                    string searchStrategyInnerText = child.InnerText;
                    int value = 0;
                    // Only integers are accepted: a member name such as "Text" fails to parse, and
                    // Enum.IsDefined rejects numbers that name no member, so both keep the
                    // default.
                    if (int.TryParse(searchStrategyInnerText, out value))
                    {
                        if (Enum.IsDefined(typeof(SearchExpressionType), value))
                        {
                            searchStrategy = (SearchExpressionType)value;
                        }
                    }
                }
                child = node.SelectSingleNode(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SearchContext"));
                if (child != null)
                {
                    string searchContextInnerText = child.InnerText;
                    int value = 0;

                    if (int.TryParse(searchContextInnerText, out value))
                    {
                        if (Enum.IsDefined(typeof(TextEnumerationType), value))
                        {
                            searchContext = (TextEnumerationType)value;
                        }
                    }
                }
                child = node.SelectSingleNode(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("ExpansionStrategy"));
                if (child != null)
                {
                    string exppansionStrategyInnerText = child.InnerText;
                    int value = 0;

                    if (int.TryParse(exppansionStrategyInnerText, out value))
                    {
                        if (Enum.IsDefined(typeof(ExpansionType), value))
                        {
                            expansionStrategy = (ExpansionType)value;
                        }
                    }
                }
                child = node.SelectSingleNode(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("CaseSensitive"));
                if (child != null)
                {
                    string caseSensitiveInnerText = child.InnerText;
                    int value = 0;

                    if (int.TryParse(caseSensitiveInnerText, out value))
                    {
                        // Only 1 means true, so 0, 2 or any other integer gives false; text that
                        // is not an integer keeps the default of true.
                        caseSensitive = (value == 1);
                    }
                }
                child = node.SelectSingleNode(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("ConfirmMatches"));
                if (child != null)
                {
                    string confirmMatchesInnerText = child.InnerText;
                    int value = 0;

                    if (int.TryParse(confirmMatchesInnerText, out value))
                    {
                        // Non-integer text keeps the default false, so here only 1 enables
                        // confirmation.
                        confirm = (value == 1);
                    }
                }
            }
           
            return new AutoCodingQueryModel(term, code, caseSensitive, confirm, searchStrategy, searchContext,expansionStrategy);

        }

        /// <summary>
        /// Builds an XML declaration with version 1.0 and UTF-8, then a Query root with the
        /// children in a fixed order. Enums are written as their integer values and the flags as 1
        /// or 0, the format ReadFromXML parses.
        /// </summary>
        public string WriteToXLM()
        {
            XmlDocument document = new XmlDocument();
            XmlNode declarationNode = document.CreateXmlDeclaration(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("1.0"), RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("UTF-8"), null);
            document.AppendChild(declarationNode);

            XmlNode rootNode = document.CreateElement(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("Query"));
            document.AppendChild(rootNode);

            XmlNode node = document.CreateElement(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("Term"));
            node.AppendChild(document.CreateTextNode(SearchTerm));
            rootNode.AppendChild(node);

            node = document.CreateElement(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("Code"));
            node.AppendChild(document.CreateTextNode(CodeName));
            rootNode.AppendChild(node);

            node = document.CreateElement(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SearchStrategy"));
            node.AppendChild(document.CreateTextNode(((int)SearchStrategy).ToString()));
            rootNode.AppendChild(node);

            node = document.CreateElement(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SearchContext"));
            node.AppendChild(document.CreateTextNode(((int)SearchContext).ToString()));
            rootNode.AppendChild(node);

            node = document.CreateElement(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("ExpansionStrategy"));
            node.AppendChild(document.CreateTextNode(((int)ExpansionStrategy).ToString()));
            rootNode.AppendChild(node);

            // Reused for both flags; it is reset to 0 before ConfirmMatches so that flag does not
            // inherit the 1 from CaseSensitive.
            int booleanIntRepresentation = 0;
            if (CaseSensitive)
            {
                booleanIntRepresentation = 1;
            }
            node = document.CreateElement(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("CaseSensitive"));
            node.AppendChild(document.CreateTextNode(booleanIntRepresentation.ToString()));
            rootNode.AppendChild(node);

            booleanIntRepresentation = 0;
            if (ConfirmMatches)
            {
                booleanIntRepresentation = 1;
            }
            node = document.CreateElement(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("ConfirmMatches"));
            node.AppendChild(document.CreateTextNode(booleanIntRepresentation.ToString()));
            rootNode.AppendChild(node);

            // OuterXml includes the declaration node added first.
            return document.OuterXml;
        }

        #endregion

    }
    
}
