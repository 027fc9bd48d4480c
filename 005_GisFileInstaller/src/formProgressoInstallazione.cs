/*
 * Single shared progress window for the installation, holding a marquee bar, a status label and an
 * Ok button. The instance is created on the first read of Instance. Its constructor stores the bar
 * in Kostants.gf__pb so other code can show or hide it directly, and callers change the status
 * text through ProgressLabel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GisFileInstaller
{
    class formProgressoInstallazione : Form
    {
        #region Controllers
        private class NestedForm1
        {
            /// <summary>
            /// The empty static constructor stops the runtime from initialising instance early, so
            /// the form is built only when Instance is first read.
            /// </summary>
            static NestedForm1() { }

            internal static readonly formProgressoInstallazione instance = new formProgressoInstallazione();
        }
        private ProgressBar pb;
        private Label lbl_avanzamento;
        private Button bt_chiudi;
        private Timer timer1;
        #endregion Controllers
        

        private System.ComponentModel.IContainer components = null;

        private formProgressoInstallazione()
        {
            InitializeComponent();
            Kostants.gf__pb = pb;
            // Mono's ShowDialog takes the last active window, this form just hidden by GistFile, as
            // its owner and disables it: the form enables itself again once shown.
            VisibleChanged += (s, e) => { if (Visible) Enabled = true; };
        }

        public static formProgressoInstallazione Instance
        {
            get
            {
                return NestedForm1.instance;
            }
        }

        public string ProgressLabel
        {
            get { return lbl_avanzamento.Text; }
            set{
                lbl_avanzamento.Text = value;
                // Refresh repaints at once, so the new text appears even if the caller keeps the
                // UI thread busy afterwards.
                this.Refresh();
            }
        }

        public Label ProgressLabelComponent
        {
            get { return lbl_avanzamento; }
        }
        public Button PulsanteChiudi
        {
            get { return bt_chiudi; }
        }

        private void bt_chiudi_Click(object sender, EventArgs e)
        {
            // When the form was opened with ShowDialog, Close only hides it, so the shared
            // instance can be shown again.
            Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formProgressoInstallazione));
            this.pb = new System.Windows.Forms.ProgressBar();
            this.lbl_avanzamento = new System.Windows.Forms.Label();
            this.bt_chiudi = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(12, 48);
            this.pb.MarqueeAnimationSpeed = 1;
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(346, 16);
            this.pb.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pb.TabIndex = 0;
            this.pb.UseWaitCursor = true;
            // 
            // lbl_avanzamento
            // 
            this.lbl_avanzamento.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_avanzamento.Location = new System.Drawing.Point(13, 9);
            this.lbl_avanzamento.Name = "lbl_avanzamento";
            this.lbl_avanzamento.Size = new System.Drawing.Size(346, 29);
            this.lbl_avanzamento.TabIndex = 1;
            this.lbl_avanzamento.Text = "Avanzamento installazione";
            this.lbl_avanzamento.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_avanzamento.UseMnemonic = false;
            this.lbl_avanzamento.UseWaitCursor = true;
            // 
            // bt_chiudi
            // 
            this.bt_chiudi.Enabled = false;
            this.bt_chiudi.Location = new System.Drawing.Point(148, 71);
            this.bt_chiudi.Name = "bt_chiudi";
            this.bt_chiudi.Size = new System.Drawing.Size(75, 23);
            this.bt_chiudi.TabIndex = 2;
            this.bt_chiudi.Text = "&Ok";
            this.bt_chiudi.UseVisualStyleBackColor = true;
            this.bt_chiudi.UseWaitCursor = true;
            this.bt_chiudi.Visible = false;
            this.bt_chiudi.Click += new System.EventHandler(this.bt_chiudi_Click);
            // 
            // formProgressoInstallazione
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 99);
            this.Controls.Add(this.bt_chiudi);
            this.Controls.Add(this.lbl_avanzamento);
            this.Controls.Add(this.pb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formProgressoInstallazione";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Installazione GISFile";
            this.UseWaitCursor = true;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
