/*
 * Represents one link between a field of a base table and a column of a table in the gestionale of
 * a given AziendaBusiness, and moves that link to and from DB.BUS_LinkCampiTabBaseCampiGestionale
 * records. ValidaDatiMessaggio checks the required values, resolves the gestionale table when it
 * is missing, confirms the column exists and compares its type and length with the base field;
 * ValidaDati turns the resulting message into a logged error and a bool. Loaded records pass
 * through GetLinkCampiTabBaseTabGestionaleGestitiByDB, while Insert, Update and Delete build their
 * record from the current properties through
 * ValorizzaRecordLinkCampoTabBaseTabGestionaleGestitiByDB.
 */
using System;
using Utility;


namespace GestoreFramework
{
    public class ClsBUSLinkCampiTabBaseCampiGestionale : Cls_Base
    {
        private string aziendaBusiness;
        private Nullable<int> codTabBase;
        private Nullable<int> codCampoTabBase;
        private string descrCampoTabBase;
        private string campoTabellaGestionale;
        private string tabellaGestionale;
        private bool isNew = false;

        /// <summary>
        /// The parameterless constructor sets no sender; objects built from DB records are created
        /// with it.
        /// </summary>
        public ClsBUSLinkCampiTabBaseCampiGestionale() { }
        public ClsBUSLinkCampiTabBaseCampiGestionale(object sender) : base(sender)
        { }



        /// <summary>
        /// Controlla se i dati sono stati inseriti correttamente e se il link tra le tabelle e il campo è stato effettuato correttamente.
        /// </summary>     
        public string ValidaDatiMessaggio()
        {
            string NomeMetodo = "ValidaDati";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);
            // An empty result means valid. The checks run in order and the first failure returns
            // at once, so at most one required-value message is reported; for example, an empty
            // AziendaBusiness returns only the company message, whatever the other values are.
            string messaggio = string.Empty;
            try
            {
              
                if (AziendaBusiness == null || AziendaBusiness == string.Empty)
                {
                    messaggio = "Il nome azienda non può essere nullo.";
                    return messaggio;
                }
                if (codTabBase == null)
                {
                    messaggio += "La tabella base non può essere nulla.";
                    return messaggio;
                }

                if (codCampoTabBase == null)
                {
                    messaggio += "Il campo della tabella base non può essere nullo.";
                    return messaggio;
                }

                if (DescrCampoTabBase == null || DescrCampoTabBase == string.Empty)
                {
                    messaggio += "La descrizione del campo  " + " non può essere nullo.";
                    return messaggio;
                }

                if (campoTabellaGestionale == null || campoTabellaGestionale == string.Empty)
                {
                    messaggio += "Il campo della tabella del gestionale " +" non può essere nullo.";
                    return messaggio;
                }

                // A missing gestionale table is looked up from the table-level link for the same
                // company and base table and stored in this object, so validating can change
                // TabellaGestionale.
                if (TabellaGestionale == string.Empty || TabellaGestionale == null)
                {
                    ClsBUSLinkTabBaseTabGestionale tipologiaTabGestionale = ClsBUSLinkTabBaseTabGestionale.GetByPK(AziendaBusiness, codTabBase);
                    tabellaGestionale = tipologiaTabGestionale.TabellaGestionale;
                }


                if (campoTabellaGestionale != string.Empty)
                    if (!DB.filtro.chekSelect(AziendaBusiness, TabellaGestionale, campoTabellaGestionale))
                    {
                        messaggio = messaggio + "Il campo " + campoTabellaGestionale + " della tabella del gestionale non è esistente" ;
                    return messaggio;
                    }

                // The gestionale column's tipo text is parsed as its length (0 when it is not a
                // number) and its descrizione is passed as the type; both are compared with the
                // base field's Tipo and Lunghezza.
                DB.filtro campo = ClsFiltro.GetTipoColonna(AziendaBusiness, tabellaGestionale, campoTabellaGestionale);
                DB.CampiTabella campoTabBase = DB.CampiTabella.GetByCodiceNumCampo(codTabBase, CodCampoTabBase);
                string messaggioConfronto = "";
                Int32 lunghezzaGestionale = 0;
                Int32.TryParse(campo.tipo, out lunghezzaGestionale);
                if (!ClsUtilityCompareCampi.ConfrontaCampi(campoTabBase.Tipo, campoTabBase.Lunghezza, campo.descrizione, lunghezzaGestionale, out messaggioConfronto))
                {
                    DB.Tabelle tabellaBase = DB.Tabelle.GetByPk(campoTabBase.CodTabella);
                    messaggioConfronto=" Il confronto tra /" + "il campo " + campoTabBase.Nome + " della tabella " + tabellaBase.Descrizione +
                                           " di Business File " + " e il campo  " + campoTabellaGestionale + " della tabella " + tabellaGestionale +
                                           " del gestionale : " + messaggioConfronto;                    
                }
                  // The comparison text is appended even when the comparison succeeds, so the
                  // result stays empty only if ConfrontaCampi leaves it empty.
                  messaggio = messaggio + messaggioConfronto;     
                return messaggio;
            }
            catch (Exception exc)
            {
                // An exception is returned as its text, which is never empty and so makes
                // ValidaDati fail.
                return exc.ToString();
            }
        }

