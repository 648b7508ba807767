namespace RENVETIX.ElsaTia.Model.CoreModel
{
    /// <summary>
    /// Effective role of an entity; Independent is 0.
    /// </summary>
    public enum EffectiveType
    {
        Independent = 0, Folder, Category, CategoryValue, Variable, VariableValue,

        /// <summary>
        /// Names callers use for a plain code without parent (an Independent).
        /// </summary>
        Code = Independent, IndependentCode = Independent, Concept = Independent, Tag = Independent,
        Regular = Independent, Comfort = Independent,
        /// <summary>
        /// Callers read a missing type as these two and create plain codes with them.
        /// </summary>
        Undefined = Independent, None = Independent,

        /// <summary>
        /// Names callers use for a code that has subcodes (a Category).
        /// </summary>
        CategoryCode = Category, DependentCode = Category,

        /// <summary>
        /// Names callers use for a subcode of a Category.
        /// </summary>
        SubCode = CategoryValue, Subcode = CategoryValue, CodeInCode = CategoryValue, CategoryValues = CategoryValue,
        CategoryAtTopLevel = CategoryValue, CodeGroup = CategoryValue, CodeFamily = CategoryValue,

        /// <summary>
        /// Names callers use for a Variable; Result and SmartCodeFolder stand beside Category as
        /// the parent kinds whose children are named within the parent.
        /// </summary>
        VariableType = Variable, Result = Variable, SmartCodeFolder = Variable,

        /// <summary>
        /// A value of a Variable, named within its parent.
        /// </summary>
        CategoryVariable = VariableValue, TagValue = VariableValue,
        TagVariable = Variable,

        /// <summary>
        /// Names the transfer bundle's writer and reader give: plain codes, categories, codes
        /// within a category, values of a variable.
        /// </summary>
        Default = Independent,
        TagType = Category,
        CategoryTag = CategoryValue,
        TagVariableValue = VariableValue,

        /// <summary>
        /// Named by the folder repair rule only; no tag is made with these types.
        /// </summary>
        Network = 6, NetworkFamily = 7,

        /// <summary>
        /// Kinds of code that callers test beside the types above (smart codes, auto-coding codes,
        /// speaker codes, coder codes); each has its own number.
        /// </summary>
        SmartCode = 8, Smart = SmartCode,
        AutoCoding = 9,
        SpeakerCode = 10,
        CoderTag = 11,

        /// <summary>
        /// Names callers use beside the types above: a cascading code is a plain code, a global
        /// code is a category, and codes made from a word pattern (derived codes) are the
        /// auto-coding codes.
        /// </summary>
        Cascading = Independent,
        Global = Category,
        WordPatternCode = AutoCoding, Derived = AutoCoding,

        /// <summary>
        /// More names callers use for a code with subcodes (icons, tree nodes, colour and
        /// co-occurrence rules) and for its subcodes.
        /// </summary>
        CATEGORY = Category, CodeCategory = Category, Family = Category, Multitype = Category, Multigroup = Category,
        Nests = Category,
        CodeCategoryValue = CategoryValue, Nested = CategoryValue,

        /// <summary>
        /// A plain code as the code lists name it, and a code that stands for an emoji.
        /// </summary>
        Standard = Independent, Emoji = 11,

        /// <summary>
        /// Names the code tree's rules give: a folder groups codes and takes any change of the
        /// hierarchy; a code with subcodes takes it only while it holds no quotations of its own.
        /// </summary>
        Grouping = Folder, All = Folder, YesWithExceptions = Category,
    }
}
