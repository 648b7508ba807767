namespace RENVETIX.ElsaTia.ElraVan
{
    public enum ReportType
    {
        /// <summary>
        /// Unspecified is zero, the value of an unset report type.
        /// </summary>
        Unspecified = 0,
        SimpleList = 1,
        /// <summary>
        /// The names that the managers give their simple list: the "output list" of codes,
        /// memos or documents, and the report whose title a manager stores. They are the same
        /// report kind as <see cref="SimpleList"/>, so its options and title apply.
        /// </summary>
        CodeList = SimpleList,
        FastList = SimpleList,
        MemoItemList = SimpleList,
        ExcelDocuments = SimpleList,
        Code = SimpleList,
        MemosReport = SimpleList,
        Quotation = SimpleList,
        Document = SimpleList,
    }
}
