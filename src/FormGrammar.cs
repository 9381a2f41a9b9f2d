/*
 * Shows the grammar text in a read-only rich-text box below a banner, filling it on Load from the
 * KhmerGrammar resource.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace KhmerDictionary2
{
    public class FormGrammar : Form
    {
        private System.ComponentModel.IContainer components;
        private PictureBox imgBanner;
        private Panel panel1;
        private RichTextBox txtGrammar;

        public FormGrammar()
        {
            InitializeComponent();
        }

        private void FormGrammar_Load(object sender, EventArgs e)
        {
            // The resource string becomes bytes in the system default code page, because LoadFile
            // takes a stream and parses it as RTF.
            Stream stream = new MemoryStream(Encoding.Default.GetBytes(Properties.Resources.KhmerGrammar));
            txtGrammar.LoadFile(stream, RichTextBoxStreamType.RichText);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGrammar));
            this.imgBanner = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtGrammar = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgBanner)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgBanner
            // 
            this.imgBanner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgBanner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.imgBanner.BackgroundImage = global::KhmerDictionary2.Properties.Resources.bg;
            this.imgBanner.Image = global::KhmerDictionary2.Properties.Resources.banner;
            this.imgBanner.Location = new System.Drawing.Point(-1, 0);
            this.imgBanner.Name = "imgBanner";
            this.imgBanner.Size = new System.Drawing.Size(756, 80);
            this.imgBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgBanner.TabIndex = 1;
            this.imgBanner.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.txtGrammar);
            this.panel1.Location = new System.Drawing.Point(0, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(752, 457);
            this.panel1.TabIndex = 10;
            // 
            // txtGrammar
            // 
            this.txtGrammar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGrammar.BackColor = System.Drawing.Color.White;
            this.txtGrammar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGrammar.Font = new System.Drawing.Font("Khmer OS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrammar.Location = new System.Drawing.Point(20, 0);
            this.txtGrammar.Margin = new System.Windows.Forms.Padding(10);
            this.txtGrammar.Name = "txtGrammar";
            this.txtGrammar.ReadOnly = true;
            this.txtGrammar.Size = new System.Drawing.Size(731, 457);
            this.txtGrammar.TabIndex = 0;
            this.txtGrammar.Text = "";
            // 
            // FormGrammar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(752, 537);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.imgBanner);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(760, 564);
            this.Name = "FormGrammar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Grammar";
            this.Load += new System.EventHandler(this.FormGrammar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgBanner)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
