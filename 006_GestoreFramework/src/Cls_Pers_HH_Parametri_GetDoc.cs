/*
 * Mirrors the HH_Parametri_GetDoc parameter record: a table name and the names of several of its
 * fields, a base working folder, a category code and a number of days. Two private mappers copy
 * every field between this class and the DB record, in either direction. The static helpers
 * GetPathLavoro, GetGiorni and SetPathLavoro read the whole parameter table and act only when it
 * holds exactly one row. With no rows, several rows or an exception, they fall back to an empty
 * string, to 1, or to doing nothing. These helpers swallow exceptions without calling the message
 * manager, so failures leave no report.
 */
using System;

using DB;
// riferimento al framework
// riferimento al gestore dei messaggi
// riferimento al namespace di acccesso stringa di connessione

namespace GestoreFramework
{
    public class  Cls_Pers_HH_Parametri_GetDoc : Cls_Base
    {
        private const string NomeClasse = "Cls_Pers_HH_Parametri_GetDoc";

        /// <summary>
        /// Nullable, like CodiceCategoria and GiorniEstrazioneDocumenti, so a missing value passes
        /// through both mappers as null instead of becoming 0.
        /// </summary>
        private int? _Id;
        private string _NomeTabDDTEmessi;
        private string _CampoCodClienteDDTEm;
        private string _CampoDataDDTEm;
        private string _CampoAnnoDDTEm;
        private string _CampoSerieDDTEm;
        private string _CampoNumeroDDTEm;
        private string _CartellaBaseLavoro;
        private int? _CodiceCategoria;
        private int? _GiorniEstrazioneDocumenti;

        #region "Proprietà"
        
        public int? Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }
        public string NomeTabDDTEmessi
        {
            get
            {
                return _NomeTabDDTEmessi;
            }
            set
            {
                _NomeTabDDTEmessi = value;
            }
        }
        public string CampoCodClienteDDTEm
        {
            get
            {
                return _CampoCodClienteDDTEm;
            }
            set
            {
                _CampoCodClienteDDTEm = value;
            }
        }
        public string CampoDataDDTEm
        {
            get
            {
                return _CampoDataDDTEm;
            }
            set
            {
                _CampoDataDDTEm = value;
            }
        }
        public string CampoAnnoDDTEm
        {
            get
            {
                return _CampoAnnoDDTEm;
            }
            set
            {
                _CampoAnnoDDTEm = value;
            }
        }
        public string CampoSerieDDTEm
        {
            get
            {
                return _CampoSerieDDTEm;
            }
            set
            {
                _CampoSerieDDTEm = value;
            }
        }
        public string CampoNumeroDDTEm
        {
            get
            {
                return _CampoNumeroDDTEm;
            }
            set
            {
                _CampoNumeroDDTEm = value;
            }
        }
        public string CartellaBaseLavoro
        {
            get
            {
                return _CartellaBaseLavoro;
            }
            set
            {
                _CartellaBaseLavoro = value;
            }
        }
        public int? CodiceCategoria
        {
            get
            {
                return _CodiceCategoria;
            }
            set
            {
                _CodiceCategoria = value;
            }
        }
        public int? GiorniEstrazioneDocumenti
        {
            get
            {
                return _GiorniEstrazioneDocumenti;
            }
            set
            {
                _GiorniEstrazioneDocumenti = value;
            }
        }
        #endregion

        # region Costruttori
        public Cls_Pers_HH_Parametri_GetDoc()
            : base()
        { }

        public Cls_Pers_HH_Parametri_GetDoc(object senderPerGestore)
            : base(senderPerGestore)
        { }
        #endregion

        /// <summary>
        /// Builds a new DB record from the current properties, one field at a time. Any field added
        /// to the record must be added here and in ValorizzaClasseByDB, or its value is lost on a
        /// round trip.
        /// </summary>
        HH_Parametri_GetDoc ValorizzaRecord()
        {

            HH_Parametri_GetDoc Obj = new HH_Parametri_GetDoc();
            Obj.Id = Id;
            Obj.NomeTabDDTEmessi = NomeTabDDTEmessi;
            Obj.CampoCodClienteDDTEm = CampoCodClienteDDTEm;
            Obj.CampoDataDDTEm = CampoDataDDTEm;
            Obj.CampoAnnoDDTEm = CampoAnnoDDTEm;
            Obj.CampoSerieDDTEm = CampoSerieDDTEm;
            Obj.CampoNumeroDDTEm = CampoNumeroDDTEm;
            Obj.CartellaBaseLavoro = CartellaBaseLavoro;
            Obj.CodiceCategoria = CodiceCategoria;
            Obj.GiorniEstrazioneDocumenti = GiorniEstrazioneDocumenti;

            return Obj;

        }

