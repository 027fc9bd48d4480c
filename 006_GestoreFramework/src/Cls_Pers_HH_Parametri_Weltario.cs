/*
 * Holds the Id, CodCategoriaSchedeMatricola and NomeCampoBarcodeSchedeMatr values, and offers a
 * static lookup that reads the last two from the first row DB.HH_Parametri_Weltario returns.
 */
using System;

namespace GestoreFramework
{
    /// <summary>
    /// parametri HH per lettura categoria dove sono archiviate le schede matricola e campo nel quale è archiviato il codice
    /// </summary>
    public class Cls_Pers_HH_Parametri_Weltario : Cls_Base
    {

        #region Campi Classe
		
        private Nullable<int> _Id;

        public Nullable<int> Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private Nullable<int> _CodCategoriaSchedeMatricola;

        public Nullable<int> CodCategoriaSchedeMatricola
        {
            get { return _CodCategoriaSchedeMatricola; }
            set { _CodCategoriaSchedeMatricola = value; }
        }

        private string _NomeCampoBarcodeSchedeMatr;

        public string NomeCampoBarcodeSchedeMatr
        {
            get { return _NomeCampoBarcodeSchedeMatr; }
            set { _NomeCampoBarcodeSchedeMatr = value; }
        }

        #endregion 

        #region Metodi

        /// <summary>
        /// The return value only tells whether an exception occurred; bTrovato tells whether usable
        /// values were found. bTrovato becomes true only when the first row has both a category
        /// code and a non-empty field name, and only then are codCategoria and
        /// nomeCampoCodMatricola overwritten. Otherwise those keep the caller's values. Rows after
        /// the first are ignored.
        /// </summary>
        public static bool TrovaCodiceCategoriaArchSchedeMatricola(ref bool bTrovato, ref int codCategoria, ref string nomeCampoCodMatricola)
        {
            try
            {
                bTrovato = false;

                DB.HH_Parametri_Weltario_Collection col = DB.HH_Parametri_Weltario.GetAllCollection();

                if (col == null || col.Count == 0)
                {
                    //nessun record
                    return true;
                }

                if (col[0].CodCategoriaSchedeMatricola.HasValue && !string.IsNullOrEmpty(col[0].NomeCampoBarcodeSchedeMatr))
                {
                    bTrovato = true;

                    codCategoria = col[0].CodCategoriaSchedeMatricola.Value;
                    nomeCampoCodMatricola = col[0].NomeCampoBarcodeSchedeMatr;
                }

                return true;

            }
            catch (Exception ex)
            {
               // The exception is not reported anywhere; callers see only false.
               return false;
            }
        }
        #endregion          


    }
}
