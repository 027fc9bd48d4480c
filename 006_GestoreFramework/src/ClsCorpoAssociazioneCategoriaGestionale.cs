/*
 * Maps one link between a field of a business object and a field of a category, plus the
 * gestionale column it is paired with, to and from an editable class, and wraps its saving,
 * validation and loading. For Insert, Update and Delete, the instance properties are copied into a
 * fresh BUS_Link_CampiOggetto_CampiCategoria record, which then performs the write. Insert first
 * looks that record up by its seven-part key and updates when the row already exists. The loaders
 * go the other way: they turn DB records into instances through GetCorpoDB or
 * GetCampiCategoriaTabGestionaleGestitiByDB and gather them in the collection type. Most methods
 * catch their own exceptions, report them through ClsGestioneMessaggi and return 0, null or false
 * instead of throwing.
 */
using DB;
using GestoreFiles;
using GestoreMessaggi;
using System;
using System.Collections.Generic;
using System.Data;
using static Utility.ClsStrutture;

namespace GestoreFramework
{
    /// <summary>
    /// List of associations filled by the loaders below; besides the items it carries a page total
    /// that is kept apart from Count.
    /// </summary>
    [Serializable]
    public class CorpoAssociazioneCategoriaGestionale_Collection : List<ClsCorpoAssociazioneCategoriaGestionale>
    {
        /// <summary>
        /// Stays 0 until a caller sets it; none of the loaders in this class assign it, so it does
        /// not follow Count.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        public CorpoAssociazioneCategoriaGestionale_Collection() { }

        public int TotaleRighePerPaginazione
        {
            get => _totaleRighePerPaginazione;
            set => _totaleRighePerPaginazione = value;
        }
    }

    /// <summary>
    /// One link row: the object side is CodOggetto, ProgressivoTipo, Serie and Registro, the
    /// category side is CodCategoria and CodiceCampoBed, and NomeCampoBus names the gestionale
    /// column paired with them.
    /// </summary>
    public class ClsCorpoAssociazioneCategoriaGestionale : Cls_Base
    {
        /// <summary>
        /// Passed to GetChiamante so that every reported error names this class together with the
        /// method that raised it.
        /// </summary>
        private const string NomeClasse = "CorpoAssociazioneCategoriaGestionale";

        #region dati membro

        private string _AziendaBusiness;
        private string _CodOggetto;
        private int? _ProgressivoTipo;
        private int? _CodCategoria;
        private string _NomeCampoBus;
        private int? _CodiceCampoBed;
        private string _Serie;
        private string _Registro;
        /// <summary>
        /// Starts as a single space, not empty; ValidaDatiMessaggio hands it to the header lookup,
        /// and only GetCorpoDB sets it from a loader.
        /// </summary>
        private string _FiltroWhere = " ";
        /// <summary>
        /// Copied to and from the DB record by GetCorpoBF, GetCorpoDB and GetByPk; Insert ignores
        /// it and chooses insert or update by looking the key up.
        /// </summary>
        private bool _IsNew;

        #endregion dati membro

        /// <summary>
        /// Keeps the sender in the inherited senderPerGestore so the instance methods report their
        /// errors against it.
        /// </summary>
        public ClsCorpoAssociazioneCategoriaGestionale(object sender) : base(sender)
        {
            senderPerGestore = sender;
        }

        /// <summary>
        /// Leaves the sender null; GetCampiCategoriaTabGestionaleGestitiByDB builds its instances
        /// this way.
        /// </summary>
        public ClsCorpoAssociazioneCategoriaGestionale()
        {
            senderPerGestore = null;
        }

        /// <summary>
        /// Static and shared by every instance; the static methods, and some instance ones, report
        /// errors against it. Nothing in this class assigns it, so it stays null until outside code
        /// does.
        /// </summary>
        public static object senderStatico = null;

        #region proprieta

        public string AziendaBusiness
        {
            get => _AziendaBusiness;
            set => _AziendaBusiness = value;
        }

