/*
 * Represents one field of a base table and maps it to and from the DB layer's DB.CampiTabella
 * record. Each field carries its code, position, name, type, length, a set of flags kept as
 * strings, and the name of a linked business-object field. Static lookups read records through
 * DB.CampiTabella and convert each one with GetDB. Insert, Update and Delete first validate, then
 * build a full DB record with ValorizzaRecordByDB and call the matching method on it. The
 * conversion, save and lookup methods each catch their own exceptions, report them as blocking
 * errors through ClsGestioneMessaggi, and return null, -1 or the list built so far instead of
 * throwing.
 */
using System;
using Utility;
using GestoreMessaggi;

namespace GestoreFramework
{
    public class ClsCampiTabella : Cls_Base
    {
        private const string NomeClasse = "ClsCampiTabella";

        #region proprietà statiche
        /// <summary>
        /// Shared by every instance and used as the error-report sender by the static methods
        /// (GetDB, GetByPk, GetAll, GetAllByCodTabella), which have no instance to take
        /// senderPerGestore from. It is a public field that the caller assigns.
        /// </summary>
        public static object senderStatico;
        #endregion
        #region proprietà private

        /// <summary>
        /// The backing fields mirror one to one the columns copied in GetDB and
        /// ValorizzaRecordByDB. Yes/no-style columns such as ChiavePrimaria or Visibile are kept as
        /// the strings read, with no conversion to bool.
        /// </summary>
        private int _CodTabella;
        private int _CodCampo;
        private int _Posizione;
        private string _Nome;
        private string _Tipo;
        /// <summary>
        /// Int16 matches the DB record's Lunghezza, whose .Value is assigned directly in GetDB.
        /// </summary>
        private Int16 _Lunghezza;
        private string _ChiavePrimaria;
        private string _ValDefault;
        private string _Univoco;
        private string _Obbligatorio;
        private string _Visibile;
        private string _Autoincrementante;
        private string _Metadato;
        private string _CampoOggettoBus;
        #endregion

        #region costruttori

        /// <summary>
        /// Instances created by GetDB use this constructor, so they carry no sender passed by the
        /// caller.
        /// </summary>
        public ClsCampiTabella()
        {

        }

        /// <summary>
        /// The sender given here goes to the Cls_Base constructor. The instance methods report
        /// errors with the inherited senderPerGestore.
        /// </summary>
        public ClsCampiTabella(object senderPerGestore)
            : base(senderPerGestore)
        {

        }
        #endregion

        /// <summary>
        /// codice della tabella di base
        /// </summary>
        public int CodTabella
        {
            // Together with CodCampo, this is the pair GetByPk looks records up by.
            get { return _CodTabella; }
            set { _CodTabella = value; }
        }

        /// <summary>
        /// Codice del campo nella tabella di base, è una chiave primaria
        /// </summary>
        public int CodCampo
        {
            get { return _CodCampo; }
            set { _CodCampo = value; }
        }

        /// <summary>
        /// Posizione all'interno della tabella di base
        /// </summary>
        public int Posizione
        {
            get { return _Posizione; }
            set { _Posizione = value; }
        }    

        /// <summary>
        /// Nome del campo
        /// </summary>
        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }

        /// <summary>
        /// Tipo del campo
        /// </summary>
        public string Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        /// <summary>
        /// Lunghezza del campo
        /// </summary>
        public Int16 Lunghezza
        {
            get { return _Lunghezza; }
            set { _Lunghezza = value; }
        }

        /// <summary>
        /// Indica se è un campo chiave primaria
        /// </summary>
        public string ChiavePrimaria
        {
            get { return _ChiavePrimaria; }
            set { _ChiavePrimaria = value; }
        }

        /// <summary>
        /// Indica il valore di default del campo
        /// </summary>
        public string ValDefault
        {
            get { return _ValDefault; }
            set { _ValDefault = value; }
        }

        /// <summary>
        /// Indica se il campo è univoco
        /// </summary>
        public string Univoco
        {
            get { return _Univoco; }
            set { _Univoco = value; }
        }

