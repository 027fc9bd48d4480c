/*
 * Maps user and group visibility rules on category fields between the `DB.UtenteVisibilita`
 * records and an in-memory model, and works out what access the logged-in user has to a category.
 * Reads go through `GetUtenteVisibilita`, which turns each row into an instance with `GetByDB`.
 * Saves go through `SalvaUtentiVisibilitaCategoria`, which deletes the stored rows, checks each
 * instance with `ValidaDati(out string)`, and writes each one that passes through
 * `GetUtenteVisibilitaDB`. The static methods report errors through `GestoreMessaggi` using the
 * shared `senderStatico`, so whoever calls them is expected to set that field first.
 */
using System;
using System.Collections.Generic;

namespace GestoreFramework
{
    /// <summary>
    /// One visibility rule: a field of a category, a user or a group, an operator with one or two
    /// values, an ordering value, and the read, write and copy-file flags.
    /// </summary>
    public class ClsUtenteVisibilita : Cls_Base
    {
        /// <summary>
        /// Passed with each method name to `Cls_Base.GetChiamante` to build the origin text used in
        /// error reports.
        /// </summary>
        private const string NomeClasse = "ClsUtenteVisibilita";
        /// <summary>
        /// Both validation overloads treat null and 0 alike as a missing category.
        /// </summary>
        private int? codCategoria = null;
        int? codCampo = null;
        string codUtente = null;
        string valoreAttributo = null;
        string codDitta = null;
        int? progessivo = null;
        bool lettura = false;
        bool scrittura = false;
        bool copiafile = false;
        /// <summary>
        /// Shared by every instance and used as the sender for error reports from static methods
        /// and catch blocks; it stays null until a caller assigns it.
        /// </summary>
        public static object senderStatico = null;

        /// <summary>
        /// Starts empty rather than null, so a rule with only a user needs no group;
        /// `ValidaDati(out string)` accepts either a user or a group.
        /// </summary>
        string codGruppo = "";
        /// <summary>
        /// Defaults to equality; `GetByDB` replaces it with whatever the stored row holds.
        /// </summary>
        string operatore = "=";
        string valoreAttributo2 = "";
        /// <summary>
        /// Checked as an integer in `ValidaDati(out string)`, where its error message calls it the
        /// AND/OR progressive.
        /// </summary>
        short? ordinamento = null;

        #region COSTRUTTORI        
        public ClsUtenteVisibilita()
            : base()
        {

        }
        /// <summary>
        /// Passes the sender to `Cls_Base`; the instance overload of `ValidaDati` reports through
        /// the base's `senderPerGestore`.
        /// </summary>
        public ClsUtenteVisibilita(object sender)
            : base(sender)
        { }
        #endregion COSTRUTTORI

        #region METODI PROPRIETA        
        /// <summary>
        /// Proprietà per accesso al membro codCategoria
        /// </summary>        
        public int? CodCategoria
        {
            get { return this.codCategoria; }
            set { this.codCategoria = value; }
        }

        /// <summary>
        /// Proprietà per accesso a membro codCampo
        /// </summary>        
        public int? CodCampo
        {
            get { return this.codCampo; }
            set { this.codCampo = value; }
        }

        /// <summary>
        /// Proprietà per accesso a membro codUtente
        /// </summary>        
        public string CodUtente
        {
            get { return this.codUtente; }
            set { this.codUtente = value; }
        }

        /// <summary>
        /// Proprietà per accesso a membro valoreAttributo
        /// </summary>        
        public string ValoreAttributo
        {
            get { return this.valoreAttributo; }
            set { this.valoreAttributo = value; }
        }

        /// <summary>
        /// Proprietà per accesso a membro codDitta
        /// </summary>        
        public string CodDitta
        {
            get { return this.codDitta; }
            set { this.codDitta = value; }
        }

        /// <summary>
        /// Proprietà per accesso a membro progessivo
        /// </summary>        
        public int? Progessivo
        {
            get { return this.progessivo; }
            set { this.progessivo = value; }
        }

        /// <summary>
        /// Proprietà per accesso a membro lettura
        /// </summary>        
        public bool Lettura
        {
            get { return this.lettura; }
            set { this.lettura = value; }
        }

