/*
 * Describes one column of a logical table: its codes, name, type, length and flags. It is filled
 * from the DB layer's CampiTabella record. Several static lookups all pass their record to
 * GetCampiTabellaBF for conversion. Those lookups and the conversion catch every exception, report
 * it through ClsGestioneMessaggi with the shared senderStatico, and return null, so a null result
 * means either not found or failed. Instance methods then work on a loaded or hand-built column.
 * IsColonnaDiSistema and GetValoreSistemaPerColonnaTabellaBase recognise framework-filled columns
 * and compute their value, and ValidaRigaCorpoTabellaBase checks a column definition field by
 * field.
 */
using System;
using System.Linq;

using DB;
using GestoreMessaggi;


namespace GestoreFramework
{
    /// <summary>
    /// Racchiude una riga del corpo di una tabella di cui ne ha la descrizione di come deve essere
    /// </summary>
    public class CorpoTabellaBase : Cls_Base
    {
        /// <summary>
        /// Class name paired with each method name in GetChiamante; the result is the location
        /// string attached to every error raised here.
        /// </summary>
        private const string NomeClasse = "CorpoTabellaBase";

        /// <summary>
        /// Value to write into this column when a row is filled;
        /// GetValoreSistemaPerColonnaTabellaBase overwrites it each time it runs.
        /// </summary>
        private object valorePerAlimenta;
        /// <summary>
        /// Static, so one sender is shared by every static lookup in this class for error
        /// reporting; instance methods report through senderPerGestore instead.
        /// </summary>
        public static object senderStatico;

        private int? posizione;
        private int? codTabella;
        private int? codCampo;
        private string nome;
        private string descrizioneCategoria;
        private string tipo;
        /// <summary>
        /// Allowed values depend on Tipo; ValidaLunghezza holds the rule for each type code.
        /// </summary>
        private short? lunghezza; 
        /// <summary>
        /// Like Univoco, Obbligatorio, Visibile and Autoincrementante, this flag is a string that
        /// validation accepts only as exactly S or N.
        /// </summary>
        private string chiavePrimaria; 
        /// <summary>
        /// Stored as text whatever Tipo is; ValidaValoreDefault checks that it parses for the
        /// column's type.
        /// </summary>
        private string valDefault; 
        private string campoAggiuntivo;
        private string univoco; 
        private string obbligatorio; 
        private string visibile;
        /// <summary>
        /// When S, the column counts as a system column and its insert value comes from
        /// EntityDinamica's progressive rather than from ValDefault.
        /// </summary>
        private string autoincrementante; 
        /// <summary>
        /// Optional key into DB.Metadato; when set, validation requires this column's Tipo and
        /// Lunghezza to match the metadata row.
        /// </summary>
        private string metadato; 
        private string campoOggettoBus;

        /// <summary>
        /// Leaves every column field null, so a row built this way fails validation until the
        /// required fields are set.
        /// </summary>
        public CorpoTabellaBase()
            : base()
        {

        }

        public CorpoTabellaBase(object sender)
            : base(sender)
        {
        }

        public object ValorePerAlimenta
        {
            get { return valorePerAlimenta; }
            set { valorePerAlimenta = value; }
        }


        public int? Posizione
        {
            get { return posizione; }
            set { posizione = value; }
        }

        public int? CodTabella
        {
            get { return codTabella; }
            set { codTabella = value; }
        }

        public int? CodCampo
        {
            get { return codCampo; }
            set { codCampo = value; }
        }

        public string Nome
        {
            get { return nome; }
            set { nome = value; }
        }

        public string DescrizioneCategoria
        {
            get { return descrizioneCategoria; }
            set { descrizioneCategoria = value; }
        }

        public string Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }

        public short? Lunghezza
        {
            get { return lunghezza; }
            set { lunghezza = value; }
        }

        public string ChiavePrimaria
        {
            get { return chiavePrimaria; }
            set { chiavePrimaria = value; }
        }

        public string ValDefault
        {
            get { return valDefault; }
            set { valDefault = value; }
        }

