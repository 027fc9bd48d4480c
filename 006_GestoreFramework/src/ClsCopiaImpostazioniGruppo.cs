/*
 * Copies group settings to the group codiceGruppo. It collects the SQL commands for company
 * rights, group rights and handled file types into one command collection and runs them in a
 * single ExecuteTransaction call.
 */
using System;
using Utility;
using System.Collections.Generic;

namespace GestoreFramework
{
    public class ClsCopiaImpostazioniGruppo : Cls_Base
    {
        public ClsCopiaImpostazioniGruppo() { }
        public ClsCopiaImpostazioniGruppo(object senderPerGestore) : base(senderPerGestore) { }

        private const string NomeClasse = "ClsCopiaImpostazioniGruppo";
        public static object senderStatico;

        public static bool CopiaImpostazioniGruppo(List<ClsDirittiGruppiDitta> lstDirittiGruppiDitta,
                                            List<ClsDirittiGruppi> lstDirittiGruppi,
                                            List<ClsTipiFileGestiti> lstTipiFileGestiti, string codiceGruppo)
        {
            string NomeMetodo = "CopiaImpostazioniGruppo";
            string NomeFunzioneChiamante = GetChiamante(NomeClasse, NomeMetodo);

            BranotorSqlCommandCollection Sqlcmd = new BranotorSqlCommandCollection();
            // SqlCommandTipiFileGestitiDaGruppo is an instance method, so an object is created
            // only to build those commands.
            ClsTipiFileGestiti classeStatiche = new ClsTipiFileGestiti();

            try
            {
                Sqlcmd.AddCommandColl(ClsDirittiGruppiDitta.SqlCommandDirittiGruppoDittaDaGruppi(lstDirittiGruppiDitta, codiceGruppo));
                Sqlcmd.AddCommandColl(ClsDirittiGruppi.SqlCommandSetDirittiGruppoDaGruppo(lstDirittiGruppi, codiceGruppo));
                Sqlcmd.AddCommandColl(classeStatiche.SqlCommandTipiFileGestitiDaGruppo(lstTipiFileGestiti, codiceGruppo));

                //Esegue il comando di inserimento Copia gruppo.
                if (Sqlcmd != null)
                {
                    // The commands from all three lists go out in this one call; any exception,
                    // while building or running them, is logged as Critico against senderStatico
                    // and returns false.
                    BranotorSql.ExecuteTransaction(Sqlcmd);
                }

                return true;
            }
            catch (Exception exc)
            {
                GestoreMessaggi.ClsGestioneMessaggi.GeneraErrore(senderStatico, NomeFunzioneChiamante, exc.ToString(), ClsStrutture.enumTipoErrore.Critico);
                return false;
            }
        }
    }
}