        // RITORNA TRUE O FALSE
        public bool ValidaDati()
        {
            string NomeMetodo = "ValidaDati";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);
            // Runs the full check, including the lookup that may fill TabellaGestionale, and logs
            // any message as Critico against this object's sender.
            string messaggio = ValidaDatiMessaggio();
            if (messaggio == string.Empty) return true;
            else
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneChiamante, messaggio, ClsStrutture.enumTipoErrore.Critico);
                return false;
            }                
        }
        public string AziendaBusiness
        {
            get { return aziendaBusiness; }
            set { aziendaBusiness = value; }
        }
        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }
        public Nullable<int> CodTabBase
        {
            get { return codTabBase; }
            set { codTabBase = value; }
        }
        public Nullable<int> CodCampoTabBase
        {
            get { return codCampoTabBase; }
            set { codCampoTabBase = value; }
        }
        public string DescrCampoTabBase
        {
            get { return descrCampoTabBase; }
            set { descrCampoTabBase = value; }
        }
       
        public string CampoTabellaGestionale
        {
            get { return campoTabellaGestionale; }
            set { campoTabellaGestionale = value; }
        }
        public string TabellaGestionale
        {
            get { return tabellaGestionale; }
            set { tabellaGestionale = value; }
        }
        //--------------------------------------------- FINE PROPRIETA' -----------------------------------

        #region Private Static

        private static object senderStatico;
        private const string NomeClasse = "ClsBUSLinkCampiTabBaseCampiGestionale";

        private static ClsBUSLinkCampiTabBaseCampiGestionale GetLinkCampiTabBaseTabGestionaleGestitiByDB(DB.BUS_LinkCampiTabBaseCampiGestionale tipoCampo)
        {
            string NomeMetodo = "GetLinkCampiTabBaseTabGestionaleGestitiByDB";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // TabellaGestionale and IsNew are not copied, so loaded objects have
                // TabellaGestionale null until ValidaDatiMessaggio or a caller fills it.
                return new ClsBUSLinkCampiTabBaseCampiGestionale()
                    {
                        AziendaBusiness = tipoCampo.AziendaBusiness,
                        CodTabBase = tipoCampo.CodTabBase,
                        CodCampoTabBase = tipoCampo.CodCampoTabBase,
                        descrCampoTabBase = tipoCampo.DescrCampoTabBase,
                        CampoTabellaGestionale = tipoCampo.CampoTabellaGestionale
                    };

            }
            catch (Exception exc)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzioneChiamante, exc.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }
        #endregion
        //---------------------------------------------FINE METODI STATICI------------------------------------

        //--------------------------------------- INIZIO METODI NON STATICI ------------------------------------
        #region Private
        private DB.BUS_LinkCampiTabBaseCampiGestionale ValorizzaRecordLinkCampoTabBaseTabGestionaleGestitiByDB()
        {
            string NomeMetodo = "ValorizzaRecordLinkCampoTabBaseTabGestionaleGestitiByDB";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // The record carries the five link values; TabellaGestionale is not part of it.
                // Insert, Update and Delete all work on this record.
                return new DB.BUS_LinkCampiTabBaseCampiGestionale() { AziendaBusiness = AziendaBusiness, CodCampoTabBase = CodCampoTabBase, CodTabBase = CodTabBase, DescrCampoTabBase = descrCampoTabBase, CampoTabellaGestionale = CampoTabellaGestionale };

            }
            catch (Exception exc)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneChiamante, exc.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }
        #endregion


        #region public Static
        public static bool AggiornaDescrizione(string AziendaBusiness, int CodTabBase)
        {
          // Delegates straight to the DB layer, with no error handling here.
          return  DB.BUS_LinkCampiTabBaseCampiGestionale.UpdateDescrizione(AziendaBusiness,CodTabBase);
        }
        public BUS_LinkCampiTabBaseCampiGestionale_Collection GetAllCollection(string AziendaBusiness, int CodTabBase)
        {
            string NomeMetodo = "GetAllCollection";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // This is an instance method: it maps every DB record for the company and base
                // table into this class. A record whose mapping fails is added as null, and the
                // paging total is not set.
                BUS_LinkCampiTabBaseCampiGestionale_Collection gestioneLingueClasse = new BUS_LinkCampiTabBaseCampiGestionale_Collection();
                DB.BUS_LinkCampiTabBaseCampiGestionale_Collection gestioneLinguaDB = DB.BUS_LinkCampiTabBaseCampiGestionale.GetAllCollection(AziendaBusiness, CodTabBase);
                foreach (DB.BUS_LinkCampiTabBaseCampiGestionale CampiTab in gestioneLinguaDB)
                {
                    gestioneLingueClasse.Add(GetLinkCampiTabBaseTabGestionaleGestitiByDB(CampiTab));
                }
                return gestioneLingueClasse;
            }
            catch (Exception exc)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneChiamante, exc.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }
        public BUS_LinkCampiTabBaseCampiGestionale_Collection GetAllCollection()
        {
            string NomeMetodo = "GetAllCollection";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                BUS_LinkCampiTabBaseCampiGestionale_Collection gestioneLingueClasse = new BUS_LinkCampiTabBaseCampiGestionale_Collection();
                // Same mapping as the filtered overload, over all records.
                DB.BUS_LinkCampiTabBaseCampiGestionale_Collection gestioneLinguaDB = DB.BUS_LinkCampiTabBaseCampiGestionale.GetAllCollection();
                foreach (DB.BUS_LinkCampiTabBaseCampiGestionale CampiTab in gestioneLinguaDB)
                {
                    gestioneLingueClasse.Add(GetLinkCampiTabBaseTabGestionaleGestitiByDB(CampiTab));
                }
                return gestioneLingueClasse;
            }
            catch (Exception exc)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneChiamante, exc.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }
        }
        public static ClsBUSLinkCampiTabBaseCampiGestionale GetByPK(object par_AziendaBusiness, object par_CodTabBase,object par_CodCampoTabBase)
        {
            string NomeMetodo = "GetByPK";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.BUS_LinkCampiTabBaseCampiGestionale link = DB.BUS_LinkCampiTabBaseCampiGestionale.GetByPk(par_AziendaBusiness, par_CodTabBase, par_CodCampoTabBase);

                // No matching record gives null, the same result as a logged failure.
                if (link != null)
                {
                    return GetLinkCampiTabBaseTabGestionaleGestitiByDB(link);
                }

                return null;
            }
            catch (Exception exc)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzioneChiamante, exc.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }

        }
        #endregion

        #region public Non Statici
        public Int32 Insert()
        {
            string NomeMetodo = "Insert";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                // Returns the DB layer's result, or 0 after logging an exception; Update and
                // Delete follow the same pattern.
                DB.BUS_LinkCampiTabBaseCampiGestionale gestioneLinguaDB = this.ValorizzaRecordLinkCampoTabBaseTabGestionaleGestitiByDB();
                return gestioneLinguaDB.Insert();
            }
            catch (Exception exc)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneChiamante, exc.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return 0;
            }
        }

        public Int32 Update()
        {
            string NomeMetodo = "Update";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.BUS_LinkCampiTabBaseCampiGestionale gestioneLinguaDB = this.ValorizzaRecordLinkCampoTabBaseTabGestionaleGestitiByDB();
                return gestioneLinguaDB.Update();
            }
            catch (Exception exc)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneChiamante, exc.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return 0;
            }
        }

        public Int32 Delete()
        {
            string NomeMetodo = "Delete";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.BUS_LinkCampiTabBaseCampiGestionale gestioneLinguaDB = this.ValorizzaRecordLinkCampoTabBaseTabGestionaleGestitiByDB();
                return gestioneLinguaDB.Delete();
            }
            catch (Exception exc)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeFunzioneChiamante, exc.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return 0;
            }
        }
        #endregion
        /// <summary>
        /// A list of links with a paging total that nothing here sets, so it stays 0 in collections
        /// from GetAllCollection.
        /// </summary>
        [Serializable()]
        public class BUS_LinkCampiTabBaseCampiGestionale_Collection : System.Collections.Generic.List<ClsBUSLinkCampiTabBaseCampiGestionale>
        {
            private int _totaleRighePerPaginazione = 0;

            public BUS_LinkCampiTabBaseCampiGestionale_Collection() { }

            public int TotaleRighePerPaginazione { get { return _totaleRighePerPaginazione; } set { _totaleRighePerPaginazione = value; } }
        }
    }
}
