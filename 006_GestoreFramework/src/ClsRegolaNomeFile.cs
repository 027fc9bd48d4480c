/*
 * Holds one file-name rule of a category (usage code, constant value, category field number,
 * length, sequence number) and moves lists of such rules to and from DB.RegolaNomeFile records.
 * SetRegolaNomeFile replaces a category's stored rules by queuing deletes for the existing rows
 * and inserts for the new list, then running them together in one transaction. GetRegolaFile reads
 * the rows back into instances, and GetListaRegoleNomeFile maps instances to records without
 * touching the database. ValidaRegola checks one instance's fields against its usage code, the
 * codes GetValoriUtilizzo lists, and for date codes looks up the category's field types. Failures
 * are reported through ClsGestioneMessaggi.GeneraErrore, using senderPerGestore in instance
 * methods and senderStatico in static ones.
 */
using System;
using System.Collections.Generic;
using GestoreMessaggi;
using static Utility.ClsStrutture;

namespace GestoreFramework
{
    public class ClsRegolaNomeFile : Cls_Base
    {
        /// <summary>
        /// Passed with each method name to GetChiamante to build the caller label that goes into
        /// error messages.
        /// </summary>
        private const String NomeClasse = "ClsRegolaNomeFile";

        /// <summary>
        /// Sender given to the message manager by the static methods, which have no instance
        /// sender; it is shared by every caller, and if never assigned those methods pass null.
        /// </summary>
        public static object senderStatico;
        /// <summary>
        /// ValidaRegola uses this code to load the category's fields when no field list is passed
        /// in; SetRegolaNomeFile ignores it on the items and uses its own parameter instead.
        /// </summary>
        private int? codCategoria;

        public int? CodCategoria
        {
            get { return codCategoria; }
            set { codCategoria = value; }
        }
        private int? progressivo;

        public int? Progressivo
        {
            get { return progressivo; }
            set { progressivo = value; }
        }
        private string utilizzo;

        public string Utilizzo
        {
            get { return utilizzo; }
            set { utilizzo = value; }
        }
        private string valore;

        public string Valore
        {
            get { return valore; }
            set { valore = value; }
        }
        /// <summary>
        /// Number of a category field: for COS it must be null or not above zero, for CAT, DF1 and
        /// DF2 it must be present and non-zero.
        /// </summary>
        private int? numCampo;

        public int? NumCampo
        {
            get { return numCampo; }
            set { numCampo = value; }
        }
        /// <summary>
        /// For COS rules ValidaRegola overwrites this with 0.
        /// </summary>
        private int? lunghezza;

        public int? Lunghezza
        {
            get { return lunghezza; }
            set { lunghezza = value; }
        }

        /// <summary>
        /// Parameterless form, used by GetRegolaFile when it builds instances from database rows.
        /// </summary>
        public ClsRegolaNomeFile()
            : base()
        {

        }

        public ClsRegolaNomeFile(object sender)
            : base(sender)
        {

        }

