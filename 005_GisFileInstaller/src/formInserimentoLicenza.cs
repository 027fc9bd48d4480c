/*
 * Dialog that lets the user pick a GisFile licence file (*.dat) and records its path in
 * Kostants.Instance. Choosing an existing file sets gf__license_path and clears
 * k__nolicenseinserted. Cancelling, an empty or missing path, or the "later" button leave both
 * values untouched. Every path through the two click handlers closes the form, so a single click
 * ends the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace GisFileInstaller
{
    class formInserimentoLicenza : System.Windows.Forms.Form
    {
        internal System.Windows.Forms.Button but_FolderBrowser;
        private System.Windows.Forms.FolderBrowserDialog fbd_Directory;			//finestra di dialogo per esplorare le directory
        internal System.Windows.Forms.ImageList imgl_Local;
        private TextBox textBox1;
        private OpenFileDialog ofDialog;
        private Label label1;
        private Button button1;
        private System.ComponentModel.IContainer components = null;

        public formInserimentoLicenza()
        {
            // colleghiamo tutti i componenti sul form
            InitializeComponent();
        }

        #region controlli
        //click del pulsante sfoglia
        private void but_FolderBrowser_Click(object sender, System.EventArgs e)
        {
            Logging.Instance.Writelog("formInserimentoLicenza: Pre apertura del modulo di inserimento licenza");
            // The Sfoglia button opens this file dialog, filtered to .dat files and starting in
            // C:\, rather than a folder browser.
            DialogResult odret = ofDialog.ShowDialog();     //modulo di apertura file di windows
            Logging.Instance.Writelog("formInserimentoLicenza: Post apertura del modulo di inserimento licenza");
            
            // Any result other than Cancel or Abort is treated as a selection.
            if (odret == DialogResult.Cancel || odret == DialogResult.Abort)
            {
                Logging.Instance.Writelog("formInserimentoLicenza: E' stato premuto annulla nel form di selezione del file di licenza");
                Close();    //se clicco annulla chiudo il form
            }
            else
            {
                Logging.Instance.Writelog("formInserimentoLicenza: E' stato premuto ok nel form di selezione del file di licenza");
                textBox1.Text = ofDialog.FileName;      //se seleziono il file faccio vedere il percorso in textbox

                if (textBox1.Text == "")
                {
                    Logging.Instance.Writelog("formInserimentoLicenza: Path licenza vuoto");
                }
                else
                {
                    // A missing file is only logged, and the licence settings keep their previous
                    // values.
                    if (!System.IO.File.Exists(textBox1.Text))
                    {
                        Logging.Instance.Writelog("formInserimentoLicenza: il file licenza non esiste nel path selezionato: "+ textBox1.Text);
                    }
                    else
                    {
                        Logging.Instance.Writelog("formInserimentoLicenza: path licenza: " + textBox1.Text);
                        // The path is stored first, and the flag saying no licence was inserted is
                        // cleared after it.
                        Kostants.Instance.gf__license_path = textBox1.Text;
                        Kostants.Instance.k__nolicenseinserted = false;
                    }
                }
                Close();    //chiudo il form
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();    // chiudo il form di inserimento licenza
        }
        #endregion

        /// Clean up any resources being used.

        /// true if managed resources should be disposed; otherwise, false.

        protected override void Dispose(bool disposing)
        {
            // components owns the ImageList, which InitializeComponent creates with
            // this.components, so disposing components releases that list.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formInserimentoLicenza));
            this.but_FolderBrowser = new System.Windows.Forms.Button();
            this.fbd_Directory = new System.Windows.Forms.FolderBrowserDialog();
            this.imgl_Local = new System.Windows.Forms.ImageList(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ofDialog = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // but_FolderBrowser
            // 
            this.but_FolderBrowser.AutoSize = true;
            this.but_FolderBrowser.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.but_FolderBrowser.ImageIndex = 2;
            this.but_FolderBrowser.Location = new System.Drawing.Point(267, 62);
            this.but_FolderBrowser.Name = "but_FolderBrowser";
            this.but_FolderBrowser.Size = new System.Drawing.Size(105, 24);
            this.but_FolderBrowser.TabIndex = 3;
            this.but_FolderBrowser.TabStop = false;
            this.but_FolderBrowser.Text = "Sfoglia";
            this.but_FolderBrowser.Click += new System.EventHandler(this.but_FolderBrowser_Click);
            // 
            // imgl_Local
            // 
            this.imgl_Local.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgl_Local.ImageStream")));
            this.imgl_Local.TransparentColor = System.Drawing.Color.Transparent;
            this.imgl_Local.Images.SetKeyName(0, "");
            this.imgl_Local.Images.SetKeyName(1, "");
            this.imgl_Local.Images.SetKeyName(2, "");
            this.imgl_Local.Images.SetKeyName(3, "open.ico");
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(31, 62);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(230, 24);
            this.textBox1.TabIndex = 4;
            // 
            // ofDialog
            // 
            this.ofDialog.Filter = "file licenza GisFile (*.dat)|*.dat";
            this.ofDialog.InitialDirectory = "C:\\";
            this.ofDialog.Tag = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(46, 29);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(311, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "Seleziona la licenza per GISFILE rilasciata da Contoso Software";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(31, 107);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(341, 24);
            this.button1.TabIndex = 6;
            this.button1.Text = "Inserisci in un secondo momento";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // formInserimentoLicenza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(402, 160);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.but_FolderBrowser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formInserimentoLicenza";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inserimento Licenza GISFILE";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
