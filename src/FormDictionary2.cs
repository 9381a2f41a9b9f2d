/*
 * Main window of the dictionary: a search box and word list on the left, and on the right the
 * definition shown as HTML with an editable note below it. Load opens the controller's connection
 * and fills the list, and FormClosed closes that connection again. Typing in the search box moves
 * the list selection. Each selection change fetches the word's definition and note. Save writes
 * the note back under the word id kept from the last definition shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KhmerDictionary2
{
    public class FormDictionary2 : Form
    {
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnuGrammar;
        private ToolStripMenuItem mnuAboutUs;
        private PictureBox imgBanner;
        private TextBox txtSearch;
        private ListBox lstWords;
        private WebBrowser webDefinition;
        private TextBox txtNote;
        private Button btnSave;

        /// <summary>
        /// The word id of the definition on show; Save keys the note on it.
        /// </summary>
        private string wordId = "";

        public FormDictionary2()
        {
            InitializeComponent();
        }

        private void FormDictionary2_Load(object sender, EventArgs e)
        {
            // Opened before the selection below, because setting SelectedIndex fires
            // lstWords_SelectedIndexChanged at once, and that handler asks the controller for a
            // definition and note.
            FormDictionary2Controller.OpenOleDbConnection();
            FormDictionary2Controller.LoadWordsToList(lstWords);
            // Mono leaves a bound list unselected, where Windows selects its first item.
            lstWords.SelectedIndex = 0;
        }

        private void FormDictionary2_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormDictionary2Controller.CloseOleDbConnection();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // GetWordIndex gives -1 for empty text, an unknown first letter or no match, and then
            // the selection stays where it was. Otherwise setting SelectedIndex fires
            // lstWords_SelectedIndexChanged, which shows that word; for example, the first three
            // characters of the word at place 1 select place 1.
            int index = FormDictionary2Controller.GetWordIndex(txtSearch.Text);
            if (index >= 0)
            {
                lstWords.SelectedIndex = index;
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            // Marks Enter as handled so the single-line box gets no key press from it. The lookup
            // here uses the whole typed text, not the list selection.
            e.SuppressKeyPress = true;
            string[] definition = FormDictionary2Controller.GetDefinitionAndNote(txtSearch.Text);
            // An empty array is how the controller reports a word it does not have; empty input
            // gives one too.
            if (definition.Length == 0)
            {
                MessageBox.Show("\"" + txtSearch.Text + "\" is not in the dictionary.", "Not found");
                return;
            }
            ShowDefinition(definition);
        }

        private void lstWords_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, and the as-cast plus null check skips
            // the lookup then.
            WordItem item = lstWords.SelectedItem as WordItem;
            if (item != null)
            {
                ShowDefinition(FormDictionary2Controller.GetDefinitionAndNote(item));
            }
        }

        /// <summary>
        /// Shows [index, id, word, definition HTML, note] as GetDefinitionAndNote returns it.
        /// </summary>
        private void ShowDefinition(string[] definition)
        {
            // Save reads this field, so the note goes to whichever word was shown last, whether it
            // came from the list or from Enter in the search box.
            wordId = definition[1];
            webDefinition.DocumentText = definition[3];
            txtNote.Text = definition[4];
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing on screen refreshes after saving; the stored note comes back when the word
            // is shown again.
            FormDictionary2Controller.SaveNote(wordId, txtNote.Text);
        }

        private void mnuGrammar_Click(object sender, EventArgs e)
        {
            // A new dialog each time, modal and owned by this form, so the main window waits until
            // it closes.
            new FormGrammar().ShowDialog(this);
        }

        private void mnuAboutUs_Click(object sender, EventArgs e)
        {
            new FormAboutUs().ShowDialog(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuGrammar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAboutUs = new System.Windows.Forms.ToolStripMenuItem();
            this.imgBanner = new System.Windows.Forms.PictureBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lstWords = new System.Windows.Forms.ListBox();
            this.webDefinition = new System.Windows.Forms.WebBrowser();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBanner)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGrammar,
            this.mnuAboutUs});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(752, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mnuGrammar
            // 
            this.mnuGrammar.Name = "mnuGrammar";
            this.mnuGrammar.Size = new System.Drawing.Size(66, 20);
            this.mnuGrammar.Text = "Grammar";
            this.mnuGrammar.Click += new System.EventHandler(this.mnuGrammar_Click);
            // 
            // mnuAboutUs
            // 
            this.mnuAboutUs.Name = "mnuAboutUs";
            this.mnuAboutUs.Size = new System.Drawing.Size(66, 20);
            this.mnuAboutUs.Text = "About us";
            this.mnuAboutUs.Click += new System.EventHandler(this.mnuAboutUs_Click);
            // 
            // imgBanner
            // 
            this.imgBanner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgBanner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.imgBanner.BackgroundImage = global::KhmerDictionary2.Properties.Resources.bg;
            this.imgBanner.Image = global::KhmerDictionary2.Properties.Resources.banner;
            this.imgBanner.Location = new System.Drawing.Point(0, 24);
            this.imgBanner.Name = "imgBanner";
            this.imgBanner.Size = new System.Drawing.Size(752, 80);
            this.imgBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgBanner.TabIndex = 1;
            this.imgBanner.TabStop = false;
            // 
            // txtSearch
            // 
            this.txtSearch.Font = new System.Drawing.Font("Khmer OS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Location = new System.Drawing.Point(12, 112);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(220, 30);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // lstWords
            // 
            this.lstWords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstWords.Font = new System.Drawing.Font("Khmer OS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstWords.IntegralHeight = false;
            this.lstWords.Location = new System.Drawing.Point(12, 148);
            this.lstWords.Name = "lstWords";
            this.lstWords.Size = new System.Drawing.Size(220, 377);
            this.lstWords.TabIndex = 3;
            this.lstWords.SelectedIndexChanged += new System.EventHandler(this.lstWords_SelectedIndexChanged);
            // 
            // webDefinition
            // 
            this.webDefinition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webDefinition.Location = new System.Drawing.Point(244, 112);
            this.webDefinition.Name = "webDefinition";
            this.webDefinition.Size = new System.Drawing.Size(496, 283);
            this.webDefinition.TabIndex = 4;
            // 
            // txtNote
            // 
            this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNote.Font = new System.Drawing.Font("Khmer OS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNote.Location = new System.Drawing.Point(244, 403);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(496, 91);
            this.txtNote.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(665, 500);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormDictionary2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 537);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.webDefinition);
            this.Controls.Add(this.lstWords);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.imgBanner);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(760, 564);
            this.Name = "FormDictionary2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KhmerDictionary2";
            this.Load += new System.EventHandler(this.FormDictionary2_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDictionary2_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBanner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
