/*
 * Reads and writes rows of an ElencoParametriValori table, where each row holds a value for one
 * parameter id, scoped to a company (Ditta) and a user. Either scope may be '*'. Static readers
 * fetch DB.ElencoParametriValori records and turn each into an object through GetDB, which marks
 * it as not new. Insert, Update and Delete go the other way through ValorizzaRecordByDB. Insert
 * and Update run Valida first, and Valida checks for a duplicate row only while IsNew is true.
 * GetValore resolves a parameter's value by trying company and user, then company with '*', then
 * '*' with user, then '*' with '*'.
 */
using System;
using System.Collections.Generic;
using Utility;

using GestoreMessaggi;
using enumTipoErrore = Utility.ClsStrutture.enumTipoErrore;

namespace GestoreFramework
{
    /// <summary>
    /// ElencoParametriValori: per tabella ElencoParametriValori
    /// </summary>
    public class ClsElencoParametriValori : Cls_Base
    {
        #region Dichiarazione delle variabili

        /// <summary>
        /// Combined with each method's own name by GetChiamante to label the origin of every error
        /// report sent to ClsGestioneMessaggi.
        /// </summary>
        private const string NomeClasse = "ClsElencoParametriValori";

        /// <summary>
        /// Oggetto statico per la gestione degli errori
        /// </summary>
        public static object senderStatico;

        private int _IdParametriValori;
        private string _Utente;
        private string _Ditta;
        private int _IdParametro;
        private string _ValoreParametro;
        /// <summary>
        /// Starts true so that a freshly constructed object gets the duplicate check in Valida;
        /// GetDB sets it to false for rows loaded from the database.
        /// </summary>
        private bool _IsNew = true;

        #endregion

        #region Costruttori

        public ClsElencoParametriValori()
            : base()
        {
        }

        public ClsElencoParametriValori(object senderPerGestore)
            : base(senderPerGestore)
        {
        }

        #endregion


        #region Definizione delle Proprieta

        public int IdParametriValori
        {
            get { return _IdParametriValori; }
            set { _IdParametriValori = value; }
        }
        public string Utente
        {
            get { return _Utente; }
            set { _Utente = value; }
        }

        public string Ditta
        {
            get { return _Ditta; }
            set { _Ditta = value; }
        }
        public int IdParametro
        {
            get { return _IdParametro; }
            set { _IdParametro = value; }
        }
        public string ValoreParametro
        {
            get { return _ValoreParametro; }
            set { _ValoreParametro = value; }
        }
        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        #endregion 

        #region Definizione dei Metodi

        /// <summary>
        /// Builds an object from a database record and marks it IsNew = false. Both ids are read
        /// through .Value, so a record with a null IdParametriValori or IdParametro throws
        /// InvalidOperationException, which is reported and turned into a null return; GetAll and
        /// GetAllByFiltri add whatever this returns to their collections.
        /// </summary>
        public static ClsElencoParametriValori GetDB(DB.ElencoParametriValori db)
        {
            string NomeFunzione = "GetDB";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                ClsElencoParametriValori cls = new ClsElencoParametriValori()
                {
                    IdParametriValori = db.IdParametriValori.Value,
                    Utente = db.Utente,
                    Ditta = db.Ditta,
                    IdParametro = db.IdParametro.Value,
                    ValoreParametro = db.ValoreParametro,
                    IsNew = false
                };
                return cls;
            }
            catch (Exception e)
            {
                // Static methods have no instance sender, so they report with senderStatico; it is
                // only read in this class, so whatever the rest of the program assigns to it is
                // what reaches GeneraErrore.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return null;
            }
        }

        /// <summary>
        /// Reverse mapping used by Insert, Update and Delete, so all three write the current
        /// property values; IsNew is not part of the record.
        /// </summary>
        public DB.ElencoParametriValori ValorizzaRecordByDB()
        {
            string NomeFunzione = "ValorizzaRecordByDB";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            
            
            {
                DB.ElencoParametriValori db = new DB.ElencoParametriValori
                {
                    IdParametriValori = IdParametriValori,
                    Utente = Utente,
                    Ditta = Ditta,
                    IdParametro = IdParametro,
                    ValoreParametro = ValoreParametro,

                };
                return db;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return null;
            }
        }

