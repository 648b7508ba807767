/*
 * Exceptions for out-of-order export calls. ElementClosedException is thrown when a closed element
 * is asked for more, and ElementNotClosedException when a new element is started while the
 * previous one is still open. Both carry the element class and, where given, a name, and Row
 * passes the cell content as that name. No message is handed to Exception.
 */
using System;
namespace RENVETIX.ElsaTia.Common.ExcelExport {
    public class ExcelExportException : Exception {
        public string ElementClass;
        public string ElementName;

        public ExcelExportException(string elementClass) {
            this.ElementClass = elementClass;
        }

        public ExcelExportException(string elementClass, string name) {
            this.ElementClass = elementClass;
            this.ElementName = name;
        }
    }

    public class ElementNotClosedException : ExcelExportException {
        public ElementNotClosedException(string elementClass) : base(elementClass) {
        }

        public ElementNotClosedException(string elementClass, string name) : base(elementClass, name) {
        }
    }

    public class ElementClosedException : ExcelExportException {
        public ElementClosedException(string elementClass) : base(elementClass) {
        }

        public ElementClosedException(string elementClass, string name) : base(elementClass, name) {
        }
    }
}
