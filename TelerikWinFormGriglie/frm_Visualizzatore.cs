/*
 * Shows documents as a tree on the left and the selected node's Tag object in a property grid on
 * the right, under a heading label. Every constructor builds the layout with InizializzaComponenti
 * exactly once, then fills the tree from one document, a search result, a fascicolo or the files
 * saved for a mail message. The public Setta methods clear the tree first, so they can be called
 * again on an open form to replace its content. Search and fascicolo rows start as light Documento
 * keys, which are swapped for the loaded ClsDocumento the first time they are selected.
 * currentFormClose tells the opener that the form has closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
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

        /// <summary>
        /// The layout is built before the label is written; the tree stays empty until a Setta
        /// method fills it.
        /// </summary>
        public frm_Visualizzatore(ClsStrutture.FormChiamante chiamante)
        {
            InizializzaComponenti();
            formChiamante = chiamante;
            lblIntestazione.Text = "Visualizzatore (" + chiamante + ")";
        }

        /// <summary>
        /// Chaining to this(chiamante) builds the layout only once; calling InizializzaComponenti
        /// again would add a second splitter and a second AfterSelect handler.
        /// </summary>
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
            TreeNode nodoMessaggio = albero.Nodes.Add(idMsg, "Messaggio " + idMsg);
            // I file del messaggio salvati dalla posta: PATH_APPLICAZIONE\LOG_EMAIL\<idMsg>.
            string cartella = Path.Combine(Path.Combine(ClsFramework.PATH_APPLICAZIONE, ClsComune.CARTELLA_OUTLOOK), idMsg);
            // If the folder is missing, the message node stays without children.
            if (Directory.Exists(cartella))
            {
                // Each file node carries a FileInfo, so selecting it shows the file's properties.
                foreach (string file in Directory.GetFiles(cartella))
                    nodoMessaggio.Nodes.Add(file, Path.GetFileName(file)).Tag = new FileInfo(file);
            }
            albero.ExpandAll();
        }

        /// <summary>Mostra il documento da archiviare o indicizzare.</summary>
        public void SettaParametriVisualizzatore(ClsDocumento documento, bool bDaIntegrazione, bool bAggiorna)
        {
            this.bDaIntegrazione = bDaIntegrazione;
            albero.Nodes.Clear();
            string nome = "";
            // Un documento da indicizzare non ha ancora una categoria, quindi nemmeno il campo "PathFile" del percorso.
            if (documento != null && documento.ValoriCorpo != null && documento.ValoriCorpo.Exists(c => c.CorpoCat.Nome.Equals("PathFile")))
                nome = documento.PathCompletoFile;
            lblIntestazione.Text = "Documento: " + nome;
            // The name stays empty when the document is null or has no "PathFile" field, and the
            // node then reads "Documento".
            TreeNode nodo = albero.Nodes.Add(string.IsNullOrEmpty(nome) ? "Documento" : nome);
            // A ClsDocumento Tag is not a Documento key, so albero_AfterSelect shows it as it is
            // without loading it again.
            nodo.Tag = documento;
            albero.SelectedNode = nodo;
            proprieta.SelectedObject = documento;
        }

        /// <summary>Mostra il risultato di una ricerca: per ogni categoria i documenti trovati.</summary>
        public void SettaParametriVisualizzatoreRicerca(Dictionary<int, List<int>> ricercaDocumenti, bool bDaIntegrazione, bool bAggiorna)
        {
            this.bDaIntegrazione = bDaIntegrazione;
            albero.Nodes.Clear();
            // The previous selection disappears with the cleared nodes, so the grid is emptied
            // too.
            proprieta.SelectedObject = null;
            int totale = 0;
            if (ricercaDocumenti != null)
            {
                // The key is the category and the value its document ids: {3: [10, 11], 5: [7]}
                // gives two category nodes, three document nodes and "3 documenti".
                foreach (KeyValuePair<int, List<int>> categoria in ricercaDocumenti)
                {
                    TreeNode nodoCategoria = albero.Nodes.Add("Categoria " + categoria.Key);
                    foreach (int idDocumento in categoria.Value)
                    {
                        TreeNode nodoDoc = nodoCategoria.Nodes.Add("Documento " + idDocumento);
                        // Only the key is stored here; the document is loaded when its node is
                        // selected.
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
            // I documenti del fascicolo: categoria e documento di ogni riga del corpo.
            CorpoFascicoli_Collection righe = fascicolo == null || fascicolo.Codice == null ? null : CorpoFascicolo.GetByCodice(fascicolo.Codice.Value, ClsFramework.CodiceDitta);
            // righe is null when there is no fascicolo or no code; the node then has no children
            // and the label stays "Fascicolo".
            if (righe != null)
            {
                // The category name is looked up separately for each row.
                foreach (CorpoFascicolo riga in righe)
                    nodo.Nodes.Add("Documento " + riga.ChiaveProspettiva + " (" + ClsCategoria.TrovaNomeCategoria(riga.CodCategoria.Value) + ")").Tag = new Documento(riga.CodCategoria.Value, riga.ChiaveProspettiva.Value);
                lblIntestazione.Text = "Fascicolo " + fascicolo.Codice + " - " + fascicolo.Descrizione + ": " + righe.Count + " documenti";
            }
            albero.ExpandAll();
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
            // Adding the Top label after the Fill splitter makes the docking layout reserve the
            // label's strip first, so the splitter fills what is left instead of covering the
            // label.
            Controls.Add(divisore);
            Controls.Add(lblIntestazione);
            // This is set only after the splitter is docked in the 900-pixel form, so the
            // 300-pixel left pane fits inside its width.
            divisore.SplitterDistance = 300;
            albero.AfterSelect += albero_AfterSelect;
        }

        /// <summary>
        /// Un documento della ricerca si carica dall'archivio solo quando viene scelto.
        /// </summary>
        private void albero_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The key is replaced by whatever the lookup returns, so later selections of the same
            // node never load it again.
            if (e.Node.Tag is Documento chiave)
            {
                e.Node.Tag = ClsDocumento.GetDocumentoById(chiave.idCategoria, chiave.idDocumento);
            }
            proprieta.SelectedObject = e.Node.Tag;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Calling the base first lets the FormClosed handlers run before currentFormClose is
            // raised.
            base.OnFormClosed(e);
            currentFormClose?.Invoke(this, EventArgs.Empty);
        }
    }
}
