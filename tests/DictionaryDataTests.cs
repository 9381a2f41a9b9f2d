/*
 * Checks the controller against the dictionary data and the two text windows. The list gets all
 * seven words as WordItems, and prefix search returns a word's place or -1. A lookup returns the
 * five-part array with each sense in its own colour. Only the sense test opens the connection
 * around its lookup; the others call the controller without it.
 */
using System.Windows.Forms;
using Xunit;

namespace KhmerDictionary2.Tests
{
    public class DictionaryDataTests
    {
        // ក្មេង (child; young) at place 1, ស (sa) a first letter, ទៅ (go) not in the data.
        const string Child = "\u1780\u17d2\u1798\u17c1\u1784";
        const string Sa = "\u179f";
        const string Go = "\u1791\u17c5";

        [Fact]
        public void AboutUsAndGrammarWindowsShowTheirTexts()
        {
            // The windows are shown so that their controls exist. Find with true also searches
            // nested controls, and [0] takes the first match by name.
            using (Form about = new FormAboutUs(), grammar = new FormGrammar())
            {
                about.Show();
                grammar.Show();
                Assert.Contains("keep your own note", about.Controls.Find("txtAboutUs", true)[0].Text);
                Assert.Contains("subject, verb, object", grammar.Controls.Find("txtGrammar", true)[0].Text);
            }
        }

        [Fact]
        public void WordListFillsWithEveryWord()
        {
            // A ListBox made outside any form has no BindingContext of its own, and data binding
            // needs one to fill Items.
            ListBox list = new ListBox { BindingContext = new BindingContext() };
            FormDictionary2Controller.LoadWordsToList(list);
            Assert.Equal(7, list.Items.Count);
            WordItem second = (WordItem)list.Items[1];
            Assert.Equal(Child, second.Word);
            // Index holds "0" though the item sits at place 1, so Index is not the list position.
            Assert.Equal("0", second.Index);
        }

        [Fact]
        public void FirstLettersFindTheWordsPlace()
        {
            // Three of the word's five characters are enough for a prefix match, and a single
            // first letter also resolves, here to place 5.
            Assert.Equal(1, FormDictionary2Controller.GetWordIndex(Child.Substring(0, 3)));
            Assert.Equal(5, FormDictionary2Controller.GetWordIndex(Sa));
        }

        [Fact]
        public void EmptyInputUnknownFirstLetterOrNoMatchGiveMinusOne()
        {
            Assert.Equal(-1, FormDictionary2Controller.GetWordIndex(""));
            Assert.Equal(-1, FormDictionary2Controller.GetWordIndex("x"));
            // -1 covers three ways to fail: empty text, a first letter outside the data's letters,
            // and a Khmer word with no match.
            Assert.Equal(-1, FormDictionary2Controller.GetWordIndex(Go));
        }

        [Fact]
        public void DefinitionJoinsEverySenseInItsColour()
        {
            FormDictionary2Controller.OpenOleDbConnection();
            string[] found = FormDictionary2Controller.GetDefinitionAndNote(new WordItem("0", Child));
            FormDictionary2Controller.CloseOleDbConnection();
            // The array is [place, word id, word, HTML, note]; this word has place 1 and id 102.
            Assert.Equal(new[] { "1", "102", Child }, new[] { found[0], found[1], found[2] });
            Assert.Contains("<span style='color: #0000FF;'>child</span>", found[3]);
            Assert.Contains("<span style='color: #009900;'>young</span>", found[3]);
            // Senses are separated by <br/><br/>, and dropping empty entries keeps a trailing
            // separator from counting, so this word has exactly two senses.
            Assert.Equal(2, found[3].Split(new[] { "<br/><br/>" }, System.StringSplitOptions.RemoveEmptyEntries).Length);
        }

        [Fact]
        public void UnknownWordGivesAnEmptyArray()
        {
            // No connection is opened here, and the empty array comes back alike for unknown
            // Khmer, Latin and empty text.
            Assert.Empty(FormDictionary2Controller.GetDefinitionAndNote(Go));
            Assert.Empty(FormDictionary2Controller.GetDefinitionAndNote("x"));
            Assert.Empty(FormDictionary2Controller.GetDefinitionAndNote(""));
        }
    }
}