        /// <summary>
        /// Sostituisce in un'unica transazione le regole del nome file della categoria indicata
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="codCategoria"></param>
        public bool SetRegolaNomeFile(List<ClsRegolaNomeFile> lst, int codCategoria)
        {
            String Metodo = "SetRegolaNomeFile";
            String NomeMetodo = GetChiamante(NomeClasse, Metodo);

            // Gates each step: it turns false when the category is missing or any exception is
            // thrown, and is the method's result.
            bool OK = true;

            try
            {
                if (OK)
                {
                    // The category header must exist; if it does not, an error is raised and no
                    // command is built or run.
                    DB.TestataProspettiva categoria = DB.TestataProspettiva.GetByPk(codCategoria);

                    if (categoria == null)
                    {
                        OK = false;
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeMetodo, "Record in testata prospettiva non trovato.", enumTipoErrore.ERRORE);
                    }
                }
                if (OK)
                {
                    DB.RegolaNomeFile_Collection lstOld = DB.RegolaNomeFile.GetByCategoria(codCategoria);
                    // Deletes are queued before inserts, so in the single transaction the old rows
                    // go before the new ones are written; an empty lst leaves the category with no
                    // rules.
                    BranotorSqlCommandCollection lstCmd = new BranotorSqlCommandCollection();
                    // A null collection means there is nothing to delete.
                    if (lstOld != null)
                        foreach (DB.RegolaNomeFile regoleOld in lstOld)
                        {
                            lstCmd.AddCommand(regoleOld.GetDeleteCommand());
                        }

                    // A null lst throws here, which the catch below turns into a false result.
                    foreach (ClsRegolaNomeFile regole in lst)
                    {
                        DB.RegolaNomeFile regoleNew = new DB.RegolaNomeFile();
                        // The category comes from the parameter, whatever CodCategoria the item
                        // carries.
                        regoleNew.CodCategoria = codCategoria;
                        regoleNew.Lunghezza = regole.Lunghezza;
                        regoleNew.NumCampo = regole.NumCampo;
                        regoleNew.Progressivo = regole.Progressivo;
                        regoleNew.Utilizzo = regole.Utilizzo;
                        regoleNew.Valore = regole.Valore;
                        lstCmd.AddCommand(regoleNew.GetInsertCommand());
                    }
                    BranotorSql.ExecuteTransaction(lstCmd);
                }

            }
            catch (Exception ex)
            {
                OK = false;
                // The full exception text, stack trace included, is sent to the message manager.
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, NomeMetodo, ex.ToString(), enumTipoErrore.ERRORE);
            }
            return OK;
        }

        /// <summary>
        /// Returns false at the first failed check with an Italian message in err, and true
        /// otherwise; for COS rules it also sets lunghezza to 0 as a side effect.
        /// </summary>
        public bool ValidaRegola(List<CorpoCategoria> lCorpoCat, out String err)
        {
            // err stays empty when the rule is valid.
            err = "";
            if (String.IsNullOrEmpty(utilizzo))
            {
                err = "Il Campo utilizzo non può essere nullo.";
                return false;
            }

            // Comparisons are exact and case-sensitive; a non-empty code other than the four known
            // ones passes with no further checks.
            if (utilizzo.Equals("COS"))
            {
                if (String.IsNullOrEmpty(valore))
                {
                    err = "Il Campo Valore non può essere nullo.";
                    return false;
                }
                // For example numCampo 0 or null is accepted, while 3 is rejected.
                if (numCampo != null && numCampo > 0)
                {
                    err = "La colonna 'Campo Categoria' non può essere valorizzata.";
                    return false;
                }
                lunghezza = 0;
            }
            // These codes need an empty valore, a non-null non-zero numCampo and a non-null
            // non-zero lunghezza; negative numbers pass these checks.
            if (utilizzo.Equals("DF1") || utilizzo.Equals("DF2") || utilizzo.Equals("CAT"))
            {
                
                if (!String.IsNullOrEmpty(valore))
                {
                    err = "Il Campo Valore non può essere valorizzato.";
                    return false;
                }

                if (numCampo == null)
                {
                    err = "La colonna 'Campo Categoria' non deve essere valorizzata.";
                    return false;
                }

                if (numCampo.Value == 0)
                {
                    err = "La colonna 'Campo Categoria' deve essere valorizzata.";
                    return false;
                }

                if (lunghezza == null)
                {
                    err = "La colonna 'Lunghezza' deve essere valorizzata.";
                    return false;
                }

                if (lunghezza.Value == 0)
                {
                    err = "La colonna 'Lunghezza' deve essere valorizzata correttamente.";
                    return false;
                }

                // Date codes must also point at a category field whose type is "D".
                if (utilizzo.Equals("DF1") || utilizzo.Equals("DF2"))
                {
                    List<CorpoCategoria> lCat = null;
                    // With no list supplied, the category body is loaded from codCategoria; if
                    // that is null, lCat stays null.
                    if (lCorpoCat == null)
                    {
                        ClsCategoria cCat = new ClsCategoria(senderPerGestore);
                        if (codCategoria != null)
                         lCat = cCat.GetByCodice(codCategoria.Value);
                    }
                    else
                        lCat = lCorpoCat;
                    // When no field list is available the type check is skipped and the rule is
                    // accepted.
                    if (lCat != null)
                    {
                        // E.g. numCampo 4 needs a CorpoCategoria with NumCampo 4 and Tipo "D"; a
                        // field number with no match fails as well.
                        CorpoCategoria cR = lCat.Find(x => x.NumCampo == numCampo.Value);

                        if (cR == null || cR.Tipo != "D")
                        {
                            err = "Il tipo del campo selezionato non è di tipo data.";
                            return false;
                        }
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// Returns an empty list when the category has no rules and null when reading throws.
        /// </summary>
        public static List<ClsRegolaNomeFile> GetRegolaFile(int codCategoria)
        {
            String Metodo = "GetRegolaFile";
            String NomeMetodo = GetChiamante(NomeClasse, Metodo);
            List<ClsRegolaNomeFile> lstRisultato = new List<ClsRegolaNomeFile>();
            // This empty collection is replaced by the result of GetByCategoria.
            DB.RegolaNomeFile_Collection Regole = new DB.RegolaNomeFile_Collection();
            try
            {
                Regole = DB.RegolaNomeFile.GetByCategoria(codCategoria);
                if (Regole != null)
                {
                    foreach(DB.RegolaNomeFile r in Regole)
                    {
                        ClsRegolaNomeFile regola = new ClsRegolaNomeFile();
                        regola.Lunghezza = r.Lunghezza;
                        // Each instance gets the requested category code rather than one read from
                        // the row.
                        regola.CodCategoria = codCategoria;
                        regola.NumCampo = r.NumCampo;
                        regola.Progressivo = r.Progressivo;
                        regola.Utilizzo = r.Utilizzo;
                        regola.Valore = r.Valore;
                        lstRisultato.Add(regola);
                    }
                }
                return lstRisultato;
            }
            catch(Exception ex)
            {         
                ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeMetodo, ex.ToString(), enumTipoErrore.ERRORE);
                return null;
            }
        }

        public bool IsFileEsistente(String estensione, List<ClsRegolaNomeFile> lst)
        {
            String Metodo = "IsFileEsistente";
            String NomeMetodo = GetChiamante(NomeClasse, Metodo);

            bool OK = false;

            return OK;
        }

        public bool IsFileEsistente(List<ClsRegolaNomeFile> lst)
        {
            String Metodo = "IsFileEsistente";
            String NomeMetodo = GetChiamante(NomeClasse, Metodo);

            bool OK = false;
            return OK;
        }

        /// <summary>
        /// Restituisce una BranotorSqlCommandCollection vuota
        /// </summary>
        public BranotorSqlCommandCollection SqlCommandRegolaNomeFileDaGruppo(List<ClsRegolaNomeFile> lst, string codCategoria)
        {
            String Metodo = "SqlCommandRegolaNomeFileDaGruppo";
            String NomeMetodo = GetChiamante(NomeClasse, Metodo);
            BranotorSqlCommandCollection lstCmd = new BranotorSqlCommandCollection();
            bool OK = true;

            if (OK)
            {
                return lstCmd;
            }
            return null;
        }

        /// <summary>
        /// Keys are the usage codes ValidaRegola checks, values their Italian descriptions; a new
        /// dictionary is built on every call, so a caller can change it without affecting others.
        /// </summary>
        public static Dictionary<string, string> GetValoriUtilizzo()
        {
            return new Dictionary<string, string>
            {
                {"CAT","Campo Categoria"},
                {"DF1","Campo Categoria di tipo data con formato GGMMAAAA"},
                {"DF2","Campo Categoria di tipo data con formato AAAAMMGG"},
                {"COS","Costante fissa"}

            };
        }

        /// <summary>
        /// Maps each instance to a record in the same order without touching the database; null
        /// input gives null, and any exception is reported and also gives null.
        /// </summary>
        public static  List<DB.RegolaNomeFile> GetListaRegoleNomeFile(List<ClsRegolaNomeFile> lstRegolaNomeFile)
        {
            String Metodo = "GetListaRegoleNomeFile";
            String NomeMetodo = GetChiamante(NomeClasse, Metodo);

            try
            {
                if (lstRegolaNomeFile != null)
                {
                    List<DB.RegolaNomeFile> lstRegole = new List<DB.RegolaNomeFile>();


                    foreach (ClsRegolaNomeFile s in lstRegolaNomeFile)
                    {
                        DB.RegolaNomeFile rgl = GetRegolaNomeFileDB(s);
                        lstRegole.Add(rgl);
                    }
                    return lstRegole;
                }

                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeMetodo, ex.ToString(), enumTipoErrore.ERRORE);
                return null;
            }
        }

        /// <summary>
        /// Copies all six fields, CodCategoria included, straight from the instance, unlike
        /// SetRegolaNomeFile, which takes the category from its parameter.
        /// </summary>
        private static DB.RegolaNomeFile GetRegolaNomeFileDB(ClsRegolaNomeFile s)
        {
            return new DB.RegolaNomeFile
            {                
                CodCategoria = s.CodCategoria,
                Lunghezza = s.Lunghezza,
                NumCampo = s.NumCampo,
                Progressivo = s.Progressivo,
                Utilizzo = s.Utilizzo,
                Valore = s.Valore

            };
        }
    }
}