        public string CodOggetto
        {
            get => _CodOggetto;
            set => _CodOggetto = value;
        }

        public int? ProgressivoTipo
        {
            get => _ProgressivoTipo;
            set => _ProgressivoTipo = value;
        }

        public int? CodCategoria
        {
            get => _CodCategoria;
            set => _CodCategoria = value;
        }

        public string NomeCampoBus
        {
            get => _NomeCampoBus;
            set => _NomeCampoBus = value;
        }

        public int? CodiceCampoBed
        {
            get => _CodiceCampoBed;
            set => _CodiceCampoBed = value;
        }

        public string Serie
        {
            get => _Serie;
            set => _Serie = value;
        }

        public string Registro
        {
            get => _Registro;
            set => _Registro = value;
        }

        public string FiltroWhere
        {
            get => _FiltroWhere;
            set => _FiltroWhere = value;
        }

        public bool IsNew
        {
            get => _IsNew;
            set => _IsNew = value;
        }

        #endregion proprieta

        /// <summary>
        /// Works as an upsert: the seven key fields, which do not include NomeCampoBus, are looked
        /// up; a missing row is inserted and an existing one updated, so a second call with the
        /// same key changes NomeCampoBus. Returns the record's own result, or 0 after any exception
        /// is logged.
        /// </summary>
        public int Insert()
        {
            string nomeMetodo = "Insert";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // If the builder returns null, the next line throws and the catch returns 0.
                var t = ValorizzaRecordLinkCampoCategoriaTabGestionaleGestitiByDB();
                var r = BUS_Link_CampiOggetto_CampiCategoria.GetByPk(t.AziendaBusiness, t.CodOggetto, t.ProgressivoTipo, t.CodCategoria, t.CodiceCampoBed, t.Serie, t.Registro);
                return r == null ? t.Insert() : t.Update();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), enumTipoErrore.WriteToLogAndUI);
                return 0;
            }
        }

        /// <summary>
        /// Writes the current values over the row with the same key without checking that it
        /// exists; returns 0 after logging on failure.
        /// </summary>
        public int Update()
        {
            string nomeMetodo = "Update";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                var t = ValorizzaRecordLinkCampoCategoriaTabGestionaleGestitiByDB();
                return t.Update();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), enumTipoErrore.WriteToLogAndUI);
                return 0;
            }
        }

        /// <summary>
        /// Deletes the row matching the key built from the current values; returns 0 after logging
        /// on failure.
        /// </summary>
        public int Delete()
        {
            string nomeMetodo = "Delete";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                var t = ValorizzaRecordLinkCampoCategoriaTabGestionaleGestitiByDB();
                return t.Delete();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), enumTipoErrore.WriteToLogAndUI);
                return 0;
            }
        }

        /// <summary>
        /// Copies the eight link fields into a new DB record; IsNew and FiltroWhere are not carried
        /// over.
        /// </summary>
        private BUS_Link_CampiOggetto_CampiCategoria ValorizzaRecordLinkCampoCategoriaTabGestionaleGestitiByDB()
        {
            string nomeMetodo = "ValorizzaRecordLinkCampoCategoriaTabGestionaleGestitiByDB";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                var t = new BUS_Link_CampiOggetto_CampiCategoria()
                {
                    AziendaBusiness = this.AziendaBusiness,
                    CodCategoria = this.CodCategoria,
                    CodiceCampoBed = this.CodiceCampoBed,
                    CodOggetto = this.CodOggetto,
                    NomeCampoBus = this.NomeCampoBus,
                    ProgressivoTipo = this.ProgressivoTipo,
                    Registro = this.Registro,
                    Serie = this.Serie,
                };
                return t;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), enumTipoErrore.WriteToLogAndUI);
                return null;
            }
        }

        /// <summary>
        /// Returns an empty string when the link is valid, otherwise a message; an unexpected
        /// exception is returned as its full text rather than reported.
        /// </summary>
        public string ValidaDatiMessaggio()
        {
            string nomeMetodo = "ValidaDati";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            string messaggioDiRitorno = string.Empty;
            try
            {
                // The checks run in order (azienda, category, category field, gestionale field
                // name), and the first missing value is the whole message.
                if (AziendaBusiness == null || AziendaBusiness == string.Empty)
                {
                    messaggioDiRitorno = "Il nome azienda non può essere nullo.";
                    // inutile proseguire ...
                    return messaggioDiRitorno;
                }
                if (CodCategoria == null)
                {
                    messaggioDiRitorno += "La categoria non può essere nulla.";
                    // inutile proseguire ...
                    return messaggioDiRitorno;
                }
                if (CodiceCampoBed == null)
                {
                    messaggioDiRitorno += "Il campo della categoria non può essere nullo.";
                    return messaggioDiRitorno;
                }
                if (NomeCampoBus == null || NomeCampoBus == string.Empty)
                {
                    messaggioDiRitorno += "Il nome campo gestionale non può essere nullo.";
                    return messaggioDiRitorno;
                }

                // tb gestionale
                string tabGestionale = string.Empty;
                // The header record for the same object and category supplies the gestionale
                // table; with no header the name stays empty and the column lookup below gets an
                // empty table name.
                var testaAssoc = ClsTestaAssociazioneCategoriaGestionale.GetByPK(AziendaBusiness, CodOggetto, ProgressivoTipo, CodCategoria, Serie, Registro, FiltroWhere);
                if (testaAssoc != null) tabGestionale = testaAssoc.TabellaGestionale;

                // colonna nella tb gestionale
                var tipoCampoGestionale = ClsFiltro.GetTipoColonna(AziendaBusiness, tabGestionale, NomeCampoBus);
                string messaggioTemp = "";
                // A null type means the column was not found, and the method returns with that
                // message alone.
                if (tipoCampoGestionale == null)
                {
                    messaggioTemp = " Il campo del gestionale: " + NomeCampoBus + " della tabella " + tabGestionale + " NON esiste nel database del gestionale " + messaggioTemp;
                    messaggioDiRitorno += messaggioTemp;
                    return messaggioDiRitorno;
                }
                var tipoCampo = StrutturaProspettive.GetByPk(CodCategoria, CodiceCampoBed);

                // An error here, such as a null tipoCampo, is appended as its message without
                // ending the method; messaggioTemp is still appended afterwards.
                try
                {
                    // If tipo is not numeric, the parse fails and 0 is the value passed on.
                    int.TryParse(tipoCampoGestionale.tipo, out int numericTipoGestionale);
                    var uguale = Utility.ClsUtilityCompareCampi.ConfrontaCampi(tipoCampo.Tipo, tipoCampo.Lunghezza, tipoCampoGestionale.descrizione, numericTipoGestionale, out messaggioTemp);
                    // On a mismatch the text from ConfrontaCampi is prefixed with both field names
                    // and table names; the Business File table description is added only when
                    // Tabelle finds the record for CodScheda.
                    if (!uguale)
                    {
                        var tab = Tabelle.GetByPk(tipoCampo.CodScheda);
                        if (tab != null)
                        {
                            messaggioTemp = " Il confronto tra  il campo " + tipoCampo.Nome + " della tabella" + tab.Descrizione + " di Business File  e il campo  " + NomeCampoBus + " della tabella " + tabGestionale + " del gestionale : " + messaggioTemp;
                        }
                        else
                        {
                            messaggioTemp = " Il confronto tra  il campo " + tipoCampo.Nome + " della tabella  di Business File  e il campo  " + NomeCampoBus + " della tabella " + tabGestionale + " del gestionale : " + messaggioTemp;
                        }
                    }
                }
                catch (Exception ex)
                {
                    messaggioDiRitorno += ex.Message;
                };

                // When the fields match, whatever ConfrontaCampi wrote into messaggioTemp is still
                // appended, so the result is empty only if that text is empty.
                messaggioDiRitorno += messaggioTemp;
                return messaggioDiRitorno;
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        //La procedura controlla che tutti i campi obbligatori di AZ siano associati a qualche campo del gestionale
        public bool ControllaCorrettezzaCampi1()
        {
            string nomeMetodo = "ControllaCorrettezzaCampi";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                // The validation text is only logged and does not affect the result, so an invalid
                // link can still return true.
                string messaggioValidazione = ValidaDatiMessaggio();
                ClsGestoreFiles.CustomLog(messaggioValidazione, true);
                // Convert.ToInt32 turns a null ProgressivoTipo or CodCategoria into 0; for
                // example, a null CodCategoria queries category 0.
                DataTable dt = QueryCustom.GetCampiUnivociMappati(AziendaBusiness, CodOggetto, Convert.ToInt32(ProgressivoTipo), Convert.ToInt32(CodCategoria), Serie, Registro);
                // The query gives null, not an empty table, when every such field is linked.
                if (dt == null) return true;
                // Each returned row is a field that is still unlinked, unique fields first. A unique
                // one makes the method return false at once; any other is only logged as a warning
                // and the scan goes on, so the method returns true when no unique field is unlinked.
                foreach (DataRow row in dt.Rows)
                {
                    // The comparison is exact: only "S" counts as unique, and any other value, "s"
                    // or empty included, falls to the warning branch.
                    if (row["Univoco"].ToString().Equals("S"))
                    {
                        ClsGestoreFiles.CustomLog("Non è stato associato il campo'" + row["Descrizione"].ToString() + " della tabella di " + ClsFramework.TipoProgramma + "; tale campo è univoco e pertanto deve necessariamente essere associato ad un qualche campo della tabella del gestionale", false);
                        return false;
                    }
                    else
                    {
                        ClsGestoreFiles.CustomLog("WARNING: Non è stato associato il campo " + row["Descrizione"].ToString() + " della tabella di " + ClsFramework.TipoProgramma + "; tale campo è obbligatorio e pertanto è consigliato che venga associato ad un qualche campo della tabella del gestionale. Tuttavia non associare tale campo non impedirà il corretto funzionamento della procedura di integrazione", false);
                        continue;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Errors go to the shared static sender rather than this instance's sender, and
                // count as a failed check.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), enumTipoErrore.WriteToLogAndUI);
                return false;
            }
        }

        /// <summary>
        /// msg is always overwritten with the validation text, and the result is true exactly when
        /// that text is empty; bSendMsg only decides whether a non-empty message is also sent to
        /// log and UI.
        /// </summary>
        public bool ValidaDati(bool bSendMsg, ref string msg)
        {
            string nomeMetodo = "ValidaDati";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            msg = ValidaDatiMessaggio();
            if (msg == string.Empty) return true;
            if (bSendMsg) ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, msg, enumTipoErrore.WriteToLogAndUI);
            return false;
        }

        /// <summary>
        /// Loads every link row with no filter; each instance gets FiltroWhere as a single space
        /// and a null sender. Returns null, not an empty list, if anything throws.
        /// </summary>
        public static CorpoAssociazioneCategoriaGestionale_Collection GetAllCollection()
        {
            string nomeMetodo = "GetByCodice";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                var CorpoBEDStructCollection = new CorpoAssociazioneCategoriaGestionale_Collection();
                var listaTipi = BUS_Link_CampiOggetto_CampiCategoria.GetAllCollection();
                foreach (var t in listaTipi)
                {
                    CorpoBEDStructCollection.Add(GetCorpoDB(t, " "));
                }
                return CorpoBEDStructCollection;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), enumTipoErrore.WriteToLogAndUI);
                return null;
            }
        }

        /// <summary>
        /// Loads the rows for one azienda, category and progressive type across all objects. The
        /// parameters shadow the properties of the same name, and the instance is used only for its
        /// sender when an error is reported.
        /// </summary>
        public CorpoAssociazioneCategoriaGestionale_Collection GetAllCollection_old(string AziendaBusiness, int CodCategoria, int ProgrTipo)
        {
            string nomeMetodo = "GetAllCollection";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                var corpoBEDStructCollection = new CorpoAssociazioneCategoriaGestionale_Collection();
                var colPkTipo = BUS_Link_CampiOggetto_CampiCategoria.GetAllCollection(AziendaBusiness, CodCategoria, ProgrTipo);
                foreach (var t in colPkTipo)
                {
                    corpoBEDStructCollection.Add(GetCampiCategoriaTabGestionaleGestitiByDB(t));
                }
                return corpoBEDStructCollection;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), enumTipoErrore.WriteToLogAndUI);
                return null;
            }
        }

        /// <summary>
        /// Same as the method above, but also restricted to one CodOggetto.
        /// </summary>
        public CorpoAssociazioneCategoriaGestionale_Collection GetAllCollection(string AziendaBusiness, int CodCategoria, string CodOggetto, int ProgrTipo)
        {
            string nomeMetodo = "GetAllCollection";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                var corpoBEDStructCollection = new CorpoAssociazioneCategoriaGestionale_Collection();
                var colPkTipo = BUS_Link_CampiOggetto_CampiCategoria.GetAllCollection(AziendaBusiness, CodCategoria, CodOggetto, ProgrTipo);
                foreach (var t in colPkTipo)
                {
                    corpoBEDStructCollection.Add(GetCampiCategoriaTabGestionaleGestitiByDB(t));
                }
                return corpoBEDStructCollection;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), enumTipoErrore.WriteToLogAndUI);
                return null;
            }
        }

        /// <summary>
        /// Builds through the parameterless constructor, so IsNew stays false and FiltroWhere stays
        /// a single space whatever the record holds.
        /// </summary>
        private ClsCorpoAssociazioneCategoriaGestionale GetCampiCategoriaTabGestionaleGestitiByDB(BUS_Link_CampiOggetto_CampiCategoria tipoCampo)
        {
            string nomeMetodo = "GetCampiCategoriaTabGestionaleGestitiByDB";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                var eM = new ClsCorpoAssociazioneCategoriaGestionale()
                {
                    AziendaBusiness = tipoCampo.AziendaBusiness,
                    CodCategoria = tipoCampo.CodCategoria,
                    CodiceCampoBed = tipoCampo.CodiceCampoBed,
                    CodOggetto = tipoCampo.CodOggetto,
                    NomeCampoBus = tipoCampo.NomeCampoBus,
                    ProgressivoTipo = tipoCampo.ProgressivoTipo,
                    Registro = tipoCampo.Registro,
                    Serie = tipoCampo.Serie,
                };
                return eM;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), enumTipoErrore.WriteToLogAndUI);
                return null;
            }
        }

        /// <summary>
        /// Reverse of GetCorpoDB: copies the link fields and IsNew into a DB record, and
        /// FiltroWhere has no counterpart. A null argument throws inside the method and yields null
        /// after reporting.
        /// </summary>
        public static DB.BUS_Link_CampiOggetto_CampiCategoria GetCorpoBF(ClsCorpoAssociazioneCategoriaGestionale t)
        {
            string nomeMetodo = "GetCorpoBF";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                var cAz = new DB.BUS_Link_CampiOggetto_CampiCategoria()
                {
                    AziendaBusiness = t._AziendaBusiness,
                    CodCategoria = t._CodCategoria,
                    CodiceCampoBed = t._CodiceCampoBed,
                    CodOggetto = t._CodOggetto,
                    IsNew = t.IsNew,
                    NomeCampoBus = t.NomeCampoBus,
                    ProgressivoTipo = t.ProgressivoTipo,
                    Registro = t.Registro,
                    Serie = t.Serie,
                };
                return cAz;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), enumTipoErrore.WriteToLogAndUI);
                return null;
            }
        }

        /// <summary>
        /// Copies every field, IsNew included, and stamps the given filter; the static loaders
        /// GetAllCollection and GetByTestata build their items through it.
        /// </summary>
        private static ClsCorpoAssociazioneCategoriaGestionale GetCorpoDB(BUS_Link_CampiOggetto_CampiCategoria t, string sFiltrowhere)
        {
            string nomeMetodo = "GetCorpoDB";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                var eM = new ClsCorpoAssociazioneCategoriaGestionale(null);
                eM._AziendaBusiness = t.AziendaBusiness;
                eM._CodCategoria = t.CodCategoria;
                eM._CodiceCampoBed = t.CodiceCampoBed;
                eM._CodOggetto = t.CodOggetto;
                eM._NomeCampoBus = t.NomeCampoBus;
                eM._IsNew = t.IsNew;
                eM._NomeCampoBus = t.NomeCampoBus;
                eM._ProgressivoTipo = t.ProgressivoTipo;
                eM._Registro = t.Registro;
                eM._Serie = t.Serie;
                eM._FiltroWhere = sFiltrowhere;
                return eM;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), enumTipoErrore.WriteToLogAndUI);
                return null;
            }
        }

        /// <summary>
        /// A missing row does not give null: when no record matches, an instance with every field
        /// at its default comes back (AziendaBusiness null, FiltroWhere a single space). Null means
        /// an exception occurred.
        /// </summary>
        public static ClsCorpoAssociazioneCategoriaGestionale GetByPk(object par_AziendaBusiness, object par_CodOggetto, object par_ProgressivoTipo, object par_CodCategoria, object par_CodiceCampoBed, object par_Serie, object par_Registro)
        {
            string nomeMetodo = "GetByPk";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                var eM = new ClsCorpoAssociazioneCategoriaGestionale(null);
                var t = DB.BUS_Link_CampiOggetto_CampiCategoria.GetByPk(par_AziendaBusiness, par_CodOggetto, par_ProgressivoTipo, par_CodCategoria, par_CodiceCampoBed, par_Serie, par_Registro);
                if (t != null)
                {
                    eM._AziendaBusiness = t.AziendaBusiness;
                    eM._CodCategoria = t.CodCategoria;
                    eM._CodiceCampoBed = t.CodiceCampoBed;
                    eM._CodOggetto = t.CodOggetto;
                    eM._IsNew = t.IsNew;
                    eM._NomeCampoBus = t.NomeCampoBus;
                    eM._ProgressivoTipo = t.ProgressivoTipo;
                    eM._Registro = t.Registro;
                    eM._Serie = t.Serie;
                }
                return eM;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), enumTipoErrore.WriteToLogAndUI);
                return null;
            }
        }

        /// <summary>
        /// Returns an empty collection when the query gives null and null only on an exception;
        /// every item carries par_FiltroWhere.
        /// </summary>
        public static CorpoAssociazioneCategoriaGestionale_Collection GetByTestata(object par_AziendaBusiness, object par_CodOggetto, object par_CodCategoria, object par_ProgressivoTipo, object par_Serie, object par_Registro, string par_FiltroWhere)
        {
            string nomeMetodo = "GetByTestata";
            string chiamante = GetChiamante(NomeClasse, nomeMetodo);
            try
            {
                var colCorpoMailStruct = new CorpoAssociazioneCategoriaGestionale_Collection();
                var t = DB.BUS_Link_CampiOggetto_CampiCategoria.GetByTestata(par_AziendaBusiness, par_CodOggetto, par_CodCategoria, par_ProgressivoTipo, par_Registro, par_Serie);
                if (t == null) return colCorpoMailStruct;
                foreach (var e in t)
                {
                    colCorpoMailStruct.Add(GetCorpoDB(e, par_FiltroWhere));
                }
                return colCorpoMailStruct;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), enumTipoErrore.WriteToLogAndUI);
                return null;
            }
        }
    }
}
