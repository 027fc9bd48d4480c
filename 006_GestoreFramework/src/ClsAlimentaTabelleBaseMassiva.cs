/*
 * Runs the alignment step on a set of base tables and gathers every per-table failure into one
 * error string. When no codes are passed it uses all visible base tables instead. Each code is
 * loaded into a fresh ClsTabellaBase and then aligned, and a failure on one table does not stop
 * the others. The result is true only if no table reported an alignment error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GestoreFramework
{
     public static class ClsAlimentaTabelleBaseMassiva
    {
        public const string C_NomeFileLog = "Log Elaborazione Archiviazione Tabella di base.log";

        public static Boolean AlimentaMassiva(List<int> elencoTabelleBase, out string Errore)
        {
            Errore = "";
            int flagErrore = 0;
            TestaTabellaBase_Collection tabelleBase;
            ClsTabellaBase clsTB;
            string Errore_Allinea;

            try
            {
                // A null or empty list means all tables: the codes come from the visible
                // base-table headers sorted by Descrizione. If any header has a null Codice, Value
                // throws and the catch returns false.
                if (elencoTabelleBase == null || elencoTabelleBase.Count == 0)
                {
                    tabelleBase = ClsTabellaBase.GetTestateTabellaBaseVisibilityOrderBy(true, "Descrizione");
                    if (tabelleBase != null && tabelleBase.Count > 0)
                        elencoTabelleBase = tabelleBase.Select(x => x.Codice.Value).ToList();
                }

                if (elencoTabelleBase == null || elencoTabelleBase.Count == 0)
                {
                    Errore = "Tabelle di base non trovate";
                    return false;
                }

                flagErrore = 0;
                // Codes that ValorizzaClasseTabellaByCodice cannot load are skipped with no
                // message. Example: codes 3 and 7, with 7 failing alignment, leave Errore as a
                // newline followed by " Tabella <descrizione> ( 7 ) <message>", and the method
                // returns false.
                foreach (int codTabellaBase in elencoTabelleBase)
                {
                    clsTB = new ClsTabellaBase(null);
                    Errore_Allinea = "";
                    if (clsTB.ValorizzaClasseTabellaByCodice(codTabellaBase))
                    {
                        if (!clsTB.AllineaGestionale(string.Empty,out Errore_Allinea))
                        {
                            Errore += Environment.NewLine + " Tabella " + clsTB.TestataTB.Descrizione + 
                                " ( " + clsTB.TestataTB.Codice + " ) " + Errore_Allinea;
                            flagErrore = 1;
                        }
                    }
                }
                if (flagErrore == 1)
                    return false;

                return true;
            }
            catch(Exception ex)
            {
                // Any messages already gathered for earlier tables are replaced by the exception
                // text.
                Errore = ex.Message;
                return false;
            }
        }
    }
}