        /// <summary>
        /// Indica se il campo è obbligatorio
        /// </summary>
        public string Obbligatorio
        {
            get { return _Obbligatorio; }
            set { _Obbligatorio = value; }
        }

        /// <summary>
        /// Indica se il campo è visibile
        /// </summary>
        public string Visibile
        {
            get { return _Visibile; }
            set { _Visibile = value; }
        }

        /// <summary>
        /// Indica se il campo è autoincrementante
        /// </summary>
        public string Autoincrementante
        {
            get { return _Autoincrementante; }
            set { _Autoincrementante = value; }
        }

        /// <summary>
        /// Indica se il campo ha un metadato associato
        /// </summary>
        public string Metadato
        {
            get { return _Metadato; }
            set { _Metadato = value; }
        }

        /// <summary>
        /// Nome del campo collegato col BUS oggetti
        /// </summary>
        public string CampoOggettoBus 
        {
            get { return _CampoOggettoBus; }
            set { _CampoOggettoBus = value; }
        }

        #region funzioni gestione DB


        /// <summary>
        /// Converts one DB.CampiTabella into a new ClsCampiTabella. The four numeric columns are
        /// nullable on the DB side and read with .Value, so a row with any of them null throws. The
        /// catch logs that as a blocking error, and the method returns null rather than a partly
        /// filled object.
        /// </summary>
        public static ClsCampiTabella GetDB(DB.CampiTabella db)
        {
            string metodo = "GetDB";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, metodo);
            try
            {
                return new ClsCampiTabella
                {
                    CodTabella = db.CodTabella.Value,
                    CodCampo = db.CodCampo.Value,
                    Posizione = db.Posizione.Value,
                    Nome = db.Nome,
                    Tipo = db.Tipo,
                    Lunghezza = db.Lunghezza.Value,
                    ChiavePrimaria = db.ChiavePrimaria,
                    ValDefault = db.ValDefault,
                    Univoco = db.Univoco,
                    Obbligatorio = db.Obbligatorio,
                    Visibile = db.Visibile,
                    Autoincrementante = db.Autoincrementante,
                    Metadato = db.Metadato,
                    CampoOggettoBus = db.CampoOggettoBus
                };
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Blocco);
                return null;
            }
        }

        /// <summary>
        /// Builds the reverse mapping: a DB.CampiTabella holding all fourteen properties of this
        /// instance. Insert, Update and Delete all go through it, so every column is handed to the
        /// DB layer whatever the operation.
        /// </summary>
        public DB.CampiTabella ValorizzaRecordByDB()
        {
            string metodo = "ValorizzaRecordByDB";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, metodo);
            try
            {
                return new DB.CampiTabella
                {
                    CodTabella = this.CodTabella,
                    CodCampo = this.CodCampo,
                    Posizione = this.Posizione,
                    Nome = this.Nome,
                    Tipo = this.Tipo,
                    Lunghezza = this.Lunghezza,
                    ChiavePrimaria = this.ChiavePrimaria,
                    ValDefault = this.ValDefault,
                    Univoco = this.Univoco,
                    Obbligatorio = this.Obbligatorio,
                    Visibile = this.Visibile,
                    Autoincrementante = this.Autoincrementante,
                    Metadato = this.Metadato,
                    CampoOggettoBus = this.CampoOggettoBus
                };
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Blocco);
                // If this returned null, Insert, Update and Delete would throw on the null record
                // and return -1 from their own catch, logging a second error.
                return null;
            }
        }
        #endregion

        #region verifiche pre inserimento
        private bool Valida()
        {
            return true;
        }

        private bool ValidaCancellazione()
        {
            return true;
        }

        #endregion
        #region funzioni di insert, update e delete

        /// <summary>
        /// Returns whatever DB.CampiTabella.Insert returns. It returns -1 when validation refuses
        /// the object or when any step throws, and the exception is logged before returning.
        /// </summary>
        public int Insert()
        {
            string metodo = "Insert";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, metodo);
            try
            {
                // Validation comes before the DB record is built, so a refused object never
                // reaches the DB layer.
                if(!Valida())
                    return -1;
                //Aggiungo la tabella di base 
                DB.CampiTabella TabellaDaInserire = this.ValorizzaRecordByDB();

                return TabellaDaInserire.Insert();
            }            
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Blocco);
                return -1;
            }
        }

        /// <summary>
        /// Same flow as Insert but calls the DB record's Update. Here -1 marks both a validation
        /// refusal and a logged exception, so callers cannot tell the two apart from the value.
        /// </summary>
        public int Update()
        {
            string metodo = "Update";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, metodo);
            try
            {
                if (!Valida())
                    return -1;

                //Aggiorna la tabella di base 
                DB.CampiTabella TabellaDaAggiornare = this.ValorizzaRecordByDB();
                return TabellaDaAggiornare.Update();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Blocco);
                return -1;
            }
        }

        /// <summary>
        /// Checks ValidaCancellazione instead of Valida, then deletes by handing the DB layer a
        /// full record built from this instance. The DB result is passed through unchanged.
        /// </summary>
        public int Delete()
        {
            string metodo = "Delete";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, metodo);
            try
            {
                if (ValidaCancellazione())
                {
                    DB.CampiTabella TabellaDaEliminare = this.ValorizzaRecordByDB();
                    int resto = TabellaDaEliminare.Delete();
                    return resto;
                }
                else
                    return -1;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Blocco);
                return -1;
            }
        }
        #endregion

        #region funzioni di get
        /// <summary>
        /// Looks up one field by table code and field code and converts it with GetDB. Null comes
        /// back when no row exists, after a logged exception, and also when GetDB itself fails on a
        /// null numeric column.
        /// </summary>
        public static ClsCampiTabella GetByPk(int codTab, int codCampo)
        {
            string metodo = "GetByPK";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, metodo);
            try
            {
                DB.CampiTabella TabellaTrovata = DB.CampiTabella.GetByPk(codTab, codCampo);
                if (TabellaTrovata != null)
                {

                    ClsCampiTabella TabellaPerRitornare = GetDB(TabellaTrovata);
                    return TabellaPerRitornare;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Blocco);
                return null;
            }
        }

        /// <summary>
        /// The result list is created before the try so that the catch can return it. On an
        /// exception the caller receives the items converted up to that point, never null.
        /// </summary>
        public static ClsCampiTabella_Collection GetAll()
        {
            string metodo = "GetAll";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, metodo);
            ClsCampiTabella_Collection TabellePerRitornare = new ClsCampiTabella_Collection();
            try
            {
                DB.CampiTabella_Collection TabelleTrovate = DB.CampiTabella.GetAllCollection();
                if (TabelleTrovate != null)
                {

                    foreach (DB.CampiTabella t in TabelleTrovate)
                    {
                        // GetDB returns null for a row it cannot convert, and that null is added
                        // as is, so the list can hold null entries.
                        TabellePerRitornare.Add(GetDB(t));
                    }
                }
                return TabellePerRitornare;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Blocco);
                return TabellePerRitornare;
            }
        }

        /// <summary>
        /// Same pattern as GetAll but restricted to the fields of one table through
        /// DB.CampiTabella.GetByCodice. An empty list means either that the table has no fields or
        /// that it failed early.
        /// </summary>
        public static ClsCampiTabella_Collection GetAllByCodTabella(int codtabella)
        {
            string metodo = "GetAll";
            string chiamante = Cls_Base.GetChiamante(NomeClasse, metodo);
            ClsCampiTabella_Collection TabellePerRitornare = new ClsCampiTabella_Collection();
            try
            {
                DB.CampiTabella_Collection TabelleTrovate = DB.CampiTabella.GetByCodice(codtabella);
                if (TabelleTrovate != null)
                {
                    
                    foreach (DB.CampiTabella t in TabelleTrovate)
                    {
                        TabellePerRitornare.Add(GetDB(t));
                    }
                }
                return TabellePerRitornare;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Blocco);
                return TabellePerRitornare;
            }
        }


        #endregion
    }
}
