/*
 * Drives the main window end to end: showing it fills and selects the list, typing selects the
 * matching word, Save stores a note, and moving away and back shows that note again. Parallel runs
 * are turned off for the assembly, so tests that share the controller's static connection and the
 * one notes file run one at a time.
 */
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KhmerDictionary2.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void TypingFindsTheWordAndItsSavedNoteShowsAgain()
        {
            FormDictionary2 form = new FormDictionary2();
            // Show raises Load, which opens the connection, fills the list and selects place 0.
            form.Show();
            ListBox list = (ListBox)form.Controls.Find("lstWords", true)[0];
            TextBox search = (TextBox)form.Controls.Find("txtSearch", true)[0];
            TextBox note = (TextBox)form.Controls.Find("txtNote", true)[0];
            Assert.Equal(7, list.Items.Count);
            Assert.Equal(0, list.SelectedIndex);

            search.Text = "\u1791\u17b9";
            Assert.Equal(4, list.SelectedIndex);
            note.Text = "water note";
            ((Button)form.Controls.Find("btnSave", true)[0]).PerformClick();

            // Selecting another word replaces the note box with that word's note, so the check
            // back at place 4 proves the note came back from storage.
            list.SelectedIndex = 0;
            Assert.NotEqual("water note", note.Text);
            list.SelectedIndex = 4;
            Assert.Equal("water note", note.Text);
            form.Close();
        }
    }
}