        public string Univoco
        {
            get { return univoco; }
            set { univoco = value; }
        }

        public string Obbligatorio
        {
            get { return obbligatorio; }
            set { obbligatorio = value; }
        }

        public string Visibile
        {
            get { return visibile; }
            set { visibile = value; }
        }

        public string Autoincrementante
        {
            get { return autoincrementante; }
            set { autoincrementante = value; }
        }

        public string Metadato
        {
            get { return metadato; }
            set { metadato = value; }
        }

        public string CampoOggettoBus
        {
            get { return campoOggettoBus; }
            set { campoOggettoBus = value; }
        }



        /// <summary>
        /// Torna il campo tabella con la chiave primaria formata da CodTabella e codice campo
        /// </summary>
        /// <param name="iCodice"></param>
        /// <param name="iNumCampo"></param>
        /// <returns></returns>
        public static CorpoTabellaBase GetByCodiceNumCampo(int iCodice, int iNumCampo)
        {
            string NomeMetodo = "CampiTabella_GetByCodiceNumCampo";
            // Built before the try so the catch can attach the location to the reported error.
            string stackTrace = GetChiamante(NomeClasse, NomeMetodo);


            try
            {
                // Lookup by table code and field number; a missing record arrives as null and
                // GetCampiTabellaBF turns it into a null result without raising an error.
                CampiTabella campo = CampiTabella.GetByCodiceNumCampo(iCodice, iNumCampo);
                //prendo la CampiTabella dal db
                return GetCampiTabellaBF(campo);
                
            }
            catch (Exception ex)
            {
                // Any failure, from the query or from the conversion, is reported as ATTENZIONE
                // and turned into null, so the exception never reaches the caller.
                ClsGestioneMessaggi.GeneraErrore(senderStatico, stackTrace, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }


        /// <summary>
        /// Returns only the column name for a table code and field code: an empty string when no
        /// record matches, null when the lookup throws, so callers can tell the two apart.
        /// </summary>
        public static string GetNomeCampoByCodiceTabellaCodiceCampo(int CodiceCorrente, int codCampo)
        {
            string NomeMetodo = "GetByCodiceTabellaCodiceCampo";
            string stackTrace = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                CampiTabella campo = CampiTabella.GetByCodiceTabellaCodiceCampo(CodiceCorrente, codCampo);
                //prendo la CampiTabella dal db
                CorpoTabellaBase corpo = GetCampiTabellaBF(campo);
                // GetCampiTabellaBF yields null both for a missing record and for a failed
                // conversion; both end here as an empty name.
                if (corpo != null)
                    return corpo.Nome;
                else
                    return string.Empty;

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, stackTrace, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }
        /// <summary>
        /// Same lookup as GetNomeCampoByCodiceTabellaCodiceCampo, but returns the whole column
        /// description, or null when missing or on error.
        /// </summary>
        public static CorpoTabellaBase GetByCodiceTabellaCodiceCampo(int CodiceCorrente, int codCampo)
        {
            string NomeMetodo = "GetByCodiceTabellaCodiceCampo";
            string stackTrace = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                CampiTabella campo = CampiTabella.GetByCodiceTabellaCodiceCampo(CodiceCorrente, codCampo);
                //prendo la CampiTabella dal db
                return GetCampiTabellaBF(campo);
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, stackTrace, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }
        /// <summary>
        /// Torna il campo tabella a partire dal codice tabella e dal nome del campo
        /// </summary>
        /// <param name="CodiceCorrente"></param>
        /// <param name="NomeCampo"></param>
        /// <returns></returns>
        public static CorpoTabellaBase GetByCodiceNomeCampo(int CodiceCorrente, string NomeCampo)
        {
            string NomeMetodo = "CampiTabella_GetByCodiceNomeCampo";
            string stackTrace = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // The name is passed as given; how it is matched is decided entirely by
                // CampiTabella.GetByCodiceNomeCampo.
                CampiTabella campo = CampiTabella.GetByCodiceNomeCampo(CodiceCorrente, NomeCampo);
                //prendo la CampiTabella dal db
                return GetCampiTabellaBF(campo);

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, stackTrace, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }

        /// <summary>
        /// Crea la CampiTabella a partire dalla CampiTabella db
        /// </summary>
        /// <param name="campiTabellaDB"></param>
        /// <returns></returns>
        private static CorpoTabellaBase GetCampiTabellaBF(CampiTabella campiTabellaDB)
        {
            string NomeMetodo = "GetCampiTabellaBF";
            string stackTrace = GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                // Null input is the not-found signal from every lookup above, so it maps to null
                // without raising an error.
                if (campiTabellaDB == null) { return null; }
                // Copies twelve schema fields one to one. Metadato, CampoOggettoBus,
                // DescrizioneCategoria and ValorePerAlimenta are not copied and stay null on the
                // result.
                return new CorpoTabellaBase()
                {
                    ChiavePrimaria = campiTabellaDB.ChiavePrimaria,
                    CodCampo = campiTabellaDB.CodCampo,
                    CodTabella = campiTabellaDB.CodTabella,
                    Lunghezza = campiTabellaDB.Lunghezza,
                    Nome = campiTabellaDB.Nome,
                    Obbligatorio = campiTabellaDB.Obbligatorio,
                    Posizione = campiTabellaDB.Posizione,
                    Tipo = campiTabellaDB.Tipo,
                    Univoco = campiTabellaDB.Univoco,
                    ValDefault = campiTabellaDB.ValDefault,
                    Visibile = campiTabellaDB.Visibile,
                    Autoincrementante = campiTabellaDB.Autoincrementante
                };
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, stackTrace, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }



        /// <summary>
        /// Lookup by the record's primary key, table code plus field code; like the other lookups
        /// it returns null when missing or on error.
        /// </summary>
        public static CorpoTabellaBase GetByPK(int codTabella, int codCampo)
        {
            string NomeMetodo = "CampiTabella_GetByCodiceNumCampo";
            string stackTrace = GetChiamante(NomeClasse, NomeMetodo);


            try
            {
                CampiTabella campo = CampiTabella.GetByPk(codTabella, codCampo);
                //prendo la CampiTabella dal db
                return GetCampiTabellaBF(campo);

            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, stackTrace, ex.ToString(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return null;
            }
        }

        /// <summary>
        /// A system column is one the framework fills itself: the CodiceDitta and Importato columns
        /// by exact, case-sensitive name, or any column whose Autoincrementante flag is S. nome and
        /// autoincrementante must be non-null when their check is reached.
        /// </summary>
        public bool IsColonnaDiSistema()
        {
            if (nome.Equals("CodiceDitta"))
            {
                return true;
            }
            else if (nome.Equals("Importato"))
            {
                return true;
            }
            else if (autoincrementante.Equals("S"))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Computes the value a column gets on insert, using the same order of checks as
        /// IsColonnaDiSistema, then stores it in ValorePerAlimenta and returns it. Non-system
        /// columns fall through to ValDefault, so calling this on any column yields its default.
        /// Example: a column named Importato gets the string N whatever its default is.
        /// </summary>
        public object GetValoreSistemaPerColonnaTabellaBase()
        {
            if (nome.Equals("CodiceDitta"))
            {
                // Read from ClsFramework.CodiceDitta at call time.
                ValorePerAlimenta = ClsFramework.CodiceDitta;
            }
            else if (nome.Equals("Importato"))
            {
                ValorePerAlimenta = "N";
            }
            else if (Autoincrementante.Equals("S"))
            {
                // Each call makes a new request to EntityDinamica for a progressive.
                ValorePerAlimenta = GetProgressivoAutoincrement();
            }
            else
            {
                ValorePerAlimenta = ValDefault;
            }
            return ValorePerAlimenta;
        }

        private int GetProgressivoAutoincrement()
        {
            // Convert.ToInt32 gives 0 for a null code. The field code is passed first and the
            // table code second.
            return EntityDinamica.GetProgressivoTabellaBase(Convert.ToInt32(codCampo), Convert.ToInt32(codTabella));
        }


        /// <summary>
        /// Checks a column definition in a fixed order and stops at the first failure, setting
        /// nomeColonna to the field at fault and, in most branches, raising a warning through
        /// senderPerGestore. Presence checks come first, so the later Equals calls never run on
        /// null. Then come the S/N flags, metadata agreement, type validity, the autoincrement
        /// rule, and the type-dependent length and default checks. Returns true only when every
        /// check passes, leaving nomeColonna empty.
        /// </summary>
        public bool ValidaRigaCorpoTabellaBase(out string nomeColonna)
        {
            string NomeMetodo = "ValidaRigaCorpoTabellaBase";
            string stackTrace = GetChiamante(NomeClasse, NomeMetodo);

            //Costanti x messaggi
            string strObbligatorio = "è obbligatorio.";

            string strErrore = string.Empty;

            // Cleared first so a successful validation reports no field.
            nomeColonna = string.Empty;

            // Every later branch that calls Autoincrementante.Equals relies on this check having
            // rejected null.
            if (Autoincrementante == null || Autoincrementante == string.Empty)
            {
                strErrore = "Campo Autoincrementante " + strObbligatorio;
                nomeColonna = "Autoincrementante";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Campo Autoincrementante " + strObbligatorio, Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
            if (Nome == null || Nome == string.Empty)
            {
                strErrore = "Nome " + strObbligatorio;
                nomeColonna = "Nome";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Nome " + strObbligatorio, Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }

            if (ChiavePrimaria == null || ChiavePrimaria == string.Empty)
            {
                strErrore = "ChiavePrimaria " + strObbligatorio;
                nomeColonna = "ChiavePrimaria";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "ChiavePrimaria " + strObbligatorio, Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }

            // Lunghezza and Posizione are nullable numbers, so only null is rejected here; their
            // allowed values are checked later.
            if (Lunghezza == null)
            {
                nomeColonna = "Lunghezza";
                strErrore = "La lunghezza non può essere nulla.";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "La lunghezza non può essere nulla.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
            if (Obbligatorio == null || Obbligatorio == string.Empty)
            {
                nomeColonna = "Obbligatorio";
                strErrore = "Il campo obbligatorio non può essere nullo.";
                return false;
            }

            if (Posizione == null)
            {
                nomeColonna = "Posizione";
                strErrore = "Il campo Posizione non può essere nullo.";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Il campo Posizione non può essere nullo.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
            if (Tipo == null || Tipo == string.Empty)
            {
                nomeColonna = "Tipo";
                strErrore = "Il campo Tipo non può essere nullo.";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Il campo Tipo non può essere nullo.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
            if (Univoco == null || Univoco == string.Empty)
            {
                nomeColonna = "Univoco";
                strErrore = "Il campo Univoco non può essere nullo.";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Il campo Univoco non può essere nullo.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
            if (Visibile == null || Visibile == string.Empty)
            {
                nomeColonna = "Visibile";
                strErrore = "Il campo Visibile non può essere nullo.";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Il campo Visibile non può essere nullo.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }

            // The presence checks above guarantee this string is non-null, so Equals cannot throw.
            // Only uppercase S or N pass; lowercase s or any other letter fails.
            if (!Autoincrementante.Equals("S") && (!Autoincrementante.Equals("N")))
            {
                nomeColonna = "Autoincrementante";
                strErrore = "Il campo Autoincrementante ammette i valori S/N";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Il campo Autoincrementante ammette i valori S/N", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }

            if (!ChiavePrimaria.Equals("S") && (!ChiavePrimaria.Equals("N")))
            {
                nomeColonna = "ChiavePrimaria";
                strErrore = "Il campo ChiavePrimaria ammette i valori S/N";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Il campo ChiavePrimaria ammette i valori S/N", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }

            try
            {
                int i = Convert.ToInt32(Lunghezza);

            }
            catch
            {
                nomeColonna = "Lunghezza";
                strErrore = "Il campo Lunghezza deve essere un valore intero";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Il campo Lunghezza deve essere un valore intero", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
            // Metadata is optional; only a non-empty key triggers the database lookup and the two
            // agreement checks below. Example: a column of Tipo A and Lunghezza 50 linked to
            // metadata of Tipo A and Lunghezza 40 fails on Lunghezza.
            if (Metadato != null && !Metadato.Equals(string.Empty))
            {
                DB.Metadato metadatoTabella = DB.Metadato.GetByPk(Metadato);
                if (metadatoTabella == null)
                {
                    nomeColonna = "Metadato";
                    strErrore = "Il valore del Metadato non esiste nella tabella.";
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Il valore del Metadato non esiste nella tabella.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }

                // Type codes must match exactly; for example, a column of Tipo A cannot use
                // metadata of Tipo N.
                if (!Tipo.Equals(metadatoTabella.Tipo))
                {
                    nomeColonna = "Tipo";
                    strErrore = "Il Tipo del metadato non corrisponde al Tipo della riga.";
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Il Tipo del metadato non corrisponde al Tipo della riga.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }
                if (Lunghezza != metadatoTabella.Lunghezza)
                {
                    nomeColonna = "Lunghezza";
                    strErrore = "La lunghezza del metadato non corrisponde alla Lunghezza della riga.";
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "La lunghezza del metadato non corrisponde alla Lunghezza della riga.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }
            }

            if (!Obbligatorio.Equals("S") && (!Obbligatorio.Equals("N")))
            {
                nomeColonna = "Obbligatorio";
                strErrore = "Il campo Obbligatorio ammette i valori S/N";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Il campo Obbligatorio ammette i valori S/N", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
            try
            {
                int i = Convert.ToInt32(Posizione);

            }
            catch
            {
                nomeColonna = "Posizione";
                strErrore = "Il campo Posizione deve essere un valore intero";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Il campo Posizione deve essere un valore intero", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
            // Tipo must be one of the codes Utility.Tipo accepts; the message lists them through
            // ValoriAmmessi.
            if (!Utility.Tipo.IsTipoValido(Tipo))
            {
                nomeColonna = "Tipo";
                strErrore = "Il campo Tipo ammette i valori: " + Utility.Tipo.ValoriAmmessi();
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Il campo Tipo ammette i valori: " + Utility.Tipo.ValoriAmmessi(), Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
            if (!Univoco.Equals("S") && (!Univoco.Equals("N")))
            {
                nomeColonna = "Univoco";
                strErrore = "Il campo Univoco ammette i valori S/N";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Il campo Univoco ammette i valori S/N", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
            if (!Visibile.Equals("S") && (!Visibile.Equals("N")))
            {
                nomeColonna = "Visibile";
                strErrore = "Il campo Visibile ammette i valori S/N";
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Il campo Visibile ammette i valori S/N", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                return false;
            }
            // An autoincrementing column must also be a primary key of Tipo N. For example,
            // Autoincrementante S, ChiavePrimaria S and Tipo N pass, while an autoincrementing
            // alphanumeric key fails.
            if (Autoincrementante == "S")
            {
                if (ChiavePrimaria == "S" && Tipo == "N")
                {
                    //ok
                }
                else
                {
                    nomeColonna = "Visibile";
                    strErrore = "un campo può essere autoincrementante solo se è chiave primaria ed è intero.";
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "un campo può essere autoincrementante solo se è chiave primaria ed è intero.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }
            }
            // Length and default checks come last because they branch on Tipo, which is already
            // validated here; they raise their own messages, so only nomeColonna is set.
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
        /// Enforces the length for each type code: N must be 9, D must be 10 and V must be 0. A
        /// must be 1 to 4000, narrowed to 1 to 256 for a primary key. Other codes pass unchecked.
        /// Alphanumeric failures are raised as Grave, the others as ATTENZIONE. Example: Tipo A,
        /// primary key, Lunghezza 300 fails on the 256 limit before the 4000 check runs.
        /// </summary>
        private bool ValidaLunghezza()
        {
            string NomeMetodo = "ValidaLunghezza";
            string stackTrace = GetChiamante(NomeClasse, NomeMetodo);

            if (Tipo == "N")
            {
                if (Lunghezza != 9)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Campo: " + this.nome + " - La lunghezza per il tipo numerico deve essere 9.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }
            }
            if (Tipo == "D")
            {
                if (Lunghezza != 10)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Campo: " + this.nome + " - La lunghezza per il tipo data deve essere 10.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }
            }
            if (Tipo == "V")
            {
                if (Lunghezza != 0)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Campo: " + this.nome + " - La lunghezza per il tipo decimale deve essere 0.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }
            }
            if (Tipo == "A")
            {
                // ChiavePrimaria is dereferenced here, so this relies on the caller having
                // rejected null.
                if (ChiavePrimaria.Equals("S"))
                {
                    if (Lunghezza < 1 || Lunghezza > 256)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Campo: " + this.nome + " - La lunghezza per il tipo alfanumerico chiave primaria deve essere min 1 e max 256.", Utility.ClsStrutture.enumTipoErrore.Grave);
                        return false;
                    }
                }
                // Also reached by primary keys that passed the 256 check, which always fall inside
                // this wider range too.
                if (Lunghezza < 1 || Lunghezza > 4000)
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Campo: " + this.nome + " - La lunghezza per il tipo alfanumerico deve essere compresa tra 1 e 4000.", Utility.ClsStrutture.enumTipoErrore.Grave);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks that ValDefault parses for the column's type: an Int32 for N, a decimal for V, a
        /// date for D unless it is the literal *, and only non-null for A. Parsing goes through
        /// Convert, so it follows the current culture's number and date formats. Each failure
        /// raises a warning and returns false.
        /// </summary>
        private bool ValidaValoreDefault()
        {
            string NomeMetodo = "ValidaValoreDefault";
            string stackTrace = GetChiamante(NomeClasse, NomeMetodo);

            if (Tipo == "N")
            {
                try
                {
                    // Example: 12 passes, while 12.5 or abc throw FormatException and fail.
                    int i = Convert.ToInt32(ValDefault);
                }
                catch
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Valore di default non corretto per un tipo numerico.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }
            }
            if (Tipo == "V")
            {
                try
                {
                    decimal i = Convert.ToDecimal(ValDefault);
                }
                catch
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Valore di default non corretto per un tipo decimale.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }
            }
            if (Tipo == "D")
            {
                try
                {
                        // A null default throws on Trim inside the try and is reported through the
                        // catch as an incorrect date.
                        if (ValDefault.Trim() != "*")
                        {
                        DateTime data = Convert.ToDateTime(ValDefault);
                        }
                       
                }
                catch
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Valore di default non corretto per un tipo data.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }
            }
            if (Tipo == "A")
            {
                try
                {
                    // An empty string passes; only null is rejected for alphanumeric columns.
                    if (ValDefault == null)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Valore di default obbligatorio per tipo alfanumerico.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                        return false;
                    }
                }
                catch
                {
                    ClsGestioneMessaggi.GeneraErrore(senderPerGestore, stackTrace, "Valore di default non corretto per un tipo data.", Utility.ClsStrutture.enumTipoErrore.ATTENZIONE);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false as soon as the name contains a comma, an opening or closing square
        /// bracket, a single quote or an exclamation mark; any other name, including an empty one,
        /// passes. nome must be non-null.
        /// </summary>
        internal bool ValidaNomeCampo()
        {
            if(nome.Contains(',')) //04/02/2016 evitiamo possibili problemi nella creazione query
                return false;
            if (nome.Contains('['))
                return false;
            if (nome.Contains(']'))
                return false;
            if (nome.Contains('\''))
                return false;
            if (nome.Contains('!'))
                return false;
            return true;
        }
    }
}
