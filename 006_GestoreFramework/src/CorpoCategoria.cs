/*
 * Represents one field definition inside a category and moves it between the in-memory form and
 * DB.StrutturaProspettive rows, where the flags are stored as "S"/"N" strings. The static loaders
 * (GetByCodice, GetByCodiceAllAssociabili, GetByPk) read rows and turn them into objects through
 * the same bool mapping, while GetCorpoBF builds a row from an object. Instances validate in two
 * stages: ValidaRigaCorpoCategoria checks the field definition itself (name, length, position,
 * type, metadata, default), and ValidaValore checks a user-entered value against that definition.
 * Errors are not thrown but raised through GestoreMessaggi, to the instance's senderPerGestore or,
 * in static methods, to the shared senderStatico, and callers see only a false, null or zero
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GestoreFramework
{
    /// <summary>
    /// Classe di gestione base di un campo dentro alle categorie
    /// </summary>
    public class CorpoCategoria : Cls_Base
    {
        /// <summary>
        /// Class name passed with each method name to Cls_Base.GetChiamante, so every error message
        /// raised here is labelled with this class and the method that raised it.
        /// </summary>
        private const string NomeClasse = "CorpoCategoria";
        #region membri

        /// <summary>
        /// Shared by every instance and by all static methods: it is the message target for errors
        /// raised by the static loaders and mappers, which have no instance sender. It starts null
        /// and nothing in this class assigns it.
        /// </summary>
        public static object senderStatico = null;
        /// <summary>
        /// La chiave primaria
        /// </summary>
        private int? codcategoria;
        /// <summary>
        /// Il numero del campo
        /// </summary>
        private int? numCampo;
        /// <summary>
        /// La posizione del campo
        /// </summary>
        private int? posizione;
        /// <summary>
        /// Il codice della tabella
        /// </summary>
        private int? codTabella;
        /// <summary>
        /// Il codice campo
        /// </summary>
        private int? codCampo;
        /// <summary>
        /// Il codice del gruppo campo
        /// </summary>
        private int? codGruppo;
        /// <summary>
        /// Il nome
        /// </summary>
        private string nome;
        /// <summary>
        /// Il tipo
        /// Valori ammessi: N, A, V, D
        /// </summary>
        private string tipo;
        /// <summary>
        /// La lunghezza
        /// </summary>
        private short? lunghezza;

        /// <summary>
        /// Verifica se chiave primaria oppure no
        /// </summary>
        private bool chiavePrimaria;
        /// <summary>
        /// Il valore di default da inserire
        /// </summary>
        private string valDefault;
        /// <summary>
        /// Verifica se campo aggiuntivo oppure no
        /// </summary>
        private bool campoAggiuntivo;
        /// <summary>
        /// La descrizione
        /// </summary>
        private string descrizione;
        /// <summary>
        /// Verifica se il campo è univoco oppure no
        /// </summary>
        private bool univoco;
        /// <summary>
        /// Verifica se il campo è obbligatorio oppure no
        /// </summary>
        private bool obbligatorio;
        /// <summary>
        /// Verifica se il campo è visibile oppure no
        /// </summary>
        private bool visibile;
        /// <summary>
        /// Verifica se il campo è di sistema oppure no
        /// </summary>
        private bool campoDiSistema;
        /// <summary>
        /// Il metadato associato al campo
        /// </summary>
        private string metadato;
        /// <summary>
        /// Se il campo proviene da una tabella base, è riportato il nome di questa 
        /// </summary>
        private string tabellaBaseProvenienza;
        /// <summary>
        /// Nascondi ad utente oppure no 
        /// </summary>
        private bool nascondiAdUtente;
        #endregion

        #region costruttore e Init
        /// <summary>
        /// Il costruttore piu usato
        /// </summary>
        public CorpoCategoria(object sender)
            : base(sender)
        {
            // The sender is kept as the target for the messages raised by the instance validation
            // methods.
            this.senderPerGestore = sender;
            // A new field starts as alphanumeric, with the default value and length that
            // Utility.Tipo gives; the loaders later overwrite all three from the stored row.
            this.Tipo = Utility.Tipo.GetAlfanumerico();
            // Assigned after Tipo because the default value depends on the type just chosen.
            this.valDefault = Utility.Tipo.GetValDefaultByTipo(this.Tipo);
            this.lunghezza = Utility.Tipo.GetDefaultLunghezza();
        }

        /// <summary>
        /// Il costruttore senza il mittente: in questo caso non ci possono essere errori gestiti
        /// attraverso i messaggi dato che non sono riferiti a niente
        /// </summary>
        public CorpoCategoria()
        {
            // Without a sender, errors from the validation methods are raised against null; the
            // type, default and length defaults match the other constructor.
            this.senderPerGestore = null;
            this.Tipo = Utility.Tipo.GetAlfanumerico();
            this.valDefault = Utility.Tipo.GetValDefaultByTipo(this.Tipo);
            this.lunghezza = Utility.Tipo.GetDefaultLunghezza();
        }

        #endregion

        #region proprieta
        /// <summary>
        /// La chiave primaria
        /// </summary>
        public int? CodCategoria
        {
            // Stored in DB rows as CodScheda; GetCorpoBF and GetCorpoDB map between the two names.
            get { return this.codcategoria; }
            set
            {
                this.codcategoria = value;
            }
        }
        /// <summary>
        /// Il numero del campo
        /// </summary>
        public int? NumCampo
        {
            get { return this.numCampo; }
            set
            {
                this.numCampo = value;
            }
        }
        /// <summary>
        /// La posizione del campo
        /// </summary>
        public int? Posizione
        {
            get { return this.posizione; }
            set
            {
                this.posizione = value;
            }
        }
        /// <summary>
        /// Il codice della tabella
        /// </summary>
        public int? CodTabella
        {
            // GetCountByCodiceTabellaBase counts the field rows that carry a given value of this
            // code.
            get { return codTabella; }
            set { codTabella = value; }
        }
        /// <summary>
        /// Il codice campo
        /// </summary>
        public int? CodCampo
        {
            get { return codCampo; }
            set { codCampo = value; }
        }
        /// <summary>
        /// Il codice del gruppo campo
        /// </summary>
        public int? CodGruppo
        {
            get { return codGruppo; }
            set { codGruppo = value; }
        }
        /// <summary>
        /// Il nome
        /// </summary>
        public string Nome
        {
            get { return this.nome; }
            set
            {
                this.nome = value;
            }
        }
        /// <summary>
        /// Il tipo
        /// Valori ammessi: N, A, V, D
        /// </summary>
        public string Tipo
        {
            // ValidaValore picks its branch through the Utility.Tipo getters, while
            // ValidaLunghezza and ValidaValoreDefault compare with the literals N, D, V and A.
            get { return this.tipo; }
            set
            {
                this.tipo = value;
            }
        }
        /// <summary>
        /// La lunghezza
        /// </summary>
        public short? Lunghezza
        {
            // In ValidaValore this is compared as a short? with the value length: when it is null
            // the comparison is false and the length limit is skipped.
            get { return this.lunghezza; }
            set
            {
                this.lunghezza = value;
            }
        }
        /// <summary>
        /// Verifica se chiave primaria oppure no
        /// </summary>
        public bool ChiavePrimaria
        {
            // In ValidaLunghezza this narrows the allowed alphanumeric length from 1 to 4000 down
            // to 1 to 256.
            get { return this.chiavePrimaria; }
            set
            {
                this.chiavePrimaria = value;
            }
        }
        /// <summary>
        /// Il valore di default da inserire
        /// </summary>
        public string ValDefault
        {
            // For a date field ValidaValore parses this in place of an empty input;
            // ValidaValoreDefault accepts "*" here for dates without parsing it.
            get { return this.valDefault; }
            set
            {
                this.valDefault = value;
            }
        }
        /// <summary>
        /// Verifica se campo aggiuntivo oppure no
        /// </summary>
        public bool CampoAggiuntivo
        {
            get { return this.campoAggiuntivo; }
            set
            {
                this.campoAggiuntivo = value;
            }
        }
        /// <summary>
        /// La descrizione
        /// </summary>
        public string Descrizione
        {
            get { return this.descrizione; }
            set
            {
                this.descrizione = value;
            }
        }
        /// <summary>
        /// Verifica se il campo è univoco oppure no
        /// </summary>
        public bool Univoco
        {
            get { return this.univoco; }
            set
            {
                this.univoco = value;
            }
        }
        /// <summary>
        /// Verifica se il campo è obbligatorio oppure no
        /// </summary>
        public bool Obbligatorio
        {
            // Acts in ValidaValore only when CampoDiSistema is false: empty text is rejected, and
            // integer or floating-point values must be non-zero.
            get { return this.obbligatorio; }
            set
            {
                this.obbligatorio = value;
            }
        }
        /// <summary>
        /// Verifica se il campo è visibile oppure no
        /// </summary>
        public bool Visibile
        {
            get { return this.visibile; }
            set
            {
                this.visibile = value;
            }
        }
        /// <summary>
        /// Verifica se il campo è di sistema oppure no
        /// </summary>
        public bool CampoDiSistema
        {
            // When true, ValidaValore skips both mandatory checks; in the DB row it is the flag
            // GetByCodiceAllAssociabili filters on.
            get { return this.campoDiSistema; }
            set
            {
                this.campoDiSistema = value;
            }
        }
        /// <summary>
        /// Il metadato associato al campo
        /// </summary>
        public string Metadato
        {
            get { return metadato; }
            set { metadato = value; }
        }

        /// <summary>
        /// Se il campo proviene da una tabella base, è riportato il nome di questa 
        /// </summary>
        public string TabellaBaseProvenienza
        {
            // Not part of the mapping in GetCorpoBF, GetCorpoDB or GetByPk, so this class neither
            // stores nor loads it with DB.StrutturaProspettive rows.
            get { return this.tabellaBaseProvenienza; }
            set
            {
                this.tabellaBaseProvenienza = value;
            }
        }

        private bool mantieniVideo = false;

        /// <summary>
        /// Nascondi ad utente oppure no 
        /// </summary>
        public bool NascondiAdUtente
        {
            get { return this.nascondiAdUtente; }
            set
            {
                this.nascondiAdUtente = value;
            }
        }
       
        public bool MantieniVideo
        {
            get { return mantieniVideo; }
            set { mantieniVideo = value; }
        }

        #endregion

        #region funzioni pubbliche

        /// <summary>
        /// Metodo che valida un campo
        /// </summary>
        /// <param name="valore">Il campo da validare</param>
        /// <param name="valRet">Il valore riformattato per la scrittura nel DB</param>
        /// <returns>True se è andato tutto bene</returns>
        public bool ValidaValore(string valore, out string valRet)
        {
            // Checks run in a fixed order, and the first failure raises one message and returns
            // false: length, emptiness for mandatory fields, type-specific parsing, then non-zero
            // for mandatory numbers.
            string nomeFunzione = "ValidaValore";
            string nomeFunzioneCompleto = Cls_Base.GetChiamante(CorpoCategoria.NomeClasse, nomeFunzione);
            // valRet stays empty until a type branch sets it; a Tipo matching none of the branches
            // passes with valRet still empty.
            valRet = string.Empty;
            try
            {
                // d keeps the parsed number for the final non-zero test and stays 0 for
                // non-numeric types, which that test does not examine. A null valore makes the
                // Length read below throw, which the outer catch reports.
                decimal d = new decimal(0);
                DateTime data;
                //controllo se la lunghezza è stata superata
                if (valore.Length > this.Lunghezza)
                {
                    // Floating-point and date values skip the length limit; a floating-point field
                    // must have length 0 under ValidaLunghezza, so any non-empty value would
                    // otherwise fail here.
                    if (!this.Tipo.Equals(Utility.Tipo.GetVirgolaMobile()) && !this.Tipo.Equals(Utility.Tipo.GetData()))
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Il campo " + this.descrizione + " non può avere un numero di caratteri\\cifre superiore a " + this.Lunghezza); ;
                        return false;
                    }
                }
                //se obbligatorio deve contenere qualcosa
                if (this.obbligatorio && !this.campoDiSistema)
                    if (valore == string.Empty)
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Il campo " + this.descrizione + " deve essere valorizzato. ");
                        return false;
                    }
                // Integer branch: Convert.ToInt64 normalises the text, so "0042" gives valRet "42"
                // and d 42. An empty or non-numeric string, or one with a decimal part such as
                // "12.5", throws and is reported as needing numeric values, whether or not the
                // field is mandatory.
                if (this.tipo.Equals(Utility.Tipo.GetIntero()))
                {
                    try
                    {
                        valRet = (Convert.ToInt64(valore)).ToString();
                        d = Convert.ToDecimal(valore);
                    }
                    catch (Exception)
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Il campo " + this.descrizione + " necessita di valori numerici");
                        return false;
                    }
                }
                else if (this.tipo.Equals(Utility.Tipo.GetVirgolaMobile()))
                {
                    try
                    {
                        valRet = (Convert.ToDouble(valore)).ToString();
                        d = Convert.ToDecimal(valore);
                    }
                    catch (Exception)
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Il campo " + this.descrizione + " necessita di valori numerici");
                        return false;
                    }
                }
                else if (this.tipo.Equals(Utility.Tipo.GetAlfanumerico()))
                {
                    // The text is passed through unchanged unless it holds a '|' character; this
                    // message names the field by nome, while the others use descrizione.
                    if (((IEnumerable<char>)valore).Contains('|'))
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Il " + this.nome + " non può contenere il carattere '|'");
                        return false;
                    }
                    valRet = valore;
                }
                else if (this.tipo.Equals(Utility.Tipo.GetData()))
                {
                    try
                    {
                        // An empty date falls back to ValDefault before parsing, so an empty
                        // optional date still yields a formatted default value.
                        if (string.IsNullOrEmpty(valore))
                            valore = this.ValDefault;

                        data = Convert.ToDateTime(valore);
                        // Written as day/month/four-digit year; in a custom format '/' is replaced
                        // by the current culture's date separator.
                        valRet = data.ToString("dd/MM/yyyy");
                    }
                    catch (Exception)
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Formato data non valido");
                        return false;
                    }
                }
                //se obbligatorio deve contenere qualcosa
                if (this.obbligatorio && !this.campoDiSistema)
                {
                    // Second mandatory check, for numbers only: a value that parsed to zero, such
                    // as "0" or "000", counts as not filled in.
                    if (this.tipo.Equals(Utility.Tipo.GetIntero()) || this.tipo.Equals(Utility.Tipo.GetVirgolaMobile()))
                    {
                        if (d == 0)
                        {
                            GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Il campo " + this.descrizione + " deve essere valorizzato diverso da zero. ");
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any unexpected exception, including one from a null valore, is reported with its
                // full text and ends validation as failed.
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Loads every field row of a category and converts each through GetCorpoDB, keeping the
        /// row order. On any exception, for example if the DB layer returned a null collection, the
        /// error goes to senderStatico and the caller gets null rather than an empty collection.
        /// </summary>
        public static CorpoCategoria_Collection GetByCodice(object codiceCategoria)
        {
            string nomeFunzione = "GetByCodice";
            string nomeFunzioneCompleto = Cls_Base.GetChiamante(CorpoCategoria.NomeClasse, nomeFunzione);
            try
            {
                CorpoCategoria_Collection ret = new CorpoCategoria_Collection();
                DB.StrutturaProspettive_Collection coll = DB.StrutturaProspettive.GetByCodice(codiceCategoria);
                foreach (DB.StrutturaProspettive i in coll)
                {
                    ret.Add(GetCorpoDB(i));
                }
                return ret;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneCompleto, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Same as the one-argument overload, with colOrder passed to the DB layer to choose the
        /// ordering.
        /// </summary>
        public static CorpoCategoria_Collection GetByCodice(object codiceCategoria, string colOrder)
        {
            string nomeFunzione = "GetByCodice";
            string nomeFunzioneCompleto = Cls_Base.GetChiamante(CorpoCategoria.NomeClasse, nomeFunzione);
            try
            {
                CorpoCategoria_Collection ret = new CorpoCategoria_Collection();
                DB.StrutturaProspettive_Collection coll = DB.StrutturaProspettive.GetByCodice(codiceCategoria, colOrder);
                foreach (DB.StrutturaProspettive i in coll)
                {
                    ret.Add(GetCorpoDB(i));
                }
                return ret;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneCompleto, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns only non-system fields: a row is kept only when CampoDiSistema is exactly "N",
        /// so any other stored value, including null, is left out. A null or zero code returns an
        /// empty collection without a query, while a code Convert.ToInt32 cannot read throws and
        /// yields null.
        /// </summary>
        public static CorpoCategoria_Collection GetByCodiceAllAssociabili(object codiceCategoria, string colOrder)
        {
            string nomeFunzione = "GetByCodice";
            string nomeFunzioneCompleto = Cls_Base.GetChiamante(CorpoCategoria.NomeClasse, nomeFunzione);
            try
            {
                CorpoCategoria_Collection ret = new CorpoCategoria_Collection();
                if (codiceCategoria == null || Convert.ToInt32(codiceCategoria) == 0)
                {
                    return ret;
                }
                DB.StrutturaProspettive_Collection coll = DB.StrutturaProspettive.GetByCodice(codiceCategoria, colOrder);
                // Unlike GetByCodice, a null row collection here gives an empty result instead of
                // an exception.
                if (coll != null)
                {
                    foreach (DB.StrutturaProspettive i in coll)
                    {
                        if (i.CampoDiSistema == "N")
                        {
                            ret.Add(GetCorpoDB(i));
                        }
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneCompleto, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds the DB row for a field: each bool becomes "S" or "N", and CodCategoria is written
        /// to CodScheda. TabellaBaseProvenienza and MantieniVideo are not carried over. A null t
        /// throws on the first read, so the method reports to senderStatico and returns null.
        /// </summary>
        public static DB.StrutturaProspettive GetCorpoBF(CorpoCategoria t)
        {
            string nomeFunzione = "GetCorpoBF";
            string nomeFunzioneCompleto = Cls_Base.GetChiamante(CorpoCategoria.NomeClasse, nomeFunzione);
            try
            {
                DB.StrutturaProspettive ret = new DB.StrutturaProspettive();
                ret.CampoAggiuntivo = t.CampoAggiuntivo ? "S" : "N";
                ret.CampoDiSistema = t.CampoDiSistema ? "S" : "N";
                ret.ChiavePrimaria = t.ChiavePrimaria ? "S" : "N";
                ret.CodCampo = t.CodCampo;
                ret.CodScheda = t.CodCategoria;
                ret.CodGruppo = t.CodGruppo;
                ret.CodTabella = t.CodTabella;
                ret.Descrizione = t.Descrizione;
                ret.Lunghezza = t.Lunghezza;
                ret.Metadato = t.Metadato;
                ret.NascondiAdUtente = t.NascondiAdUtente ? "S" : "N";
                ret.Nome = t.Nome;
                ret.NumCampo = t.NumCampo;
                ret.Obbligatorio = t.Obbligatorio ? "S" : "N";
                ret.Posizione = t.Posizione;
                ret.Tipo = t.Tipo;
                ret.Univoco = t.Univoco ? "S" : "N";
                ret.ValDefault = t.ValDefault;
                ret.Visibile = t.Visibile ? "S" : "N";
                
                return ret;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneCompleto, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Inverse of GetCorpoBF. Only an exact "S" becomes true, so "s", "N", null or any other
        /// text reads as false. The row's Tipo, Lunghezza and ValDefault replace the constructor
        /// defaults, and the object gets a null sender. On failure it returns null, which
        /// GetByCodice then adds as a null entry.
        /// </summary>
        private static CorpoCategoria GetCorpoDB(DB.StrutturaProspettive t)
        {
            string nomeFunzione = "GetCorpoDB";
            string nomeFunzioneCompleto = Cls_Base.GetChiamante(CorpoCategoria.NomeClasse, nomeFunzione);
            try
            {
                CorpoCategoria ret = new CorpoCategoria(null);
                ret.CampoAggiuntivo = t.CampoAggiuntivo == "S" ? true : false;
                ret.CampoDiSistema = t.CampoDiSistema == "S" ? true : false;
                ret.ChiavePrimaria = t.ChiavePrimaria == "S" ? true : false;
                ret.CodCampo = t.CodCampo;
                ret.CodCategoria = t.CodScheda;
                ret.CodGruppo = t.CodGruppo;
                ret.CodTabella = t.CodTabella;
                ret.Descrizione = t.Descrizione;
                ret.Lunghezza = t.Lunghezza;
                ret.Metadato = t.Metadato;
                ret.NascondiAdUtente = t.NascondiAdUtente == "S" ? true : false;
                ret.Nome = t.Nome;
                ret.NumCampo = t.NumCampo;
                ret.Obbligatorio = t.Obbligatorio == "S" ? true : false;
                ret.Posizione = t.Posizione;
                ret.Tipo = t.Tipo;
                ret.Univoco = t.Univoco == "S" ? true : false;
                ret.ValDefault = t.ValDefault;
                ret.Visibile = t.Visibile == "S" ? true : false;

                return ret;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneCompleto, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Valida il nome del campo in ingresso
        /// </summary>
        internal bool ValidaNomeCampo()
        {
            // Checks Descrizione, not Nome, and rejects it when it contains a comma, '[', ']', an
            // apostrophe or '!'; "Costo, netto" fails and "Costo netto" passes. No message is
            // raised, and a null Descrizione throws because nothing here catches it.
            if (Descrizione.Contains(","))
                return false;

            if (Descrizione.Contains("["))
                return false;

            if (Descrizione.Contains("]"))
                return false;

            if (Descrizione.Contains("'"))
                return false;

            if (Descrizione.Contains("!"))
                return false;

            return true;
        }


        /// <summary>
        /// -	Nome campo obbligatorio
        /// -	La lunghezza non può essere nulla; se è indicato un metadato, Tipo e Lunghezza devono corrispondere a quelli del metadato.
        /// -	Posizione obbligatoria.
        /// -	Tipo obbligatorio.
        /// </summary>
        public bool ValidaRigaCorpoCategoria(out string nomeColonna)
        {
            // Checks run in order and stop at the first failure, which raises one message and sets
            // nomeColonna to the column to fix: Nome, Lunghezza, Posizione, Tipo presence,
            // metadata agreement, Tipo value, length rules, default value. On success nomeColonna
            // stays empty.
            string nomeFunzione = "ValidaRigaCorpoCategoria";
            string nomeFunzioneCompleto = Cls_Base.GetChiamante(CorpoCategoria.NomeClasse, nomeFunzione);
            string messaggio = string.Empty;
            nomeColonna = string.Empty;
            if (Nome == null || Nome == String.Empty)
            {
                messaggio = "Nome è obbligatorio.";
                nomeColonna = "Nome";
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore,nomeFunzioneCompleto, "Nome è obbligatorio.");
                return false;
            }
            
            int i;

            // Checked before the metadata and length rules, which compare Lunghezza with other
            // values.
            if ((Lunghezza == null))
            {
                nomeColonna = "Lunghezza";
                messaggio = "La lunghezza non può essere nulla.";
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "La lunghezza non può essere nulla."); 
                return false;
            }

            if ((Posizione == null))
            {
                nomeColonna = "Posizione";
                messaggio = "Il campo Posizione non può essere nullo.";
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Il campo Posizione non può essere nullo.");
                return false;
            }

            if (Tipo == null || Tipo == string.Empty)
            {
                nomeColonna = "Tipo";
                messaggio = "Il campo Tipo non può essere nullo.";
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Il campo Tipo non può essere nullo.");
                return false;
            }

            try
            {
                i = Convert.ToInt32(this.Lunghezza);
            }
            catch
            {
                nomeColonna = "Lunghezza";
                messaggio = "Il campo Lunghezza deve essere un valore intero";
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Il campo Lunghezza deve essere un valore intero");
                return false;

            }

            // A blank or whitespace-only Metadato skips the lookup. Otherwise the metadata record
            // must exist and match this row's Tipo and Lunghezza; a row A/50 linked to metadata
            // A/40 fails on Lunghezza.
            if (Metadato != null && !Metadato.Trim().Equals(string.Empty))
            {
                DB.Metadato metadati = DB.Metadato.GetByPk(Metadato);
                if(metadati == null)
                {
                    nomeColonna = "Metadato";
                    messaggio = "Il valore del Metadato non esiste nella tabella.";
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Il valore del Metadato non esiste nella tabella.");
                    return false;
                }

                // This runs before IsTipoValido, so an invalid Tipo on a row with a metadata link
                // is reported as a mismatch rather than as a disallowed value.
                if (!Tipo.Equals(metadati.Tipo))
                {
                    nomeColonna = "Tipo";
                    messaggio = "Il Tipo del metadato non corrisponde al Tipo della riga.";
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Il Tipo del metadato non corrisponde al Tipo della riga.");
                    return false;
                }

                if (!(Lunghezza == metadati.Lunghezza))
                {
                    nomeColonna = "Lunghezza";
                    messaggio = "La lunghezza del metadato non corrisponde alla Lunghezza della riga.";
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "La lunghezza del metadato non corrisponde alla Lunghezza della riga.");
                    return false;
                }
            }


            try
            {
                i = Convert.ToInt32(this.Posizione);
            }
            catch
            {
                nomeColonna = "Posizione";
                messaggio = "Il campo Posizione deve essere un valore intero";
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Il campo Posizione deve essere un valore intero");
                return false;
            }

            // Only here is Tipo checked against the values Utility.Tipo accepts, with the message
            // listing them through ValoriAmmessi.
            if (!Utility.Tipo.IsTipoValido(this.Tipo))
            {
                nomeColonna = "Tipo";
                messaggio = "Il campo Tipo ammette i valori: " + Utility.Tipo.ValoriAmmessi();
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Il campo Tipo ammette i valori: " + Utility.Tipo.ValoriAmmessi());
                return false;
            }

            // ValidaLunghezza and ValidaValoreDefault raise their own messages, so only the column
            // name is set here.
            if (!ValidaLunghezza())
            {
                nomeColonna = "Lunghezza";
                return false;
            }

            if (!ValidaValoreDefault())
            {
                nomeColonna = "ValDefault";
                return false;
            }
            return true;
        }

        /// <summary>
        /// * Numerico (campo tipo = N): lunghezza 9.
        /// * Data (campo tipo = D): lunghezza 10.
        /// * Decimale (campo tipo = V): lunghezza 0.
        /// * Alfanumerico chiave primaria: lunghezza non inferiore a 1 e non superiore a 256
        /// * Alfanumerico senza chiave primaria: lunghezza non inferiore a 1 e non superiore a 4000
        /// </summary>
        private bool ValidaLunghezza()
        {
            // Required lengths per type: N exactly 9, D exactly 10, V exactly 0, A from 1 to 256
            // as a primary key and from 1 to 4000 otherwise. An A field of length 300 passes as a
            // normal column and fails as a key. Other type codes pass with any length. Only the
            // alphanumeric errors are raised as blocking.
            string nomeFunzione = "ValidaLunghezza";
            string nomeFunzioneCompleto = Cls_Base.GetChiamante(CorpoCategoria.NomeClasse, nomeFunzione);
            if (this.Tipo == "N")
            {
                if (this.Lunghezza != 9)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Campo: " + this.nome + " - "  + "La lunghezza per il tipo numerico deve essere 9.");
                    return false;
                }
            }
            if (this.Tipo == "D")
            {
                if (this.Lunghezza != 10)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Campo: " + this.nome + " - " + "La lunghezza per il tipo data deve essere 10.");
                    return false;
                }
            }
            // The else links A only to the V test; a field has one type code, so it reaches at
            // most one of these checks.
            if (this.Tipo == "V")
            {
                if (this.Lunghezza != 0)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Campo: " + this.nome + " - " + "La lunghezza per il tipo decimale deve essere 0.");
                    return false;
                }
            }
            else if (this.Tipo == "A")
            {
                if (ChiavePrimaria)
                {
                    if (this.Lunghezza < 1 || this.Lunghezza > 256)
                    {
                        GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Campo: " + this.nome + " - " + "La lunghezza per il tipo alfanumerico chiave primaria deve essere min 1 e max 256.", Utility.ClsStrutture.enumTipoErrore.tipoErroreBlocking);
                        return false;
                    }
                }
                else if (this.Lunghezza < 1 || this.Lunghezza > 4000)
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Campo: " + this.nome + " - " + "La lunghezza per il tipo alfanumerico deve essere compresa tra 1 e 4000.", Utility.ClsStrutture.enumTipoErrore.tipoErroreBlocking);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks that ValDefault parses for the field's type: N as Int32, V as decimal, D as a
        /// date unless it is "*" after trimming. Alphanumeric defaults and any other type are not
        /// checked.
        /// </summary>
        private bool ValidaValoreDefault()
        {
            string nomeFunzione = "ValidaValoreDefault";
            string nomeFunzioneCompleto = Cls_Base.GetChiamante(CorpoCategoria.NomeClasse, nomeFunzione);
            if (this.Tipo == "N")
            {
                try
                {
                    // Convert.ToInt32 returns 0 for a null string, so a null default passes for N,
                    // and Convert.ToDecimal does the same for V. A fractional value such as "1.5",
                    // or one beyond Int32 range, fails.
                    int i = Convert.ToInt32(this.ValDefault);
                }
                catch
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Valore di default non corretto per un tipo numerico.");
                    return false;
                }
            }

            if (this.Tipo == "V")
            {
                try
                {
                    decimal d = Convert.ToDecimal(this.ValDefault);
                }
                catch
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Valore di default non corretto per un tipo decimale.");
                    return false;
                }
            }

            if (this.Tipo == "D")
            {
                try
                {
                    // A null default throws on Trim inside the try and is reported as an invalid
                    // date default.
                    if (this.ValDefault.Trim() != "*")
                    {
                        DateTime b = Convert.ToDateTime(this.ValDefault);
                    }
                }
                catch
                {
                    GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(this.senderPerGestore, nomeFunzioneCompleto, "Valore di default non corretto per un tipo data.");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Counts the field rows that use the given table code. It returns 0 for a null code, for a
        /// null collection and after any exception, so a 0 does not tell which case happened.
        /// </summary>
        public static int GetCountByCodiceTabellaBase(int? CodTabellaBase)
        {
            string nomeFunzione = "GetByCodiceTabellaBase";
            string nomeFunzioneCompleto = Cls_Base.GetChiamante(CorpoCategoria.NomeClasse, nomeFunzione);
            try
            {
                if (CodTabellaBase.HasValue)
                {
                    DB.StrutturaProspettive_Collection coll = DB.StrutturaProspettive.GetByCodiceTabella(CodTabellaBase);
                    if (coll != null)
                    {
                        return coll.Count();
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneCompleto, ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Loads one field by category code and field number. When no row is found it still returns
        /// a new object with the constructor defaults and null keys, not null; null comes back only
        /// after an exception. The two keys are taken from the arguments, not from the row.
        /// </summary>
        public static CorpoCategoria GetByPk(int CodCategoria, int NumCampo)
        {
            string nomeFunzione = "GetByPk";
            string nomeFunzioneCompleto = Cls_Base.GetChiamante(CorpoCategoria.NomeClasse, nomeFunzione);
            try
            {
                CorpoCategoria ret = new CorpoCategoria(null);
                DB.StrutturaProspettive t = DB.StrutturaProspettive.GetByPk(CodCategoria, NumCampo);
                if (t != null)
                {
                    ret.CampoAggiuntivo = t.CampoAggiuntivo == "S" ? true : false;
                    ret.CampoDiSistema = t.CampoDiSistema == "S" ? true : false;
                    ret.NascondiAdUtente = t.NascondiAdUtente == "S" ? true : false;
                    ret.ChiavePrimaria = t.ChiavePrimaria == "S" ? true : false;
                    ret.CodCampo = t.CodCampo;
                    ret.CodCategoria = CodCategoria;
                    ret.CodGruppo = t.CodGruppo;
                    ret.CodTabella = t.CodTabella;
                    ret.Descrizione = t.Descrizione;
                    ret.Lunghezza = t.Lunghezza;
                    ret.Metadato = t.Metadato;
                    ret.Nome = t.Nome;
                    ret.NumCampo = NumCampo;
                    ret.Obbligatorio = t.Obbligatorio == "S" ? true : false;
                    ret.Posizione = t.Posizione;
                    ret.Tipo = t.Tipo;
                    ret.Univoco = t.Univoco == "S" ? true : false;
                    ret.ValDefault = t.ValDefault;
                    ret.Visibile = t.Visibile == "S" ? true : false;
                }
                return ret;
            }
            catch (Exception ex)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, nomeFunzioneCompleto, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Clone
        /// </summary>
        public CorpoCategoria Clone()
        {
            // Shallow copy: every field declared in this class is a value type or a string, so
            // changing the copy leaves the original untouched, while the inherited sender
            // reference is shared by both.
            return (CorpoCategoria)this.MemberwiseClone();
        }

        #endregion
    }
    /// <summary>
    /// Collezione dei Corpo Categoria
    /// </summary>
    [Serializable]
    public class CorpoCategoria_Collection : List<CorpoCategoria>
    {
        /// <summary>
        /// Total row count for paging, separate from Count, which gives only the items held;
        /// nothing in this file sets it, so collections built here report 0.
        /// </summary>
        private Int32 _totaleRighePerPaginazione = 0;
        /// <summary>
        /// Costruttore
        /// </summary>
        public CorpoCategoria_Collection()
        {

        }

        public Int32 TotaleRighePerPaginazione
        {
            get { return _totaleRighePerPaginazione; }
            set
            {
                _totaleRighePerPaginazione = value;
            }
        }

    }
}
