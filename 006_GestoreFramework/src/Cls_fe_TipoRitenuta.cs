/*
 * Pairs CodGestionale with CodFE and looks a pair up by CodGestionale through DB.FE_TipoRitenuta.
 * GetFE_TipoRitenutaByDb turns the data record into an object, and ValorizzaRecord builds the
 * reverse copy. ClsFE_TipoRitenuta_Collection is a list of these objects with a separate paging
 * count.
 */
using System;
using GestoreMessaggi;
using Utility;

namespace GestoreFramework
{
   /// <summary>
   /// Classe per la gestione del tipo ritenuta fatturaelettronica
   /// </summary>
   public class ClsFE_TipoRitenuta : Cls_Base
   {
       #region Costanti

       const string NomeClasse = "ClsFE_TipoRitenuta";

       #endregion

       #region Variabili
       private string _CodGestionale;

       public string CodGestionale
       {
          get { return _CodGestionale; }
          set { _CodGestionale = value; }
       }
       private string _CodFE;

       public string CodFE
       {
           get { return _CodFE; }
           set { _CodFE = value; }
       }


       #endregion

       #region Costruttore

       public ClsFE_TipoRitenuta()
		{}
		
		public ClsFE_TipoRitenuta(object senderPerGestore):base(senderPerGestore)
		{
		}
		#endregion

		#region Get dati

       /// <summary>
       /// Copies only the two codes into an object built with the parameterless constructor. A null
       /// param throws into the caller's catch.
       /// </summary>
       private static ClsFE_TipoRitenuta GetFE_TipoRitenutaByDb(DB.FE_TipoRitenuta param)
       {
          return new ClsFE_TipoRitenuta()
          {
             CodFE = param.CodFE,
             CodGestionale = param.CodGestionale
          };
       }

       private DB.FE_TipoRitenuta ValorizzaRecord()
       {
          return new DB.FE_TipoRitenuta()
          {
             CodFE = this.CodFE,
             CodGestionale = this.CodGestionale
          };
       }


       /// <summary>
       /// The param string goes to the data layer unchanged. Returns null both when nothing matches
       /// and after an exception, which is reported with a null sender because the method is
       /// static.
       /// </summary>
       public static ClsFE_TipoRitenuta GetByCodGestionale(string param)
       {
            string nomeFunzione = "GetByCodGestionale";
            string nomeFunzioneChiamante = GetChiamante(NomeClasse, nomeFunzione);

            try
            {
                DB.FE_TipoRitenuta db = DB.FE_TipoRitenuta.GetByCodGestionale(param);

                if (db != null)
                {
                    return GetFE_TipoRitenutaByDb(db);
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                ClsGestioneMessaggi.GeneraErrore(null, nomeFunzioneChiamante, ex.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return null;
            }

       }

       #endregion

   }

   #region Classi Collection
   /// <summary>
   /// TotaleRighePerPaginazione is a settable count, 0 by default and independent of Count.
   /// </summary>
   [Serializable()]
   public class ClsFE_TipoRitenuta_Collection : System.Collections.Generic.List<ClsFE_TipoRitenuta>
   {
      private int _totaleRighePerPaginazione = 0;

      public ClsFE_TipoRitenuta_Collection()
      { }

      public int TotaleRighePerPaginazione
      {
         get { return _totaleRighePerPaginazione; }
         set { _totaleRighePerPaginazione = value; }
      }
   }
   #endregion
}