        /// <summary>
        /// Eseguo la validazione del record in inserimento e in modifica
        /// </summary>
        /// <returns></returns>
        public bool Valida(out string error)
        {
            string NomeFunzione = "Valida";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            // The error text is reset here so the checks below can build it up, one line per
            // failed check.
            error = "";
            try
            {
                bool b = true;

                if (String.IsNullOrEmpty(Ditta))
                {
                    // Assigns instead of appending, which is fine only because error was just
                    // emptied. Example: an empty Ditta and IdParametro 0 give "Impostare la ditta
                    // o '*'" and "Impostare il parametro" on two lines, and the method returns
                    // false.
                    error = "Impostare la ditta o '*'" + Environment.NewLine;
                    b = false;
                }
                

                // The int property defaults to 0, so 0 is treated as "no parameter chosen".
                if (IdParametro == 0)
                {
                    error += "Impostare il parametro" + Environment.NewLine;
                    b = false;
                }
                


                if (String.IsNullOrEmpty(Utente))
                {
                    error += "Impostare l'utente o '*'" + Environment.NewLine;
                    b = false;
                }
         
                if (String.IsNullOrEmpty(ValoreParametro))
                {
                    error += "Impostare il valore parametro" + Environment.NewLine;
                    b = false;
                }

                // controllo che non ci siano valorizzazioni duplicate
                if (IsNew && b) // in fase di inserimento, in quella di modifica non esegue il controllo
                {
                    // This runs only when every field check passed and the object is new, so an
                    // Update of a loaded row never finds itself as a duplicate. The lookup uses
                    // the exact Ditta, Utente and IdParametro values, so a '*' row only collides
                    // with another '*' row for the same scope. Any non-null result blocks the
                    // insert.
                    if (GetByUtenteDittaParametro(Ditta,Utente,IdParametro) != null)
                    {
                        error = error + "Attenzione esiste già una valorizzazione per la ditta: '" + Ditta + "' utente: '" + Utente + "'";
                        b = false;
                    }
                

                 }
                

                // b is true only if no check above set it to false.
                return b;
            }
            catch (Exception e)
            {
                // An exception during validation counts as invalid, so Insert and Update stop
                // without writing.
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return false;
            }
        }

        /// <summary>
        /// Eseguo la validazione per la cancellazione verificando le tabelle figlie collegate
        /// </summary>
        /// <returns></returns>
        private bool ValidaCancellazione()
        {
            // Always true as written, so Delete always goes on to the database call.
            bool b = true;
            
            return b;
        }