        /// <summary>
        /// Proprietà per accesso a membro scrittura
        /// </summary>        
        public bool Scrittura
        {
            get { return this.scrittura; }
            set { this.scrittura = value; }
        }

        /// <summary>
        /// Proprietà per accesso a membro copiafile
        /// </summary>        
        public bool CopiaFile
        {
            get { return this.copiafile; }
            set { this.copiafile = value; }
        }

        /// <summary>
        /// Proprietà per accesso al membro CodGruppo
        /// </summary>        
        public string CodGruppo
        {
            get { return this.codGruppo; }
            set { this.codGruppo = value; }
        }

        /// <summary>
        /// Proprietà per accesso al membro Operatore
        /// </summary>        
        public string Operatore
        {
            get { return this.operatore; }
            set { this.operatore = value; }
        }

        /// <summary>
        /// Proprietà per accesso al membro ValoreAttributo2
        /// </summary>        
        public string ValoreAttributo2
        {
            get { return this.valoreAttributo2; }
            set { this.valoreAttributo2 = value; }
        }

        /// <summary>
        /// Proprietà per accesso al membro ordinamento
        /// </summary>
        public short? Ordinamento
        {
            get { return this.ordinamento; }
            set { this.ordinamento = value; }
        }
        #endregion

        /// <summary>
        /// Returns the current user's permission on a category by testing from the widest grant to
        /// the narrowest, and returns at the first test that matches. Administrators get read and
        /// write. Next come the categories linked to the user and company, first with the last
        /// argument true (read and write), then with it false (read only). After that, a visibility
        /// row for the category and login gives read with file copy. Otherwise, or on any
        /// exception, it returns no permission.
        /// </summary>
        public static Utility.ClsStrutture.enumPermessi GetPermessoUtenteCategoria(int idCategoria)
        {
            string metodo = "GetPermessoUtenteCategoria";
            string nomeClasseMetodo = Cls_Base.GetChiamante(NomeClasse, metodo);
            try
            {
                // Administrators skip every database lookup.
                if (ClsFramework.IsAmministratore) return Utility.ClsStrutture.enumPermessi.SCRITTURA_LETTURA;

                //GESTIONE DEI SUPERUTENTI
                List<int> lstCodCategoria = DB.TestataProspettiva.GetCategorieAssociateAUtente(ClsFramework.Login, ClsFramework.CodiceDitta, idCategoria, true);
                if (lstCodCategoria != null && lstCodCategoria.Count > 0)
                {
                    return Utility.ClsStrutture.enumPermessi.SCRITTURA_LETTURA;
                }
                // The same lookup with the last argument false. It is reached only when the first
                // lookup found nothing, so read and write always takes precedence over read only.
                lstCodCategoria = DB.TestataProspettiva.GetCategorieAssociateAUtente(ClsFramework.Login, ClsFramework.CodiceDitta, idCategoria, false);
                if (lstCodCategoria != null && lstCodCategoria.Count > 0)
                {
                    return Utility.ClsStrutture.enumPermessi.LETTURA;
                }
                // Tested only after both category lookups come up empty. A user with both a
                // category link and a visibility row therefore never gets `LETTURA_COPIA_FILE`.
                if (DB.UtenteVisibilita.GetByCategoriaUtenteDitta(idCategoria, ClsFramework.Login))
                {
                    return Utility.ClsStrutture.enumPermessi.LETTURA_COPIA_FILE;
                }
                return Utility.ClsStrutture.enumPermessi.NESSUN_PERMESSO;
            }
            catch (Exception Err)
            {
                // A failure is reported and then resolved to the most restrictive result, so
                // callers never receive an exception from this method.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeClasseMetodo, Err.ToString());
                return Utility.ClsStrutture.enumPermessi.NESSUN_PERMESSO;
            }
        }