        /// <summary>
        /// Reverse of ValorizzaRecord. It has no try block, so a null objDb throws to the caller.
        /// </summary>
        static Cls_Pers_HH_Parametri_GetDoc ValorizzaClasseByDB(HH_Parametri_GetDoc objDb)
        {

            Cls_Pers_HH_Parametri_GetDoc Obj = new Cls_Pers_HH_Parametri_GetDoc();
            Obj.Id = objDb.Id;
            Obj.NomeTabDDTEmessi = objDb.NomeTabDDTEmessi;
            Obj.CampoCodClienteDDTEm = objDb.CampoCodClienteDDTEm;
            Obj.CampoDataDDTEm = objDb.CampoDataDDTEm;
            Obj.CampoAnnoDDTEm = objDb.CampoAnnoDDTEm;
            Obj.CampoSerieDDTEm = objDb.CampoSerieDDTEm;
            Obj.CampoNumeroDDTEm = objDb.CampoNumeroDDTEm;
            Obj.CartellaBaseLavoro = objDb.CartellaBaseLavoro;
            Obj.CodiceCategoria = objDb.CodiceCategoria;
            Obj.GiorniEstrazioneDocumenti = objDb.GiorniEstrazioneDocumenti;

            return Obj;
        }

        /// <summary>
        /// Returns the working folder of the single parameter row. The empty string covers a
        /// missing collection, no rows, more than one row and any exception. A single row whose
        /// folder is null returns null, not the empty string.
        /// </summary>
        public static string GetPathLavoro()
        {

            try
            {
                HH_Parametri_GetDoc_Collection parcoll = HH_Parametri_GetDoc.GetAllCollection();
                if (parcoll == null || parcoll.Count == 0)
                {
                    return "";
                }
                else
                {
                    // With two or more rows, none is preferred, so the setting is treated as
                    // missing.
                    if (parcoll.Count == 1)
                    {
                        return parcoll[0].CartellaBaseLavoro;
                    }
                    return "";
                }
            }
            catch(Exception)
            {
                return "";
            }

        }

        /// <summary>
        /// Number of days from the single parameter row, with 1 as the default. For example, one
        /// row holding 30 gives 30, while two rows, no rows, a null value or an exception all give
        /// 1.
        /// </summary>
        public static int GetGiorni()
        {

            try
            {
                HH_Parametri_GetDoc_Collection parcoll = HH_Parametri_GetDoc.GetAllCollection();
                if (parcoll == null || parcoll.Count == 0)
                {
                    return 1;
                }
                else
                {
                    if (parcoll.Count == 1)
                    {
                        if (parcoll[0].GiorniEstrazioneDocumenti == null)
                        {
                            return 1;
                        }
                        // A stored 0 or negative number is returned unchanged; only null is
                        // replaced by the default.
                        return parcoll[0].GiorniEstrazioneDocumenti.Value;
                    }
                    return 1;
                }
            }
            catch (Exception)
            {
                return 1;
            }

        }

        /// <summary>
        /// Overwrites the working folder of the single parameter row and saves it. With zero rows
        /// or several rows nothing is written, and in no case does the caller learn whether the
        /// save happened.
        /// </summary>
        public static void SetPathLavoro(string PathBase)
        {

            try
            {
                HH_Parametri_GetDoc_Collection parcoll = HH_Parametri_GetDoc.GetAllCollection();
                if (parcoll == null || parcoll.Count == 0)
                {
                    return;
                }
                else
                {
                    if (parcoll.Count == 1)
                    {
                        // The new value must be set on the loaded record before Update, which
                        // saves that same record. The result of Update is ignored.
                        parcoll[0].CartellaBaseLavoro = PathBase;
                        parcoll[0].Update();
                        return;
                    }
                    return;
                }
            }
            catch (Exception)
            {
            }

        }
    }
}
