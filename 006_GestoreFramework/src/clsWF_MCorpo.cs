/*
 * Maps rows of DB.WF_Mod_Corpo to bindable objects and back. Static finders wrap the DB layer's
 * queries and turn each record into an instance through GetDB; Insert, Update and Delete rebuild a
 * record from the current properties with ValorizzaRecordByDB and pass it to the DB layer. Flags
 * are "S"/"N" strings on the record side and booleans here, and nullable numbers default to zero.
 * Saving is gated by testPreSalva, which reports the first broken rule through ClsGestioneMessaggi
 * and makes the save return -1. Every public data method catches exceptions, reports them as
 * system errors and returns null, -1 or an empty collection instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using GestoreMessaggi;
using Utility;

namespace GestoreFramework
{
    /// <summary>
    /// One instance holds one body row plus its category links in oCorpo_Cat. Static methods and
    /// validation report through senderStatico, while Insert, Update, Delete and
    /// ValorizzaRecordByDB report through senderPerGestore.
    /// </summary>
    public class clsWF_MCorpo : Cls_Base, INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Combined with each method's name by Cls_Base.GetChiamante to build the caller label
        /// attached to error reports.
        /// </summary>
        private const string NomeClasse = "clsWF_MCorpo";
        /// <summary>
        /// Static, so one value is shared by every instance and every static finder; whatever a
        /// caller stores here becomes the sender of all their error messages.
        /// </summary>
        public static object senderStatico;
        /// <summary>
        /// Backing delegate for PropertyChanged; it is swapped only through the
        /// compare-and-exchange loops in the event accessors.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged = null;
        private EventHandler onAdd = null;

        /// <summary>
        /// Public, so writing the field directly skips the change check and the "codice"
        /// notification that the codice property raises.
        /// </summary>
        public int _codice;
        private int _nRiga;
        private int _CodiceWmt;
        private string _nome;
        private string _descrAtt;
        private string _email;
        private string _codGruppo;
        private Boolean _flgChiusura;
        private Boolean _flgDocuFull;
        private Boolean _flgDistattivo;
        private int _ggStima;
        private int _padreId;
        private Boolean _flgCancPrevTask;
        private Boolean _flgAbiliNote;
        /// <summary>
        /// Unlike the other strings, the constructor leaves this null, and testPreSalva rejects
        /// both null and empty.
        /// </summary>
        private string _wmc_CodiceEmail;
        /// <summary>
        /// created and deleted are plain flags with no notification, and ValorizzaRecordByDB does
        /// not copy them into the record.
        /// </summary>
        private bool _created = false;
        private bool _deleted = false;
        /// <summary>
        /// Category links of this row. The collection overload of GetDB fills it from
        /// DB.WF_Mod_Corpo_Categorie, and testPreSalva checks it for duplicate codiceTp values.
        /// </summary>
        public List<clsWF_MCorpo_Categorie> oCorpo_Cat = null;
        /// <summary>
        /// Filled by Clone with copies of the oCorpo_Cat items; nothing else in this class writes
        /// it.
        /// </summary>
        public List<clsWF_MCorpo_Categorie> oCorpo_CatClone = new List<clsWF_MCorpo_Categorie>();

        /// <summary>
        /// Strings start empty so testPreSalva can call Length on them without a null check. A
        /// fresh instance fails validation until nome, email, wmc_CodiceEmail and codGruppo are
        /// set.
        /// </summary>
        public clsWF_MCorpo()
        {
            _codGruppo = "";
            _codice = 0;
            _CodiceWmt = 0;
            _nome = "";
            _descrAtt = "";
            _email = "";
            _flgAbiliNote = false;
            _flgCancPrevTask = false;
            _flgDistattivo = false;
            _flgChiusura = false;
            _flgDocuFull = false;
            _ggStima = 0;
            _padreId = 0;
            _nRiga = 0;
            oCorpo_Cat = new List<clsWF_MCorpo_Categorie>();
        }

        /// <summary>
        /// Subscribing and unsubscribing never lose a concurrent change, because each accessor
        /// retries until its swap is based on the latest delegate.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler prev = this.propertyChanged;
                PropertyChangedEventHandler comb;
                do
                {
                    comb = prev;
                    PropertyChangedEventHandler newv = (PropertyChangedEventHandler)Delegate.Combine(comb, value);
                    // CompareExchange stores newv only if the field still holds comb, and it
                    // returns the value it found; a different value means another thread changed
                    // the list in between, so the loop rebuilds from that value.
                    prev = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newv, comb);
                } while (prev != comb);
            }
            // Delegate.Remove drops the last occurrence of value; removing a handler that was
            // never added leaves the list as it was.
            remove
            {
                PropertyChangedEventHandler prev = this.propertyChanged;
                PropertyChangedEventHandler comb;
                do
                {
                    comb = prev;
                    PropertyChangedEventHandler newv = (PropertyChangedEventHandler)Delegate.Remove(comb, value);
                    prev = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, newv, comb);
                } while (prev != comb);
            }
        }

        /// <summary>
        /// Uses this instance as sender and does nothing when no handler is subscribed.
        /// </summary>
        protected void OnPropertyChanged(string PropertyName)
        {
            if (this.propertyChanged != null) this.propertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }

        /// <summary>
        /// Same lock-free combine and remove pattern as PropertyChanged, applied to the onAdd
        /// delegate.
        /// </summary>
        public event EventHandler OnAdd
        {
            add
            {
                EventHandler prev = this.onAdd;
                EventHandler comb;
                do
                {
                    comb = prev;
                    EventHandler newv = (EventHandler)Delegate.Combine(comb, value);
                    prev = System.Threading.Interlocked.CompareExchange(ref this.onAdd, newv, comb);
                } while (prev != comb);
            }
            remove
            {
                EventHandler prev = this.onAdd;
                EventHandler comb;
                do
                {
                    comb = prev;
                    EventHandler newv = (EventHandler)Delegate.Remove(comb, value);
                    prev = System.Threading.Interlocked.CompareExchange(ref this.onAdd, newv, comb);
                } while (prev != comb);
            }
        }
        /// <summary>
        /// Raises OnAdd with this instance as sender and null arguments, only when at least one
        /// handler is subscribed.
        /// </summary>
        public void Add(clsWF_MCorpo_Categorie item)
        {
            if (this.onAdd != null)
            {
                this.onAdd(this, null);
            }
        }

        #region Proprietà
        public bool created
        {
            get { return _created; }
            set { _created = value; }
        }
        public bool deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        /// <summary>
        /// Compares against the current value and notifies only on a real change, e.g. setting 5
        /// when codice is already 5 raises nothing.
        /// </summary>
        public int codice
        {
            get
            {
                return _codice;
            }
            set
            {
                if (!(value == codice))
                {
                    _codice = value;
                    OnPropertyChanged("codice");
                }
            }
        }

        public int nRiga
        {
            get
            {
                return _nRiga;
            }
            set
            {
                if (!(value == nRiga))
                {
                    _nRiga = value;
                    OnPropertyChanged("nRiga");
                }
            }
        }

        public int CodiceWmt
        {
            get
            {
                return _CodiceWmt;
            }
            set
            {
                if (!(value == CodiceWmt))
                {
                    _CodiceWmt = value;
                    OnPropertyChanged("CodiceWmt");
                }
            }
        }

        /// <summary>
        /// Raises the notification under the name "wmc_nome", not "nome", so listeners must filter
        /// on that string.
        /// </summary>
        public string nome
        {
            get { return _nome; }
            set
            {
                if (value != _nome)
                {
                    _nome = value;
                    OnPropertyChanged("wmc_nome");
                }
            }
        }

        public string descrAtt
        {
            get { return _descrAtt; }
            set
            {
                if (value != _descrAtt)
                {
                    _descrAtt = value;
                    OnPropertyChanged("descrAtt");
                }
            }
        }

        public string email
        {
            get { return _email; }
            set
            {
                if (value != _email)
                {
                    _email = value;
                    OnPropertyChanged("email");
                }
            }
        }

        /// <summary>
        /// Notifies under "CodGruppo" with a capital C, which differs from the property name
        /// codGruppo.
        /// </summary>
        public string codGruppo
        {
            get { return _codGruppo; }
            set
            {
                if (value != _codGruppo)
                {
                    _codGruppo = value;
                    OnPropertyChanged("CodGruppo");
                }
            }
        }

        public Boolean flgChiusura
        {
            get { return _flgChiusura; }
            set
            {
                if (!(value == _flgChiusura))
                {
                    _flgChiusura = value;
                    OnPropertyChanged("flgChiusura");
                }
            }
        }

        public Boolean flgDocuFull
        {
            get { return _flgDocuFull; }
            set
            {
                if (!(value == _flgDocuFull))
                {
                    _flgDocuFull = value;
                    OnPropertyChanged("flgDocuFull");
                }
            }
        }

        public Boolean flgDistattivo
        {
            get { return _flgDistattivo; }
            set
            {
                if (!(value == _flgDistattivo))
                {
                    _flgDistattivo = value;
                    OnPropertyChanged("flgDistattivo");
                }
            }
        }

        public int ggStima
        {
            get
            {
                return _ggStima;
            }
            set
            {
                if (!(value == _ggStima))
                {
                    _ggStima = value;
                    OnPropertyChanged("ggStima");
                }
            }
        }

        /// <summary>
        /// Setting the parent to zero also resets nRiga to zero, and nRiga's own notification fires
        /// before "padreId".
        /// </summary>
        public int padreId
        {
            get { return _padreId; }
            set
            {
                if (!(value == _padreId))
                {
                    _padreId = value;
                    // E.g. padreId changes from 7 to 0 with nRiga 3: nRiga becomes 0 and raises
                    // "nRiga", then "padreId" is raised.
                    if (value == 0)
                        nRiga = value;
                    OnPropertyChanged("padreId");
                }
            }
        }

        /// <summary>
        /// Read-only absolute value of the parent id, for ordering rows by parent, e.g. -5 and 5
        /// both give 5 and 0 gives 0.
        /// </summary>
        public int padreidOrder
        {
            get
            {
                if (_padreId < 0)
                {
                    return _padreId * -1;
                }
                else
                {
                    return _padreId;
                }
            }
        }

        public Boolean flgCancPrevTask
        {
            get { return _flgCancPrevTask; }
            set
            {
                if (!(value == _flgCancPrevTask))
                {
                    _flgCancPrevTask = value;
                    OnPropertyChanged("flgCancPrevTask");
                }
            }
        }

        public Boolean flgAbiliNote
        {
            get { return _flgAbiliNote; }
            set
            {
                if (!(value == _flgAbiliNote))
                {
                    _flgAbiliNote = value;
                    OnPropertyChanged("flgAbiliNote");
                }
            }
        }

        public string wmc_CodiceEmail
        {
            get { return _wmc_CodiceEmail; }
            set
            {
                if (value != _wmc_CodiceEmail)
                {
                    _wmc_CodiceEmail = value;
                    OnPropertyChanged("wmc_CodiceEmail");
                }
            }
        }


        #endregion
        /// <summary>
        /// Looks up one record by key, passing the object straight to the DB layer, and returns
        /// null when it is not found or the lookup throws.
        /// </summary>
        public static clsWF_MCorpo GetByPk_cod(Object Codice)
        {
            const string NomeMetodo = "GetByPK";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.WF_Mod_Corpo db = DB.WF_Mod_Corpo.GetByPk(Codice);
                if (db != null)
                {
                    return GetDB(db);
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return null;
            }
        }

        /// <summary>
        /// Goes through the collection overload of GetDB, so each returned item also has its
        /// category links loaded. The result is null, not an empty list, when nothing is found or
        /// an error occurs.
        /// </summary>
        public static List<clsWF_MCorpo> GetByPk(int Codice)
        {
            const string NomeMetodo = "GetByPK";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.WF_Mod_Corpo_Collection db = DB.WF_Mod_Corpo.GetByPk(Codice);
                if (db != null)
                {
                    return GetDB(db);
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return null;
            }
        }

        /// <summary>
        /// Both arguments are unboxed with (int), so they must hold boxed ints; any other boxed
        /// type throws InvalidCastException, which is reported and turns the result into null.
        /// </summary>
        public static clsWF_MCorpo GetByPk(Object par_wmc_nRiga, Object idTestata)
        {
            const string NomeMetodo = "GetByPK";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.WF_Mod_Corpo db = DB.WF_Mod_Corpo.GetByPk((int)par_wmc_nRiga, (int)idTestata);
                if (db != null)
                {
                    return GetDB(db);
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return null;
            }
        }

        /// <summary>
        /// Builds one instance from a record. Unlike the collection overload it does not load
        /// category links, so oCorpo_Cat stays empty.
        /// </summary>
        public static clsWF_MCorpo GetDB(DB.WF_Mod_Corpo db)
        {
            const string NomeMetodo = "GetDB";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                clsWF_MCorpo Oggetto = new clsWF_MCorpo();
                // Nullable numbers and the group code fall back to 0 and "", while descrAtt,
                // email, nome and wmc_CodiceEmail are copied as they are.
                Oggetto.codGruppo = db.wmc_CodGruppo ?? "";
                Oggetto.codice = db.wmc_codice ?? 0;
                Oggetto.CodiceWmt = db.wmc_CodiceWmt ?? 0;
                Oggetto.descrAtt = db.wmc_descrAtt;
                Oggetto.email = db.wmc_email;
                // Only the first character of each flag is tested, so any value starting with 'S'
                // means true. An empty flag string makes the indexing throw, and the catch then
                // returns null for the whole object.
                Oggetto.flgAbiliNote = db.wmc_flgAbiliNote[0] == 'S' ? true : false;
                Oggetto.flgCancPrevTask = db.wmc_flgCancPrevTask[0] == 'S' ? true : false;
                Oggetto.flgDistattivo = db.wmc_flgDistattivo[0] == 'S' ? true : false;
                Oggetto.flgChiusura = db.wmc_flgChiusura[0] == 'S' ? true : false;
                Oggetto.flgDocuFull = db.wmc_flgDocuFull[0] == 'S' ? true : false;
                Oggetto.ggStima = db.wmc_ggStima ?? 0;
                Oggetto.nRiga = db.wmc_nRiga ?? 0;
                Oggetto.padreId = db.wmc_padreId ?? 0;
                Oggetto.nome = db.wmc_nome;
                Oggetto.wmc_CodiceEmail = db.wmc_CodiceEmail;
                return Oggetto;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return null;
            }
        }

        /// <summary>
        /// Maps every record of the collection and attaches its category links. A failure on any
        /// row discards the whole list and returns null.
        /// </summary>
        private static List<clsWF_MCorpo> GetDB(DB.WF_Mod_Corpo_Collection db)
        {
            const string NomeMetodo = "GetDB";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                List<clsWF_MCorpo> listaRisultati = new List<clsWF_MCorpo>();
                foreach (DB.WF_Mod_Corpo pezzoDB in db)
                {
                    clsWF_MCorpo Oggetto = new clsWF_MCorpo();
                    Oggetto.codGruppo = pezzoDB.wmc_CodGruppo ?? "";
                    Oggetto.codice = pezzoDB.wmc_codice ?? 0;
                    Oggetto.CodiceWmt = pezzoDB.wmc_CodiceWmt ?? 0;
                    Oggetto.descrAtt = pezzoDB.wmc_descrAtt;
                    Oggetto.email = pezzoDB.wmc_email;
                    // Here a flag is true only when its whole text equals "S", a stricter test
                    // than the first-character check in the single-record overload.
                    Oggetto.flgAbiliNote = pezzoDB.wmc_flgAbiliNote.ToString() == "S" ? true : false;
                    Oggetto.flgCancPrevTask = pezzoDB.wmc_flgCancPrevTask.ToString() == "S" ? true : false;
                    Oggetto.flgDistattivo = pezzoDB.wmc_flgDistattivo.ToString() == "S" ? true : false;
                    Oggetto.flgChiusura = pezzoDB.wmc_flgChiusura.ToString() == "S" ? true : false;
                    Oggetto.flgDocuFull = pezzoDB.wmc_flgDocuFull.ToString() == "S" ? true : false;
                    Oggetto.ggStima = pezzoDB.wmc_ggStima ?? 0;
                    Oggetto.nRiga = pezzoDB.wmc_nRiga ?? 0;
                    Oggetto.padreId = pezzoDB.wmc_padreId ?? 0;
                    Oggetto.nome = pezzoDB.wmc_nome;
                    Oggetto.wmc_CodiceEmail = pezzoDB.wmc_CodiceEmail;
                    // One category query per body row, keyed by the row's codice; each link's
                    // flgObblig follows the same exact "S" test.
                    DB.WF_Mod_Corpo_Categorie_Collection corpoCat = DB.WF_Mod_Corpo_Categorie.GetByPk(Oggetto.codice);
                    if (corpoCat != null)
                    {
                        foreach (DB.WF_Mod_Corpo_Categorie recCat in corpoCat)
                        {
                            clsWF_MCorpo_Categorie recoCat = new clsWF_MCorpo_Categorie();
                            recoCat.codiceTp = recCat.wmg_codiceTp ?? 0;
                            recoCat.codiceWmc = recCat.wmg_codiceWmc ?? 0;
                            recoCat.flgObblig = recCat.wmg_flgObblig.ToString() == "S" ? true : false;
                            Oggetto.oCorpo_Cat.Add(recoCat);
                        }
                    }
                    listaRisultati.Add(Oggetto);
                }
                return listaRisultati;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return null;
            }
        }

        /// <summary>
        /// Validates, assigns a new key, then inserts. The result is -1 when validation fails or
        /// any step throws; otherwise it is what the DB layer's Insert returns.
        /// </summary>
        public Int32 Insert()
        {
            const string NomeMetodo = "Insert";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                if (!testPreSalva())
                    return -1;

                // The key is one more than the current maximum, e.g. a highest stored code of 41
                // gives 42. The property setter raises "codice" before the insert runs.
                codice = DB.WF_Mod_Corpo.GetMax() + 1;

                DB.WF_Mod_Corpo _Oggetto = ValorizzaRecordByDB();
                return _Oggetto.Insert();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return -1;
            }
        }

        /// <summary>
        /// Same validation as Insert, but keeps the current codice, so the record passed to the DB
        /// layer carries the key this object already has.
        /// </summary>
        public Int32 Update()
        {
            const string NomeMetodo = "Update";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                if (!testPreSalva())
                    return -1;
                DB.WF_Mod_Corpo _Oggetto = ValorizzaRecordByDB();
                return _Oggetto.Update();
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return -1;
            }
        }

        /// <summary>
        /// Gated only by ValidaCancellazione, not by testPreDelete, so the usage check in
        /// testPreDelete applies only to callers that invoke it themselves.
        /// </summary>
        public Int32 Delete()
        {
            const string NomeMetodo = "Delete";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                if (ValidaCancellazione())
                {
                    // The full record is rebuilt, not just the key, so a failure while mapping the
                    // fields also stops the delete and ends in -1.
                    DB.WF_Mod_Corpo _Oggetto = ValorizzaRecordByDB();
                    return _Oggetto.Delete();
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return -1;
            }
        }

        /// <summary>
        /// Inverse of GetDB: booleans become "S" or "N" and the numbers are written as they are.
        /// Category links, created and deleted are not part of the record. It returns null when
        /// mapping throws.
        /// </summary>
        public DB.WF_Mod_Corpo ValorizzaRecordByDB()
        {
            const string NomeMetodo = "ValorizzaRecordByDB";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);

            try
            {
                DB.WF_Mod_Corpo Trovato = new DB.WF_Mod_Corpo();
                Trovato.wmc_CodGruppo = codGruppo;
                Trovato.wmc_codice = codice;
                Trovato.wmc_CodiceWmt = CodiceWmt;
                Trovato.wmc_descrAtt = descrAtt;
                Trovato.wmc_email = email;
                Trovato.wmc_flgAbiliNote = flgAbiliNote == true ? "S" : "N";
                Trovato.wmc_flgCancPrevTask = flgCancPrevTask == true ? "S" : "N";
                Trovato.wmc_flgDistattivo = flgDistattivo == true ? "S" : "N";
                Trovato.wmc_flgChiusura = flgChiusura == true ? "S" : "N";
                Trovato.wmc_flgDocuFull = flgDocuFull == true ? "S" : "N";
                Trovato.wmc_ggStima = ggStima;
                Trovato.wmc_nRiga = nRiga;
                Trovato.wmc_padreId = padreId;
                // ToString on nome throws when nome is null; the catch reports it and returns
                // null, and the caller then fails and returns -1.
                Trovato.wmc_nome = nome.ToString();
                Trovato.wmc_CodiceEmail = wmc_CodiceEmail;
                return Trovato;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderPerGestore, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return null;
            }
        }

        /// <summary>
        /// Creates the category list only when it is null and keeps an existing list with its
        /// contents.
        /// </summary>
        public void corpoCategoria_Nuovo()
        {
            if (oCorpo_Cat == null)
            {
                oCorpo_Cat = new List<clsWF_MCorpo_Categorie>();
            }
        }


        #region AvviaBDK

        /// <summary>
        /// Refuses deletion when at least one ClsWF_Attivita refers to this codice, showing a
        /// message that suggests disabling the activity instead; otherwise it returns true.
        /// </summary>
        internal bool testPreDelete()
        {
            ClsWF_Attivita_Collection attivita = ClsWF_Attivita.GetBywmc_codice(_codice);
            if (attivita != null && attivita.Count > 0)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, "testPreDelete", "Attenzione l'attività è stata utilizzata all'interno dei workFlow. " + Environment.NewLine + "Non è cancellabile." + Environment.NewLine + "E' possibile disabilitare tale attività.", ClsStrutture.enumTipoErrore.Ok);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so the user sees one message
        /// at a time. The order is name, e-mail, e-mail type, duplicate categories, self-parent,
        /// then group.
        /// </summary>
        internal bool testPreSalva()
        {
            // Calls Length directly, so a null nome or email, possible after GetDB copies a null
            // column, throws here instead of producing a message.
            if (_nome.Length == 0)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico , "testPreSalvaRiga", "Nome attività obbligatorio!", ClsStrutture.enumTipoErrore.Ok);
                return false;
            }

            if (_email.Length == 0)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico , "testPreSalvaRiga", "Indirizzo E-mail obbligatorio!", ClsStrutture.enumTipoErrore.Ok);
                return false;
            }

            if (wmc_CodiceEmail == null || wmc_CodiceEmail.Length == 0)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico , "testPreSalvaRiga", "Tipo e-mail non specificato!", ClsStrutture.enumTipoErrore.Ok);
                return false;
            }

            if (oCorpo_Cat != null)
            {
                List<clsWF_MCorpo_Categorie> filtra;
                foreach (clsWF_MCorpo_Categorie x in oCorpo_Cat)
                {
                    // Finds a duplicate by counting matches for each item, e.g. codiceTp values 3,
                    // 7, 3 give two matches for 3, so saving is refused.
                    filtra = oCorpo_Cat.FindAll(item => item.codiceTp == x.codiceTp);
                    if (filtra != null && filtra.Count > 1)
                    {
                        ClsGestioneMessaggi.GeneraErrore(senderStatico, "testPreSalvaRiga", "Attenzione categoria duplicata nell'elenco delle categorie associate al task!", ClsStrutture.enumTipoErrore.Ok);
                        return false;
                    }
                }
            }

            // A row may not be its own parent, e.g. codice 12 with padreId 12 is refused. Zero is
            // allowed to equal zero, because a new row has codice 0 until Insert assigns its key.
            if (_codice == _padreId && _codice != 0)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, "testPreSalvaRiga", "Impossibile assegnare come padre l'elemento selezionato!", ClsStrutture.enumTipoErrore.Ok);
                return false;
            }

            // Trim makes a group code of only spaces count as missing.
            if (_codGruppo.Trim().Length == 0)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, "testPreSalvaRiga", "Nessun gruppo utenti impostato!!", ClsStrutture.enumTipoErrore.Ok);
                return false;
            }
            return true;
        }

        #endregion


        /// <summary>
        /// Always returns true, so Delete proceeds to the DB layer whenever mapping succeeds.
        /// </summary>
        public bool ValidaCancellazione()
        {
            return true;
        }

        /// <summary>
        /// Maps every record through the single-record GetDB, so items have no category links. On
        /// error it returns whatever was collected so far, never null.
        /// </summary>
        public static clsWF_MCorpo_Collection GetAll()
        {
            const string NomeMetodo = "GetAll";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            clsWF_MCorpo_Collection listaRisultati = new clsWF_MCorpo_Collection();
            try
            {
                DB.WF_Mod_Corpo_Collection listaTrovati = DB.WF_Mod_Corpo.GetAllCollection();
                if (listaTrovati != null)
                {
                    foreach (DB.WF_Mod_Corpo trovato in listaTrovati)
                    {
                        // A record whose mapping fails is still added, as a null entry, because
                        // GetDB returns null and the loop does not check for it.
                        listaRisultati.Add(GetDB(trovato));
                    }
                }
                return listaRisultati;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return listaRisultati;
            }
        }


        /// <summary>
        /// Same mapping as GetAll, limited to the records the DB layer returns for the given
        /// idFlusso.
        /// </summary>
        public static clsWF_MCorpo_Collection GetAll(int idFlusso)
        {
            const string NomeMetodo = "GetAll";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            clsWF_MCorpo_Collection listaRisultati = new clsWF_MCorpo_Collection();
            try
            {
                DB.WF_Mod_Corpo_Collection listaTrovati = DB.WF_Mod_Corpo.GetAllCollectionTaskAttivi(idFlusso);
                if (listaTrovati != null)
                {
                    foreach (DB.WF_Mod_Corpo trovato in listaTrovati)
                    {
                        listaRisultati.Add(GetDB(trovato));
                    }
                }
                return listaRisultati;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return listaRisultati;
            }
        }

        /// <summary>
        /// Returns the records whose e-mail type matches codEmail, with the same empty-on-nothing
        /// behaviour as GetAll.
        /// </summary>
        public static clsWF_MCorpo_Collection GetAllByCodiceEmail(string codEmail)
        {
            const string NomeMetodo = "GetAllByCodiceEmail";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            clsWF_MCorpo_Collection listaRisultati = new clsWF_MCorpo_Collection();
            try
            {
                DB.WF_Mod_Corpo_Collection listaTrovati = DB.WF_Mod_Corpo.GetAllByCodiceEmail(codEmail);
                if (listaTrovati != null)
                {
                    foreach (DB.WF_Mod_Corpo trovato in listaTrovati)
                    {
                        listaRisultati.Add(GetDB(trovato));
                    }
                }
                return listaRisultati;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return listaRisultati;
            }
        }
        

        /// <summary>
        /// Filters by the current ClsFramework.Login through the DB layer. Errors are reported with
        /// the method name "GetAll".
        /// </summary>
        public static clsWF_MCorpo_Collection GetAll_Attivita_LibereAttive()
        {
            const string NomeMetodo = "GetAll";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            clsWF_MCorpo_Collection listaRisultati = new clsWF_MCorpo_Collection();
            try
            {
                DB.WF_Mod_Corpo_Collection listaTrovati = DB.WF_Mod_Corpo.GetAllCollectionTaskAttiviVisibili(ClsFramework.Login);
                if (listaTrovati != null)
                {
                    foreach (DB.WF_Mod_Corpo trovato in listaTrovati)
                    {
                        listaRisultati.Add(GetDB(trovato));
                    }
                }
                return listaRisultati;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return listaRisultati;
            }
        }

        /// <summary>
        /// Returns the first activity for the given header, or null; idTestata must hold a boxed
        /// int for the cast to succeed.
        /// </summary>
        public static clsWF_MCorpo GetPrimaAttivitaByPk(Object idTestata)
        {
            const string NomeMetodo = "GetPrimaAttivitaByPk";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            try
            {
                DB.WF_Mod_Corpo db = DB.WF_Mod_Corpo.GetPrimaAttivitaByPk((int)idTestata);
                if (db != null)
                {
                    return GetDB(db);
                }
                return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return null;
            }
        }

        /// <summary>
        /// Both ids are passed to the DB layer as objects, without a cast. Errors are reported with
        /// the label "GetPrimaAttivitaByPk".
        /// </summary>
        public static clsWF_MCorpo_Collection GetAttivitaSuccessive(Object idTestata, Object idPadre)
        {
            const string NomeMetodo = "GetPrimaAttivitaByPk";
            string Chiamante = Cls_Base.GetChiamante(NomeClasse, NomeMetodo);
            clsWF_MCorpo_Collection listaRisultati = new clsWF_MCorpo_Collection();
            try
            {
                DB.WF_Mod_Corpo_Collection listaTrovati = DB.WF_Mod_Corpo.GetAttivitaSuccessiva(idTestata,idPadre);
                if (listaTrovati != null)
                {
                    foreach (DB.WF_Mod_Corpo trovato in listaTrovati)
                    {
                        listaRisultati.Add(GetDB(trovato));
                    }
                }
                return listaRisultati;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(senderStatico, Chiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Sistema);
                return listaRisultati;
            }
        }


        #region altri metodi
        /// <summary>
        /// MemberwiseClone copies field values, so the clone shares the original's oCorpo_Cat and
        /// oCorpo_CatClone list objects and its event handlers. The instance created on the next
        /// line is replaced straight away.
        /// </summary>
        public object Clone()
        {
            clsWF_MCorpo _clone = (clsWF_MCorpo)this.MemberwiseClone();
            clsWF_MCorpo Clone = new clsWF_MCorpo();
            Clone = _clone;
            // Because the list is shared, clearing and refilling oCorpo_CatClone here also changes
            // the original's oCorpo_CatClone.
            Clone.oCorpo_CatClone.Clear();
            if (Clone.oCorpo_Cat != null && Clone.oCorpo_Cat.Count > 0)
            {
                // Each category item supplies its own Clone, which returns object, so every copy
                // is cast back before it is stored.
                List<object> CorpoCatClone = Clone.oCorpo_Cat.Select(c => c.Clone()).ToList();
                Clone.oCorpo_CatClone.Clear();
                foreach (object pezzo in CorpoCatClone)
                {
                    Clone.oCorpo_CatClone.Add((clsWF_MCorpo_Categorie)pezzo);
                }
            }
            return Clone;
        }
        #endregion
    }

    /// <summary>
    /// List of bodies returned by the GetAll-family finders, with an extra counter for paginated
    /// queries.
    /// </summary>
    [Serializable()]
    public class clsWF_MCorpo_Collection : System.Collections.Generic.List<clsWF_MCorpo>
    {
        private int _totaleRighePerPaginazione = 0;
        public clsWF_MCorpo_Collection()
            : base()
        { }

        /// <summary>
        /// Plain stored value, independent of Count; it stays 0 unless a caller sets it.
        /// </summary>
        public int TotaleRighePerPaginazione
        {
            get
            {
                return _totaleRighePerPaginazione;
            }
            set
            {
                _totaleRighePerPaginazione = value;
            }
        }
    }

}