        /// <summary>
        /// Checks the rule before saving and collects every problem instead of stopping at the
        /// first one. Each message is appended to `errore` followed by a newline, and the result is
        /// true only if no check failed. For example, with `CodCampo` = 0 and `CodCategoria` =
        /// null, `errore` holds two lines and the method returns false. An unexpected exception is
        /// reported and gives false.
        /// </summary>
        public bool ValidaDati(out string errore)
        {
            string metodo = "ValidaDati";
            string nomeClasseMetodo = Cls_Base.GetChiamante(NomeClasse, metodo);

            errore = "";
            try
            {
                bool valido = true;

                // The first message assigns `errore`. Every later message appends to it, so the
                // order of these checks sets the order of the lines.
                if (this.CodCampo == null || this.CodCampo == 0)
                {
                    errore = "Il Cod. Campo è obbligatorio" + Environment.NewLine;
                    valido = false;
                }
                if (this.CodCategoria == null || this.CodCategoria == 0)
                {
                    errore = errore + "Il Cod. Categoria è obbligatorio" + Environment.NewLine;
                    valido = false;
                }

                string codiceUtente = "";
                if (this.CodUtente != null && !this.CodUtente.Equals(string.Empty))
                {
                    codiceUtente = this.CodUtente;
                }

                string codiceGruppo = "";
                if (this.codGruppo != null && !this.codGruppo.Equals(string.Empty))
                {
                    codiceGruppo = this.codGruppo;
                }

                // Either a user or a group is enough. The two locals above turn null into an empty
                // string, so both missing values fail this single check together.
                if (string.IsNullOrEmpty(codiceGruppo) && string.IsNullOrEmpty(codiceUtente))
                {
                    errore = errore + "Il Cod. Utente o il Cod. Gruppo è obbligatorio" + Environment.NewLine;
                    valido = false;
                }

                if (this.ValoreAttributo == null || this.ValoreAttributo.Equals(string.Empty))
                {
                    errore = errore + "Il Valore attributo è obbligatorio" + Environment.NewLine;
                    valido = false;
                }

                int? ordinamento;
                try
                {
                    // `Ordinamento` is boxed to object here, and `Convert.ToInt32` turns a null
                    // box into 0. A missing ordering value therefore passes this check as 0.
                    ordinamento = Convert.ToInt32(this.Ordinamento);
                }
                catch
                {
                    errore = errore + "Il campo Progressivo AND/OR deve essere un valore intero" + Environment.NewLine;
                    valido = false;
                }

                // The user is looked up only when a code was given. Rules that name only a group
                // skip this existence check.
                if (this.CodUtente != null && !this.CodUtente.Trim().Equals(string.Empty))
                {
                    DB.Utenti u = DB.Utenti.GetByPk(this.CodUtente);
                    if (u == null)
                    {
                        errore = errore + "L'utente selezionato non esiste nel DB" + Environment.NewLine;
                        valido = false;
                    }
                }

                // A non-null category is also checked for existence, even when it is 0 and the
                // mandatory check above has already failed.
                if (this.CodCategoria != null)
                {
                    DB.TestataProspettiva testata = DB.TestataProspettiva.GetByPk(this.CodCategoria);
                    if (testata == null)
                    {
                        errore = errore + "La Categoria selezionata non esiste nel DB" + Environment.NewLine;
                        valido = false;
                    }
                }

                DB.StrutturaProspettive Record = null;
                if (this.CodCampo != null)
                {
                    // The field is looked up by category and field code together, and its `Tipo`
                    // letter is then used to check the value format.
                    DB.StrutturaProspettive rec = DB.StrutturaProspettive.GetByPk(this.CodCategoria, this.CodCampo);
                    if (rec == null)
                    {
                        errore = errore + "Il campo selezionato non esiste nel DB" + Environment.NewLine;
                        valido = false;
                    }
                    else
                    {
                        if (!Utility.Tipo.ValidaDefaultTipo(rec.Tipo, this.ValoreAttributo))
                        {
                            Utility.Tipo t = Utility.Tipo.GetTipoGenericByLettera(rec.Tipo);
                            errore = errore + "Valore non adeguato al tipo di campo  Tipo:" + t.Descrizione + " Valore inserito='" + ValoreAttributo + "'" + Environment.NewLine;
                            valido = false;
                        }

                        // The second value is optional and is type-checked only when it is
                        // non-empty; the first value is always checked against the field type once
                        // the field is found.
                        if (!string.IsNullOrEmpty(valoreAttributo2))
                        {
                            if (!Utility.Tipo.ValidaDefaultTipo(rec.Tipo, this.ValoreAttributo2))
                            {
                                Utility.Tipo t = Utility.Tipo.GetTipoGenericByLettera(rec.Tipo);
                                errore = errore + "Valore non adeguato al tipo di campo  Tipo:" + t.Descrizione + " Valore inserito='" + ValoreAttributo2 + "'" + Environment.NewLine;
                                valido = false;
                            }
                        }
                    }
                }

                return valido;
            }
            catch (Exception err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeClasseMetodo, err.ToString());
                return false;
            }
        }

