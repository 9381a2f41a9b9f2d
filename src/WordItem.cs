/*
 * Read-only pair of a group index and a word. The dictionary list shows Word and uses Index as the
 * value, and the parameterless constructor leaves both empty.
 */
using System;

namespace KhmerDictionary2
{
    public class WordItem
    {
        private string index;
        private string word;

        public WordItem(string index, string word)
        {
            this.index = index;
            this.word = word;
        }

        public WordItem()
        {
            this.index = "";
            this.word = "";
        }

        public string Index
        {
            get { return index; }
        }

        public string Word
        {
            get { return word; }
        }
    } 
}
