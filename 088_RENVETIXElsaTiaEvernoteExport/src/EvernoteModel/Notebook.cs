/*
 * Wraps one notebook from the session and loads its notes on demand. Notes triggers the
 * parameterless ReadNotes on first access. The other overload adds file-type filtering and
 * progress reporting to a work client. Each loaded note receives this notebook and adds it to its
 * own tags by name and Guid.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using EvernoteSDK;
using EvernoteSDK.Advanced;

namespace RENVETIX.ElsaTia.EvernoteExport.EvernoteModel {

    public class Notebook {
        List<Note> _Notes;
        ENNotebook ENNotebook;


        public string Name { get; }


        public Guid Guid { get; }


        /// <summary>
        /// Loads only when nothing is stored yet; otherwise returns whichever list the last
        /// ReadNotes call stored.
        /// </summary>
        public List<Note> Notes {
            get {
                if (_Notes == null) {
                    ReadNotes();
                    }
                return _Notes;
                }
            }


        /// <summary>
        /// Does not trigger loading, so it is false before any ReadNotes call.
        /// </summary>
        public bool HasNotes() {
            return _Notes != null && _Notes.Count > 0;
            }
        

        public Notebook(ENNotebook notebook) {
            ENNotebook = notebook;
            Name = ENNotebook.Name;
            // A fresh random Guid for each instance, not one taken from the service, so wrapping
            // the same notebook twice gives two different tag Guids.
            Guid = Guid.NewGuid();
            }
        

        public void ReadNotes() {
            List<Note> notes = new List<Note>();
            ENNoteSearch search = new ENNoteSearch(string.Empty);
            // Empty search text matches all notes in the notebook, and at most 500 results come
            // back.
            var results = ENSession.SharedSession.FindNotes(search, ENNotebook, ENSession.SearchScope.All, ENSession.SortOrder.Normal, 500);
            foreach (ENSessionFindNotesResult item in results) {
                var zenterexNote = ENSessionAdvanced.SharedSession.NoteStoreForNoteRef(item.NoteRef).GetNote(item.NoteRef.Guid, true, false, false, false);
                var note = new Note(this, item.NoteRef, zenterexNote);
                notes.Add(note);
                }
            _Notes = notes;
            }


        /// <summary>
        /// Progress runs from 1 to the result count. A note whose constructor throws is skipped,
        /// but a failure fetching the note itself is outside the try and propagates.
        /// </summary>
        public void ReadNotes(List<string> supportdFileTypes, IWorkClient client) {
            List<Note> notes = new List<Note>();
            ENNoteSearch search = new ENNoteSearch(string.Empty);
            var results = ENSession.SharedSession.FindNotes(search, ENNotebook, ENSession.SearchScope.All, ENSession.SortOrder.Normal, 500);
            int maximum = results.Count;
            int current = 1;
            client.IsProgressVisible = true;
            foreach (ENSessionFindNotesResult item in results) {
                client.SetProgress(1, maximum, current);
                var zenterexNote = ENSessionAdvanced.SharedSession.NoteStoreForNoteRef(item.NoteRef).GetNote(item.NoteRef.Guid, true, false, false, false);
                try {
                    var note = new Note(this, item.NoteRef, zenterexNote, supportdFileTypes);
                    notes.Add(note);
                    }
                catch (Exception) { }
                current++;
                }
            _Notes = notes;
            }
        }
    }