        /// <summary>
        /// Stricter validation that stops at the first failed check and reports it at once through
        /// `senderPerGestore` as an update error. Unlike the other overload, it requires a company
        /// that matches the current one and always requires a user; a group alone is not enough.
        /// Insert checks the category and the field in the database. Update checks the value
        /// against the type in `c`, and `c` is read only for Update. Any other operation gets no
        /// type check.
        /// </summary>
        public bool ValidaDati(Utility.ClsStrutture.enumOperazione operazione, CorpoCategoria c)
        {
            string metodo = "ValidaDati";
            string nomeClasseMetodo = Cls_Base.GetChiamante(NomeClasse, metodo);

            string sErrore = string.Empty;
            try
            {
                // The company is checked first, which makes the `CodDitta.Equals` call further
                // down safe from a null.
                if (this.CodDitta == null || this.CodDitta == string.Empty)
                {
                    sErrore = "Codice Ditta è obbligatorio.";
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeClasseMetodo, sErrore, Utility.ClsStrutture.enumTipoErrore.Aggiornamento);
                    return false;

                }

                if (this.CodCampo == null || this.CodCampo == 0)
                {
                    sErrore = "Il CodCampo è obbligatorio.";
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeClasseMetodo, sErrore, Utility.ClsStrutture.enumTipoErrore.Aggiornamento);
                    return false;

                }
                // Only Insert requires the category; an update can proceed without one.
                if (operazione == Utility.ClsStrutture.enumOperazione.Insert)
                {
                    if (this.CodCategoria == null || this.CodCategoria == 0)
                    {
                        sErrore = "Il CodCategoria è obbligatorio.";
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeClasseMetodo, sErrore, Utility.ClsStrutture.enumTipoErrore.Aggiornamento);
                        return false;
                    }
                }

                if (this.CodUtente == null || this.CodUtente.Equals(string.Empty))
                {
                    sErrore = "Il CodUtente è obbligatorio.";
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeClasseMetodo, sErrore, Utility.ClsStrutture.enumTipoErrore.Aggiornamento);
                    return false;
                }
                if (this.ValoreAttributo == null || this.ValoreAttributo.Equals(string.Empty))
                {
                    sErrore = "Il ValoreAttributo è obbligatorio.";
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeClasseMetodo, sErrore, Utility.ClsStrutture.enumTipoErrore.Aggiornamento);
                    return false;
                }

                // The comparison is exact and case-sensitive, so a rule that belongs to another
                // company is rejected even when every other field is valid.
                if (!this.CodDitta.Equals(ClsFramework.CodiceDitta))
                {
                    sErrore = "Il Codice Ditta non corrisponde alla ditta corrente.";
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeClasseMetodo, sErrore, Utility.ClsStrutture.enumTipoErrore.Aggiornamento);
                    return false;
                }

                int? progressivo;
                try
                {
                    // Like the ordering check in the other overload, this converts a null
                    // `Progessivo` to 0 instead of failing.
                    progressivo = Convert.ToInt32(this.Progessivo);
                }
                catch
                {
                    sErrore = "Il campo Progessivo deve essere un valore intero";
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeClasseMetodo, "Il campo Progessivo deve essere un valore intero", Utility.ClsStrutture.enumTipoErrore.Aggiornamento);
                    return false;
                }

                if (this.CodUtente != null && !this.CodUtente.Trim().Equals(string.Empty))
                {
                    DB.Utenti u = DB.Utenti.GetByPk(this.CodUtente);
                    if (u == null)
                    {
                        sErrore = "L'utente selezionato non esiste nel DB.";
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeClasseMetodo, sErrore, Utility.ClsStrutture.enumTipoErrore.Aggiornamento);
                        return false;
                    }
                }
                if (operazione == Utility.ClsStrutture.enumOperazione.Insert)
                {
                    if (this.CodCategoria != null)
                    {
                        DB.TestataProspettiva testata = DB.TestataProspettiva.GetByPk(this.CodCategoria);
                        if (testata == null)
                        {
                            sErrore = "La categoria selezionata non esiste nel DB.";
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeClasseMetodo, sErrore, Utility.ClsStrutture.enumTipoErrore.Aggiornamento);
                            return false;
                        }
                    }
                }
                if (operazione == Utility.ClsStrutture.enumOperazione.Insert)
                {
                    DB.StrutturaProspettive Record = null;
                    // `CodCampo` cannot be null or 0 by this point because the check above would
                    // have returned, so `Record` is assigned before its `Tipo` is read below.
                    if (this.CodCampo != null)
                    {
                        Record = DB.StrutturaProspettive.GetByPk(this.CodCategoria, this.CodCampo);
                        if (Record == null)
                        {
                            sErrore = "Il campo selezionato non esiste nel DB.";
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeClasseMetodo, sErrore, Utility.ClsStrutture.enumTipoErrore.Aggiornamento);
                            return false;
                        }
                    }
                    if (!Utility.Tipo.ValidaDefaultTipo(Record.Tipo, this.ValoreAttributo))
                    {
                        Utility.Tipo t = Utility.Tipo.GetTipoGenericByLettera(Record.Tipo);
                        sErrore = "Valore non adeguato al tipo di campo  Tipo:" + t.Descrizione;
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeClasseMetodo, sErrore, Utility.ClsStrutture.enumTipoErrore.Aggiornamento);
                        return false;
                    }
                }
                else if (operazione == Utility.ClsStrutture.enumOperazione.Update)
                {
                    // On update the type comes from the `CorpoCategoria` passed in rather than
                    // from a database lookup, and its description is added to the message to name
                    // the field.
                    if (!Utility.Tipo.ValidaDefaultTipo(c.Tipo, this.ValoreAttributo))
                    {
                        Utility.Tipo t = Utility.Tipo.GetTipoGenericByLettera(c.Tipo);
                        sErrore = "Valore non adeguato al tipo di campo. Campo: " + c.Descrizione + " Tipo:" + t.Descrizione;
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeClasseMetodo, sErrore, Utility.ClsStrutture.enumTipoErrore.Aggiornamento);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception err)
            {
                // Exceptions are reported through the static sender, while validation failures go
                // through the instance sender.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeClasseMetodo, err.ToString());
                return false;
            }
        }

        /// <summary>
        /// Loads the company's rules for a category into model objects. A null result from the
        /// database gives an empty list, while an exception is reported and gives null, so callers
        /// must handle both.
        /// </summary>
        public static List<ClsUtenteVisibilita> GetUtenteVisibilita(int codCategoria)
        {
            string metodo = "GetUtenteVisibilita";
            string nomeClasseMetodo = Cls_Base.GetChiamante(NomeClasse, metodo);
            List<ClsUtenteVisibilita> lstUtenteVisibilita = new List<ClsUtenteVisibilita>();
            DB.UtenteVisibilita_Collection lstDBUtenteVisibilita = new DB.UtenteVisibilita_Collection();
            try
            {
                // The query is filtered by the current company from `ClsFramework`, not by a value
                // the caller passes in.
                lstDBUtenteVisibilita = DB.UtenteVisibilita.GetByCategoriaCodiceDitta(codCategoria, ClsFramework.CodiceDitta);
                if (lstDBUtenteVisibilita != null)
                {
                    foreach (DB.UtenteVisibilita u in lstDBUtenteVisibilita)
                    {
                        ClsUtenteVisibilita uv = GetByDB(u);
                        // Overwrites the category copied by `GetByDB` with the one requested.
                        uv.CodCategoria = codCategoria;
                        lstUtenteVisibilita.Add(uv);
                    }
                }

                return lstUtenteVisibilita;
            }
            catch (Exception Err)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeClasseMetodo, Err.ToString());

                return null;
            }
        }

        /// <summary>
        /// Funzione che restituisce un ClsUtenteVisibilita da un elemento del tipo DB.UtenteVisibilita
        /// </summary>
        /// <returns></returns>
        private static ClsUtenteVisibilita GetByDB(DB.UtenteVisibilita d)
        {

            // Builds a model from a stored row. A flag is true only when the stored text is
            // exactly "S", so any other value, including null, reads as false. `CodDitta` comes
            // from the current company and not from the row.
            ClsUtenteVisibilita u = new ClsUtenteVisibilita()
            {
                CodCampo = d.CodCampo,
                CodDitta = ClsFramework.CodiceDitta,
                CodUtente = d.CodUtente,
                CopiaFile = d.CopiaFile == "S" ? true : false,
                Lettura = d.Lettura == "S" ? true : false,
                Progessivo = d.Progressivo,
                Scrittura = d.Scrittura == "S" ? true : false,
                ValoreAttributo = d.ValoreAttributo,
                CodCategoria = d.CodCategoria,

                CodGruppo = d.CodGruppo,
                Operatore = d.Operatore,
                ValoreAttributo2 = d.ValoreAttributo2,
                Ordinamento = d.Ordinamento
            };

            return u;
        }

        /// <summary>
        /// Funzione che restituisce un DB.UtenteVisibilita dall'istanza corrente
        /// </summary>
        /// <returns></returns>
        private DB.UtenteVisibilita GetByRecord()
        {
            // Converts the instance back into a row and writes "F" for a false flag. It casts
            // `CodCampo` to int, so a null field code throws here.
            DB.UtenteVisibilita u = new DB.UtenteVisibilita()
            {
                CodCampo = (int)this.CodCampo,
                CodDitta = this.codDitta,
                CodUtente = this.CodUtente,
                CopiaFile = this.CopiaFile == true ? "S" : "F",
                Lettura = this.Lettura == true ? "S" : "F",
                Progressivo = this.Progessivo,
                Scrittura = this.Scrittura == true ? "S" : "F",
                ValoreAttributo = this.ValoreAttributo,

                CodCategoria = this.CodCategoria,

                CodGruppo = this.CodGruppo,
                Operatore = this.Operatore,
                ValoreAttributo2 = this.ValoreAttributo2,
                Ordinamento = this.Ordinamento

            };

            return u;
        }

        /// <summary>
        /// Replaces all of a category's rules for the current company. It first deletes every
        /// stored row, then validates and inserts each new entry. An entry that fails validation is
        /// skipped and its messages are added to `sErrore`, yet the method still returns true. It
        /// returns false only when an exception occurs, and any rows already deleted at that point
        /// are not restored by this method.
        /// </summary>
        public static bool SalvaUtentiVisibilitaCategoria(int CodCategoria, List<ClsUtenteVisibilita> ListaVisibilita, out string sErrore)
        {
            sErrore = "";
            try
            {
                //PRIMA CANCELLO LA VECCHIA LISTA
                DB.UtenteVisibilita_Collection VecchiaLista = DB.UtenteVisibilita.GetByCategoriaCodiceDitta(CodCategoria, ClsFramework.CodiceDitta);
                // The deletions come first so that the new list fully replaces the old one.
                // Inserting before them would leave old and new rules side by side.
                if (VecchiaLista != null)
                {
                    foreach (DB.UtenteVisibilita k in VecchiaLista)
                    {
                        k.Delete();
                    }
                }

                string Err;
                DB.UtenteVisibilita NewRec;

                foreach (ClsUtenteVisibilita u in ListaVisibilita)
                {
                    Err = "";
                    // These assignments change the caller's objects before validation, because
                    // `ValidaDati` needs the category and both lookups use it.
                    u.CodCategoria = CodCategoria;

                    u.CodDitta = ClsFramework.CodiceDitta;

                    // This is the collecting overload, so one entry can add several
                    // newline-terminated messages to the text returned to the caller.
                    if (u.ValidaDati(out Err))
                    {
                        NewRec = GetUtenteVisibilitaDB(u);
                        // The category and company are assigned again on the row, although the
                        // conversion has already copied them from the updated instance.
                        NewRec.CodCategoria = CodCategoria;

                        NewRec.CodDitta = ClsFramework.CodiceDitta;

                        NewRec.Insert();

                    }
                    // Appended whether the entry passed or not; an entry that passed adds an empty
                    // string.
                    sErrore += Err;
                }

                return true;
            }
            catch (Exception err)
            {
                // On failure, the text collected so far is replaced with the exception message
                // only.
                sErrore = "Errore nel salvataggio dei dati. Err: " + err.Message;
                return false;
            }
        }

        #region METODI STATICI DI VERIFICA ESISTENZA OMOLOGHI
        /// <summary>
        /// Converts each model into an unsaved row and keeps the order of the input. There is no
        /// try block, so a null list throws to the caller. A null item is reported by
        /// `GetUtenteVisibilitaDB` and added to the result as a null entry.
        /// </summary>
        public static List<DB.UtenteVisibilita> GetListaUtenteVisibilita(List<ClsUtenteVisibilita> lstUtenteVisibilita)
        {
            string metodo = "GetListaUtenteVisibilita";
            string nomeClasseMetodo = Cls_Base.GetChiamante(NomeClasse, metodo);

            List<DB.UtenteVisibilita> lstProspettive = new List<DB.UtenteVisibilita>();
            foreach (ClsUtenteVisibilita u in lstUtenteVisibilita)
            {
                // No validation happens here; field values are copied exactly as the caller set
                // them.
                DB.UtenteVisibilita pst = GetUtenteVisibilitaDB(u);
                lstProspettive.Add(pst);
            }

            return lstProspettive;
        }

        /// <summary>
        /// Funzione che restituisce un record DB.UtenteVisibilita partendo da un ClsUtenteVisibilita
        /// </summary>
        /// <param name="u"></param>
        /// <returns></returns>
        private static DB.UtenteVisibilita GetUtenteVisibilitaDB(ClsUtenteVisibilita u)
        {
            string metodo = "GetUtenteVisibilitaDB";
            string nomeClasseMetodo = Cls_Base.GetChiamante(NomeClasse, metodo);

            // A null input is reported as an incorrect-operands error and returns null instead of
            // throwing.
            if (u == null)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeClasseMetodo, Utility.clsErrori.enumTipoErrore.ICF_OPER_ERRATI);
                return null;
            }

            DB.UtenteVisibilita uv = new DB.UtenteVisibilita()
            {
                CodCampo = u.CodCampo,
                CodCategoria = u.CodCategoria,
                CodDitta = u.CodDitta,
                CodUtente = u.CodUtente,
                CopiaFile = u.CopiaFile ? "S" : "N",
                Lettura = u.Lettura ? "S" : "N",
                Progressivo = u.Progessivo,
                Scrittura = u.Scrittura ? "S" : "N",
                ValoreAttributo = u.ValoreAttributo,
                CodGruppo = u.CodGruppo,
                Operatore = u.Operatore,
                ValoreAttributo2 = u.ValoreAttributo2,
                Ordinamento = u.Ordinamento
            };

            return uv;
        }

        #endregion METODI STATICI DI VERIFICA ESISTENZA OMOLOGHI
    }
    #region CLASSE ClsUtenteVisibilita_Collection
    /// <summary>
    /// A list of visibility rules that also carries a total row count for paging.
    /// </summary>
    [Serializable]
    public class ClsUtenteVisibilita_Collection : System.Collections.Generic.List<ClsUtenteVisibilita>
    {
        /// <summary>
        /// Starts at 0 and is never computed by the collection; whoever fills a page sets it to the
        /// total number of rows available.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;

        /// <summary>
        /// Costruttore
        /// </summary>
        public ClsUtenteVisibilita_Collection()
            : base()
        { }

        /// <summary>
        /// Proprieta per accesso a membro totaleRighePerPaginazione
        /// </summary>        
        public int TotaleRighePerPaginazione
        {
            get { return this._totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }
    #endregion CLASSE ClsUtenteVisibilita_Collection
}
