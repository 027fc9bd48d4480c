/*
 * Holds the field definitions of a base table as a serializable list with an extra page-total
 * counter, and checks that those fields are consistently linked to a business object.
 * ValidaAssociazioneOggetto loads the base table and, when given an object code, the object and
 * its field names. It then matches names in both directions, ignoring case, and compares type and
 * length against the DB, collecting every problem into strErrori. It catches no exceptions, so
 * failures in the DB lookups reach the caller.
 */
using System;

namespace GestoreFramework
{
    [Serializable()]
    public class ClsCampiTabella_Collection :
    System.Collections.Generic.List<ClsCampiTabella>
    {
        // VARIABILE PER LA PAGINAZIONE
        int _totaleRighePerPaginazione = 0;

        //----------------------------------------------------------
        public ClsCampiTabella_Collection()
        {

        }

        //----------------------------------------------------------
        public int TotaleRighePerPaginazione
        {
            // Not computed from Count; it stays 0 unless the code filling the list sets it.
            get { return _totaleRighePerPaginazione;}
            set { _totaleRighePerPaginazione = value;}
        }

        /// <summary>
        /// effettua il controllo di tutti i campi della tabella di base di input siano effettivamente collegati a qualche campo, ed è quindi corretta
        /// la tabella di base taramite controlli di associabilità dell'oggetto di qui deve far parte
        /// </summary>
        /// <param name="codTabella">codice della tabella di base</param>
        /// <param name="strErrori">eventuali errori</param>
        /// <returns>true se tutto ok</returns>
        public bool ValidaAssociazioneOggetto(int codTabella, string codBusOggetto, ref string strErrori)
        {
            // Cleared first, so a true result always leaves strErrori empty.
            strErrori = string.Empty;
            //prima vedo se la tabella di base
            clsTabelle tabTabelleBase = clsTabelle.GetByPKStatic(codTabella);
            // A missing base table ends the check at once; its Descrizione is needed by the later
            // messages.
            if (tabTabelleBase == null)
            {
                strErrori = "Tabella di base con codice " + codTabella.ToString() + " non trovata";
                return false;
            }
            //se il codice dell'oggetto è passato allora devo prendere i suoi campi
            string[] CampiOggettoBus = null;
            // With an object code, the object must exist and must yield a field-name array. A null
            // array is an error, but an empty one passes and leaves only the reverse check to
            // catch links.
            if (!string.IsNullOrEmpty(codBusOggetto))
            {
                DB.BUS_Oggetti oggBus = DB.BUS_Oggetti.GetByPk(codBusOggetto);
                if (oggBus == null)
                {
                    strErrori = "La tabella di base " + tabTabelleBase.Descrizione + " risulta associata all'oggetto business che ha codice " + codBusOggetto +
                        Environment.NewLine + " tale oggetto non risulta esistente";
                    return false;
                }
                //prendo tutti i nomi dei campi dell'oggetto BUS e del classo particolare
                ClsBusOggetti oggTemp = new ClsBusOggetti();
                CampiOggettoBus = oggTemp.GetCampiOggettoPerAssociazioneMultifileTabBase(codBusOggetto);
                if (CampiOggettoBus == null)
                {
                    strErrori = "Nessun campo legato alla tabella di base " + tabTabelleBase.Descrizione;
                    return false;
                }
            }
            // Without an object code, no entry in this list may carry a CampoOggettoBus.
            if (string.IsNullOrEmpty(codBusOggetto))
            {
                if (this.FindAll(x => !string.IsNullOrEmpty(x.CampoOggettoBus)).Count > 0)
                {
                    strErrori = "I campi della tabella di base risultano avere dei campi oggetto collegati ma la tabella di base non ha nessun oggetto collegato";
                    return false;
                }
            }
            else
            {
                //ora faccio le mie verifiche
                string strCampiOggettoNonCollegati = string.Empty;
                string strCampiOggettoMultipliCollegati = string.Empty;
                int intNumTemp;
                // Forward check: each object field must be linked by exactly one entry. Example:
                // with object fields A and B and entries linked to a, A and nothing, A counts 2
                // and is listed as multiple, while B counts 0 and is listed as not linked.
                foreach (string tempNomeCampo in CampiOggettoBus)
                {
                    intNumTemp = this.FindAll(x => string.Compare(x.CampoOggettoBus, tempNomeCampo, true) == 0).Count;
                    if (intNumTemp == 0)
                        strCampiOggettoNonCollegati += tempNomeCampo + Environment.NewLine;
                    else if (intNumTemp > 1)
                        strCampiOggettoMultipliCollegati += tempNomeCampo + Environment.NewLine;
                }
                //ora controllo nel senso inverso, cioè che ogni campo collegato all'oggetto bus esista
                string strCampiAssociatiNonPresentiNelBus = string.Empty;
                string strCampiDiversiBusTabella = string.Empty;
                // Reverse check over linked entries only: the linked name must appear among the
                // object fields, again ignoring case.
                foreach (ClsCampiTabella tempDatiCampo in this)
                {
                    if (!string.IsNullOrEmpty(tempDatiCampo.CampoOggettoBus))
                    {
                        bool bolCampoBusTrovato = false;
                        foreach (string tempCampoBus in CampiOggettoBus)
                        {
                            if (string.Compare(tempDatiCampo.CampoOggettoBus, tempCampoBus, true) == 0)
                            {
                                bolCampoBusTrovato = true;
                                break;
                            }
                        }
                        // A name missing from the object is recorded, but the type and length
                        // comparison below still runs for it.
                        if (!bolCampoBusTrovato)
                            strCampiAssociatiNonPresentiNelBus += tempDatiCampo.CampoOggettoBus + Environment.NewLine;
                        //vedo se anche nel tipo e nella lunghezza sono compatibili
                        DB.filtro objFiltroTipiBus = DB.filtro.GetSysColumnsType("BUS_SalvataggioDoc", tempDatiCampo.CampoOggettoBus);
                        // The table side is read again from the DB by table and field code, so the
                        // saved Tipo and Lunghezza are compared, not values edited in this list.
                        DB.CampiTabella tabDatiCampoTabella = DB.CampiTabella.GetByCodiceNumCampo(codTabella, tempDatiCampo.CodCampo);
                        int intLunghezzaCampo = 0;
                        // The object side's length is the filtro's tipo text parsed as an integer,
                        // 0 if it does not parse; its descrizione is passed as the type.
                        int.TryParse(objFiltroTipiBus.tipo, out intLunghezzaCampo);
                        string strErroreTemp = string.Empty;
                        // ConfrontaCampi's own message is not used; only the field name is
                        // collected.
                        if (!Utility.ClsUtilityCompareCampi.ConfrontaCampi(tabDatiCampoTabella.Tipo, tabDatiCampoTabella.Lunghezza, objFiltroTipiBus.descrizione, intLunghezzaCampo, out strErroreTemp))
                            strCampiDiversiBusTabella += tempDatiCampo.CampoOggettoBus + Environment.NewLine;
                    }
                }
                // Blocks are appended in a fixed order, each starting with a new line: multiple
                // links, unlinked object fields, links outside the object, then type or length
                // mismatches.
                if (!string.IsNullOrEmpty(strCampiOggettoMultipliCollegati))
                    strErrori += Environment.NewLine + "I seguenti campi dell'oggetto " + codBusOggetto + " sono stati associati a più campi della tabella di base:" +
                        Environment.NewLine + strCampiOggettoMultipliCollegati;
                if (!string.IsNullOrEmpty(strCampiOggettoNonCollegati))
                    strErrori += Environment.NewLine + "I seguenti campi dell'oggetto " + codBusOggetto + " non sono stati associati a nessun campo della tabella di base:" +
                        Environment.NewLine + strCampiOggettoNonCollegati;
                if (!string.IsNullOrEmpty(strCampiAssociatiNonPresentiNelBus))
                    strErrori += Environment.NewLine + "I seguenti campi sono stati associati ai campi della tabella di base ma non fanno parte dell'oggetto " + codBusOggetto +
                        Environment.NewLine + strCampiAssociatiNonPresentiNelBus;
                if (!string.IsNullOrEmpty(strCampiDiversiBusTabella))
                    strErrori += Environment.NewLine + "I seguenti campi sono discordi nel tipo e/o lunghezza rispetto al campo della tabella di base a cui sono associati " +
                        Environment.NewLine + strCampiDiversiBusTabella;
                // Any collected message makes the result false, so all four checks are reported
                // together.
                if (!string.IsNullOrEmpty(strErrori))
                    return false;
            }
            return true;
        }
    }

}
