/*
 * Immutable name and Guid pair that labels notes, including with their notebook.
 */
using System;

namespace RENVETIX.ElsaTia.EvernoteExport.EvernoteModel {
    public class Tag {
        public string Name { get; }
        public Guid Guid { get; }
        public Tag(string name, Guid guid) {
            Name = name;
            Guid = guid;
        }
    }
}
