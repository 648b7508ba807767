using System;
using System.Diagnostics;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.MsHtml;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls
{
    /// <summary>
    /// Contains extensions for the <see cref="HtmlLocation"/> structure.
    /// </summary>
    public static class HtmlTextLocationExtensions
    {
        /// <summary>
        /// Gets an instance of <see cref="IMarkupPointer"/> that points to the specified <paramref name="location"/>
        /// within the text of the specified <paramref name="document"/>. The method throws an exception if the
        /// location cannot be located inside the specified document.
        /// </summary>
        /// <param name="document">
        /// The HTML document containing the point's location; must not be <c>null</c>.
        /// </param>
        /// <param name="location">The location the point should point to.</param>
        /// <returns>
        /// An instance of <see cref="IMarkupPointer"/> that points to the specified <paramref name="location"/> within
        /// the content of the specified <paramref name="document"/>.
        /// </returns>
        public static IMarkupPointer GetMarkupPointer(this IHTMLDocument2 document, HtmlLocation location)
        {
            Contract.RequiresNotNull(document, "document");

            // Passing true makes unresolved locations throw instead of returning null.
            return GetMarkupPointerWorker(document, location, true);
        }

        /// <summary>
        /// Gets an instance of <see cref="IMarkupPointer"/> that points to the specified <paramref name="location"/>
        /// within the text of the specified <paramref name="document"/> or <c>null</c> if the location cannot be
        /// resolved.
        /// </summary>
        /// <param name="document">
        /// The HTML document containing the point's location; must not be <c>null</c>.
        /// </param>
        /// <param name="location">The location the point should point to.</param>
        /// <returns>
        /// An instance of <see cref="IMarkupPointer"/> that points to the specified <paramref name="location"/> within
        /// the content of the specified <paramref name="document"/> or <c>null</c>.
        /// </returns>
        public static IMarkupPointer GetMarkupPointerOrNull(this IHTMLDocument2 document, HtmlLocation location)
        {
            Contract.RequiresNotNull(document, "document");

            return GetMarkupPointerWorker(document, location, false);
        }

        /// <summary>
        /// Gets an instance of <see cref="IMarkupPointer"/> that points to the specified <paramref name="location"/>
        /// within the text of the specified <paramref name="document"/> or <c>null</c> if the location cannot be
        /// resolved.
        /// </summary>
        /// <param name="document">
        /// The HTML document containing the point's location; must not be <c>null</c>.
        /// </param>
        /// <param name="location">The location the point should point to.</param>
        /// <param name="throwException">
        /// If set to <c>true</c> the method will throw an exception if the location cannot be resolved.
        /// If set to <c>false</c> the methods will return <c>null</c>.
        /// </param>
        /// <returns>
        /// An instance of <see cref="IMarkupPointer"/> that points to the specified <paramref name="location"/> within
        /// the content of the specified <paramref name="document"/> or <c>null</c>.
        /// </returns>
        private static IMarkupPointer GetMarkupPointerWorker(IHTMLDocument2 document, HtmlLocation location, bool throwException)
        {
            Contract.RequiresNotNull(document, "document");

            var markupServices = (IMarkupServices)document;
            IMarkupPointer markupPointer;
            // The pointer is created before the lookup, so on the null path it is simply left
            // unused.
            markupServices.CreateMarkupPointer(out markupPointer);

            // Locate the HTML element that contains the point's location.
            var container = document.GetElementById(location.ElementId);
            if (container == null)
            {
                if (throwException)
                {
                    throw new Exception(string.Format("Document does not contain HTML element with id '{0}'.".NlsNeutral(), location.ElementId));
                }

                return null;
            }

            // Move the pointer within the container's text.
            if (location.IsText)
            {
                // Text locations start just inside the container's opening tag and then move right
                // by the stored character count.
                markupPointer.MoveAdjacentToElement(container, _ELEMENT_ADJACENCY.ELEM_ADJ_AfterBegin);
                _MARKUP_CONTEXT_TYPE type;
                IHTMLElement element;
                int charactersMoved = location.TextOffset;
                // On return charactersMoved holds how many characters were actually passed; fewer
                // than requested means the text is shorter than the offset.
                markupPointer.right(1, out type, out element, ref charactersMoved, (char[])null);
                // For example, offset 10 in an element holding 6 characters moves only 6 and fails
                // here.
                if (charactersMoved < location.TextOffset)
                {
                    if (throwException)
                    {
                        throw new Exception(string.Format("Offset '{0}' is outside the text content of element with id '{1}'.".NlsNeutral(), location.TextOffset, location.ElementId));
                    }

                    return null;
                }
            }
            else if (location.IsAtElementStart)
            {
                markupPointer.MoveAdjacentToElement(container, _ELEMENT_ADJACENCY.ELEM_ADJ_BeforeBegin);
            }
            else if (location.IsAtElementEnd)
            {
                markupPointer.MoveAdjacentToElement(container, _ELEMENT_ADJACENCY.ELEM_ADJ_AfterEnd);
            }

            return markupPointer;
        }

        /// <summary>
        /// Returns the HTML location for specified instance of <see cref="IMarkupPointer"/>.
        /// </summary>
        /// <param name="markupPointer">The markup pointer to convert.</param>
        /// <param name="preference">The location to prefer in cases of ambiguity.</param>
        /// <returns>The HTML location for specified markup pointer.</returns>
        public static HtmlLocation GetHtmlLocation(this IMarkupPointer markupPointer, ElementLocation preference)
        {
            Contract.RequiresNotNull(markupPointer, "markupPointer");

            // An unpositioned pointer maps to a location with element id 0.
            if (!markupPointer.IsPositioned())
            {
                return new HtmlLocation(0, ElementLocation.AfterElementStart);
            }

            IHTMLElement currentScope = markupPointer.CurrentScope();

            _MARKUP_CONTEXT_TYPE leftScopeType;
            IHTMLElement leftScope;
            // Passing -1 lets the left probe count all characters up to the previous tag; 0 is
            // used on the right only to learn the context type and scope.
            int charsLeft = -1;
            markupPointer.left(0, out leftScopeType, out leftScope, ref charsLeft, (char[])null);

            _MARKUP_CONTEXT_TYPE rightScopeType;
            IHTMLElement rightScope;
            int charsRight = 0;
            markupPointer.right(0, out rightScopeType, out rightScope, ref charsRight, (char[])null);

            // Text immediately to the left means the pointer sits inside text, and charsLeft is
            // the offset from the start of that text.
            if (leftScopeType == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_Text)
            {
                // We are within a text scope.
                Debug.Assert(charsLeft > 0, "Chars to the left should be larger than zero.".NlsNeutral());
                // Convert.ToInt32 throws if the id is not numeric, unlike the TryParse used when
                // encoding DOM ranges.
                var elementId = Convert.ToInt32(currentScope.id);
                return new HtmlLocation(elementId, charsLeft);
            }
            else if (rightScopeType == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_Text)
            {
                // We are at the start of a text scope.
                Debug.Assert(leftScopeType == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_ExitScope, "Left context should be ExitScope".NlsNeutral());
                Debug.Assert(charsLeft == 0, "Chars to the left should be zero.".NlsNeutral());
                Debug.Assert(leftScope == currentScope, "Left scope should be the same as current scope".NlsNeutral());
                var elementId = Convert.ToInt32(currentScope.id);
                return new HtmlLocation(elementId, 0);
            }
            else if (leftScopeType == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_ExitScope &&
                rightScopeType == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_ExitScope)
            {
                // We are probably within an empty element scope.
                Debug.Assert(charsLeft == 0, "Chars to the left should be zero.".NlsNeutral());
                Debug.Assert(charsRight == 0, "Chars to the right should be zero.".NlsNeutral());
                Debug.Assert(leftScope == currentScope, "Scope to the left should be the same as the current scope.".NlsNeutral());
                Debug.Assert(rightScope == currentScope, "Scope to the right should be the same as the current scope.".NlsNeutral());
                var elementId = Convert.ToInt32(currentScope.id);
                return new HtmlLocation(elementId, 0);
            }
            else
            {
                // Some ambiguity exist. E.g. two elements or an element and its text scopes.
                // Use the left- or right scope element depending on the preference.
                Debug.Assert(
                    leftScopeType != _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_Text,
                    "Did not expect a text scope to the left.".NlsNeutral());
                Debug.Assert(
                    rightScopeType != _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_Text,
                    "Did not expect a text scope to the right.".NlsNeutral());

                // Between two tags the preference picks which neighbouring element the location is
                // expressed against.
                if (preference == ElementLocation.AfterElementStart)
                {
                    // Try to use the element on the right.
                    if (rightScopeType == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_None)
                    {
                        return new HtmlLocation(0, ElementLocation.AfterElementEnd);
                    }

                    Debug.Assert(rightScope != null, "The right scope element should not be null".NlsNeutral());
                    // An opening or standalone tag on the right can anchor the location on that
                    // element.
                    if (rightScopeType == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_EnterScope ||
                        rightScopeType == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_NoScope)
                    {
                        var elementId = Convert.ToInt32(rightScope.id);
                        return new HtmlLocation(elementId, ElementLocation.AfterElementStart);
                    }

                    // We are probably between a text scope and an exit element, so use the element on the left.
                    Debug.Assert(leftScope != null, "The left scope element should not be null".NlsNeutral());
                    var idLeft = Convert.ToInt32(leftScope.id);
                    return new HtmlLocation(idLeft, ElementLocation.AfterElementEnd);
                }
                else
                {
                    // Try to use the element on the left.
                    if (leftScopeType == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_None)
                    {
                        return new HtmlLocation(0, ElementLocation.AfterElementStart);
                    }

                    Debug.Assert(leftScope != null, "The left scope element should not be null".NlsNeutral());
                    // A closing or standalone tag on the left gives an after-end location; after an
                    // opening tag on the left, the pointer sits just before the tag on the right.
                    if (leftScopeType == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_EnterScope ||
                        leftScopeType == _MARKUP_CONTEXT_TYPE.CONTEXT_TYPE_NoScope)
                    {
                        var elementId = Convert.ToInt32(leftScope.id);
                        return new HtmlLocation(elementId, ElementLocation.AfterElementEnd);
                    }

                    Debug.Assert(rightScope != null, "The right scope element should not be null".NlsNeutral());
                    var rightScopeId = Convert.ToInt32(rightScope.id);
                    return new HtmlLocation(rightScopeId, ElementLocation.AfterElementStart);
                }
            }
        }
    }
}
