/*
 * Reads, removes and records module activations per machine in the KEY_ModuliAttivati table, and
 * lists the machines and modules found there. AbilitaComputerModulo ties this to ClsSecurity. It
 * checks licence expiry and the purchased user counts of each requested module, and only then
 * inserts activations for the current machine name and hardware id. The methods report errors
 * through ClsGestioneMessaggi and return null, false or -1 instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using GestoreMessaggi;

namespace GestoreFramework
{
    public class ClsKEYModuliAttivati : Cls_Base
    {
        private const string NomeClasse = "ClsKEYModuliAttivati";

        /// <summary>
        /// These fields mirror the KEY_ModuliAttivati columns copied by GetKEYModuliAttivatiByDB;
        /// Id and DataAttivazione are nullable like the source values.
        /// </summary>
        private int? _Id;
        private string _NomeModulo;
        private string _IdMacchina;
        private string _NomeMacchina;
        private DateTime? _DataAttivazione;


        public ClsKEYModuliAttivati() { }
        public ClsKEYModuliAttivati(object sender) : base(sender) { }


        public int? Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string NomeModulo
        {
            get { return _NomeModulo; }
            set { _NomeModulo = value; }
        }
        public string IdMacchina
        {
            get { return _IdMacchina; }
            set { _IdMacchina = value; }
        }
        public string NomeMacchina
        {
            get { return _NomeMacchina; }
            set { _NomeMacchina = value; }
        }
        public DateTime? DataAttivazione
        {
            get { return _DataAttivazione; }
            set { _DataAttivazione = value; }
        }


        public ClsKEYModuliAttivati_Collection GetModuliAttivati(string nomeMacchina, string nomeModulo)
        {
            string NomeMetodo = "GetModuliAttivati";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // nomeMacchina and nomeModulo go straight to the DB layer as filters. Each
                // returned row becomes a new instance, and a null result or any error makes the
                // method return null.
                DB.KEY_ModuliAttivati_Collection moduliAttivati = DB.KEY_ModuliAttivati.GetModuliAttivati(nomeMacchina, nomeModulo);
                ClsKEYModuliAttivati_Collection colModuli = new ClsKEYModuliAttivati_Collection();
                foreach (DB.KEY_ModuliAttivati mod in moduliAttivati)
                {
                    colModuli.Add(GetKEYModuliAttivatiByDB(mod));
                }
                return colModuli;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, ex.ToString());
                return null;
            }
        }

        private ClsKEYModuliAttivati GetKEYModuliAttivatiByDB(DB.KEY_ModuliAttivati mod)
        {
            string NomeMetodo = "GetKEYModuliAttivatiByDB";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                return new ClsKEYModuliAttivati()
                {
                    Id = mod.Id,
                    IdMacchina = mod.IdMacchina,
                    NomeModulo = mod.NomeModulo,
                    NomeMacchina = mod.NomeMacchina,
                    DataAttivazione = mod.DataAttivazione
                };

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, ex.ToString());
                return null;
            }
        }

        public int DeleteModuliAttivati(int id, string nomeMacchina, string idMacchina, string nomeModulo)
        {
            string NomeMetodo = "DeleteModuliAttivati";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // The DB layer's result is returned as it is. The catch returns -1, so a caller
                // can tell a failure apart from a result of 0.
                return DB.KEY_ModuliAttivati.DeleteModuliAttivati(id, nomeMacchina, idMacchina, nomeModulo);
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, ex.ToString());
                return -1;
            }
        }

        public DataTable GetElencoMacchine()
        {
            string NomeMetodo = "GetElencoMacchine";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DataTable tbMacchine = new DataTable();
                // The empty DataTable created just above is replaced by the one the DB layer
                // returns.
                tbMacchine = DB.KEY_ModuliAttivati.GetElencoMacchine();

                return tbMacchine;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, ex.ToString());
                return null;
            }
        }


        public DataTable GetElencoModuli()
        {
            string NomeMetodo = "GetElencoModuli";
            string NomeFunzione = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DataTable tbMacchine = new DataTable();
                tbMacchine = DB.KEY_ModuliAttivati.GetElencoModuli();

                // Adds a Descrizione column and fills it from ClsSecurity, using the module name
                // held in the first column. When the lookup yields blank or whitespace-only text,
                // the module name itself is stored instead. For example, a module with no known
                // description ends up with Descrizione equal to its name.
                tbMacchine.Columns.Add("Descrizione", Type.GetType("System.String"));
                ClsSecurity securityCheck = new ClsSecurity(null);

                if (tbMacchine != null)
                {
                    for (int i = 0; i < tbMacchine.Rows.Count; i++)
                    {
                        tbMacchine.Rows[i]["Descrizione"] = securityCheck.GetDescrizioneFromNomeModulo(tbMacchine.Rows[i][0].ToString());
                        if (tbMacchine.Rows[i]["Descrizione"].ToString().Trim() == string.Empty)
                            tbMacchine.Rows[i]["Descrizione"] = tbMacchine.Rows[i][0].ToString();
                    }
                }
                return tbMacchine;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzione, ex.ToString());
                return null;
            }
        }

        public bool AbilitaComputerModulo(List<ClsAnagModulo> moduliDaAttivare)
        {
            // This is built with this as sender, so messages from the licence checks are tied to
            // this instance.
            ClsSecurity securityCheck = new ClsSecurity(this);

            string nomemetodo = "AbilitaComputerModulo";
            string nomefunzione = GetChiamante(NomeClasse, nomemetodo);
            string err = string.Empty;

            try
            {
                err = string.Empty;

                // The expiry check runs only when the licence has a non-empty DataScadenza. An
                // expired licence returns false here without any message from this method.
                if (!ClsSecurity.infoLicenza.DataScadenza.Equals(string.Empty))
                {
                    if (securityCheck.IsLicenzaScaduta())
                        return false;
                }

                string nomeMacchina = securityCheck.GetNomeMacchina();
                string hardwareId = securityCheck.GetHardwareId();

                #region GESTIONE ERRORI
                StringBuilder msgCodiceVuoto = new StringBuilder();
                StringBuilder lcMessaggi = new StringBuilder();

                // Collects every requested code, including those that fail the checks below; the
                // list is used only if no check fails.
                List<string> modulofittizio = new List<string>();
                foreach (ClsAnagModulo mod in moduliDaAttivare)
                {
                    if (mod.CodModulo.Equals(string.Empty))
                        msgCodiceVuoto.Append(Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.modulo_codiceModuloVuoto, mod.CodModulo.ToString()) + Environment.NewLine);

                    int numeroUtentiMassimi = securityCheck.GetNumUtentiAcquistatiModulo(mod.CodModulo);
                    int numeroUtentiAttivi = securityCheck.GetNumUtentiAttiviModulo(mod.CodModulo);
                    // A module is blocked when its purchased user count is positive and has
                    // already been reached. With 5 bought and 5 active it fails, with 5 bought and
                    // 4 active it passes, and with 0 bought the check is skipped.
                    if (numeroUtentiMassimi <= numeroUtentiAttivi && numeroUtentiMassimi > 0)
                        lcMessaggi.Append(Utility.clsErrori.GetErrorDescription(Utility.clsErrori.enumTipoErrore.modulo_numeroUtentiSuperati, mod.CodModulo.ToString()) + Environment.NewLine);

                    modulofittizio.Add(mod.CodModulo);
                }

                // Every module is checked before anything is reported, so one message can list
                // several modules. Empty-code messages take precedence: if any exist they are
                // reported alone, and the user-limit messages are dropped.
                if (!string.IsNullOrEmpty(msgCodiceVuoto.ToString()))
                {
                    ClsGestioneMessaggi.GeneraErrore(this, nomefunzione, msgCodiceVuoto.ToString());
                    return false;
                }

                if (!string.IsNullOrEmpty(lcMessaggi.ToString()))
                {
                    ClsGestioneMessaggi.GeneraErrore(this, nomefunzione, lcMessaggi.ToString());
                    return false;
                }
                #endregion

                // Reached only when every module passed. All codes are inserted in one call for
                // this machine, stamped with the current local time.
                DB.KEY_ModuliAttivati.InsertModuliAttivati(1, nomeMacchina, hardwareId, modulofittizio, DateTime.Now);

                return true;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(this, nomefunzione, ex.ToString());
                return false;
            }
        }
    }
    // Fine della Classe Cls_KEYModuliAttivati

    [Serializable()]
    public class ClsKEYModuliAttivati_Collection : List<ClsKEYModuliAttivati>
    {
        ///Oggetto di appoggio pe indicare un parametro di ritorno riguardante i totali prima della paginazione
        private int _totaleRighePerPaginazione = 0;
        /// <summary>
        /// Stays 0 unless a caller sets it; GetModuliAttivati does not fill it.
        /// </summary>
        public Int32 TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }

}