        /// <summary>
        /// Eseguo la query di inserimento
        /// </summary>
        /// <returns></returns>
        public bool Insert()
        {
            string NomeFunzione = "Insert";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                string error;
                // The validation messages are dropped here, so a caller of Insert only sees false;
                // call Valida directly to get the text.
                if (!Valida(out error)) return false;

                // The new key is the table's current maximum plus one, for example 41 becomes 42.
                // It is set before ValorizzaRecordByDB so that the record carries it.
                IdParametriValori = DB.ElencoParametriValori.GetMax() + 1;

                

                DB.ElencoParametriValori db = ValorizzaRecordByDB();
                // Success is any result other than -1 from the database layer.
                return (db.Insert() != -1);
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return false;
            }
        }

        /// <summary>
        /// Eseguo la query di update
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            string NomeFunzione = "Update";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                string error;
                // Validation runs again here. For objects loaded through GetDB, IsNew is false, so
                // only the field checks apply.
                if (!Valida(out error)) return false;

                DB.ElencoParametriValori db = ValorizzaRecordByDB();
                return (db.Update() != -1);
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return false;
            }
        }

        /// <summary>
        /// Eseguo la query di cancellazione con relative validazioni
        /// restituisco -1 in caso di errore
        /// </summary>
        /// <returns></returns>
        public int Delete()
        {
            string NomeFunzione = "Delete";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                // The row to delete is identified by the record built from the current properties.
                // The database layer's result is passed back unchanged, and -1 is used both for a
                // refused deletion and for an exception.
                if (ValidaCancellazione())
                {
                    DB.ElencoParametriValori db = ValorizzaRecordByDB();
                    return db.Delete();
                }
                else
                    return -1;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return -1;
            }
        }


        public static ClsElencoParametriValori GetByUtenteDittaParametro(string par_ditta, string utente, int par_idparametro)
        {
            string NomeFunzione = "GetByUtenteDittaParametro";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                // A single record or null comes from the database layer, and only a record is
                // converted by GetDB.
                DB.ElencoParametriValori db = DB.ElencoParametriValori.GetByUtenteDittaParametro(par_ditta,utente, par_idparametro);
                if (db != null)
                {
                    return GetDB(db);
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return null;
            }
        }

        public static ClsElencoParametriValori GetByPk(object Codice)
        {
            string NomeFunzione = "GetByPK";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                // Codice goes to the database layer untyped, so its expected type is decided
                // there.
                DB.ElencoParametriValori db = DB.ElencoParametriValori.GetByPk(Codice);
                if (db != null)
                {
                    return GetDB(db);
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return null;
            }
        }

        public static ClsElencoParametriValori_Collection GetAllByFiltri(string ditta, String login, int idparametro)
        {
            // Shares the label "GetAll" with the method below, so error reports from both look
            // alike.
            string NomeFunzione = "GetAll";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            // Created before the try so that the caller always receives a collection: empty when
            // nothing matches, and possibly partly filled after an exception.
            ClsElencoParametriValori_Collection cls = new ClsElencoParametriValori_Collection();
            try
            {

                DB.ElencoParametriValori_Collection ElencoParametriValori_Collection = DB.ElencoParametriValori.GetAllByFiltri(ditta,login,idparametro);
                if (ElencoParametriValori_Collection != null)
                {
                    foreach (DB.ElencoParametriValori db in ElencoParametriValori_Collection)
                    {
                        cls.Add(GetDB(db));
                    }
                }

                return cls;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return cls;
            }
        }

        public static ClsElencoParametriValori_Collection GetAll()
        {
            string NomeFunzione = "GetAll";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            ClsElencoParametriValori_Collection cls = new ClsElencoParametriValori_Collection();
            try
            {

                // Same pattern as GetAllByFiltri, but over the whole table.
                DB.ElencoParametriValori_Collection ElencoParametriValori_Collection = DB.ElencoParametriValori.GetAllCollection();
                if (ElencoParametriValori_Collection != null)
                {
                    foreach (DB.ElencoParametriValori db in ElencoParametriValori_Collection)
                    {
                        cls.Add(GetDB(db));
                    }
                }

                return cls;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return cls;
            }
        }

        /// <summary>
        /// Returns true and the value from the first of four lookups that finds a row. Example with
        /// company D1 and user U1: if no row exists for (D1, U1) but one exists for (D1, '*'), the
        /// second lookup answers. A row for ('*', U1) is consulted only after both company-specific
        /// lookups fail.
        /// </summary>
        public static bool GetValore(ClsParametriPersonalizzazioni.Paramtri p, string Ditta, string Utente, out string valore)
        {
            // Stays empty when no lookup matches or an error occurs.
            valore = "";
            string NomeFunzione = "GetValore";
            string Chiamante = GetChiamante(NomeClasse, NomeFunzione);

            try
            {
                // The enum value is cast to its integer so it matches the IdParametro column.
                Int32 i = (int)p;
                ClsElencoParametriValori_Collection c = GetAllByFiltri(Ditta, Utente, i);

                

                // Only the first row is used, in whatever order the database layer returns them;
                // GetAllByFiltri never returns null, so Count decides.
                if (c != null) if (c.Count > 0)
                {
                        valore = c[0].ValoreParametro;
                        return true;
                }

                c = GetAllByFiltri(Ditta, "*", i);
                if (c != null) if (c.Count > 0)
                {
                        valore = c[0].ValoreParametro;
                        return true;
                }

                // This comes after the company-wide default, so a company-wide '*' value beats a
                // value set for the user across all companies.
                c = GetAllByFiltri("*", Utente, i);
                if (c != null) if (c.Count > 0)
                {
                        valore = c[0].ValoreParametro;
                        return true;
                }
                c = GetAllByFiltri("*", "*", i);
                if (c != null) if (c.Count > 0)
                {
                        valore = c[0].ValoreParametro;
                        return true;
                }

                // None of the four combinations, including the global '*'/'*' default, exists for
                // this parameter.
                return false;
            }
            catch (Exception e)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, e.ToString(), enumTipoErrore.Globale);
                return false;
            }
        }
        #endregion
    }


    #region Classi Ausiliarie

    /// <summary>
    /// Classe base utilizzata per la creazione della ElencoParametriValori_Collection
    /// </summary>
    [Serializable()]
    public class ClsElencoParametriValori_Collection : List<ClsElencoParametriValori>
    {
        /// <summary>
        /// Nothing in this file assigns it, so collections built by GetAll and GetAllByFiltri
        /// report 0.
        /// </summary>
        private int _totaleRighePerPaginazione = 0;
        


        public ClsElencoParametriValori_Collection()
            : base()
        {
        }

        public int TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set { _totaleRighePerPaginazione = value; }
        }
    }

    #endregion


}
