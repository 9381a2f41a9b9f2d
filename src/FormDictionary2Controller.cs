/*
 * Backs the dictionary window with static helpers. Word lists and definitions come from embedded
 * text resources whose fields are split on ",,,". Per-word notes live in an Access file, reached
 * through one shared OleDb connection, command and reader. OpenOleDbConnection must run before
 * SaveNote or any definition lookup, because they reuse that command. A lookup maps the word's
 * first character to a group index, loads the resource named "kd" plus that index, builds HTML
 * from the matching lines and attaches the stored note.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;
using System.IO;
using ADOX;

namespace KhmerDictionary2
{
    class FormDictionary2Controller
    {
        /// <summary>
        /// Field separator for every resource line; because the whole token is matched, single
        /// commas stay inside fields.
        /// </summary>
        private static string[] seps = new string[] { ",,," };
        static OleDbConnection connection;
        static OleDbCommand command;
        static OleDbDataReader dataReader;

        /// <summary>
        /// The notes file sits beside the executable, so each install keeps its own notes.
        /// </summary>
        static string dbPath = Application.StartupPath + "\\mynote.mdb";

        public static void OpenOleDbConnection()
        {
            bool tableCreation = false;
            if (!File.Exists(dbPath))
            {
                CreateDb();
                tableCreation = true;
            }
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath;
            connection = new OleDbConnection(connectionString);
            connection.Open();
            command = new OleDbCommand();
            command.Connection = connection;

            // A new file gets its table directly. An existing file is probed with a select of the
            // expected columns; if that throws, CreateTable drops and rebuilds tblNote, discarding
            // any rows it held.
            if (tableCreation)
            {
                CreateTable();
            }
            else
            {
                try
                {
                    string selectString = "Select id, word_id, description from tblNote;";
                    command.CommandText = selectString;
                    dataReader = command.ExecuteReader();
                    dataReader.Close();
                }
                catch
                {
                    CreateTable();
                }
            }
        }

        public static void CloseOleDbConnection()
        {
            connection.Close();
        }

        /// <summary>
        /// Takes field 0 of each line as the group index and field 2 as the word. The binding shows
        /// Word and returns Index as the selected value.
        /// </summary>
        public static void LoadWordsToList(ListBox lst)
        {
            string strLine;
            string strTxt = Properties.Resources.list;
            ArrayList words = new ArrayList();
            using (StringReader reader = new StringReader(strTxt))
            {
                while ((strLine = reader.ReadLine()) != null)
                {
                    string[] parts = strLine.Split(seps, StringSplitOptions.RemoveEmptyEntries);
                    words.Add(new WordItem(parts[0], parts[2]));
                }
            }

            lst.DataSource = words;
            lst.DisplayMember = "Word";
            lst.ValueMember = "Index";
        }

        /// <summary>
        /// Keeps one note per word: a select checks for an existing row, then the same command runs
        /// an update or an insert. A non-numeric id makes int.Parse throw before the database is
        /// touched.
        /// </summary>
        public static void SaveNote(string strWordId, string strNote)
        {
            int wordId = int.Parse(strWordId);
            string qsql = "Select * From tblNote Where word_id = ?";
            command.Parameters.Clear();
            command.CommandText = qsql;
            command.Parameters.AddWithValue("@word_id", wordId);
            dataReader = command.ExecuteReader();
            bool exists = dataReader.Read();
            dataReader.Close();

            command.Parameters.Clear();
            // OleDb binds ? placeholders by position, not by name, so each branch adds its values
            // in the order the placeholders appear in its SQL.
            if (exists)
            {
                qsql = "Update tblNote Set description = ? Where word_id = ?";
                command.Parameters.AddWithValue("@description", strNote);
                command.Parameters.AddWithValue("@word_id", wordId);
            }
            else
            {
                qsql = "Insert Into tblNote (word_id, description) Values (?, ?)";
                command.Parameters.AddWithValue("@word_id", wordId);
                command.Parameters.AddWithValue("@description", strNote);
            }

            command.CommandText = qsql;
            command.ExecuteNonQuery();
            command.Parameters.Clear();
        }

        /// <summary>
        /// Returns field 0 of the first line whose field 1 equals the character, or "" on no match,
        /// which callers treat as an unknown letter.
        /// </summary>
        public static string GetConsonantIndexString(string firstCharacter)
        {
            string strLine;
            string strTxt = Properties.Resources.consonant;
            using (StringReader reader = new StringReader(strTxt))
            {
                while ((strLine = reader.ReadLine()) != null)
                {
                    string[] parts = strLine.Split(seps, StringSplitOptions.None);
                    if (parts[1] == firstCharacter)
                    {
                        return parts[0];
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Returns the index of the first entry, in resource order, that starts with str. It
        /// returns -1 for empty input, an unmapped first character or no match. For str "ab", an
        /// entry "abc" matches, while "a" is skipped as shorter than str.
        /// </summary>
        public static int GetWordIndex(string str)
        {
            int len = str.Length;
            int result = -1;
            if (len <= 0) return result;
            string wordIndexString = GetConsonantIndexString(str.Substring(0, 1));
            if (wordIndexString.Length <= 0) return result;

            // Assumes a resource named kd plus the group index exists.
            string strTxt = Properties.Resources.ResourceManager.GetObject("kd" + wordIndexString).ToString();
            string strLine;
            using (StringReader reader = new StringReader(strTxt))
            {
                while ((strLine = reader.ReadLine()) != null)
                {
                    string[] parts = strLine.Split(seps, StringSplitOptions.None);
                    string entryWord = parts[2].Trim();
                    if ((entryWord.Length >= len) && (str == entryWord.Substring(0, len)))
                    {
                        result = int.Parse(parts[0].Trim());
                        break;
                    }
                }
            }
            return result;
        }

        public static string[] GetDefinitionAndNote(WordItem selectedItem)
        {
            string searchWord = selectedItem.Word;
            string strTxt = Properties.Resources.ResourceManager.GetObject("kd" + selectedItem.Index).ToString();
            return FindDefinitionAndNote(strTxt, searchWord);
        }

        /// <summary>
        /// Returns an empty array for an empty word or a first character missing from the consonant
        /// table.
        /// </summary>
        public static string[] GetDefinitionAndNote(string searchWord)
        {
            if (searchWord.Length <= 0) return new string[] {};
            string wordIndexString = GetConsonantIndexString(searchWord.Substring(0, 1));
            if (wordIndexString.Length == 0) return new string[] { };
            string strTxt = Properties.Resources.ResourceManager.GetObject("kd" + wordIndexString).ToString();
            return FindDefinitionAndNote(strTxt, searchWord);
        }

        /// <summary>
        /// Collects consecutive lines whose field 2 equals searchWord. Blank lines are skipped, and
        /// the first non-matching line after a match ends the scan, so entries for one word must be
        /// adjacent. Each non-blank line needs at least nine fields.
        /// </summary>
        private static string[] FindDefinitionAndNote(string textString, string searchWord)
        {
            string strLine;
            string strDefinition = "";
            string wordIndex = "";
            string wordId = "";
            string strNote = "";
            bool find = false;
            using (StringReader reader = new StringReader(textString))
            {
                while ((strLine = reader.ReadLine()) != null)
                {
                    if(strLine.Trim().Length > 0)
                    {
                        string [] parts = strLine.Split(seps, StringSplitOptions.None);
                        if (searchWord == parts[2].Trim())
                        {
                            find = true;
                            // Index and id come from the first matching line only; later matches
                            // just add more sense text.
                            if(wordIndex.Length == 0)
                            {
                                wordIndex = parts[0];
                                wordId = parts[1];
                            }
                            string strNT = "<span style='color: #0000FF;'>" + parts[3] + "</span>";
                            string strAJ = "<span style='color: #009900;'>" + parts[4] + "</span>";
                            string strVE = "<span style='color: #990099;'>" + parts[5] + "</span>";
                            // Fields 3 to 5 get their own colours, and two line breaks follow each
                            // sense.
                            strDefinition += strNT + " " + strAJ + " " + strVE + " " + parts[6] + " " + parts[7] + " " + parts[8] + "<br/><br/>";
                        }
                        else if (strDefinition.Length > 0)
                        {
                            if (find)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            // Only the first note row is read; a word with no saved row leaves strNote empty.
            if (wordId.Length > 0)
            {
                string qsql = "Select * From tblNote Where word_id = ?";
                command.Parameters.Clear();
                command.CommandText = qsql;
                command.Parameters.AddWithValue("@word_id", int.Parse(wordId));
                dataReader = command.ExecuteReader();
                while (dataReader.Read())
                {
                    strNote = dataReader["description"].ToString();
                    break;
                }
                dataReader.Close();
                command.Parameters.Clear();
            }
            if (strDefinition.Length != 0)
            {
                // Callers read this fixed order: index, id, word, HTML definition, note. An empty
                // array means the word was not found.
                string[] ret = { wordIndex, wordId, searchWord, strDefinition, strNote };
                return ret;
            }
            else
            {
                return new string[] { };
            }
        }

        private static void CreateTable()
        {
            string qsql = "";
            // Dropping first lets this rebuild a table with the wrong shape. A failed drop, as
            // when no table exists, is ignored.
            try
            {
                qsql = "Drop Table tblNote;";
                command.CommandText = qsql;
                command.ExecuteNonQuery();
            }
            catch
            {
            }

            qsql = "Create Table tblNote (id COUNTER CONSTRAINT PK_MyID PRIMARY KEY, word_id LONG, description MEMO);";
            command.CommandText = qsql;
            command.ExecuteNonQuery();
        }

        private static void CreateDb()
        {
            //Create a new Catalog object. You need a reference to ADO Ext for DDL and Security.
            ADOX.Catalog cat = new ADOX.Catalog();
            // Writes an empty database at dbPath, the same path OpenOleDbConnection opens next.
            cat.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + ";Jet OLEDB:Engine Type=5");
            // Create leaves the new database open as the catalog's active connection; close it.
            ((ADODB.Connection)cat.ActiveConnection).Close();
            cat = null;
        }
    }
}
