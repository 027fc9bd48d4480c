/*
 * Holds the business-key data of a saved object (most of it inherited from ClsBusSalvataggio) and
 * routes persistence, search and folder operations through a DB.DB_InfoBus built from it. Most
 * instance methods first call MergeGestoreToDB to copy this object's state into a new DB object,
 * set per-call values such as the category code, and then delegate to it. The static Get methods
 * go the other way through MergeDbToGestore. Search and folder methods first call
 * EseguiComponiStringheDaChiaviBus, which turns the principal entry's field/value map into a
 * parameterised "field=@field and ..." condition plus its values, and they touch the database only
 * when that step succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Utility;

namespace GestoreFramework
{
    public class ClsInfoBus : ClsBusSalvataggio
    {
        public string NomeMetodo;
        /// <summary>
        /// Caller-supplied object stored as given by the constructor. Duplica does not carry it
        /// over, so copies have it null.
        /// </summary>
        public object senderPerGestore;
        /// <summary>
        /// Costruttore
        /// </summary>
        public ClsInfoBus(object senderPerGestore)
        {
            this.senderPerGestore = senderPerGestore;
        }

        /// <summary>
        /// Leaves senderPerGestore null. Duplica and MergeDbToGestore use this constructor to
        /// create empty instances before filling them field by field.
        /// </summary>
        public ClsInfoBus(){}

        /// <summary>
        /// Delegates straight to the static DB.DB_InfoBus.ChekCampo. The result depends only on the
        /// field name, not on this object's state.
        /// </summary>
        public bool ChekCampo(string campo)
        {
            DB.DB_InfoBus dbBus = new DB.DB_InfoBus();
            return DB.DB_InfoBus.ChekCampo(campo);
        }

        /// <summary>
        /// The DB object gets this object's merged state plus the category code. Type progressive,
        /// series and register are passed as arguments to the DB call.
        /// </summary>
        public string GetTabellaGestionalePerRecuperoDati(int codCategoria, int progressivoTipo, string serie, string registro)
        {
            DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
            dbBus.CodiceCategoria = codCategoria;
            return dbBus.GetTabellaGestionalePerRecuperoDati(progressivoTipo, serie, registro);
        }

        /// <summary>
        /// Built the same way as GetTabellaGestionalePerRecuperoDati, with the business table name
        /// added for the DB-side check.
        /// </summary>
        public bool ControllaCampiAssociazioneBusinessBusinessFile(int codCategoria, int progressivoTipo, string serie, string registro, string tabellaBus)
        {
            DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
            dbBus.CodiceCategoria = codCategoria;
            return dbBus.ControllaCampiAssociazioneBusinessBusinessFile(progressivoTipo, serie, registro, tabellaBus);
        }
        
        /// <summary>
        /// fa una copia degli oggetti, restituisce true se ha duplicato correttamente
        /// bSoloPrincipale: ==true duplico il solo salvataggio principle
        /// </summary>
        /// <param name="bSoloPrincipale"></param>
        /// <param name="retbusDestinazione"></param>
        /// <returns></returns>
        public bool Duplica(bool bSoloPrincipale, ref ClsInfoBus retbusDestinazione)
        {
            // Any exception is caught and reported as false, and retbusDestinazione may then hold
            // a partly filled copy. For example, an entry whose ListCampiValore is null makes the
            // inner foreach throw.
            try
            {
                retbusDestinazione = new ClsInfoBus();
                retbusDestinazione.AggiornamentoListaCampiDaMappatua = this.AggiornamentoListaCampiDaMappatua;
                retbusDestinazione.AziendaBus = this.AziendaBus;
                retbusDestinazione.CodiceOggetto = this.CodiceOggetto;
                retbusDestinazione.DittaBUS = this.DittaBUS;
                retbusDestinazione.FromXml = this.FromXml;
                retbusDestinazione.Provenienza = this.Provenienza;
                retbusDestinazione.Registro = this.Registro;
                retbusDestinazione.Serie = this.Serie;
                retbusDestinazione.Tipo = this.Tipo;
                retbusDestinazione.TipoOggetto = this.TipoOggetto;
                retbusDestinazione.UtenteBUS = this.UtenteBUS;
                // Both collections start null and are rebuilt only when the source has them. The
                // copy never shares a dictionary or list instance with the source.
                retbusDestinazione.ListCampiCategoriaValore = null;
                if (this.ListCampiCategoriaValore != null)
                {
                    retbusDestinazione.ListCampiCategoriaValore = new Dictionary<string, string>();
                    foreach (KeyValuePair<string, string> kvp in this.ListCampiCategoriaValore)
                    {
                        retbusDestinazione.ListCampiCategoriaValore.Add(kvp.Key, kvp.Value);
                    }
                }

                retbusDestinazione.ListaInfoSalvataggio = null;
                if (this.ListaInfoSalvataggio != null)
                {
                    retbusDestinazione.ListaInfoSalvataggio = new List<ClsInfoSalvataggio>();
                    foreach (ClsInfoSalvataggio infosal in this.ListaInfoSalvataggio)
                    {
                        // With bSoloPrincipale false every entry is copied. With it true only
                        // entries flagged bPrincipale are copied; for example, two secondary
                        // entries plus one principal give a list of one.
                        if ((bSoloPrincipale && infosal.bPrincipale)
                            ||
                            (!bSoloPrincipale))
                        {
                            // Each entry is rebuilt field by field and its key/value pairs are
                            // re-added one at a time. Later edits to the copy's values leave the
                            // source entries untouched.
                            ClsInfoSalvataggio infoDuplicazione = new ClsInfoSalvataggio();
                            infoDuplicazione.bPrincipale = infosal.bPrincipale;
                            infoDuplicazione.ForzaRicerca = infosal.ForzaRicerca;
                            infoDuplicazione.TabellaGestionale = infosal.TabellaGestionale;
                            infoDuplicazione.ListCampiValore = new Dictionary<string, string>();
                            foreach (KeyValuePair<string, string> kvp in infosal.ListCampiValore)
                            {
                                infoDuplicazione.ListCampiValore.Add(kvp.Key, kvp.Value);
                            }
                            retbusDestinazione.ListaInfoSalvataggio.Add(infoDuplicazione);
                        }

                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Metodo per ottenere il primo disponibile per la tipologia di atto. Restituisce il progressivo.
        /// </summary>
        /// <param name="codCategoria"></param>
        /// <param name="serie"></param>
        /// <param name="registro"></param>
        /// <returns></returns>
        public int TrovaProgressivoTipologiaOggetto(int codCategoria, out string serie, out string registro)
        {
            // The DB layer returns the progressive and fills serie and registro through the out
            // parameters, for the category set on the merged object.
            DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
            dbBus.CodiceCategoria = codCategoria;
            return dbBus.TrovaProgressivoTipologiaOggetto(out serie, out registro);

        }

        /// <summary>
        /// Restituisce le categorie di archiviazione
        /// </summary>
        /// <param name="serie"></param>
        /// <param name="registro"></param>
        /// <returns></returns>
        public List<int> GetCategorieArchiviazione(out string serie, out string registro, bool archiviazioneAutomatica, bool ArchiviazioneBarcode, bool bPrimaNota, int? CodiceCategoria)
        {
            // Overloads differ only in defaults: a missing category becomes null and a missing
            // bulk-archiving flag becomes false. All of them end in the seven-argument version.
            return GetCategorieArchiviazione(out serie, out registro, archiviazioneAutomatica, ArchiviazioneBarcode, bPrimaNota, CodiceCategoria, false);
        }

        public List<int> GetCategorieArchiviazione(out string serie, out string registro, bool archiviazioneAutomatica, bool ArchiviazioneBarcode, bool bPrimaNota, int? CodiceCategoria, bool bArchiviazioneMassiva)
        {
            // Only this overload reaches the database, using the merged state of this object.
            DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
            List<int> lstreturn = dbBus.GetCategorieArchiviazione(out serie, out registro, archiviazioneAutomatica, ArchiviazioneBarcode, bPrimaNota, CodiceCategoria, bArchiviazioneMassiva);
            return lstreturn;
        }

        public List<int> GetCategorieArchiviazione(out string serie, out string registro, bool archiviazioneAutomatica, bool ArchiviazioneBarcode, bool bPrimaNota, bool bArchiviazioneMassiva)
        {
            return GetCategorieArchiviazione(out serie, out registro, archiviazioneAutomatica, ArchiviazioneBarcode, bPrimaNota, null, bArchiviazioneMassiva);
        }

        public List<int> GetCategorieArchiviazione(out string serie, out string registro, bool archiviazioneAutomatica, bool ArchiviazioneBarcode, bool bPrimaNota)
        {
            return GetCategorieArchiviazione(out serie, out registro, archiviazioneAutomatica,ArchiviazioneBarcode,bPrimaNota, null, false);
        }

        /// <summary>
        /// Ritorna l'oggetto Informazione Business che rappresenta l'anadrafica principale
        /// </summary>
        /// <param name="idDocumento"></param>
        /// <returns></returns>
        public static ClsInfoBus Get(int idDocumento, int idcategoria)
        {
            // MergeDbToGestore returns a new ClsInfoBus even when the DB lookup yields null, so
            // callers get an empty object rather than null in that case.
            DB.DB_InfoBus dbBus = new DB.DB_InfoBus();
            dbBus = DB.DB_InfoBus.Get(idDocumento, idcategoria);
            return MergeDbToGestore(dbBus);
        }

        public static ClsInfoBus GetByIdFascicolo(int idFascicolo)
        {
            // Same null handling as Get: the result is always an object, empty when nothing is
            // found for the folder id.
            DB.DB_InfoBus dbBus = new DB.DB_InfoBus();
            dbBus = DB.DB_InfoBus.GetByIdFascicolo(idFascicolo);
            return MergeDbToGestore(dbBus);
        }

        public static DataTable GetDt(int idDocumento, int idcategoria)
        {
            DB.DB_InfoBus dbBus = new DB.DB_InfoBus();
            // Returns the DB layer's table directly, with no conversion through MergeDbToGestore.
            return DB.DB_InfoBus.GetDT(idDocumento, idcategoria);
        }

        public bool salva(int idDocumento, int idcategoria, out string errore)
        {
            errore = String.Empty;
            DB.DB_InfoBus dbBus = new DB.DB_InfoBus();
            dbBus = MergeGestoreToDB(this);
            dbBus.CodiceCategoria = idcategoria;
            dbBus.ChiaveRecordCategoria = idDocumento;
            // When the merged object carries no company code, the framework-wide business company
            // is used before saving.
            if (String.IsNullOrEmpty(dbBus.codditt))
                dbBus.codditt = ClsFramework.DittaBusiness;
            return dbBus.Salva(out errore);
        }

        public bool delete(int idDocumento, int idcategoria, out string errore)
        {
            // The record is addressed by category and document key. The merged bus data travels
            // along with them.
            DB.DB_InfoBus dbBus = new DB.DB_InfoBus();
            dbBus = MergeGestoreToDB(this);
            dbBus.CodiceCategoria = idcategoria;
            dbBus.ChiaveRecordCategoria = idDocumento;
            return dbBus.Delete(out errore);
        }

        public bool delete(int idDocumento, int idcategoria, int idBus, out string errore)
        {
            // Same addressing as the other delete overload, with idBus passed to the DB layer to
            // target a specific bus record.
            DB.DB_InfoBus dbBus = new DB.DB_InfoBus();
            dbBus = MergeGestoreToDB(this);
            dbBus.CodiceCategoria = idcategoria;
            dbBus.ChiaveRecordCategoria = idDocumento;
            return dbBus.Delete(idBus, out errore);
        }

        public bool GetFascicoli(out List<int> codiceFascicolo)
        {
            return GetFascicoli(out codiceFascicolo, false);
        }

        public bool GetFascicoli(out List<int> codiceFascicolo, bool bDeletePrimaNota)
        {
            // The out list starts empty, so on any false return the caller receives an empty list,
            // not null.
            codiceFascicolo = new List<int>();
            Dictionary<int, List<int>> lstreturn = new Dictionary<int, List<int>>();
            string ValoriWhere = string.Empty;
            Dictionary<string, string> ListaValoriPrincipaleControllati = new Dictionary<string, string>();
            // The condition is built from the principal entry with company and business-unit
            // fields kept and no table filtering. If composition fails the method returns false
            // without querying.
            if (EseguiComponiStringheDaChiaviBus(string.Empty, false, string.Empty, true, false, out ValoriWhere, out ListaValoriPrincipaleControllati))
            {
                DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
                List<int> lst = new List<int>();

                // bDeletePrimaNota is passed through unchanged. A false answer from the DB check
                // is returned as false and leaves codiceFascicolo empty.
                if (!dbBus.CheckFascicoloAutomaticoAssociato(ValoriWhere, ListaValoriPrincipaleControllati, bDeletePrimaNota, out lst))
                    return false;
                codiceFascicolo = lst;
            }
            else
                return false;

            return true;
        }

        public bool CheckFascicoloAutomaticoAssociato(out int codiceFascicolo, out string DescFascicolo, out bool Temporaneo, out string sError)
        {
            // Outputs are preset to "not found" values: -1, empty description, not temporary, no
            // error. Any early false return leaves them as set here.
            Temporaneo = false;
            sError = string.Empty;
            codiceFascicolo = -1;
            DescFascicolo = "";
                
            string ValoriWhere = string.Empty;
            Dictionary<string, string> ListaValoriPrincipaleControllati = new Dictionary<string, string>();
            if (EseguiComponiStringheDaChiaviBus("", false, "", true, false, out ValoriWhere, out ListaValoriPrincipaleControllati))
            {
                DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
                List<int> lst = new List<int>();

                if (!dbBus.CheckFascicoloAutomaticoAssociato(ValoriWhere, ListaValoriPrincipaleControllati, false, out lst))
                    return false;
                // Exactly one folder per key is expected. Two or more give false with a
                // descriptive error, while zero found gives false with sError still empty.
                if (lst.Count > 1)
                {
                    sError = clsErrori.GetErrorDescription(clsErrori.enumTipoErrore.ErrFascicoliMultipliPerKBus);

                    return false;
                }
                else if (lst.Count == 1)
                {
                    codiceFascicolo = lst[0];
                    // cerco la testata
                    TestaFascicolo testata = TestaFascicolo.GetByPk(codiceFascicolo);

                    // A missing header still counts as success. The code is returned, but the
                    // description and temporary flag keep their defaults.
                    if (testata != null)
                    {
                        DescFascicolo = testata.Descrizione;
                        Temporaneo = testata.Temporaneo;
                    }
                    return true;
                }
            }
            return false;
        }
        
        public bool AddKeyBusToFascicolo(int codiceFascicolo, out string sError)
        {
            sError = string.Empty;
            try
            {
                Dictionary<int, List<int>> lstreturn = new Dictionary<int, List<int>>();
                string ValoriWhere = string.Empty;
                Dictionary<string, string> ListaValoriPrincipaleControllati = new Dictionary<string, string>();
                // Composition works here only as a gate: if it fails, nothing is written and the
                // method falls through to return false. The DB call uses the merged object and the
                // folder code.
                if (EseguiComponiStringheDaChiaviBus(string.Empty, false, string.Empty, true, false, out ValoriWhere, out ListaValoriPrincipaleControllati))
                {
                    DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
                    dbBus.CodFascicolo = codiceFascicolo;
                    return dbBus.AddKeyBusToFascicolo(out sError);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from composition or from the DB layer become a false result, with the
                // exception message in sError.
                sError = ex.Message;
                return false;
            }
            return false;
        }

        public bool AssociaFascicoloAutomaticoAOggetto(int codiceFascicolo, bool bDelete, out string sError)
        {
            sError = string.Empty;
            try
            {
                Dictionary<int, List<int>> lstreturn = new Dictionary<int, List<int>>();
                string ValoriWhere = string.Empty;
                Dictionary<string, string> ListaValoriPrincipaleControllati = new Dictionary<string, string>();
                // Same gate as AddKeyBusToFascicolo. bDelete is passed to SalvaFascicolo together
                // with the folder code set on the merged object.
                if (EseguiComponiStringheDaChiaviBus(string.Empty, false, string.Empty, true, false, out ValoriWhere, out ListaValoriPrincipaleControllati))
                {
                    DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
                    dbBus.CodFascicolo = codiceFascicolo;
                    return dbBus.SalvaFascicolo(bDelete, out sError);
                }
                
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return false;
            }
            return false;
        }
        #region Metodi statici

        /// <summary>
        /// Merge della classe Bus in gestionale nella classe del database
        /// </summary>
        /// <param name="BusSalvataggio"></param>
        /// <returns></returns>
        private static DB.DB_InfoBus MergeGestoreToDB(ClsInfoBus BusSalvataggio)
        {
            // A null argument yields a DB object with only its default values, never null.
            DB.DB_InfoBus dbBus = new DB.DB_InfoBus();
            if (BusSalvataggio != null)
            {
                dbBus.ListaInfoSalvataggio = BusSalvataggio.ListaInfoSalvataggio;
                dbBus.AggiornamentoListaCampiDaMappatua = BusSalvataggio.AggiornamentoListaCampiDaMappatua;
                dbBus.AziendaBusiness = BusSalvataggio.AziendaBus;
                dbBus.CodiceOggetto = BusSalvataggio.CodiceOggetto;
                dbBus.Registro = BusSalvataggio.Registro;
                dbBus.Serie = BusSalvataggio.Serie;
                dbBus.Tipo = BusSalvataggio.Tipo;
                dbBus.TipoOggetto = BusSalvataggio.TipoOggetto;
                dbBus.Provenienza = BusSalvataggio.Provenienza;
                // Provenienza decides the three S/N flags, and at most one of them is "S". For
                // example, ArchivioBarcode gives DaArchiviazioneConBarcode "S" and the other two
                // "N".
                if (dbBus.Provenienza == enumTipoProvenienza.ArchiviazioneAutomatica) dbBus.DaArchiviazioneAutomatica = "S";
                else dbBus.DaArchiviazioneAutomatica = "N";
                
                if (dbBus.Provenienza == enumTipoProvenienza.ArchivioBarcode) dbBus.DaArchiviazioneConBarcode = "S";
                else dbBus.DaArchiviazioneConBarcode = "N";
    
                if (dbBus.Provenienza == enumTipoProvenienza.AssociazioneDifferita) dbBus.DaAssociazioneDifferita = "S";
                else dbBus.DaAssociazioneDifferita = "N";

                // Manual origin explicitly sets all three flags to "N".
                if (dbBus.Provenienza == enumTipoProvenienza.Manuale)
                {
                    dbBus.DaArchiviazioneConBarcode = "N";
                    dbBus.DaAssociazioneDifferita = "N";
                    dbBus.DaArchiviazioneAutomatica = "N";
                }
            }
            return dbBus;
        }

        /// <summary>
        /// Merge della clase BUs nel database nella classe Bus in Gstionale
        /// </summary>
        /// <param name="dbBusSalvataggio"></param>
        /// <returns></returns>
        private static ClsInfoBus MergeDbToGestore(DB.DB_InfoBus dbBusSalvataggio)
        {
            // A null argument yields an empty ClsInfoBus. Company, user and field-value data are
            // not copied in this direction.
            ClsInfoBus BusSalvataggio = new ClsInfoBus();
            if (dbBusSalvataggio != null)
            {
                BusSalvataggio.ListaInfoSalvataggio = dbBusSalvataggio.ListaInfoSalvataggio;
                BusSalvataggio.AziendaBus = dbBusSalvataggio.AziendaBusiness;
                BusSalvataggio.Provenienza = dbBusSalvataggio.Provenienza;
                BusSalvataggio.AggiornamentoListaCampiDaMappatua = dbBusSalvataggio.AggiornamentoListaCampiDaMappatua;
                BusSalvataggio.CodiceOggetto = dbBusSalvataggio.CodiceOggetto;
                BusSalvataggio.Registro = dbBusSalvataggio.Registro;
                BusSalvataggio.Serie = dbBusSalvataggio.Serie;
                BusSalvataggio.Tipo = dbBusSalvataggio.Tipo;
                BusSalvataggio.TipoOggetto = dbBusSalvataggio.TipoOggetto;
            }
            return BusSalvataggio;
        }
        #endregion
        /// <summary>
        /// Restituisce l'indice dell'array del principale
        /// </summary>
        /// <returns></returns>
        public int GetIndexPrincipale()
        {
            // Returns the position of the first entry flagged bPrincipale, or -1 when none is
            // flagged. For example, flags [false, true, true] give 1. The list must not be null,
            // or the loop throws.
            for (int i = 0; i < this.ListaInfoSalvataggio.Count; i++)
            {
                if (this.ListaInfoSalvataggio[i].bPrincipale) return i;
            }
            return -1;
        }

        /// <summary>
        /// Restituisce una lista <codcampo, nomecampomappatura> che rappresenta l'associazione fra i campi
        /// </summary>
        /// <param name="codCategoria"></param>
        /// <param name="progressivoTipo"></param>
        /// <param name="serie"></param>
        /// <param name="registro"></param>
        /// <returns></returns>
        public Dictionary<int, string> GetAssociazioneCampi(string TabellaBus, int codCategoria, int progressivoTipo, string serie, string registro)
        {
            // Defaults to no stored bus object and document 0. The field mapping then comes from
            // this object's own principal entry.
            return GetAssociazioneCampi(TabellaBus, codCategoria, progressivoTipo, serie, registro, "", 0);
        }

        public Dictionary<int, string> GetAssociazioneCampi(string TabellaBus, int codCategoria, int progressivoTipo, string serie, string registro, string CodOggettoBus, int iddocumento)
        {
            Dictionary<int, string> lstreturn = new Dictionary<int, string>();
            Dictionary<string, string> ListaValoriPrincipaleControllati = new Dictionary<string, string>();
            string ValoriWhere = string.Empty;

            // bPerGestionale is true here, so only fields that exist in TabellaBus take part in
            // the condition. Company and business-unit fields are handled as described in
            // EseguiComponiStringheDaChiaviBus.
            if (EseguiComponiStringheDaChiaviBus(TabellaBus, false, string.Empty, false, true, CodOggettoBus, codCategoria, iddocumento, out ValoriWhere, out ListaValoriPrincipaleControllati))
            {
                // When composition fails the result stays an empty dictionary.
                lstreturn = GetElencoCampi(codCategoria, progressivoTipo, serie, registro, TabellaBus, ValoriWhere, ListaValoriPrincipaleControllati);
            }
            return lstreturn;
            
        }

        /// <summary>
        /// Raggruppo la procedura per la creazione delle stringhe di ricerca
        /// Versione fatta per a ricerca classica e per la ricerca differita
        /// 1)La stringa con le condizioni: 'campo1=@campo1 and campo2=@campo2'
        /// 2)Restituisce la lista del valori dei campi
        /// </summary>
        /// <param name="ValoriWhere">Stringa</param>
        /// <param name="ListaValoriPrincipaleControllati">Lista del valori dei campi</param>
        /// <returns></returns>
        public bool EseguiComponiStringheDaChiaviBus(string TabellaBus, bool usaPrefissoTabella, string prefissoTabella, bool bConsideraCodiceDittaEAzienda, bool bPerGestionale, out string ValoriWhere, out Dictionary<string, string> ListaValoriPrincipaleControllati)
        {
            // Uses the principal entry of this object rather than a stored bus object: empty
            // object code, category 0, document 0.
            return EseguiComponiStringheDaChiaviBus(TabellaBus, usaPrefissoTabella, prefissoTabella, bConsideraCodiceDittaEAzienda, bPerGestionale, string.Empty, 0, 0,out  ValoriWhere, out  ListaValoriPrincipaleControllati);
        }
        public bool EseguiComponiStringheDaChiaviBus(string TabellaBus, bool usaPrefissoTabella, string prefissoTabella, bool bConsideraCodiceDittaEAzienda, bool bPerGestionale, string ByBusOggetto, int CodCategoria, int idDocumento, out string ValoriWhere, out Dictionary<string, string> ListaValoriPrincipaleControllati)
        {
            ValoriWhere = string.Empty;
            ListaValoriPrincipaleControllati = new Dictionary<string, string>();
            try
            {
                DB.DB_InfoBus dbBus = new DB.DB_InfoBus();
                // The merged DB object is used below only for the field check against the business
                // table.
                dbBus = MergeGestoreToDB(this);
                //aggiornato per supportare qs nuova feature, ovvero, aggiornare la mappatura sugli oggetti direttamente
                //comportamento valido solo in salvataggio oggetti
                bool ByBus = false;
                Dictionary<string, string> DataRowMappatura = null;
                int index = -1;
                // Without an object code, the mapping is the principal entry's field/value map. If
                // no entry is principal, the mapping stays null and the method still returns true
                // with an empty condition and an empty dictionary.
                if (String.IsNullOrEmpty(ByBusOggetto))
                {
                    index = GetIndexPrincipale();
                    if (index > -1)
                    {
                        DataRowMappatura = this.ListaInfoSalvataggio[index].ListCampiValore;
                    }
                }
                else
                {
                    // trovo la mappatura del principale
                    ClsBusOggetti busO = ClsBusOggetti.GetByPK(ByBusOggetto);
                    if (busO != null)
                    {
                        // With an object code, the mapping is read from the database for that
                        // category and document, limited to the object's CampiSalvataggioDoc
                        // fields. An unknown object code leaves the mapping null.
                        DataRowMappatura = DB.DB_InfoBus.GetElencoCampiAggiornaMappatura(CodCategoria, idDocumento, busO.CampiSalvataggioDoc);
                    }
                }
                if (DataRowMappatura != null)
                {
                    // In gestionale mode, a field is kept only if ChekCampoBusiness confirms it
                    // for TabellaBus. Otherwise the whole map is copied with its original key
                    // comparer, so key lookups behave as in the source map.
                    if (bPerGestionale)
                    {
                        foreach (KeyValuePair<string, string> kvp in DataRowMappatura)
                        {
                            string TabellaGestionale = TabellaBus;
                            if (dbBus.ChekCampoBusiness(kvp.Key, TabellaGestionale))
                                ListaValoriPrincipaleControllati.Add(kvp.Key, kvp.Value);
                        }
                    }
                    else
                        ListaValoriPrincipaleControllati = new Dictionary<string, string>(DataRowMappatura, DataRowMappatura.Comparer);

                    // When company and business-unit fields must be ignored, AziendaBusiness is
                    // always dropped. codditt is dropped only outside gestionale mode, because in
                    // that mode the table check has already decided whether it is kept.
                    if (!bConsideraCodiceDittaEAzienda)
                    {
                        if(!bPerGestionale)
                            ListaValoriPrincipaleControllati.Remove("codditt");
                        ListaValoriPrincipaleControllati.Remove("AziendaBusiness");
                    }
                    if (usaPrefissoTabella)
                        ValoriWhere = string.Join<string>(" and ", ListaValoriPrincipaleControllati.Select(x => prefissoTabella + "." + x.Key + "=@" + x.Key).ToArray());
                    else
                        ValoriWhere = string.Join<string>(" and ", ListaValoriPrincipaleControllati.Select(x => x.Key + "=@" + x.Key).ToArray());

                }

                // Returns true even when no mapping was found, so callers querying on an empty
                // condition must handle that case. Only an exception yields false.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Metodo che restituisce la lista dei campi IdCampo, recordbus)
        /// </summary>
        /// <param name="codCategoria"></param>
        /// <param name="progressivoTipo"></param>
        /// <param name="serie"></param>
        /// <param name="registro"></param>
        /// <param name="strWhere"></param>
        /// <param name="ListaValoriPrincipaleControllati"></param>
        /// <returns></returns>
        public Dictionary<int, string> GetElencoCampi(int codCategoria, int progressivoTipo, string serie, string registro, string tabellaBus, string strWhere, Dictionary<string, string> ListaValoriPrincipaleControllati)
        {
            DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
            dbBus.CodiceCategoria = codCategoria;
            // The DB layer returns field id to field name for the object type. Each name is then
            // resolved to a value, in the same order.
            Dictionary<int, string> lstCampi = dbBus.GetElencoCampiOggetto(progressivoTipo, serie, registro);
            Dictionary<int, string> lstCampiValori = new Dictionary<int, string>();
            foreach (KeyValuePair<int, string> kvp in lstCampi)
            {
                // Without a DataRowMappatura, each field's value is fetched from the business
                // table with the given condition and values, one DB call per field.
                if (this.DataRowMappatura == null)
                    lstCampiValori.Add(kvp.Key, dbBus.getValoreBusCampo(kvp.Value, tabellaBus, strWhere, ListaValoriPrincipaleControllati));
                else
                {
                    try
                    {
                        // With a DataRowMappatura, values are read from it and a null becomes "".
                        // A field that cannot be read is left out of the result instead of
                        // stopping the loop.
                        lstCampiValori.Add(kvp.Key, this.DataRowMappatura.IsNull(kvp.Value) ? "" : DataRowMappatura[kvp.Value].ToString());
                    }
                    catch
                    {
                    }
                }
            }
            return lstCampiValori;
        }

        /// <summary>
        /// Restituisce la lista dei documenti trovati dagli oggetti contenuti in questa classe.
        /// </summary>
        /// <param name="ricercaSulPrincipale">Indica se ricercare tramite l'oggetto di tipo principale</param>
        /// <returns></returns>
        public Dictionary<int, List<int>> GetRicercaDocumenti(bool ricercaSulPrincipale, bool archiviazioneAutomatica, bool ArchiviazioneBarcode, int? CodiceCategoria)
        {
            Dictionary<int, List<int>> lstreturn = new Dictionary<int, List<int>>();
            string ValoriWhere = string.Empty;
            Dictionary<string, string> ListaValoriPrincipaleControllati = new Dictionary<string, string>();
            // Company and business-unit fields stay in the condition. The query also receives the
            // current company, login and administrator flag from ClsFramework.
            if (EseguiComponiStringheDaChiaviBus(string.Empty, false, string.Empty, true, false, out ValoriWhere, out ListaValoriPrincipaleControllati))
            {
                DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
                lstreturn = dbBus.GetListaDocumentiRicerca(ValoriWhere, ListaValoriPrincipaleControllati, ricercaSulPrincipale, archiviazioneAutomatica, ArchiviazioneBarcode, CodiceCategoria, ClsFramework.CodiceDitta, ClsFramework.Login, ClsFramework.IsAmministratore);
            }
            return lstreturn;
        }

        public Dictionary<int, List<int>> GetRicercaDocumenti(bool ricercaSulPrincipale)
        {
            // These overloads default the year filter and the permission bypass to false.
            return GetRicercaDocumenti(ricercaSulPrincipale, false);
        }

        public Dictionary<int, List<int>> GetRicercaDocumenti(bool ricercaSulPrincipale, bool AddFiltroAnno)
        {
            return GetRicercaDocumenti(ricercaSulPrincipale, AddFiltroAnno, false);
        }

        public Dictionary<int, List<int>> GetRicercaDocumenti(bool ricercaSulPrincipale, bool AddFiltroAnno, bool ByPassaControlliPermessi)
        {
            Dictionary<int, List<int>> lstreturn = new Dictionary<int, List<int>>();
            string ValoriWhere = string.Empty;
            Dictionary<string, string> ListaValoriPrincipaleControllati = new Dictionary<string, string>();
            if (EseguiComponiStringheDaChiaviBus(string.Empty, false, string.Empty, true, false, out ValoriWhere, out ListaValoriPrincipaleControllati))
            {
                if (AddFiltroAnno)
                {
                    // Appends a non-null year condition to the composed string, so only documents
                    // with tm_anno set are returned.
                    ValoriWhere += " And (tm_anno is not null) ";
                }

                DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
                // Unlike the overload with a category, this one passes a fixed "S" and
                // false/false/null for the archiving flags and category. It also forwards the
                // permission bypass.
                lstreturn = dbBus.GetListaDocumentiRicerca(ValoriWhere, ListaValoriPrincipaleControllati, ricercaSulPrincipale, "S", false, false, null, ClsFramework.CodiceDitta, ClsFramework.Login, ClsFramework.IsAmministratore, ByPassaControlliPermessi);
            }
            return lstreturn;
        }

        public DataTable GetBusDocRicerca(bool ricercaSulPrincipale, string TipoPrincipale)
        {
            DataTable lstreturn = new DataTable();
            string ValoriWhere = string.Empty;
            Dictionary<string, string> ListaValoriPrincipaleControllati = new Dictionary<string, string>();
            if (EseguiComponiStringheDaChiaviBus(string.Empty, false, string.Empty, true, false, out ValoriWhere, out ListaValoriPrincipaleControllati))
            {
                DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
                // Returns the DB layer's table, or an empty DataTable when composition fails.
                lstreturn = dbBus.GetBusDocRicerca(ValoriWhere, ListaValoriPrincipaleControllati, ricercaSulPrincipale, TipoPrincipale, ClsFramework.CodiceDitta, ClsFramework.Login, ClsFramework.IsAmministratore);
            }
            return lstreturn;
        }

        public Dictionary<int, List<int>> GetRicercaDocumentiNonPrincipali(bool ricercaSulPrincipale)
        {
            Dictionary<int, List<int>> lstreturn = new Dictionary<int, List<int>>();
            string ValoriWhere = string.Empty;
            Dictionary<string, string> ListaValoriPrincipaleControllati = new Dictionary<string, string>();
            if (EseguiComponiStringheDaChiaviBus(string.Empty, false, string.Empty, true, false, out ValoriWhere, out ListaValoriPrincipaleControllati))
            {
                DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
                // Same composition and user context as GetRicercaDocumenti, with the query aimed
                // at non-principal entries.
                lstreturn = dbBus.GetListaDocumentiRicercaNonPrincipali(ValoriWhere, ListaValoriPrincipaleControllati, ricercaSulPrincipale, ClsFramework.CodiceDitta, ClsFramework.Login, ClsFramework.IsAmministratore);
            }
            return lstreturn;
        }

        public List<int> GetIdRicercaNonPrincipali(bool ricercaSulPrincipale, int codCategoria, int IdDoc)
        {
            List<int> lstreturn = new List<int>();
            string ValoriWhere = string.Empty;
            Dictionary<string, string> ListaValoriPrincipaleControllati = new Dictionary<string, string>();
            if (EseguiComponiStringheDaChiaviBus(string.Empty, false, string.Empty, true, false, out ValoriWhere, out ListaValoriPrincipaleControllati))
            {
                DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
                // Category and document id narrow the DB query. An empty list means composition
                // failed or nothing matched.
                lstreturn = dbBus.GetIdRicercaNonPrincipali(ValoriWhere, ListaValoriPrincipaleControllati, ricercaSulPrincipale, codCategoria, IdDoc);
            }
            return lstreturn;
        }

        public List<int> GetIdRicercaPrincipali(bool ricercaSulPrincipale, int codCategoria, int IdDoc)
        {
            List<int> lstreturn = new List<int>();
            string ValoriWhere = string.Empty;
            Dictionary<string, string> ListaValoriPrincipaleControllati = new Dictionary<string, string>();
            if (EseguiComponiStringheDaChiaviBus(string.Empty, false, string.Empty, true, false, out ValoriWhere, out ListaValoriPrincipaleControllati))
            {
                DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
                // Counterpart of GetIdRicercaNonPrincipali for principal entries, with the same
                // arguments and empty-list behaviour.
                lstreturn = dbBus.GetIdRicercaPrincipali(ValoriWhere, ListaValoriPrincipaleControllati, ricercaSulPrincipale, codCategoria, IdDoc);
            }
            return lstreturn;
        }


        /// <summary>
        /// Restituisce l'elenco dei campi del principale
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetElencoCampiPrincipali()
        {
            Dictionary<string, string> ListaValoriPrincipali = new Dictionary<string, string>();
            string ValoriWhere;
            // Company and business-unit fields are removed here (flag false), so the returned
            // fields are the bare record keys. The main entry itself keeps them.
            this.EseguiComponiStringheDaChiaviBus(string.Empty, false, string.Empty, false, false, out ValoriWhere, out ListaValoriPrincipali);
            return ListaValoriPrincipali;
        }

        /// <summary>
        /// Fa l'aggiornamneto massivo
        /// </summary>
        /// <param name="filtriUpdate">filtri da aggiornare</param>
        /// <param name="filtriWhere">filtri di origine</param>
        /// <returns></returns>
        public static bool AggiornamentoMassivoBusSalvataggioDoc(Dictionary<string, object> filtriUpdate, Dictionary<string, object> filtriWhere, ref string msg)
        {
            // Static pass-through: the update and filter maps go unchanged to the DB layer, which
            // may write a message into msg.
            return DB.DB_InfoBus.AggiornamentoMassivo(filtriUpdate, filtriWhere, ref msg);
        }

        public bool AggiornamentoVersioneFascicolazioneAutomatica(int newVersion, out string sError)
        {
            sError = string.Empty;
            try
            {
                string ValoriWhere = string.Empty;
                Dictionary<string, string> ListaValoriPrincipaleControllati = new Dictionary<string, string>();
                // If composition fails, no update is attempted and the method still returns true.
                // Only a false result from the DB update, or an exception, gives false.
                if (EseguiComponiStringheDaChiaviBus(string.Empty, false, string.Empty, true, false, out ValoriWhere, out ListaValoriPrincipaleControllati))
                {
                    DB.DB_InfoBus dbBus = MergeGestoreToDB(this);
                    if (!dbBus.AggiornamentoVersioneFascicolazioneAutomatica(ValoriWhere, ListaValoriPrincipaleControllati, newVersion))
                        return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return false;
            }
        }
    }
}
