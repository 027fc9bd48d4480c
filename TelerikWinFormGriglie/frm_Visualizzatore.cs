using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GestoreFramework;
using Utility;

namespace TelerikWinFormGriglie
{
    /// <summary>
    /// Visualizzatore dei documenti: a sinistra l'elenco (risultato di una ricerca, il documento
    /// da indicizzare o il fascicolo), a destra le proprietà dell'elemento scelto.
    /// </summary>
    public class frm_Visualizzatore : Form
    {
        /// <summary>Sollevato quando la maschera è stata chiusa.</summary>
        public event EventHandler currentFormClose;

        private readonly Label lblIntestazione = new Label();
        private readonly TreeView albero = new TreeView();
        private readonly PropertyGrid proprieta = new PropertyGrid();
        private ClsStrutture.FormChiamante formChiamante;
        private bool bDaIntegrazione;

        public frm_Visualizzatore(ClsStrutture.FormChiamante chiamante)
        {
            InizializzaComponenti();
            formChiamante = chiamante;
            lblIntestazione.Text = "Visualizzatore (" + chiamante + ")";
        }

        public frm_Visualizzatore(ClsStrutture.FormChiamante chiamante, TestaFascicolo fascicolo) : this(chiamante)
        {
            SettaParametriVisualizzatoreFascicolo(chiamante, fascicolo);
        }

        public frm_Visualizzatore(ClsDocumento documento, bool bDaIntegrazione)
        {
            InizializzaComponenti();
            SettaParametriVisualizzatore(documento, bDaIntegrazione, false);
        }

        public frm_Visualizzatore(Dictionary<int, List<int>> ricercaDocumenti, bool bDaIntegrazione)
        {
            InizializzaComponenti();
            SettaParametriVisualizzatoreRicerca(ricercaDocumenti, bDaIntegrazione, false);
        }

        /// <summary>Visualizzatore aperto dall'integrazione con la posta per il messaggio idMsg.</summary>
        public frm_Visualizzatore(bool bDaIntegrazione, string idMsg)
        {
            InizializzaComponenti();
            this.bDaIntegrazione = bDaIntegrazione;
            lblIntestazione.Text = "Messaggio di posta: " + idMsg;
            albero.Nodes.Add(idMsg, "Messaggio " + idMsg);
        }

        /// <summary>Mostra il documento da archiviare o indicizzare.</summary>
        public void SettaParametriVisualizzatore(ClsDocumento documento, bool bDaIntegrazione, bool bAggiorna)
        {
            this.bDaIntegrazione = bDaIntegrazione;
            albero.Nodes.Clear();
            string nome = documento == null ? "" : documento.PathCompletoFile;
            lblIntestazione.Text = "Documento: " + nome;
            TreeNode nodo = albero.Nodes.Add(string.IsNullOrEmpty(nome) ? "Documento" : nome);
            nodo.Tag = documento;
            albero.SelectedNode = nodo;
            proprieta.SelectedObject = documento;
        }

        /// <summary>Mostra il risultato di una ricerca: per ogni categoria i documenti trovati.</summary>
        public void SettaParametriVisualizzatoreRicerca(Dictionary<int, List<int>> ricercaDocumenti, bool bDaIntegrazione, bool bAggiorna)
        {
            this.bDaIntegrazione = bDaIntegrazione;
            albero.Nodes.Clear();
            proprieta.SelectedObject = null;
            int totale = 0;
            if (ricercaDocumenti != null)
            {
                foreach (KeyValuePair<int, List<int>> categoria in ricercaDocumenti)
                {
                    TreeNode nodoCategoria = albero.Nodes.Add("Categoria " + categoria.Key);
                    foreach (int idDocumento in categoria.Value)
                    {
                        TreeNode nodoDoc = nodoCategoria.Nodes.Add("Documento " + idDocumento);
                        nodoDoc.Tag = new Documento(categoria.Key, idDocumento);
                        totale++;
                    }
                }
            }
            albero.ExpandAll();
            lblIntestazione.Text = "Risultato della ricerca: " + totale + " documenti";
        }

        /// <summary>Mostra il fascicolo.</summary>
        public void SettaParametriVisualizzatoreFascicolo(ClsStrutture.FormChiamante chiamante, TestaFascicolo fascicolo)
        {
            formChiamante = chiamante;
            albero.Nodes.Clear();
            lblIntestazione.Text = "Fascicolo";
            TreeNode nodo = albero.Nodes.Add("Fascicolo");
            nodo.Tag = fascicolo;
            albero.SelectedNode = nodo;
            proprieta.SelectedObject = fascicolo;
        }

        private void InizializzaComponenti()
        {
            Text = "Visualizzatore";
            Width = 900;
            Height = 600;
            lblIntestazione.Dock = DockStyle.Top;
            lblIntestazione.Height = 24;
            SplitContainer divisore = new SplitContainer();
            divisore.Dock = DockStyle.Fill;
            albero.Dock = DockStyle.Fill;
            proprieta.Dock = DockStyle.Fill;
            proprieta.ToolbarVisible = false;
            divisore.Panel1.Controls.Add(albero);
            divisore.Panel2.Controls.Add(proprieta);
            Controls.Add(divisore);
            Controls.Add(lblIntestazione);
            divisore.SplitterDistance = 300;
            albero.AfterSelect += albero_AfterSelect;
        }

        /// <summary>
        /// Un documento della ricerca si carica dall'archivio solo quando viene scelto.
        /// </summary>
        private void albero_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag is Documento chiave)
            {
                e.Node.Tag = ClsDocumento.GetDocumentoById(chiave.idCategoria, chiave.idDocumento);
            }
            proprieta.SelectedObject = e.Node.Tag;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            currentFormClose?.Invoke(this, EventArgs.Empty);
        }
    }
}
