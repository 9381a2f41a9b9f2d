/*
 * Exercises note storage in mynote.mdb beside the program. Opening the connection creates the file
 * when it is missing, and notes persist across close and reopen. A second save replaces the first,
 * and an empty file gets its table. A non-numeric id fails before anything is written. Each test
 * opens and closes the controller connection around its calls.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace KhmerDictionary2.Tests
{
    public class NotesTests
    {
        // ក្មេង, word id 102 in the dictionary data.
        const string Child = "\u1780\u17d2\u1798\u17c1\u1784";

        static string NotesFile = Path.Combine(Application.StartupPath, "mynote.mdb");

        [Fact]
        public void FirstStartCreatesTheNotesFileAndALaterStartKeepsTheNotes()
        {
            // Deleting the file first makes this a first start, so OpenOleDbConnection must create
            // the file itself.
            File.Delete(NotesFile);
            FormDictionary2Controller.OpenOleDbConnection();
            Assert.True(File.Exists(NotesFile));
            FormDictionary2Controller.SaveNote("102", "kept");
            FormDictionary2Controller.CloseOleDbConnection();

            // Reopening reads through a fresh connection, so the note must have reached the file.
            FormDictionary2Controller.OpenOleDbConnection();
            string note = FormDictionary2Controller.GetDefinitionAndNote(Child)[4];
            FormDictionary2Controller.CloseOleDbConnection();
            Assert.Equal("kept", note);
        }

        [Fact]
        public void SavingTwiceKeepsTheSecondNote()
        {
            FormDictionary2Controller.OpenOleDbConnection();
            FormDictionary2Controller.SaveNote("102", "first");
            // A second save for the same id must replace the note rather than leave the first one
            // visible.
            FormDictionary2Controller.SaveNote("102", "second");
            string note = FormDictionary2Controller.GetDefinitionAndNote(Child)[4];
            FormDictionary2Controller.CloseOleDbConnection();
            Assert.Equal("second", note);
        }

        [Fact]
        public void NotesFileWithoutTheTableGetsIt()
        {
            File.Delete(NotesFile);
            // A zero-byte file exists but holds no notes table, so opening must add the table, not
            // only create files that are missing.
            File.WriteAllBytes(NotesFile, new byte[0]);
            FormDictionary2Controller.OpenOleDbConnection();
            FormDictionary2Controller.SaveNote("102", "rebuilt");
            string note = FormDictionary2Controller.GetDefinitionAndNote(Child)[4];
            FormDictionary2Controller.CloseOleDbConnection();
            Assert.Equal("rebuilt", note);
        }

        [Fact]
        public void SaveNoteWithANonNumericIdThrowsBeforeItWrites()
        {
            // Called with no connection opened: the id is parsed before anything touches the
            // database.
            Assert.Throws<FormatException>(() => FormDictionary2Controller.SaveNote("abc", "note"));
        }
    }
}
