/*
 * Builds and runs SQL Server statements for tables defined at run time. Category tables are named
 * P_ plus a description and are laid out by TestataProspettiva and StrutturaProspettive rows; base
 * tables are named T_ plus a description and are laid out by Tabelle and CampiTabella rows.
 * Readers turn ClsFiltroGenerico lists into WHERE text through CostruisciFiltri and PreparaFiltro,
 * and add multifile joins and, on request, the user visibility condition. Multi-step changes queue
 * commands in a BranotorSqlCommandCollection and submit them in one BranotorSql.ExecuteTransaction
 * call, while lookups, counts and constraint names are read as the queue is built. Most methods
 * turn exceptions into false, null, -1 or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Utility;

namespace DB
{
    public static partial class EntityDinamica
    {
        /// <summary>
        /// Effettua il reset della PK Revisione - correggendola al primo record presente in tabella
        /// </summary>
        /// <returns></returns>
        public static bool ResetRevisionePadre(int codiceCat)
        {
            // The table name comes from the category header. An unknown code, or a failed lookup,
            // gives an empty name, and the method returns false without touching the database.
            try
            {
                string nomeCategoria = TrovaNomeCategoria(codiceCat);
                if (nomeCategoria == "") return false;
                // There is no WHERE clause, so every row of the category table, for every company,
                // becomes its own revision parent ([Padre Revisione] set to its own IdCampo) and
                // is flagged 'S' as last revision. Any exception from the statement ends in the
                // catch and returns false.
                string sql = " update  [P_" + nomeCategoria + "] Set [Ultima Revisione]='S' , [Padre Revisione] = [IdCampo]";
                BranotorSql.ExecuteNonQuery(sql);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool EseguiCancellazioneDocumento(bool isUtenteAmministratore, string login, string codiceDitta, string nomeCategoria, int idCategoria, int idDocumento, int codLottoAssociato, out string errore)
        {
            errore = string.Empty;
            bool ret = true;

            // Holds the queued commands in the order they are added: link tables first, then the
            // revision update, and the category row last.
            BranotorSqlCommandCollection cmdColl = new BranotorSqlCommandCollection();


            try
            {

                //Cancellazione dei collegamenti dei documenti ai fascicoli
                string sql1 = "DELETE FROM Fascicoli_Corpo " +
                              "WHERE CodProspettiva=" + idCategoria + " AND ChiaveProspettiva=" + idDocumento + " AND CodiceDitta=@CodiceDitta";
                SqlCommand cmd1 = new SqlCommand(sql1);
                // A null company code becomes an empty string, so the parameter always has a
                // value; with an empty code the WHERE matches only rows whose CodiceDitta is
                // empty.
                cmd1.Parameters.AddWithValue("@CodiceDitta", codiceDitta ?? string.Empty);
                cmdColl.AddCommand(cmd1);

                //Cancellazione dei collegamenti degli allegati che sono associati
                string sql2 = "DELETE FROM MultiFile_Associazione " +
                              "WHERE CodiceCategoria=" + idCategoria + " AND CodCampoCategoria=" + idDocumento + " AND CodiceDittaCategoria =@CodiceDitta";
                // Attachment associations are matched on category, document id and the company on
                // the category side.
                SqlCommand cmd2 = new SqlCommand(sql2);
                cmd2.Parameters.AddWithValue("@CodiceDitta", codiceDitta ?? string.Empty);
                cmdColl.AddCommand(cmd2);

                //Cancellazione dalle tabelle associazioni dei lotti
                SqlCommand cmdTogliRecordDaLotto = new SqlCommand();
                // Lot membership is handled only when the document belongs to a lot (code above
                // zero). The command comes from QueryCustom.TogliRecordDaLotto, which also
                // receives the administrator flag and the login.
                if (codLottoAssociato > 0)
                {
                    if (!QueryCustom.TogliRecordDaLotto(idCategoria, idDocumento, codLottoAssociato, isUtenteAmministratore, login, codiceDitta, out cmdTogliRecordDaLotto, out errore))
                    {
                        // The error text from TogliRecordDaLotto is passed back through errore,
                        // and nothing queued so far has been executed.
                        return false;
                    }
                    cmdColl.AddCommand(cmdTogliRecordDaLotto);
                }

                //Cancellazione del documento dalla busta
                string sql4 = "DELETE FROM BUS_SalvataggioDoc " +
                              "WHERE CodiceCategoria=" + idCategoria + " AND ChiaveRecordCategoria=" + idDocumento;
                // Envelope save rows are matched on category and record key only, with no company
                // condition.
                SqlCommand cmd4 = new SqlCommand(sql4);
                cmdColl.AddCommand(cmd4);

                //AGGIORNA ULTIMA REVISIONE
                string sql = " update  [P_" + nomeCategoria + "] Set [Ultima Revisione]='S' where  [CodiceDitta]=@CodiceDitta AND [IdCampo] in (  "
                      + "Select top (1)   [IdCampo] from    [P_" + nomeCategoria + "]  where   [Padre Revisione] in "
                      + "( Select  [Padre Revisione]  from    [P_" + nomeCategoria + "]  where   [IdCampo]=" + idDocumento + " AND  [CodiceDitta]=@CodiceDitta "
                      + "AND  [Ultima Revisione]='S' ) AND  [Ultima Revisione]<>'S'  AND  [CodiceDitta]=@CodiceDitta   order by [Numero Revisione] desc) ";
                // If the deleted document is the current revision ('S'), the row with the highest
                // Numero Revisione among the other rows sharing its Padre Revisione and company is
                // flagged 'S'. Example: revisions 1, 2 and 3 share a parent and 3 is current;
                // deleting 3 promotes 2. If the document is not current, the inner subquery finds
                // nothing and no row changes. This must run before the DELETE below, because the
                // subquery reads the document's own row.
                SqlCommand cmd3 = new SqlCommand(sql);
                cmd3.Parameters.AddWithValue("@CodiceDitta", codiceDitta ?? string.Empty);
                cmdColl.AddCommand(cmd3);



                //Cancellazione del documento dalla categoria
                string sql3 = "DELETE FROM [P_" + nomeCategoria + "] " +
                              "WHERE [IdCampo]=" + idDocumento + " AND CodiceDitta=@CodiceDitta";
                // The document row itself is deleted last, after every row that refers to it.
                SqlCommand cmd5 = new SqlCommand(sql3);
                cmd5.Parameters.AddWithValue("@CodiceDitta", codiceDitta ?? string.Empty);
                cmdColl.AddCommand(cmd5);

                // All queued commands are submitted together. An exception from here lands in the
                // catch, which returns false with the exception message.
                BranotorSql.ExecuteTransaction(cmdColl);
            }
            catch (Exception ex)
            {
                ret = false;
                errore = ex.Message;
            }

            return ret;
        }

        public static string TrovaNomeCategoria(int codiceCategoria)
        {
            try
            {
                // Returns the header's Descrizione, which is the part after P_ in the category
                // table name. A missing header or any exception gives an empty string, which
                // callers such as ResetRevisionePadre read as not found.
                TestataProspettiva entity = TestataProspettiva.GetByPk(codiceCategoria);
                if (entity != null)
                {
                    return entity.Descrizione;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        public static List<int> GetListaIdDoc(bool bVisibile, string login, string codDitta, int idCategoria, List<ClsFiltroGenerico> lstFiltri)
        {
            // Shortest overload: no ordering text, and user filters joined with AND.
            return GetListaIdDoc(bVisibile, login, codDitta, idCategoria, lstFiltri, string.Empty);
        }

        public static List<int> GetListaIdDoc(bool bVisibile, string login, string codDitta, int idCategoria, List<ClsFiltroGenerico> lstFiltri, string campiOrdinamento)
        {
            // Supplies the AND connector between user filters and passes the ordering through.
            return GetListaIdDoc(bVisibile, login, codDitta, idCategoria, lstFiltri, campiOrdinamento, " AND ");
        }

        /// <summary>
        /// Counts the category rows that pass the filters and, when bVisibile is false, the user's
        /// visibility condition. It returns -1 when the category header is not found. No company
        /// condition is added here, so rows of every company are counted.
        /// </summary>
        public static int GetValoriCount(int idCategoria, List<ClsFiltroGenerico> lstFiltri, string TipoFiltroAndOR, bool bVisibile, string login)
        {
            int ret = 0;
            string sql = string.Empty;
            string campiselect = "SELECT isnull(Count(IdCampo),0) ";

            TestataProspettiva recordProspettiva = TestataProspettiva.GetByPk(idCategoria);
            // -1 tells an unknown category apart from a real count of 0.
            if (recordProspettiva == null) return -1;

            string from = "  FROM [" + ClsStrutture.Prefisso.P_ + recordProspettiva.Descrizione + "]";
            string filtri = string.Empty;


            if (lstFiltri != null && lstFiltri.Count > 0)
            {
                // The third argument false groups the filters by their Progressivo: filters
                // sharing a number are ORed inside parentheses, and the groups are joined with
                // TipoFiltroAndOR.
                filtri = CostruisciFiltri(lstFiltri, TipoFiltroAndOR, false);
            }

            // With no filters, filtri stays empty and the statement ends at the FROM clause,
            // unless the visibility condition below opens a WHERE.
            sql = campiselect + from + filtri;

            //VEDERE SE ESISTONO FILTRI
            string SQLWhereVisibile = "";

            // bVisibile true skips the visibility rules entirely. false asks for the union of the
            // group and user rules of this login, with no specific permission level.
            if (!bVisibile)
            {
                SQLWhereVisibile = EstraiWhereVisibilitaEstesa(login, idCategoria, false, ClsStrutture.enumPermessi.NESSUN_PERMESSO);
            }

            //VERIFICA TIPO DI FILTRO ATTIVO
            if (!string.IsNullOrEmpty(SQLWhereVisibile))
            {
                // filtri already starts with WHERE when filters exist, so the visibility condition
                // is added with AND; otherwise it opens the WHERE clause itself. An empty
                // visibility condition adds nothing, so rows are then not restricted.
                if (!string.IsNullOrEmpty(filtri))
                {
                    sql += " AND ";
                }
                else
                {
                    sql += " WHERE ";
                }
                sql += "(" + SQLWhereVisibile + ")";
            }

            DataTable table = BranotorSql.ExecuteReader(sql);
            // COUNT returns a single row, so Rows[0] exists when the query succeeds. Field<int>
            // reads it, and any error from the query or the read is not caught here and reaches
            // the caller.
            ret = table.Rows[0].Field<int>(0);

            return ret;

        }

        /// <summary>
        /// Returns the rows of a category with only its visible columns, each renamed to its field
        /// description, optionally limited to the first top rows. Filters and visibility are
        /// applied as in GetValoriCount. An unknown category gives an empty DataTable rather than
        /// null.
        /// </summary>
        public static DataTable GetValoriSelect(int idCategoria, List<ClsFiltroGenerico> lstFiltri, string TipoFiltroAndOR, int top, bool bVisibile, string login)
        {
            TestataProspettiva recordProspettiva = TestataProspettiva.GetByPk(idCategoria);
            if (recordProspettiva == null) return new DataTable();

            string sql = string.Empty;
            string campiselect = "SELECT ";
            // A top of 0 or less means no TOP clause, so every matching row is returned.
            if (top > 0) campiselect += " TOP " + top.ToString() + " ";

            StrutturaProspettive_Collection coll = StrutturaProspettive.GetByCodice(idCategoria);
            // A field is shown only when Visibile is 'S' and NascondiAdUtente is not 'S'; a null
            // NascondiAdUtente counts as not hidden.
            List<StrutturaProspettive> lstcampi = coll.FindAll(x => x.Visibile == "S" && x.NascondiAdUtente != "S");

            // Each visible field becomes '[Nome] as [Descrizione]'. For example, a field named
            // Data1 described as Data documento gives [Data1] as [Data documento], joined to the
            // next field with ' , '.
            string campividisibili = string.Join(" , ", lstcampi.Select(x => "[" + x.Nome + "] as [" + x.Descrizione + "]").ToArray());

            if (campividisibili != String.Empty)
            {
                // IdCampo is placed ahead of the aliased columns, under its own name.
                if (!campiselect.Contains("IdCampo")) campiselect += "IdCampo , ";
                campiselect += "  " + campividisibili + " ";
            }
            else campiselect += " * ";

            // The table name is the P_ prefix joined to the header's Descrizione, in brackets, so
            // a description containing spaces still works.
            string from = "  FROM [" + ClsStrutture.Prefisso.P_ + recordProspettiva.Descrizione + "]";
            string filtri = string.Empty;


            if (lstFiltri != null && lstFiltri.Count > 0)
            {
                filtri = CostruisciFiltri(lstFiltri, TipoFiltroAndOR, false);
            }

            sql = campiselect + from + filtri;

            //VEDERE SE ESISTONO FILTRI
            string SQLWhereVisibile = "";

            if (!bVisibile)
            {
                SQLWhereVisibile = EstraiWhereVisibilitaEstesa(login, idCategoria, false, ClsStrutture.enumPermessi.NESSUN_PERMESSO);
            }

            //VERIFICA TIPO DI FILTRO ATTIVO
            if (!string.IsNullOrEmpty(SQLWhereVisibile))
            {
                // The visibility condition is joined with AND when the filter text already opened
                // a WHERE, and opens it otherwise.
                if (!string.IsNullOrEmpty(filtri))
                {
                    sql += " AND ";
                }
                else
                {
                    sql += " WHERE ";
                }
                sql += "(" + SQLWhereVisibile + ")";
            }

            // Query errors are not caught here and reach the caller.
            return BranotorSql.ExecuteReader(sql);

        }

        public static List<int> GetListaIdDoc(bool bVisibile, string login, string codDitta, int idCategoria, List<ClsFiltroGenerico> lstFiltri, string campiOrdinamento, string TipoFiltroAndOR)
        {
            return GetListaIdDoc(bVisibile, login, codDitta, idCategoria, lstFiltri, campiOrdinamento, TipoFiltroAndOR, true);
        }

        //Restituisce il Permesso relativo all'utente
        public static ClsStrutture.enumPermessi GetPermessoEsteso(string login, int idCategoria, int idDocumento)
        {
            // Returns the strongest permission the user has on one document, checking write first,
            // then copy-file, then read. For each level it asks EstraiWhereVisibilitaEstesa for
            // the rule condition limited to that permission column, and selects the document row
            // with that condition added; the first level that returns the row wins. A level with
            // no rule rows yields an empty condition and is skipped rather than granted, so a user
            // with no rules gets NESSUN_PERMESSO.
            TestataProspettiva recordProspettiva = TestataProspettiva.GetByPk(idCategoria);
            StrutturaProspettive_Collection coll = StrutturaProspettive.GetByCodice(idCategoria);


            ClsStrutture.enumPermessi permesso = ClsStrutture.enumPermessi.NESSUN_PERMESSO;
            string sql = string.Empty;

            // The base query selects only the requested document. Each level appends its condition
            // with AND, so a row comes back only when that level's rules match the document.
            string sql1 = "SELECT IdCampo " +
                         "  FROM [" + ClsStrutture.Prefisso.P_ + recordProspettiva.Descrizione + "] " +
                         "WHERE idCampo=" + idDocumento;

            //condizione di visibilita per sola scrittura
            string SQLWhereScrittura = EstraiWhereVisibilitaEstesa(login, idCategoria, true, ClsStrutture.enumPermessi.SCRITTURA_LETTURA);
            // An empty condition means the user has no rule granting write, so the write query is
            // not even run.
            if (!string.IsNullOrEmpty(SQLWhereScrittura))
            {
                sql = sql1 + "  AND  " + SQLWhereScrittura;
                DataTable dtScrittura = BranotorSql.ExecuteReader(sql);

                if (dtScrittura != null)
                    if (dtScrittura.Rows.Count > 0)
                        return ClsStrutture.enumPermessi.SCRITTURA_LETTURA;

            }

            //condizione di visibilita per sola copiafile e stampa
            string SQLWhereStampa = EstraiWhereVisibilitaEstesa(login, idCategoria, true, ClsStrutture.enumPermessi.LETTURA_COPIA_FILE);
            if (!string.IsNullOrEmpty(SQLWhereStampa))
            {
                sql = sql1 + "  AND  " + SQLWhereStampa;

                DataTable dtPermesso = BranotorSql.ExecuteReader(sql);


                if (dtPermesso != null)
                    if (dtPermesso.Rows.Count > 0)
                        return ClsStrutture.enumPermessi.LETTURA_COPIA_FILE;

            }

            //condizione di visibilita per sola lettura
            string SQLWhereLettura = EstraiWhereVisibilitaEstesa(login, idCategoria, true, ClsStrutture.enumPermessi.LETTURA);
            // Example: the write rules require [Stato] = 'A' and the document has Stato 'B', while
            // the read rules match it. The write query returns no row, the copy-file level has no
            // rules, and this level returns LETTURA.
            if (!string.IsNullOrEmpty(SQLWhereLettura))
            {
                sql = sql1 + "  AND  " + SQLWhereLettura;
                DataTable dtPermessoLet = BranotorSql.ExecuteReader(sql);

                if (dtPermessoLet != null)
                    if (dtPermessoLet.Rows.Count > 0)
                        return ClsStrutture.enumPermessi.LETTURA;
            }

            // This line is reached only when no level matched; NESSUN_PERMESSO is the starting
            // value.
            return permesso;
        }

        /// <summary>
        /// Main overload. It returns the IdCampo values of category rows that match the user
        /// filters and belong to company codDitta, and, when bAggFiltroRevisione is true and the
        /// category has an Ultima Revisione field, are flagged as last revision. Multifile filters
        /// become joins, the visibility condition is added when bVisibile is false, and
        /// campiOrdinamento is appended after ORDER BY. Any exception inside the try gives null,
        /// not an empty list; the header lookup and the user filter text are built before the try,
        /// so errors there reach the caller.
        /// </summary>
        public static List<int> GetListaIdDoc(bool bVisibile, string login, string codDitta, int idCategoria, List<ClsFiltroGenerico> lstFiltri, string campiOrdinamento, string TipoFiltroAndOR, bool bAggFiltroRevisione)
        {
            List<int> idCampi = new List<int>();

            TestataProspettiva recordProspettiva = TestataProspettiva.GetByPk(idCategoria);
            StrutturaProspettive_Collection coll = StrutturaProspettive.GetByCodice(idCategoria);

            string sql = string.Empty;

            string campiselect = "SELECT IdCampo";
            string from = "  FROM [" + ClsStrutture.Prefisso.P_ + recordProspettiva.Descrizione + "]";
            string filtri = string.Empty;



            if (lstFiltri != null && lstFiltri.Count > 0)
            {
                // The two-argument CostruisciFiltri joins every user filter with TipoFiltroAndOR
                // and ignores Progressivo.
                filtri = CostruisciFiltri(lstFiltri, TipoFiltroAndOR);
            }
            try
            {


                //Aggiungiamo i filtri della DITTA e DELLA ULTIMA REVISIONE
                string tempFiltri = "";
                string SQLWhereVisibile = string.Empty;

                List<StrutturaProspettive> listaCampiRicDitta = new List<StrutturaProspettive>();

                if (!bVisibile)
                {
                    // When visibility applies, the condition is computed once here and appended
                    // after the company clause below.
                    SQLWhereVisibile = EstraiWhereVisibilitaEstesa(login, idCategoria, false, ClsStrutture.enumPermessi.NESSUN_PERMESSO);
                }


                List<ClsFiltroGenerico> lstFiltriDittaRev = new List<ClsFiltroGenerico>();

                // The company filter targets the CodiceDitta field of the category. For a category
                // without that field, aggCampi is null, the next line throws, and the method
                // returns null.
                StrutturaProspettive aggCampi = coll.Find(c => c.Nome.Equals("CodiceDitta"));

                ClsFiltroGenerico filtroDitta = new ClsFiltroGenerico();
                filtroDitta.NomeFiltro = aggCampi.Nome;
                // The filter is typed with letter A, so the company code is formatted as text by
                // that type's formatter.
                filtroDitta.Tipo = Tipo.GetTipoGenericByLettera("A");
                filtroDitta.Operatore = "=";

                filtroDitta.Valore = codDitta;

                lstFiltriDittaRev.Add(filtroDitta);

                ClsFiltroGenerico filtroRevisione = new ClsFiltroGenerico();
                // The revision filter is added only when the field exists and the caller asked for
                // it. With bAggFiltroRevisione false, every revision of a document is listed.
                StrutturaProspettive aggCampiRev = coll.Find(c => c.Nome == ("Ultima Revisione"));
                if (aggCampiRev != null)
                {
                    if (bAggFiltroRevisione)
                    {
                        filtroRevisione.NomeFiltro = aggCampiRev.Nome;
                        filtroRevisione.Tipo = Tipo.GetTipoGenericByLettera(aggCampiRev.Tipo);
                        filtroRevisione.Operatore = "=";
                        filtroRevisione.Valore = "S";
                        lstFiltriDittaRev.Add(filtroRevisione);
                    }

                }


                // When user filters exist, the company and revision clauses are turned from '
                // WHERE ...' into ' AND ...', and the user filters are wrapped in parentheses
                // after WHERE. Example: ' WHERE (A) OR (B)' becomes ' WHERE ( (A) OR (B)) AND
                // (company) AND (revision)', so an OR among user filters cannot widen the result
                // past the company restriction.
                if (filtri != string.Empty)
                {
                    //mette il WHERE in AND nei filtri ditta e revisione
                    tempFiltri = CostruisciFiltri(lstFiltriDittaRev, " AND ").Replace("WHERE", "AND");
                    //aggiunge le parentesi ai filtri precedenti
                    filtri = filtri.Replace("WHERE", "WHERE (") + ")";

                    filtri = filtri + " " + tempFiltri;
                }
                else
                    filtri = CostruisciFiltri(lstFiltriDittaRev, " AND ");


                // Multifile filters become INNER JOINs placed between FROM and the WHERE clause.
                // CostruisciFiltri skips those same filters, so each is applied once.
                string sqlMltf = GetsqlInnerTabMultifile(ClsStrutture.Prefisso.P_.ToString(), recordProspettiva.Descrizione, lstFiltri);
                sql = campiselect + from + sqlMltf + filtri;

                //VERIFICA TIPO DI FILTRO ATTIVO
                if (!string.IsNullOrEmpty(SQLWhereVisibile))
                {
                    // filtri always holds at least the company clause here, so the visibility
                    // condition is joined with AND.
                    if (!string.IsNullOrEmpty(filtri))
                    {
                        sql += " AND ";
                    }
                    else
                    {
                        sql += " WHERE ";
                    }
                    sql += "(" + SQLWhereVisibile + ")";
                }


                // campiOrdinamento is inserted verbatim after ORDER BY, so it must already be
                // valid SQL column text such as '[Data] DESC'.
                if (campiOrdinamento != string.Empty)
                    sql += " Order by  " + campiOrdinamento;

                //Inseriamo i valori nella variabile



                DataTable tableVuota = BranotorSql.ExecuteReader(sql);

                // Convert.ToInt32 reads column 0 of each row, which is IdCampo, and the list keeps
                // the query's row order.
                idCampi = (from x in tableVuota.AsEnumerable() select Convert.ToInt32(x[0])).ToList();


            }
            catch
            {
                // Any failure while building or running the query gives null, which callers must
                // tell apart from an empty list (no match).
                idCampi = null;
            }
            return idCampi;
        }

        /// <summary>
        /// Merges the group-based and user-based conditions. When both are present the result is '(
        /// (groups) OR (user) )', so a row visible by either route is visible; when only one is
        /// present it is wrapped alone; when neither is present the result is an empty string.
        /// Listing methods read empty as no restriction, while GetPermessoEsteso reads it as no
        /// permission at that level.
        /// </summary>
        public static string EstraiWhereVisibilitaEstesa(string login, int idCategoria, bool bFiltraPermessi, ClsStrutture.enumPermessi sPermesso)
        {
            string strWhereGruppi = EstraiWhereVisibilitaUtenteByGruppo(login, idCategoria, bFiltraPermessi, sPermesso);
            string strWhereUtente = EstraiWhereVisibilitaUtenteByUtente(login, idCategoria, bFiltraPermessi, sPermesso);

            string strWhereVisibilita = "";
            if (!string.IsNullOrEmpty(strWhereGruppi) &&  !string.IsNullOrEmpty(strWhereUtente))
                strWhereVisibilita = " ( ( " + strWhereGruppi + " ) OR (" + strWhereUtente + " )) ";
            else if (!string.IsNullOrEmpty(strWhereGruppi))
                strWhereVisibilita = " ( " + strWhereGruppi + " ) ";
            else if (!string.IsNullOrEmpty(strWhereUtente))
                strWhereVisibilita = " ( " + strWhereUtente + " ) ";

            return strWhereVisibilita;

        }

        /// <summary>
        /// Builds an SQL condition from the visibility rules of every group the login belongs to,
        /// for one category. Rule rows come from UTENTEVISIBILITA joined to
        /// Gruppi_AssociazioneUtenti and to StrutturaProspettive, which supplies the field name and
        /// type letter. Consecutive rows with the same group and Ordinamento form one block whose
        /// conditions are ANDed, and blocks are ORed. Example: group G1 with Ordinamento 1 rules A
        /// and B and an Ordinamento 2 rule C gives ' ( A AND B) OR ( C)'.
        /// </summary>
        private static string EstraiWhereVisibilitaUtenteByGruppo(string login, int idCategoria, bool bFiltraPermessi, ClsStrutture.enumPermessi sPermesso)
        {
            try
            {
                //Query 
                string sqlWhere = "";

                string sql = " SELECT      [UTENTEVISIBILITA].[CodGruppo], [VALOREATTRIBUTO] ,[Operatore]  " +
                             ",[VALOREATTRIBUTO2]    ,[Ordinamento]  ,strutturaprospettive.nome as nomeF, strutturaprospettive.tipo as TipoF FROM [UTENTEVISIBILITA]  " +
                             " inner join Gruppi_AssociazioneUtenti on Gruppi_AssociazioneUtenti.CodGruppo=[UTENTEVISIBILITA].CodGruppo " +
                             " inner join strutturaprospettive on [UTENTEVISIBILITA].Codcategoria = strutturaprospettive.codscheda and [UTENTEVISIBILITA].Codcampo = strutturaprospettive.numcampo " +
                             " where codCategoria=" + idCategoria + " and Gruppi_AssociazioneUtenti.utente=@login";

                // Without a permission filter, a rule counts if it grants any of read, write or
                // copy-file.
                if (!bFiltraPermessi)
                {
                    sql += " and  ([LETTURA]='S' or  [SCRITTURA]='S' or [COPIAFILE]='S' )";
                }
                else
                {
                    // With a permission filter, only rules granting that right count. LETTURA and
                    // Completo both test [LETTURA], SCRITTURA_LETTURA tests [SCRITTURA], and
                    // LETTURA_COPIA_FILE tests [COPIAFILE]; any other value adds no permission
                    // test.
                    if (sPermesso == ClsStrutture.enumPermessi.LETTURA)
                    {
                        sql += " and  ([LETTURA]='S') ";
                    }
                    if (sPermesso == ClsStrutture.enumPermessi.SCRITTURA_LETTURA)
                    {
                        sql += " and  ([SCRITTURA]='S') ";
                    }
                    if (sPermesso == ClsStrutture.enumPermessi.LETTURA_COPIA_FILE)
                    {
                        sql += " and  ([COPIAFILE]='S') ";
                    }
                    if (sPermesso == ClsStrutture.enumPermessi.Completo)
                    {
                        sql += " and  ([LETTURA]='S') ";
                    }
                }

                // Ordering by group and then Ordinamento is what lets the loop below form blocks
                // by comparing each row with the previous one. Without it, rules of one block
                // could be split into separate ORed blocks.
                sql += " order by [UTENTEVISIBILITA].CodGruppo,[UTENTEVISIBILITA].Ordinamento";
                SqlCommand cmd = new SqlCommand(sql);
                // The login is bound as a parameter, while idCategoria is an int written into the
                // text.
                cmd.Parameters.AddWithValue("@login", login ?? string.Empty);
                DataTable dtDiritti = BranotorSql.ExecuteReader(cmd);

              
                if (dtDiritti != null)
                {
                    if (dtDiritti.Rows.Count > 0)
                    {
                        // codGruppoAppo and numOrdAppo hold the group and Ordinamento of the block
                        // being built, and SQLWhereAppo holds its ANDed conditions until the block
                        // is closed.
                        string codGruppoAppo = "";
                        int? numOrdAppo = -1;
                        string SQLWhereAppo = "";

                        foreach (DataRow row in dtDiritti.Rows)
                        {
                            ClsFiltroGenerico filtro = new ClsFiltroGenerico();
                            filtro.CodCategoria = idCategoria;
                            filtro.NomeFiltro = row["nomeF"].ToString();
                            filtro.Operatore = row["Operatore"].ToString();
                            filtro.Valore = row["VALOREATTRIBUTO"].ToString();
                            // A database NULL arrives as DBNull, not null, so this test passes and
                            // Valore2 becomes an empty string. That sends the rule to the
                            // single-value branch below.
                            if (row["VALOREATTRIBUTO2"] != null) filtro.Valore2 = row["VALOREATTRIBUTO2"].ToString();
                            filtro.Tipo = Tipo.GetTipoGenericByLettera(row["TipoF"].ToString());


                            //CREA LA STRINGA O IL FILTRO 
                            string campo1, strValore1Formattato, strValore2Formattato, strOperat;
                            // PreparaFiltro returns the bracketed column (wrapped in a date
                            // conversion for type D), the formatted values and the SQL operator.
                            // It may also rewrite filtro.Valore and Valore2 with % for like
                            // operators.
                            PreparaFiltro(filtro, out campo1, out strValore1Formattato, out strValore2Formattato, out strOperat);



                            //se si cambia gruppo o ordinamento si applica il filtro per gruppo e ordinamento e si prepara il successivo
                            int numOrd = -1;
                            // A DBNull Ordinamento gives an empty string, TryParse fails and sets
                            // numOrd to 0, so such rules fall into the Ordinamento 0 block.
                            if (row["Ordinamento"] != null) Int32.TryParse(row["Ordinamento"].ToString(), out numOrd);
                            // A change of group or Ordinamento closes the current block: it is
                            // appended to sqlWhere in parentheses, preceded by OR when it is not
                            // the first block.
                            if (row["CodGruppo"].ToString() != codGruppoAppo || numOrd != numOrdAppo)
                            {
                                //applica il filtro e prepara il successivo                       

                                if (!string.IsNullOrEmpty(SQLWhereAppo))
                                {
                                    if (!string.IsNullOrEmpty(sqlWhere))
                                    {
                                        sqlWhere += " OR";
                                    }
                                    sqlWhere = sqlWhere + " ( " + SQLWhereAppo + ")";
                                    SQLWhereAppo = "";
                                }
                                codGruppoAppo = row["CodGruppo"].ToString();
                                numOrdAppo = numOrd;
                            }


                            //PREPARA IL DATO PER LA WHERE
                            if (!string.IsNullOrEmpty(SQLWhereAppo))
                            {
                                // Conditions within one block are joined with AND.
                                SQLWhereAppo += " AND ";
                            }

                            // Valore2 counts as present only if something other than % remains. A
                            // like operator on an empty second value leaves '%%', which counts as
                            // empty.
                            if (filtro.Valore2 != null && !filtro.Valore2.Equals(string.Empty) && !filtro.Valore2.Replace("%", "").Equals(string.Empty))
                            {
                                //Continene presente per fare le condizioni particolari sul BETWEEN
                                if (strOperat.Contains("BETWEEN"))
                                {
                                    // BETWEEN operators take both values in one test, giving '(col
                                    // BETWEEN v1 AND v2) '.
                                    SQLWhereAppo += "(" + campo1 + " " + strOperat + " " + strValore1Formattato + " AND " + strValore2Formattato + ") ";
                                }
                                else
                                {
                                    // Operators whose upper-case name contains DA build a range:
                                    // the first value with the operator and the second with <=,
                                    // omitting a side whose formatted value is empty. Example:
                                    // with only v2 filled the text is ' ( col<=v2 )'.
                                    if (filtro.Operatore.ToUpper().Contains("DA"))
                                    {
                                        //NOT BETWEEN Valido
                                        if (!string.IsNullOrEmpty(strValore1Formattato))
                                        {
                                            SQLWhereAppo += " (" + campo1 + " " + strOperat + " " + strValore1Formattato;
                                        }

                                        if (!string.IsNullOrEmpty(strValore2Formattato))
                                        {
                                            if (!string.IsNullOrEmpty(strValore1Formattato))
                                                SQLWhereAppo += " AND ";
                                            else
                                                SQLWhereAppo += " ( ";

                                            SQLWhereAppo += campo1 + "<=" + strValore2Formattato + " ";
                                        }
                                        if (!string.IsNullOrEmpty(strValore1Formattato) || !string.IsNullOrEmpty(strValore2Formattato))
                                        {
                                            // Closes the range parenthesis only when one of the
                                            // two sides opened it.
                                            SQLWhereAppo += " )";
                                        }
                                    }
                                    else
                                    {
                                        // Any other operator with two values applies the same
                                        // operator to both, giving '(col op v1 AND col op v2)'.
                                        SQLWhereAppo += " (" + campo1 + " " + strOperat + " " + strValore1Formattato + " AND " + campo1 + strOperat + strValore2Formattato + ") ";
                                    }
                                }

                            }
                            else
                            {
                                // A single value gives 'col op v1'. For nullo and non nullo the
                                // operator and value are empty and campo1 already holds the IS
                                // NULL test.
                                SQLWhereAppo += campo1 + " " + strOperat + " " + strValore1Formattato;
                            }

                        }


                        // The last block is still open when the loop ends, so it is flushed here
                        // with the same OR rule.
                        if (!string.IsNullOrEmpty(SQLWhereAppo))
                        {
                            if (!string.IsNullOrEmpty(sqlWhere))
                            {
                                sqlWhere += " OR";
                            }
                            sqlWhere = sqlWhere + " ( " + SQLWhereAppo + ")";
                            SQLWhereAppo = "";
                        }
                    }
                }

                return sqlWhere;
            }
            catch (Exception)
            {
                // Any exception returns an empty string, the same value as having no rules.
                return "";
            }
        }

        /// <summary>
        /// Uses the same construction as EstraiWhereVisibilitaUtenteByGruppo, but the rules are
        /// those stored for the login itself (UTENTEVISIBILITA.Codutente). Blocks are formed by
        /// Ordinamento alone, since every row belongs to the one user. Example: Ordinamento 1 rules
        /// A and B and an Ordinamento 3 rule C give ' ( A AND B) OR ( C)'. Any exception returns an
        /// empty string.
        /// </summary>
        private static string EstraiWhereVisibilitaUtenteByUtente(string login, int idCategoria, bool bFiltraPermessi, ClsStrutture.enumPermessi sPermesso)
        {
            try
            {
                //Query 
                string sqlWhere = "";

                string sql = " SELECT      [UTENTEVISIBILITA].[CodGruppo], [VALOREATTRIBUTO] ,[Operatore]  " +
                             ",[VALOREATTRIBUTO2]    ,[Ordinamento]  ,strutturaprospettive.nome as nomeF, strutturaprospettive.tipo as TipoF FROM [UTENTEVISIBILITA]  " +
                             " inner join strutturaprospettive on [UTENTEVISIBILITA].Codcategoria = strutturaprospettive.codscheda and [UTENTEVISIBILITA].Codcampo = strutturaprospettive.numcampo " +
                             " where codCategoria=" + idCategoria + " and UTENTEVISIBILITA.Codutente=@login";

                // Permission filtering mirrors the group version: any of the three rights when
                // bFiltraPermessi is false, otherwise only the requested column.
                if (!bFiltraPermessi)
                {
                    sql += " and  ([LETTURA]='S' or  [SCRITTURA]='S' or [COPIAFILE]='S' )";
                }
                else
                {
                    if (sPermesso == ClsStrutture.enumPermessi.LETTURA)
                    {
                        sql += " and  ([LETTURA]='S') ";
                    }
                    if (sPermesso == ClsStrutture.enumPermessi.SCRITTURA_LETTURA)
                    {
                        sql += " and  ([SCRITTURA]='S') ";
                    }
                    if (sPermesso == ClsStrutture.enumPermessi.LETTURA_COPIA_FILE)
                    {
                        sql += " and  ([COPIAFILE]='S') ";
                    }
                    if (sPermesso == ClsStrutture.enumPermessi.Completo)
                    {
                        sql += " and  ([LETTURA]='S') ";
                    }
                }

                // Sorting by Ordinamento keeps the rows of one block together for the comparison
                // in the loop.
                sql += " order by [UTENTEVISIBILITA].Ordinamento";
                SqlCommand cmd = new SqlCommand(sql);
                cmd.Parameters.AddWithValue("@login", login ?? string.Empty);
                DataTable dtDiritti = BranotorSql.ExecuteReader(cmd);


                if (dtDiritti != null)
                {
                    if (dtDiritti.Rows.Count > 0)
                    {
                        // numOrdAppo holds the Ordinamento of the open block, and SQLWhereAppo
                        // holds its ANDed conditions.
                        int? numOrdAppo = -1;
                        string SQLWhereAppo = "";

                        foreach (DataRow row in dtDiritti.Rows)
                        {
                            ClsFiltroGenerico filtro = new ClsFiltroGenerico();
                            filtro.CodCategoria = idCategoria;
                            filtro.NomeFiltro = row["nomeF"].ToString();
                            filtro.Operatore = row["Operatore"].ToString();
                            filtro.Valore = row["VALOREATTRIBUTO"].ToString();
                            // DBNull passes this test and becomes an empty Valore2, as in the
                            // group version.
                            if (row["VALOREATTRIBUTO2"] != null) filtro.Valore2 = row["VALOREATTRIBUTO2"].ToString();
                            filtro.Tipo = Tipo.GetTipoGenericByLettera(row["TipoF"].ToString());


                            //CREA LA STRINGA O IL FILTRO 
                            string campo1, strValore1Formattato, strValore2Formattato, strOperat;
                            // PreparaFiltro may pad filtro.Valore and Valore2 with %, which is why
                            // the Valore2 test below strips % before checking for emptiness.
                            PreparaFiltro(filtro, out campo1, out strValore1Formattato, out strValore2Formattato, out strOperat);



                            //se si cambia ordinamento si applica il filtro per ordinamento e si prepara il successivo
                            int numOrd = -1;
                            if (row["Ordinamento"] != null) Int32.TryParse(row["Ordinamento"].ToString(), out numOrd);
                            // A new Ordinamento closes the open block into sqlWhere, ORed with
                            // earlier blocks.
                            if (numOrd != numOrdAppo)
                            {
                                //applica il filtro e prepara il successivo                       

                                if (!string.IsNullOrEmpty(SQLWhereAppo))
                                {
                                    if (!string.IsNullOrEmpty(sqlWhere))
                                    {
                                        sqlWhere += " OR";
                                    }
                                    sqlWhere = sqlWhere + " ( " + SQLWhereAppo + ")";
                                    SQLWhereAppo = "";
                                }
                                numOrdAppo = numOrd;
                            }


                            //PREPARA IL DATO PER LA WHERE
                            if (!string.IsNullOrEmpty(SQLWhereAppo))
                            {
                                SQLWhereAppo += " AND ";
                            }

                            // Two-value handling (BETWEEN, DA ranges, the same operator twice)
                            // follows the group version line for line.
                            if (filtro.Valore2 != null && !filtro.Valore2.Equals(string.Empty) && !filtro.Valore2.Replace("%", "").Equals(string.Empty))
                            {
                                //Continene presente per fare le condizioni particolari sul BETWEEN
                                if (strOperat.Contains("BETWEEN"))
                                {
                                    SQLWhereAppo += "(" + campo1 + " " + strOperat + " " + strValore1Formattato + " AND " + strValore2Formattato + ") ";
                                }
                                else
                                {
                                    if (filtro.Operatore.ToUpper().Contains("DA"))
                                    {
                                        //NOT BETWEEN Valido
                                        if (!string.IsNullOrEmpty(strValore1Formattato))
                                        {
                                            SQLWhereAppo += " (" + campo1 + " " + strOperat + " " + strValore1Formattato;
                                        }

                                        if (!string.IsNullOrEmpty(strValore2Formattato))
                                        {
                                            if (!string.IsNullOrEmpty(strValore1Formattato))
                                                SQLWhereAppo += " AND ";
                                            else
                                                SQLWhereAppo += " ( ";

                                            SQLWhereAppo += campo1 + "<=" + strValore2Formattato + " ";
                                        }
                                        if (!string.IsNullOrEmpty(strValore1Formattato) || !string.IsNullOrEmpty(strValore2Formattato))
                                        {
                                            SQLWhereAppo += " )";
                                        }
                                    }
                                    else
                                    {
                                        SQLWhereAppo += " (" + campo1 + " " + strOperat + " " + strValore1Formattato + " AND " + campo1 + strOperat + strValore2Formattato + ") ";
                                    }
                                }

                            }
                            else
                            {
                                // A single-value rule is appended to the open block.
                                SQLWhereAppo += campo1 + " " + strOperat + " " + strValore1Formattato;
                            }

                        }


                        // Flushes the final block, which is still open when the loop ends.
                        if (!string.IsNullOrEmpty(SQLWhereAppo))
                        {
                            if (!string.IsNullOrEmpty(sqlWhere))
                            {
                                sqlWhere += " OR";
                            }
                            sqlWhere = sqlWhere + " ( " + SQLWhereAppo + ")";
                            SQLWhereAppo = "";
                        }
                    }
                }

                return sqlWhere;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the given ids reordered by the category field whose NumCampo is
        /// idNumCapOrdinamento. When no such field exists, no ORDER BY is added and the rows come
        /// back in the server's order. Ids not present in the table are dropped, and repeated ids
        /// come back once. If the query fails, for example because an empty input list produces 'in
        /// ( )', the input list is returned unchanged.
        /// </summary>
        public static List<int> GetListSort(List<int> lstIdDocNotSort, int idCategoria, int idNumCapOrdinamento)
        {
            List<int> lstIdDocSort = new List<int>();

            TestataProspettiva recordProspettiva = TestataProspettiva.GetByPk(idCategoria);
            StrutturaProspettive_Collection coll = StrutturaProspettive.GetByCodice(idCategoria);
            string campoOrdinamento = string.Empty;
            try
            {
                // A missing field makes Find return null and .Nome throw, and a field with a null
                // NumCampo throws inside the lambda. Both are swallowed, leaving campoOrdinamento
                // empty.
                campoOrdinamento = coll.Find(x => x.NumCampo.Value == idNumCapOrdinamento).Nome;
            }
            catch (Exception) { }
            string sql = string.Empty;

            string campiselect = "SELECT IdCampo";
            string from = "  FROM [" + ClsStrutture.Prefisso.P_ + recordProspettiva.Descrizione + "]";

            string[] arIdDocNotSort = lstIdDocNotSort.Select(i => i.ToString()).ToArray();
            // The ids are joined as 'a,b,c' into an IN list. For ids 7, 3 and 9 the filter is '
            // WHERE IdCampo in (7,3,9 )'.
            string strIdDocNotSort = string.Join(",", arIdDocNotSort);

            string filtro = " WHERE IdCampo in (" + strIdDocNotSort + " )";

            try
            {


                sql = campiselect + from + filtro;

                // Sorting is ascending by the field's column, with no tie-breaker.
                if (campoOrdinamento != string.Empty)
                    sql = sql + " Order by  [" + campoOrdinamento + "]";

                DataTable tableSorted = BranotorSql.ExecuteReader(sql);

                lstIdDocSort = (from x in tableSorted.AsEnumerable() select Convert.ToInt32(x[0])).ToList();
            }
            catch
            {
                // Any query failure returns the caller's list as it was.
                return lstIdDocNotSort;
            }
            return lstIdDocSort;
        }

        /// <summary>
        /// Returns category rows for a grid. The row limit starts from Parametri.GetTopGriglia and,
        /// when paginated, is replaced by TopGriglia of Parametri record 0, where null becomes 0,
        /// meaning no TOP. Selection, filters and visibility are built by
        /// GetSql_SelectWhereCategoria, and campiOrdinamento is appended verbatim, so it must
        /// include its ORDER BY keyword. Returns an empty DataTable for an unknown category, null
        /// from GetValori when the query fails, and null with the exception text otherwise.
        /// </summary>
        public static DataTable GetCategoria(bool bIsPaginato, int iCodice, List<ClsFiltroGenerico> lstFiltro, string campiOrdinamento, string campiVisibili, string filtroAndOr, bool bVisibilitaEstesa, string login, int idCategoria, out string errore)
        {
            errore = string.Empty;
            // This conversion runs before the try, so a failure here reaches the caller instead of
            // errore.
            int iTop = Convert.ToInt32(Parametri.GetTopGriglia());


            try
            {
                if (bIsPaginato)
                {
                    Parametri pApp = Parametri.GetByPk(0);
                    // A null TopGriglia gives 0, and GetSql_SelectWhereCategoria then emits no
                    // TOP.
                    iTop = (pApp.TopGriglia == null) ? 0 : (int)pApp.TopGriglia;
                }

                TestataProspettiva entityTestata = TestataProspettiva.GetByPk(iCodice);

                System.Data.DataTable table = new System.Data.DataTable();

                if (entityTestata != null)
                {
                   

                    List<StrutturaProspettive> lstEntity = StrutturaProspettive.GetByCodice(iCodice);


                    if (errore.Equals(string.Empty))
                    {
                        // GetValori swallows query errors and sets table to null without filling
                        // errore.
                        GetValori(iTop, ClsStrutture.Prefisso.P_.ToString(), entityTestata.Descrizione, lstFiltro, filtroAndOr, lstEntity, campiOrdinamento, campiVisibili, bVisibilitaEstesa, login, idCategoria, out table);
                    }
                    else
                    {
                        table = null;
                    }

                }

                

                return table;
            }
            catch(Exception ex)
            {
                errore =  ex.ToString();
                return null;
            }
        }


        /// <summary>
        /// Returns every column of the category rows that belong to lot icodLotto through
        /// AS_Lotti_Corpo. An unknown category gives an empty DataTable, and any exception gives
        /// null with the exception text.
        /// </summary>
        public static DataTable GetCategoriaByCodiceLotto(int icodiceCategoria, int icodLotto, out string errore)
        {
            errore = string.Empty;
          

            try
            {

                TestataProspettiva entityTestata = TestataProspettiva.GetByPk(icodiceCategoria);

                System.Data.DataTable table = new System.Data.DataTable();

                if (entityTestata != null)
                {                  
                    List<StrutturaProspettive> lstEntity = StrutturaProspettive.GetByCodice(icodiceCategoria);

                    if (errore.Equals(string.Empty))
                    {
                        // This GetValori overload selects by lot membership only and ignores
                        // filters, visibility and company.
                        GetValori(ClsStrutture.Prefisso.P_.ToString(), entityTestata.Descrizione, icodLotto, icodiceCategoria, out table);
                    }
                    else
                    {
                        table = null;
                    }
                }

                return table;
            }
            catch (Exception ex)
            {
                errore = ex.ToString();
                return null;
            }
        }


        /// <summary>
        /// Runs the lot query. Unlike the other GetValori overloads, query errors are not caught
        /// here and reach the catch of GetCategoriaByCodiceLotto.
        /// </summary>
        private static void GetValori(string strPrefisso, string strNomeTabella, int icodLotto, int CodCategoria, out System.Data.DataTable table)
        {
            string sql = string.Empty;
            table = new System.Data.DataTable();

            sql = GetSql_SelectWhereTabellaInnerLotti(strPrefisso, strNomeTabella, icodLotto, CodCategoria);

            System.Data.DataTable t = BranotorSql.ExecuteReader(sql);

            table = t;
        }

       
        /// <summary>
        /// Example: prefix P_, table Fatture, lot 5 and category 12 give 'SELECT * FROM [P_Fatture]
        /// WHERE IdCampo IN ( SELECT CodCampo FROM AS_Lotti_Corpo WHERE CodLotto=5 AND
        /// CodCategoria=12) '.
        /// </summary>
        private static string GetSql_SelectWhereTabellaInnerLotti(string strPrefisso, string strNomeTabella, int icodLotto, int CodCategoria)
        {
            string sql = "SELECT * " + "FROM    " +
                                      "[" + strPrefisso + strNomeTabella + "]";

            sql += " WHERE IdCampo IN  " +
                                      "( SELECT CodCampo" +
                                      "  FROM AS_Lotti_Corpo" +
                                      "  WHERE CodLotto=" + icodLotto +
                                      " AND CodCategoria=" + CodCategoria + ") ";

            return sql;
        }

        /// <summary>
        /// Overload that takes the row limit and the ordering fields explicitly.
        /// GetOrderByCategoria validates each name against the category's fields. A negative iTop,
        /// or bIsPaginato, is replaced by TopGriglia of Parametri record 0, and iTop 0 means no
        /// limit.
        /// </summary>
        public static DataTable GetCategoria(bool bIsPaginato, int iTop, int iCodice, List<ClsFiltroGenerico> lstFiltro, string[] campiOrdinamento, string campiVisibili, string filtroAndOr, bool bVisibilitaEstesa, string login, int idCategoria, out string errore)
        {
            errore = string.Empty;
            

            try
            {
                // Returns '' for no ordering, an 'ORDER BY [..]' list for known names, or null
                // with errore set.
                string campiOrd = GetOrderByCategoria(campiOrdinamento, iCodice, out errore);

                if (bIsPaginato)
                {
                    Parametri pApp = Parametri.GetByPk(0);
                    iTop = (pApp.TopGriglia == null) ? 0 : (int)pApp.TopGriglia;
                }

                if (iTop < 0)
                {
                    Parametri pApp = Parametri.GetByPk(0);
                    iTop = (pApp.TopGriglia == null) ? 0 : (int)pApp.TopGriglia;
                }

                TestataProspettiva entityTestata = TestataProspettiva.GetByPk(iCodice);

                System.Data.DataTable table = new System.Data.DataTable();

                if (entityTestata != null)
                {
                   

                    List<StrutturaProspettive> lstEntity = StrutturaProspettive.GetByCodice(iCodice);
                   
                    // errore is non-empty only when GetOrderByCategoria rejected a field name. In
                    // that case no query runs and null is returned with that message.
                    if (errore.Equals(string.Empty))
                    {
                        GetValori(iTop, ClsStrutture.Prefisso.P_.ToString(), entityTestata.Descrizione, lstFiltro, filtroAndOr, lstEntity, campiOrd, campiVisibili, bVisibilitaEstesa, login, idCategoria, out table);
                    }
                    else
                    {
                        table = null;
                    }

                }

             

                return table;
            }
            catch(Exception ex)
            {
                errore = ex.ToString();
                return null;
            }
        }

       

        /// <summary>
        /// Creates a category in one transaction: header, field metadata, the P_ table with a
        /// clustered primary key and default constraints, then group and company rights. Nothing
        /// happens and true is returned when the header code is null or the field list is empty. An
        /// existing code is refused with 'Categoria esistente.'. ValidaCorpoCategoria renumbers
        /// every field from 1 and fills empty defaults before any command is built.
        /// </summary>
        public static bool CreaNuovaCategoriaOld(TestataProspettiva recordTestataProspettiva,
                                                List<StrutturaProspettive> lstStrutturaProspettiva,
                                                List<DirittiGruppi> lstDirittiGruppi,
                                                List<DirittiDitta> lstDirittiDitta,
                                                List<RegolaNomeFile> lstRegolaNomeFile,
                                                List<UtenteVisibilita> lstUtenteVisibilita,
                                                out string errore)
        {
            errore = string.Empty;
            bool ret = true;

            try
            {
                //CONTROLLO SE ESISTE
                if (recordTestataProspettiva.Codice != null)
                {
                    // The existence check is a read made now, outside the transaction queued
                    // later.
                    TestataProspettiva recordTest = TestataProspettiva.GetByPk(recordTestataProspettiva.Codice);
                    if (recordTest != null)
                    {
                        errore = "Categoria esistente.";
                        ret = false;
                    }
                    else
                    {
                        //INIZIALIZZAZIONE DEI DATI PER FORMARE LO SCRIPT DI CREAZIONE TABELLA
                        recordTest = recordTestataProspettiva;

                        string strScript = " CREATE TABLE [" + ClsStrutture.Prefisso.P_ + recordTestataProspettiva.Descrizione + " ](";
                        string strCorpoScript = string.Empty;
                        string strChiavePrimaria = string.Empty;
                        string strDefault = string.Empty;
                        string strClustered = string.Empty;


                        //Controllo su numCampo, posizione e valore di default


                        if (lstStrutturaProspettiva.Count() > 0)
                        {
                            // Sets CodScheda, NumCampo and Posizione on every field (1-based list
                            // order) and fills empty defaults. It returns false only when that
                            // loop throws.
                            bool Valido = ValidaCorpoCategoria(lstStrutturaProspettiva, recordTestataProspettiva.Codice, out errore);
                            if (Valido)
                            {
                          
                                BranotorSqlCommandCollection cmdCollection = new BranotorSqlCommandCollection();

                                //INSERIMENTO TESTATA 
                                SqlCommand cmd = recordTest.GetInsertCommand();
                                // The header insert goes first, ahead of the field rows and the
                                // CREATE TABLE.
                                cmdCollection.AddCommand(cmd);


                                //Inserimento corpo della struttura delle categorie
                                for (int i = 0; i < lstStrutturaProspettiva.Count; i++)
                                {
                                    SqlCommand cmd2 = lstStrutturaProspettiva[i].GetInsertCommand();
                                    cmdCollection.AddCommand(cmd2);
                                }

                                //Costruzione dello script per la crezione della tabella
                                foreach (StrutturaProspettive recordDescCategoria in lstStrutturaProspettiva)
                                {
                                    // Each field adds '[Nome]' followed by its SQL type, NOT NULL
                                    // and a comma. For example, Nome Cliente, Tipo A and Lunghezza
                                    // 50 give '[Cliente][nvarchar](50) NOT NULL ,'. Every column
                                    // is declared NOT NULL, whatever Obbligatorio holds.
                                    strCorpoScript = (string.Concat(new string[] { strCorpoScript, "[", recordDescCategoria.Nome, "]", CostruisciTipo(recordDescCategoria.Tipo, recordDescCategoria.Lunghezza), CostruisciObbligatorio(recordDescCategoria.Obbligatorio), "," }));
                   
                                    if (recordDescCategoria.ChiavePrimaria.Equals("S"))
                                    {
                                        // Fields flagged ChiavePrimaria 'S' join the clustered key
                                        // in list order, each as '[Nome] ASC,'.
                                        strClustered = strClustered + "[" + recordDescCategoria.Nome + "] ASC,";
                                    }

                                    // ValidaCorpoCategoria has already filled empty defaults, so
                                    // every field reaches this branch and gets an ALTER TABLE ...
                                    // ADD DEFAULT statement. These are appended after the CREATE
                                    // TABLE, so the table exists when they run.
                                    if (recordDescCategoria.ValDefault != null)
                                    {
                                        Tipo tipoOp = Tipo.GetTipoGenericByLettera(recordDescCategoria.Tipo);
                                        strDefault = (string.Concat(new string[] { strDefault, " ALTER TABLE [", ClsStrutture.Prefisso.P_.ToString(), recordTestataProspettiva.Descrizione, "] ADD DEFAULT ( ", tipoOp.GetFormatoParametroByOperatore(recordDescCategoria.ValDefault), ") FOR [", recordDescCategoria.Nome, "]" }));
                                    }
                                }

                                if (strClustered != string.Empty)
                                {
                                    // Removes the trailing comma from the key list, so two key
                                    // fields give '[A] ASC,[B] ASC'.
                                    strClustered = strClustered.TrimEnd(',');
                                    strChiavePrimaria = (string.Concat(new string[]
                                   { "CONSTRAINT [PK_",  ClsStrutture.Prefisso.P_.ToString(), recordTestataProspettiva.Descrizione, "] PRIMARY KEY CLUSTERED (", Environment.NewLine, strClustered, ") ON [PRIMARY]" }));
                                }
                                else
                                {
                                    errore = errore + "Lo script per la costruzione della chiave è vuoto";
                                }

                                // The final script is the CREATE TABLE with its column list, key
                                // constraint and closing parenthesis, followed by the default
                                // statements, all sent as one command.
                                strScript = (string.Concat(new string[] { strScript, strCorpoScript, strChiavePrimaria, ")", strDefault }));


                                SqlCommand cmd3 = new SqlCommand(strScript);
                                cmdCollection.AddCommand(cmd3);


                                //INSERIMENTO DEI DIRITTI SUI GRUPPI - SE IL CODICE E` ZERO
                                //VALORIZZO IL CODICE CON IL CODICE DELLA CATEGORIA
                                for (int i = 0; i < lstDirittiGruppi.Count; i++)
                                    if (lstDirittiGruppi[i].Codice == 0)
                                    {
                                        // Rights with code 0 are bound to the new category's code
                                        // before being checked.
                                        lstDirittiGruppi[i].Codice = recordTestataProspettiva.Codice;
                                    }

                                //CONTROLLO SUI DATI
                                foreach (DirittiGruppi recDir in lstDirittiGruppi)
                                {
                                    // Each group right must name an existing group and carry this
                                    // category's code with Tipo 'C'. A failure appends a message
                                    // and sets ret to false.
                                    Gruppi_Anagrafe recAnag = Gruppi_Anagrafe.GetByPk(recDir.CodGruppo);
                                    if (recAnag == null)
                                    {
                                        errore = errore + Environment.NewLine + "Gruppo non trovato";
                                        ret = false;
                                    }
                                    else if (!(recDir.Codice == recordTestataProspettiva.Codice && recDir.Tipo == "C"))
                                    {
                                        errore = errore + " Codice e/o Tipo non sono uniformi in tutte le righe. " + Environment.NewLine;
                                        ret = false;
                                    }
                                }


                                if (ret)
                                {
                                    // Group rights are replaced only when every check above
                                    // passed: the stored rows for Tipo C and this code are
                                    // deleted, then fresh copies of the given rights are inserted.
                                    if (recordTestataProspettiva.Codice != 0)
                                    {
                                        //Cancella i dati precedenti dalla tabella dei diritti
                                        DirittiGruppi_Collection lstDG = DirittiGruppi.GetByTipoCodice("C", recordTestataProspettiva.Codice);
                                        BranotorSqlCommandCollection cmdCollection2 = new BranotorSqlCommandCollection();

                                        if (lstDG != null)
                                        {
                                            foreach (DirittiGruppi recordDir in lstDG)
                                            {                                                
                                                cmdCollection.AddCommand(recordDir.GetDeleteCommand());
                                            }
                                        }

                                        //Aggiorna i dati di diritto
                                        foreach (DirittiGruppi recordDir in lstDirittiGruppi)
                                        {
                                            // A new DirittiGruppi is filled field by field, so
                                            // only CodGruppo, Codice, CopiaFile, Lettura,
                                            // Scrittura and Tipo reach the insert.
                                            DirittiGruppi recordDirNew = new DirittiGruppi();

                                            recordDirNew.CodGruppo = recordDir.CodGruppo;
                                            recordDirNew.Codice = recordDir.Codice;
                                            recordDirNew.CopiaFile = recordDir.CopiaFile;
                                            recordDirNew.Lettura = recordDir.Lettura;
                                            recordDirNew.Scrittura = recordDir.Scrittura;
                                            recordDirNew.Tipo = recordDir.Tipo;
                                            cmdCollection.AddCommand(recordDirNew.GetInsertCommand());

                                        }
                                    }
                                }

                                //INSERIMENTO DEI DIRITTI SULLE DITTE - SE IL CODICE E` ZERO
                                //VALORIZZO IL CODICE CON IL CODICE DELLA CATEGORIA
                                for (int i = 0; i < lstDirittiDitta.Count; i++)
                                    if (lstDirittiDitta[i].Codice == 0)
                                    {
                                        // Company rights with code 0 are bound to the category
                                        // code, as for groups.
                                        lstDirittiDitta[i].Codice = recordTestataProspettiva.Codice;
                                    }


                                //CONTROLLO DITTA
                                foreach (DirittiDitta recDir in lstDirittiDitta)
                                {
                                    // Each company right must name an existing company and carry
                                    // this code with Tipo 'C'.
                                    Ditte recAnag = Ditte.GetByPk(recDir.Ditta);
                                    if (recAnag == null)
                                    {
                                        errore = errore + Environment.NewLine + "Ditta non trovata";
                                        ret = false;
                                    }
                                    else if (!(recDir.Codice == recordTestataProspettiva.Codice && recDir.Tipo == "C"))
                                    {
                                        errore = errore + " Codice e/o Tipo non sono uniformi in tutte le righe. " + Environment.NewLine;
                                        ret = false;
                                    }
                                }


                                if (recordTestataProspettiva.Codice != 0)
                                {
                                    //Cancella i dati precedenti dalla tabella dei diritti
                                    DirittiDitta_Collection lstDG = DirittiDitta.GetByTipoCodice("C", recordTestataProspettiva.Codice);
                                    if (lstDG != null)
                                    {
                                        foreach (DirittiDitta recordDir in lstDG)
                                        {
                                            cmdCollection.AddCommand(recordDir.GetDeleteCommand());
                                        }
                                    }

                                    //Aggiorna i dati di diritto
                                    foreach (DirittiDitta recordDir in lstDirittiDitta)
                                    {
                                        DirittiDitta recordDirNew = new DirittiDitta();

                                        recordDirNew.Ditta = recordDir.Ditta;
                                        recordDirNew.Codice = recordDir.Codice;
                                        recordDirNew.Lettura = recordDir.Lettura;
                                        recordDirNew.Scrittura = recordDir.Scrittura;
                                        recordDirNew.Tipo = recordDir.Tipo;
                                        cmdCollection.AddCommand(recordDirNew.GetInsertCommand());

                                    }
                                }

                                // Every queued command runs here; before this point the method has
                                // only read from the database.
                                BranotorSql.ExecuteTransaction(cmdCollection);

                                ret = true;
                            }
                            else
                            {
                                ret = false;
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // The exception message becomes errore and the result is false.
                errore = ex.Message;
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Salva una categoria (operazione Insert o Update) in un'unica transazione: testata, struttura dei campi
        /// e tabella dinamica P_, diritti di gruppi e ditte, regole del nome file, visibilità utenti,
        /// mappature barcode e, se presenti, associazione al tipo documento e relativi campi.
        /// </summary>
        public static bool EseguiSalvataggioCategoria(ClsStrutture.enumOperazione operazione,
                                                      TestataProspettiva recordTestataProspettiva,
                                                      List<StrutturaProspettive> lstStrutturaProspettiva,
                                                      List<DirittiGruppi> lstDirittiGruppi,
                                                      List<DirittiDitta> lstDirittiDitta,
                                                      List<RegolaNomeFile> lstRegolaNomeFile,
                                                      List<UtenteVisibilita> lstUtenteVisibilita,
                                                      AS_Categorie associazioneCategoria,
                                                      List<AS_CampiCategorie> lstAssociazioneCampiCategoria,
                                                      List<ClsBarcodeMappatura> lstBarcodeMappatura,
                                                      ref string errore)
        {
            errore = string.Empty;
            try
            {
                // A null header or a null code stops the save before any database access.
                if (recordTestataProspettiva == null || recordTestataProspettiva.Codice == null)
                {
                    errore = "Errore Categoria: Codice TestataProspettiva nullo.";
                    return false;
                }

                int codice = recordTestataProspettiva.Codice.Value;
                // This is the category table name after the save. For an Update it may differ from
                // the stored name when Descrizione changed.
                string nomeTabella = ClsStrutture.Prefisso.P_ + recordTestataProspettiva.Descrizione;
                BranotorSqlCommandCollection cmdCollection = new BranotorSqlCommandCollection();
                // Snapshot of the stored fields, read now. It supplies the highest number already
                // used and, for an Update, the old columns to compare with the new list. A null
                // result from GetByCodice becomes an empty list.
                List<StrutturaProspettive> lstOld = new List<StrutturaProspettive>(StrutturaProspettive.GetByCodice(codice) ?? new StrutturaProspettive_Collection());

                //I CAMPI NUOVI PRENDONO UN NUMERO CAMPO MAI USATO NELLA CATEGORIA
                int iMaxNumCampo = Math.Max(MaxNumCampo(lstOld), MaxNumCampo(lstStrutturaProspettiva));
                foreach (StrutturaProspettive campo in lstStrutturaProspettiva)
                    if (campo.NumCampo == null || campo.NumCampo == 0)
                        campo.NumCampo = ++iMaxNumCampo;

                // Sets CodScheda on each field, fills a Posizione of 0 with iMaxNumCampo + 1, and
                // fills an empty default by type. Any exception yields the generic message,
                // returned through errore.
                string esito = ValidaListaStrutturaProspettiva(iMaxNumCampo, lstStrutturaProspettiva, codice);
                if (!esito.Equals("OK."))
                {
                    errore = esito;
                    return false;
                }

                if (operazione == ClsStrutture.enumOperazione.Insert)
                {
                    // Insert refuses a code that already has a header.
                    if (TestataProspettiva.GetByPk(codice) != null)
                    {
                        errore = "Categoria esistente.";
                        return false;
                    }

                    //INSERIMENTO TESTATA, CORPO E CREAZIONE DELLA TABELLA DINAMICA
                    cmdCollection.AddCommand(recordTestataProspettiva.GetInsertCommand());
                    foreach (StrutturaProspettive campo in lstStrutturaProspettiva)
                        cmdCollection.AddCommand(campo.GetInsertCommand());
                    // The CREATE TABLE comes after the metadata inserts. bCancellaSeEsiste false
                    // means no DROP is added, so an existing table with the same name makes the
                    // transaction fail.
                    cmdCollection.AddCommand(CreaScriptNuovaCategoria(recordTestataProspettiva.Descrizione, lstStrutturaProspettiva, false));
                    //IL CONTATORE DELLE CATEGORIE ('C', LETTO DA TestataProspettiva.GetProgressivo) AVANZA AL CODICE USATO
                    SqlCommand cmdProgressivo = new SqlCommand("UPDATE Progressivi SET Progressivo = @Codice WHERE Tipologia = 'C' AND Progressivo < @Codice");
                    // Example: with the counter at 40, saving code 35 leaves it at 40, and saving
                    // code 42 sets it to 42. The condition keeps the counter from moving
                    // backwards.
                    cmdProgressivo.Parameters.AddWithValue("@Codice", codice);
                    cmdCollection.AddCommand(cmdProgressivo);
                }
                else if (operazione == ClsStrutture.enumOperazione.Update)
                {
                    TestataProspettiva recordOld = TestataProspettiva.GetByPk(codice);
                    // Update needs the stored header, both to confirm the category exists and to
                    // know the old table name.
                    if (recordOld == null)
                    {
                        errore = "Errore Categoria: Categoria non trovata";
                        return false;
                    }

                    //AGGIORNAMENTO TESTATA E SOSTITUZIONE DEL CORPO
                    cmdCollection.AddCommand(recordTestataProspettiva.GetUpdateCommand());
                    // Field metadata is replaced wholesale: every stored row is deleted and every
                    // incoming row is inserted.
                    foreach (StrutturaProspettive campo in lstOld)
                        cmdCollection.AddCommand(campo.GetDeleteCommand());
                    foreach (StrutturaProspettive campo in lstStrutturaProspettiva)
                        cmdCollection.AddCommand(campo.GetInsertCommand());

                    string nomeTabellaOld = ClsStrutture.Prefisso.P_ + recordOld.Descrizione;
                    // A rename is detected by comparing the old and new P_ names.
                    bool bRinominata = nomeTabellaOld != nomeTabella;
                    // The row count is read now, against the old name.
                    // GetNumeroRecordTabellaDinamica also returns 0 when the count fails, so a
                    // missing table takes the rebuild path too.
                    if (GetNumeroRecordTabellaDinamica(ClsStrutture.Prefisso.P_, recordOld.Descrizione) == 0)
                    {
                        //TABELLA VUOTA: SI RICREA CON LA NUOVA STRUTTURA
                        if (bRinominata && IsTabellaEsistente(nomeTabellaOld))
                            cmdCollection.AddCommand(new SqlCommand("DROP TABLE [" + nomeTabellaOld + "]"));
                        // An empty table is rebuilt from the new field list. After a rename the
                        // old-named table is dropped, and CreaScriptNuovaCategoria with true drops
                        // any table already using the new name before creating it. Both existence
                        // checks are reads made now.
                        cmdCollection.AddCommand(CreaScriptNuovaCategoria(recordTestataProspettiva.Descrizione, lstStrutturaProspettiva, true));
                    }
                    else
                    {
                        //TABELLA CON DATI: SI MODIFICANO LE SOLE COLONNE CAMBIATE
                        if (bRinominata)
                            cmdCollection.AddCommand(new SqlCommand("EXECUTE sp_rename N'dbo.[" + nomeTabellaOld + "]', N'" + nomeTabella + "', 'OBJECT'"));
                        // A table with data is altered in place. The table rename, when needed, is
                        // queued before this loop, so every following ALTER uses the new name.
                        foreach (StrutturaProspettive campoOld in lstOld)
                        {
                            // Pairs each stored field with the incoming field of the same
                            // NumCampo; no partner means the field was removed.
                            StrutturaProspettive campoNew = RecuperaRecordStrutturaProspettiveByNumCampo(campoOld.NumCampo, lstStrutturaProspettiva);
                            if (campoNew == null)
                            {
                                // The column's default constraint is dropped before the column,
                                // since SQL Server refuses to drop a column still bound to a
                                // default. Its name is looked up now, under the old table name,
                                // because the rename has not run yet. GetNomeConstraintDefault
                                // throws when the column has no default, which aborts the whole
                                // save.
                                cmdCollection.AddCommand(new SqlCommand("ALTER TABLE [" + nomeTabella + "] DROP CONSTRAINT [" + GetNomeConstraintDefault(nomeTabellaOld, campoOld.Nome) + "]"));
                                cmdCollection.AddCommand(new SqlCommand("ALTER TABLE [" + nomeTabella + "] DROP COLUMN [" + campoOld.Nome + "]"));
                                continue;
                            }
                            // The column rename comes before any type change, because the ALTER
                            // COLUMN below refers to the new name.
                            if (campoNew.Nome != campoOld.Nome)
                                cmdCollection.AddCommand(new SqlCommand("EXECUTE sp_rename N'dbo.[" + nomeTabella + "].[" + campoOld.Nome + "]', N'" + campoNew.Nome + "', 'COLUMN'"));
                            // A change of type letter or length drops the default, alters the
                            // column and adds the new field's default back. The constraint name is
                            // looked up under the old table and old column names, since neither
                            // rename has run when the lookup is made.
                            if (campoNew.Tipo != campoOld.Tipo || campoNew.Lunghezza != campoOld.Lunghezza)
                            {
                                //IL DEFAULT LEGATO ALLA COLONNA VA TOLTO PRIMA DEL CAMBIO DI TIPO E RIMESSO DOPO
                                Tipo tipoOp = Tipo.GetTipoGenericByLettera(campoNew.Tipo);
                                cmdCollection.AddCommand(new SqlCommand("ALTER TABLE [" + nomeTabella + "] DROP CONSTRAINT [" + GetNomeConstraintDefault(nomeTabellaOld, campoOld.Nome) + "]"));
                                cmdCollection.AddCommand(new SqlCommand("ALTER TABLE [" + nomeTabella + "] ALTER COLUMN [" + campoNew.Nome + "] " + CostruisciTipo(campoNew.Tipo, campoNew.Lunghezza) + CostruisciObbligatorio(campoNew.Obbligatorio)));
                                cmdCollection.AddCommand(new SqlCommand("ALTER TABLE [" + nomeTabella + "] ADD DEFAULT ( " + tipoOp.GetFormatoParametroByOperatore(campoNew.ValDefault) + ") FOR [" + campoNew.Nome + "]"));
                            }
                        }

                        // Incoming fields with no stored partner are added as new columns. The
                        // DEFAULT lets a NOT NULL column be added to a table that already has
                        // rows, filling those rows with that value.
                        foreach (StrutturaProspettive campoNew in lstStrutturaProspettiva)
                        {
                            if (RecuperaRecordStrutturaProspettiveByNumCampo(campoNew.NumCampo, lstOld) == null)
                            {
                                Tipo tipoOp = Tipo.GetTipoGenericByLettera(campoNew.Tipo);
                                cmdCollection.AddCommand(new SqlCommand("ALTER TABLE [" + nomeTabella + "] ADD [" + campoNew.Nome + "] " + CostruisciTipo(campoNew.Tipo, campoNew.Lunghezza) + CostruisciObbligatorio(campoNew.Obbligatorio) + " DEFAULT ( " + tipoOp.GetFormatoParametroByOperatore(campoNew.ValDefault) + ")"));
                            }
                        }
                    }
                }
                else
                {
                    // Only Insert and Update are handled; any other operation returns false with
                    // this message.
                    errore = "Errore Categoria: operazione " + operazione + " non prevista nel salvataggio.";
                    return false;
                }

                //DIRITTI SUI GRUPPI E SULLE DITTE - SE IL CODICE E` ZERO VALORIZZO IL CODICE CON IL CODICE DELLA CATEGORIA
                cmdCollection.AddCommandColl(GetCmdEliminaDiritti(ClsStrutture.enumOggettiPerDiritti.DIRITTI_SU_CATEGORIA, codice));
                // GetCmdEliminaDiritti, queued just above, deletes both the group and the company
                // rights of the category, so a null or empty list here leaves the category with no
                // group rights. A null or 0 Codice is set to the category code on the caller's
                // object before its insert is built.
                foreach (DirittiGruppi recordDir in lstDirittiGruppi ?? new List<DirittiGruppi>())
                {
                    if (recordDir.Codice == null || recordDir.Codice == 0)
                        recordDir.Codice = codice;
                    cmdCollection.AddCommand(recordDir.GetInsertCommand());
                }
                // Company rights follow the same rule: with a null or empty list, none remain.
                foreach (DirittiDitta recordDir in lstDirittiDitta ?? new List<DirittiDitta>())
                {
                    if (recordDir.Codice == null || recordDir.Codice == 0)
                        recordDir.Codice = codice;
                    cmdCollection.AddCommand(recordDir.GetInsertCommand());
                }

                //REGOLE SUL NOME FILE
                foreach (RegolaNomeFile recordRegola in RegolaNomeFile.GetByCategoria(codice) ?? new RegolaNomeFile_Collection())
                    cmdCollection.AddCommand(recordRegola.GetDeleteCommand());
                // Rules are replaced: every stored rule of the category is deleted first, and each
                // incoming rule gets this category's code. A null list leaves none.
                foreach (RegolaNomeFile recordRegola in lstRegolaNomeFile ?? new List<RegolaNomeFile>())
                {
                    recordRegola.CodCategoria = codice;
                    cmdCollection.AddCommand(recordRegola.GetInsertCommand());
                }

                //VISIBILITA` DEGLI UTENTI
                foreach (UtenteVisibilita recordVis in UtenteVisibilita.GetByCategoria(codice) ?? new UtenteVisibilita_Collection())
                    cmdCollection.AddCommand(recordVis.GetDeleteCommand());
                // Visibility rules are replaced the same way and take this category's code.
                foreach (UtenteVisibilita recordVis in lstUtenteVisibilita ?? new List<UtenteVisibilita>())
                {
                    recordVis.CodCategoria = codice;
                    cmdCollection.AddCommand(recordVis.GetInsertCommand());
                }

                //MAPPATURE BARCODE
                foreach (Barcode_MappaturaTesta recTesta in Barcode_MappaturaTesta.GetByCategoria(codice) ?? new Barcode_MappaturaTesta_Collection())
                {
                    // Each mapping's body rows are deleted before its header. On insert, the
                    // header is queued before its body rows.
                    foreach (Barcode_MappaturaCorpo recCorpo in Barcode_MappaturaCorpo.GetByCategoriaTestata(recTesta.Codice, recTesta.CodCategoria) ?? new Barcode_MappaturaCorpo_Collection())
                        cmdCollection.AddCommand(recCorpo.GetDeleteCommand());
                    cmdCollection.AddCommand(recTesta.GetDeleteCommand());
                }
                foreach (ClsBarcodeMappatura mappatura in lstBarcodeMappatura ?? new List<ClsBarcodeMappatura>())
                {
                    // The incoming headers and bodies are inserted as given; their category code
                    // is not changed here.
                    cmdCollection.AddCommand(mappatura.TestaDB.GetInsertCommand());
                    if (mappatura.LstCorpoDB != null)
                        foreach (Barcode_MappaturaCorpo recCorpo in mappatura.LstCorpoDB)
                            cmdCollection.AddCommand(recCorpo.GetInsertCommand());
                }

                //ASSOCIAZIONE AL TIPO DOCUMENTO
                if (associazioneCategoria != null)
                {
                    // The document-type association is updated when one exists for this code and
                    // inserted otherwise. A null association leaves it untouched.
                    if (AS_Categorie.GetByPk(codice) != null)
                        cmdCollection.AddCommand(associazioneCategoria.GetUpdateCommand());
                    else
                        cmdCollection.AddCommand(associazioneCategoria.GetInsertCommand());
                }
                // Unlike rights and rules, a null field-association list leaves the stored
                // associations untouched, while an empty list removes them all.
                if (lstAssociazioneCampiCategoria != null)
                {
                    foreach (AS_CampiCategorie recCampo in AS_CampiCategorie.GetByCategoria(codice) ?? new AS_CampiCategorie_Collection())
                        cmdCollection.AddCommand(recCampo.GetDeleteCommand());
                    foreach (AS_CampiCategorie recCampo in lstAssociazioneCampiCategoria)
                        cmdCollection.AddCommand(recCampo.GetInsertCommand());
                }

                // Until here only reads ran (header, fields, counts, constraint names). This call
                // submits every queued change together.
                BranotorSql.ExecuteTransaction(cmdCollection);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, whether from a lookup or from the transaction, returns false with
                // its message.
                errore = ex.Message;
                return false;
            }
        }

        public static string InserisciChiavePrimaria(string NomeTabella, string listaCampi, out string errore)
        {
            string ret = string.Empty;
            errore = string.Empty;

            try
            {
                // Returns the DDL text only, without running it. Example: T_Clienti with
                // '[Codice]' gives 'ALTER TABLE [dbo].[T_Clienti] ADD CONSTRAINT [PK_T_Clienti]
                // PRIMARY KEY CLUSTERED ([Codice])'. The PK_ plus table name pattern matches what
                // CancellaChiavePrimaria drops.
                ret = "ALTER TABLE [dbo].[" + NomeTabella + "] " +
                      "ADD CONSTRAINT [PK_" + NomeTabella + "] PRIMARY KEY CLUSTERED (" + listaCampi + ")";

            }
            catch (Exception ex)
            {
                errore = "Si è verificata la seguente eccezione nel momento della creazione della chiave primaria: " + ex.Message;
            }

            return ret;
        }

        /// <summary>
        /// Builds one CREATE TABLE command for a base table. It has columns with type and NOT NULL,
        /// a clustered key over the fields flagged 'S', and a named default constraint for each
        /// non-key field with a non-empty default, appended as ALTER TABLE statements after the
        /// CREATE.
        /// </summary>
        private static SqlCommand CreaScriptNuovaTabellaBase(Tabelle recordTestataTabella,
                                                            List<CampiTabella> lstCampiTabella)
        {
            string strScript = " CREATE TABLE [" + ClsStrutture.Prefisso.T_ + recordTestataTabella.Descrizione + " ](";
            string strCorpoScript = string.Empty;
            string strChiavePrimaria = string.Empty;
            string strDefault = string.Empty;
            Random rand;
            Tipo tipoOp;

            foreach (CampiTabella recordDescTabella in lstCampiTabella)
            {

                // The column text is '[Nome]' plus the type, the autoincrement part and NOT NULL,
                // followed by a comma.
                strCorpoScript = (string.Concat(new string[] { strCorpoScript, "[", recordDescTabella.Nome, "]", CostruisciTipo(recordDescTabella.Tipo, recordDescTabella.Lunghezza), CostruisciAutoincrement(recordDescTabella.Autoincrementante), CostruisciObbligatorio(recordDescTabella.Obbligatorio), "," }));

                if (recordDescTabella.ChiavePrimaria.Equals("S"))
                {
                    if (strChiavePrimaria.Equals(string.Empty))
                    {
                        // The first key field opens the constraint 'CONSTRAINT [PK_T_<desc>]
                        // PRIMARY KEY CLUSTERED ('; later key fields are appended as '[Nome]
                        // ASC,'.
                        strChiavePrimaria = strChiavePrimaria + "CONSTRAINT [PK_" + ClsStrutture.Prefisso.T_ + recordTestataTabella.Descrizione + "] PRIMARY KEY CLUSTERED ([" + recordDescTabella.Nome + "] ASC,";
                    }
                    else
                    {
                        strChiavePrimaria = strChiavePrimaria + "[" + recordDescTabella.Nome + "] ASC,";
                    }
                }

                // Only non-key fields with a non-empty default get a DEFAULT constraint.
                if (recordDescTabella.ChiavePrimaria.Equals("N") && recordDescTabella.ValDefault != null && !recordDescTabella.ValDefault.Equals(string.Empty))
                {
                    rand = new Random();
                    rand.Next();
                    tipoOp = Tipo.GetTipoGenericByLettera(recordDescTabella.Tipo);
                    // The constraint is named DF_T_<desc>_<column> followed by a random number.
                    // ModificaTabellaBase builds the table under a temporary name and renames it,
                    // and a table rename keeps constraint names. Without a varying suffix, a later
                    // rebuild could reuse a constraint name that is still taken.
                    strDefault = strDefault + " ALTER TABLE [" + ClsStrutture.Prefisso.T_ + recordTestataTabella.Descrizione + "] ADD CONSTRAINT [DF_" + ClsStrutture.Prefisso.T_ + recordTestataTabella.Descrizione + "_" + recordDescTabella.Nome + rand.Next() + "]" + "DEFAULT ( " + tipoOp.GetFormatoParametroByOperatore(recordDescTabella.ValDefault) + ") FOR [" + recordDescTabella.Nome + "]";
                }
            }
            if (!strChiavePrimaria.Equals(string.Empty))
            {
                strChiavePrimaria = strChiavePrimaria.TrimEnd(',');
                // The closing ') ON [PRIMARY] )' ends both the key list and the column list opened
                // by CREATE TABLE, so the column list's trailing comma is followed by the
                // constraint.
                strChiavePrimaria = strChiavePrimaria + ") ON [PRIMARY] )";
            }

            // The default statements follow the CREATE in the same command text.
            strScript = strScript + strCorpoScript + strChiavePrimaria + strDefault;
            return new SqlCommand(strScript);
        }

        /// <summary>
        /// Builds the CREATE TABLE for a category table, optionally preceded by a DROP. Each field
        /// becomes ' [Nome] type NOT NULL DEFAULT ( value),', and no primary key is declared.
        /// Example: a field Cliente of type A with length 50 gives ' [Cliente] [nvarchar](50) NOT
        /// NULL DEFAULT ( ...),', with the default formatted for its type.
        /// </summary>
        private static SqlCommand CreaScriptNuovaCategoria(string NomeTabella,
                                                            List<StrutturaProspettive> lstStrutturaProspettiva,
                                                            bool bCancellaSeEsiste)
        {
            string strScript = string.Empty;

            if (bCancellaSeEsiste)
            {
                // The existence check runs now, while the command is being built, not when it
                // executes.
                if (IsTabellaEsistente(ClsStrutture.Prefisso.P_.ToString() + NomeTabella))
                {
                    strScript = "DROP TABLE [" + ClsStrutture.Prefisso.P_.ToString() + NomeTabella + "] ";
                }
            }

            strScript = strScript + " CREATE TABLE [" + ClsStrutture.Prefisso.P_.ToString() + NomeTabella + " ] (";

            string strCorpoScript = string.Empty;

            string strClustered = string.Empty;

            string strDefault = string.Empty;


            //INSERIMENTO DEI CAMPI DELLA TABELLA
            foreach (StrutturaProspettive recordDescCategoria in lstStrutturaProspettiva)
            {
                Tipo tipoOp = Tipo.GetTipoGenericByLettera(recordDescCategoria.Tipo);

                // GetFormatoParametroByOperatore formats the stored default for the field's type,
                // so the DEFAULT clause gets a literal of the matching kind.
                strCorpoScript = (string.Concat(new string[] { strCorpoScript, " [", recordDescCategoria.Nome, "] ", CostruisciTipo(recordDescCategoria.Tipo, recordDescCategoria.Lunghezza), CostruisciObbligatorio(recordDescCategoria.Obbligatorio), " DEFAULT ( ", tipoOp.GetFormatoParametroByOperatore(recordDescCategoria.ValDefault), ")," }));

            }


            // Removes the comma after the last column so the list closes cleanly.
            strCorpoScript = strCorpoScript.TrimEnd(',');
            strScript = strScript + strCorpoScript + ")";

            return new SqlCommand(strScript);
        }

        /// <summary>
        /// Creates a base table and its metadata, with the same flow as category creation but with
        /// Tipo 'T' rights. It returns false with 'Tabella base esistente. ' for a code already in
        /// use, and with a message when the field list is empty; a null code does nothing and
        /// returns true. An inner try catches failures of the transaction itself.
        /// </summary>
        public static bool CreaNuovaTabellaBase(Tabelle recordTestataTabella,
                                                List<CampiTabella> lstCampiTabella,
                                                List<DirittiGruppi> lstDirittiGruppi,
                                                List<DirittiDitta> lstDirittiDitta,
                                                out string errore)
        {
            errore = string.Empty;
            bool ret = true;
            try
            {

                //CONTROLLO SE ESISTE
                if (recordTestataTabella.Codice != null)
                {
                    Tabelle entity = Tabelle.GetByPk(recordTestataTabella.Codice);
                    if (entity != null)
                    {
                        errore = "Tabella base esistente. ";
                        ret = false;
                    }
                    else
                    {
                        //INIZIALIZZAZIONE DEI DATI PER FORMARE LO SCRIPT DI CREAZIONE TABELLA
                        entity = recordTestataTabella;

                        //Controllo su numCampo, posizione e valore di default
                        if (lstCampiTabella.Count() > 0)
                        {
                            // Renumbers CodCampo and Posizione from 1 in list order, sets
                            // CodTabella and fills empty defaults. Any result other than 'OK.' is
                            // returned as the error.
                            string Valido = ValidaCampiTabella(lstCampiTabella, recordTestataTabella.Codice);
                            if (Valido.Equals("OK."))
                            {
                                try
                                {
                                    BranotorSqlCommandCollection cmdCollection = new BranotorSqlCommandCollection();

                                    //INSERIMENTO TESTATA 
                                    SqlCommand cmd = entity.GetInsertCommand();
                                    cmdCollection.AddCommand(cmd);

                                    //Inserimento corpo della struttura delle categorie
                                    for (int i = 0; i < lstCampiTabella.Count; i++)
                                    {
                                        SqlCommand cmd2 = lstCampiTabella[i].GetInsertCommand();
                                        cmdCollection.AddCommand(cmd2);
                                    }

                                    //Costruzione dello script per la crezione della tabella
                                    SqlCommand cmd3 = CreaScriptNuovaTabellaBase(recordTestataTabella, lstCampiTabella);
                                    // The CREATE TABLE is queued after the header and field
                                    // metadata inserts.
                                    cmdCollection.AddCommand(cmd3);

                                    //INSERIMENTO DEI DIRITTI SUI GRUPPI - SE IL CODICE E` ZERO
                                    //VALORIZZO IL CODICE CON IL CODICE DELLA TABELLA
                                    for (int i = 0; i < lstDirittiGruppi.Count; i++)
                                        if (lstDirittiGruppi[i].Codice == 0)
                                        {
                                            // Rights with code 0 take the new table's code before
                                            // being checked.
                                            lstDirittiGruppi[i].Codice = recordTestataTabella.Codice;
                                        }


                                    //CONTROLLO SUI DATI
                                    foreach (DirittiGruppi recDir in lstDirittiGruppi)
                                    {
                                        // Each group right must name an existing group and carry
                                        // this table's code with Tipo 'T'.
                                        Gruppi_Anagrafe recAnag = Gruppi_Anagrafe.GetByPk(recDir.CodGruppo);
                                        if (recAnag == null)
                                        {
                                            errore = errore + Environment.NewLine + "Gruppo non trovato";
                                            ret = false;
                                        }
                                        else if (!(recDir.Codice == recordTestataTabella.Codice && recDir.Tipo == "T"))
                                        {
                                            errore = errore + " Codice e/o Tipo non sono uniformi in tutte le righe. " + Environment.NewLine;
                                            ret = false;
                                        }
                                    }


                                    if (ret)
                                    {
                                        // Group rights for Tipo T are replaced only when all
                                        // checks passed, by deleting the stored ones and inserting
                                        // fresh copies.
                                        if (recordTestataTabella.Codice != 0)
                                        {
                                            //Cancella i dati precedenti dalla tabella dei diritti
                                            DirittiGruppi_Collection lstDG = DirittiGruppi.GetByTipoCodice("T", recordTestataTabella.Codice);
                                            BranotorSqlCommandCollection cmdCollection2 = new BranotorSqlCommandCollection();

                                            if (lstDG != null)
                                            {
                                                foreach (DirittiGruppi recordDir in lstDG)
                                                {                                              
                                                    cmdCollection.AddCommand(recordDir.GetDeleteCommand());
                                                }
                                            }

                                            //Aggiorna i dati di diritto
                                            foreach (DirittiGruppi recordDir in lstDirittiGruppi)
                                            {
                                                DirittiGruppi recordDirNew = new DirittiGruppi();

                                                recordDirNew.CodGruppo = recordDir.CodGruppo;
                                                recordDirNew.Codice = recordDir.Codice;
                                                recordDirNew.CopiaFile = recordDir.CopiaFile;
                                                recordDirNew.Lettura = recordDir.Lettura;
                                                recordDirNew.Scrittura = recordDir.Scrittura;
                                                recordDirNew.Tipo = recordDir.Tipo;
                                                cmdCollection.AddCommand(recordDirNew.GetInsertCommand());

                                            }


                                        }
                                    }

                                    //INSERIMENTO DEI DIRITTI SULLE DITTE - SE IL CODICE E` ZERO
                                    //VALORIZZO IL CODICE CON IL CODICE DELLA TABELLA
                                    for (int i = 0; i < lstDirittiDitta.Count; i++)
                                        if (lstDirittiDitta[i].Codice == 0)
                                        {
                                            lstDirittiDitta[i].Codice = recordTestataTabella.Codice;
                                        }


                                    //CONTROLLO DITTA
                                    foreach (DirittiDitta recDir in lstDirittiDitta)
                                    {
                                        // Each company right must name an existing company and
                                        // carry this code with Tipo 'T'.
                                        Ditte recAnag = Ditte.GetByPk(recDir.Ditta);
                                        if (recAnag == null)
                                        {
                                            errore = errore + Environment.NewLine + "Ditta non trovata";
                                            ret = false;
                                        }
                                        else if (!(recDir.Codice == recordTestataTabella.Codice && recDir.Tipo == "T"))
                                        {
                                            errore = errore + " Codice e/o Tipo non sono uniformi in tutte le righe. " + Environment.NewLine;
                                            ret = false;
                                        }
                                    }


                                    // The stored company rights for Tipo T are deleted and the
                                    // given ones are inserted.
                                    if (recordTestataTabella.Codice != 0)
                                    {
                                        //Cancella i dati precedenti dalla tabella dei diritti
                                        DirittiDitta_Collection lstDG = DirittiDitta.GetByTipoCodice("T", recordTestataTabella.Codice);
                                        if (lstDG != null)
                                        {
                                            foreach (DirittiDitta recordDir in lstDG)
                                            {
                                                cmdCollection.AddCommand(recordDir.GetDeleteCommand());
                                            }
                                        }

                                        //Aggiorna i dati di diritto
                                        foreach (DirittiDitta recordDir in lstDirittiDitta)
                                        {
                                            DirittiDitta recordDirNew = new DirittiDitta();

                                            recordDirNew.Ditta = recordDir.Ditta;
                                            recordDirNew.Codice = recordDir.Codice;
                                            recordDirNew.Lettura = recordDir.Lettura;
                                            recordDirNew.Scrittura = recordDir.Scrittura;
                                            recordDirNew.Tipo = recordDir.Tipo;
                                            cmdCollection.AddCommand(recordDirNew.GetInsertCommand());

                                        }

                                    }

                                    // All queued commands run together, and a failure is caught
                                    // just below with its message.
                                    BranotorSql.ExecuteTransaction(cmdCollection);

                                    ret = true;
                                }
                                catch (Exception ex)
                                {
                                    errore = ex.Message;
                                    ret = false;
                                }
                            }
                            else
                            {
                                errore = Valido;
                                ret = false;
                            }
                        }
                        else
                        {
                            errore = "Errore Tabella Base: CampiTabella non presente, valorizzare il corpo. ";
                            ret = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errore = ex.Message;
                ret = false;
            }


            return ret;
        }

        private static string CostruisciAutoincrement(string strAutoincrement)
        {

            if (string.IsNullOrEmpty(strAutoincrement) || strAutoincrement.Equals("N"))
            {
                return string.Empty;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Assigns the category code, numbers NumCampo and Posizione as the 1-based list position
        /// (overwriting any value the fields already had), and fills empty defaults by type.
        /// Example: a list of three fields numbered 4, 9 and 2 becomes 1, 2 and 3.
        /// </summary>
        private static bool ValidaCorpoCategoria(List<StrutturaProspettive> lstStrutturaProspettiva, int? codiceCategoria, out string errore)
        {
            errore = string.Empty;
            bool ret = true;
            try
            {
                foreach (StrutturaProspettive entity in lstStrutturaProspettiva)
                {
                    entity.CodScheda = codiceCategoria;

                    // IndexOf returns the first position holding this object, which for a list of
                    // distinct objects is its own position.
                    entity.NumCampo = lstStrutturaProspettiva.IndexOf(entity) + 1;

                    entity.Posizione = lstStrutturaProspettiva.IndexOf(entity) + 1;

                    if (entity.ValDefault == null || entity.ValDefault.Equals(string.Empty))
                    {
                        entity.ValDefault = GetValoreDefaultByTipo(entity.Tipo);
                    }
                }
            }
            catch(Exception ex)
            {
                ret = false;
                errore = ex.Message;
            }
            return ret;
        }

        /// <summary>
        /// Applies ValidaStrutturaProspettiva to each field and stops with the generic message at
        /// the first one that fails.
        /// </summary>
        private static string ValidaListaStrutturaProspettiva(int iMaxNumCampo, List<StrutturaProspettive> lstStrutturaProspettiva, int? codiceCategoria)
        {
            try
            {
                foreach (StrutturaProspettive entity in lstStrutturaProspettiva)
                {
                    if (!ValidaStrutturaProspettiva(ref iMaxNumCampo, entity, codiceCategoria).Equals("OK."))
                    {
                        return "Errore Categoria: Valida campi categoria. ";
                    }
                }

                return "OK.";
            }
            catch
            {
                return "Errore Categoria: Valida campi categoria. ";
            }
        }

        /// <summary>
        /// Sets the category code, replaces a NumCampo or Posizione of 0 with index + 1 (8 when
        /// index is 7), and fills an empty default by type.
        /// </summary>
        private static string ValidaStrutturaProspettiva(ref int index, StrutturaProspettive campo, int? codiceCategoria)
        {
            try
            {
                campo.CodScheda = codiceCategoria;
               
                if (campo.NumCampo == 0)
                    campo.NumCampo = index + 1;

                if (campo.Posizione == 0)
                {
                    campo.Posizione = index + 1;
                }

                if (campo.ValDefault == null || campo.ValDefault.Equals(string.Empty))
                {
                    campo.ValDefault = GetValoreDefaultByTipo(campo.Tipo);
                }
            }
            catch (Exception)
            {
                return "Errore Categoria: Valida campi categoria. ";
            }

            return "OK.";
        }

        /// <summary>
        /// Works like ValidaCorpoCategoria for base-table fields: CodTabella, CodCampo and
        /// Posizione are set from the list position and empty defaults are filled. A failure
        /// returns the error text instead of throwing.
        /// </summary>
        private static string ValidaCampiTabella(List<CampiTabella> lstCampiTabella, int? codiceTabella)
        {
            try
            {
                foreach (CampiTabella entity in lstCampiTabella)
                {
                    entity.CodTabella = codiceTabella;

                    entity.CodCampo = lstCampiTabella.IndexOf(entity) + 1;

                    entity.Posizione = lstCampiTabella.IndexOf(entity) + 1;

                    if (entity.ValDefault == null || entity.ValDefault.Equals(string.Empty))
                    {
                        entity.ValDefault = GetValoreDefaultByTipo(entity.Tipo);
                    }
                }
            }
            catch
            {
                return "Errore Tabella Base: Valida campi tabella base. ";
            }

            return "OK.";
        }

        /// <summary>
        /// Picks a default literal from the field's type letter. Text and unknown types get a
        /// single space; dates get today's date as a short date string in the current culture;
        /// integer and floating types get '0'; booleans get 'N'. The date is fixed when the
        /// structure is saved, not evaluated for each inserted row.
        /// </summary>
        private static string GetValoreDefaultByTipo(string tipo)
        {
            switch (Tipo.GetTipoOperatoreByLettera(tipo))
            {
                case Tipo.TipoOperatore.TipoStringa:

                    return " ";

                case Tipo.TipoOperatore.TipoData:

                    return DateTime.Now.ToShortDateString();

                case Tipo.TipoOperatore.TipoIntero:

                    return "0";

                case Tipo.TipoOperatore.TipoVirgolaMobile:

                    return "0";

                case Tipo.TipoOperatore.TipoBooleano:

                    return "N";

                default:

                    return " ";
            }
        }

        /// <summary>
        /// Reads the name of the default constraint bound to a column from the SQL Server catalog
        /// views, matching the table and column names with quotes doubled. The table is matched by
        /// name only, in any schema. Rows[0] throws when the column has no default, so callers must
        /// ask only for columns that have one.
        /// </summary>
        private static string GetNomeConstraintDefault(string strNomeTabella, string strNomeColonna)
        {
            string sql = "select c.name from sys.all_columns a  " +
	          "inner join sys.tables b on a.object_id = b.object_id " +
	          "inner join sys.default_constraints c  " +
                "on a.default_object_id = c.object_id" +
	          " where b.name= '"+ (strNomeTabella ?? string.Empty).Replace("'", "''") + "' and a.name = '"+ (strNomeColonna ?? string.Empty).Replace("'", "''") +"'";

            DataTable t = BranotorSql.ExecuteReader(sql);

            string ret = t.Rows[0].Field<string>(0).ToString();

            return ret;
        }

        private static int GetProgressivoTestataStruttura()
        {
            // The next header code is the highest stored Codice plus 1. An empty table makes MAX
            // return NULL, and the Field<int> read throws.
            string sql = "SELECT MAX(Codice) AS massimo FROM  [TestataProspettiva]";

            DataTable t = BranotorSql.ExecuteReader(sql);

            int i = t.Rows[0].Field<int>(0);
            return i + 1;
        }

        private static int GetProgressivoStrutturaProspettiva()
        {
            // Same calculation for CodScheda in StrutturaProspettive.
            string sql = "SELECT MAX(CodScheda) AS massimo FROM  [StrutturaProspettive]";

            DataTable t = BranotorSql.ExecuteReader(sql);

            int i = t.Rows[0].Field<int>(0);
            return i + 1;
        }

        /// <summary>
        /// The next field number within one category is the highest NumCampo plus 1, or 1 when the
        /// category has no fields yet: MAX gives NULL, the read throws and the catch returns 1.
        /// </summary>
        private static int GetProgressivoStrutturaProspettiva(int Codice)
        {
            string sql = "SELECT MAX(NumCampo) AS massimo FROM  [StrutturaProspettive] where CodScheda = " + Codice;

            DataTable t = BranotorSql.ExecuteReader(sql);
            try
            {

                int i = t.Rows[0].Field<int>(0);
                return i + 1;
            }
            catch (Exception)
            {
                return 1;

            }
        }

        /// <summary>
        /// Next value for an integer column of a base table, found by field code: MAX of that
        /// column plus 1. An aggregate returns one row, so the empty-table case comes through the
        /// catch: MAX is NULL, Field&lt;int&gt; throws and 1 is returned. The header and the field
        /// are read by key first, and the SQL uses the field's name.
        /// </summary>
        public static int GetProgressivoTabellaBase (int codCampo, int codTabella)
        {

            Tabelle tab = Tabelle.GetByPk(codTabella);
            CampiTabella entity = CampiTabella.GetByPk(codTabella, codCampo);

            string sql = "SELECT MAX([" + entity.Nome + "]) AS massimo FROM  [" + ClsStrutture.Prefisso.T_ + tab.Descrizione+ "]";

            DataTable t = BranotorSql.ExecuteReader(sql);
            try
            {
                if (t.Rows.Count > 0)
                {
                    int i = t.Rows[0].Field<int>(0);
                    return i + 1;
                }
                else return 1;
            }
            catch (Exception)
            {
                return 1;

            }
        }
        /// <summary>
        /// Same calculation by names. An empty table gives a NULL MAX, whose ToString is empty, so
        /// 1 is returned before Field&lt;int&gt; is tried. A column that is not int, for example
        /// bigint, makes Field&lt;int&gt; throw and also returns 1.
        /// </summary>
        public static int GetProgressivoTabellaBase(string nomeCampo, string nomeTabella)
        {
            string sql = "SELECT MAX([" + nomeCampo + "]) AS massimo FROM  [" + ClsStrutture.Prefisso.T_ + nomeTabella + "]";
                       
            DataTable t = BranotorSql.ExecuteReader(sql);
            try
            {
                if (t.Rows.Count > 0)
                {
                    if (t.Rows[0].ItemArray[0].ToString().Equals(string.Empty))
                    {
                        return 1;
                    }

                    int i = t.Rows[0].Field<int>(0);
                    return i + 1;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception)
            {
                return 1;

            }
        }

        /// <summary>
        /// Next value for a category column: MAX plus 1, or 1 on any failure, including an empty
        /// table. nomeCampo is placed without brackets, so it must be a plain column name.
        /// </summary>
        private static int GetProgressivoCategoria(string nomeCampo, string nomeTabella)
        {
            string sql = "SELECT MAX(" + nomeCampo + ") AS massimo FROM  [" + ClsStrutture.Prefisso.P_ + nomeTabella + "]";
            
            DataTable t = BranotorSql.ExecuteReader(sql);
            try
            {
                int i = t.Rows[0].Field<int>(0);
                return i + 1;
            }
            catch (Exception)
            {
                return 1;

            }
        }

        private static string CostruisciObbligatorio(string strObbligatorio)
        {
            return " NOT NULL ";
        }

        /// <summary>
        /// Deletes a category's data for one company and, when its table is already empty, the
        /// category itself: companion rows, rights, metadata and the P_ table, all in one
        /// transaction. The emptiness check is a count made while commands are queued, before the
        /// company's rows are deleted. A table still holding that company's rows therefore keeps
        /// its structure, and a second call then finds it empty and removes it.
        /// </summary>
        public static bool EliminaCategoria(string codiceDitta, TestataProspettiva recordTestataProspettiva, List<StrutturaProspettive> lstStrutturaProspettiva, List<DirittiDitta> lstDirittiDitta, List<DirittiGruppi> lstDirittiGruppi, List<RegolaNomeFile> lstRegolaNomeFile, List<UtenteVisibilita> lstUtenteVisibilita, AS_Categorie associazioneCategoria, List<AS_CampiCategorie> lstAssociazioneCampiCategoria, List<ClsBarcodeMappatura> lstBarcodeMappatura, out string errore)
        {
            errore = string.Empty;



            try
            {

                // EntityUtility.EsistenzaTabella is given the bare description. When it reports
                // false, the method returns 'Categoria non trovata' without queuing anything.
                if (EntityUtility.EsistenzaTabella(recordTestataProspettiva.Descrizione))
                {

                    if (recordTestataProspettiva.Codice != null)
                    {

                        //Comandi da inserire nella transazione
                        BranotorSqlCommandCollection cmdCollection = new BranotorSqlCommandCollection();

                        //COMANDO CHE CANCELLA GLI EVENTUALI COLLEGAMENTI DI FASCICOLI CON DEI DOCUMENTI
                        string sqlFascicoli = "DELETE FROM Fascicoli_Corpo  " +
                                                "WHERE CodProspettiva=" + recordTestataProspettiva.Codice + " AND CodiceDitta=@CodiceDitta";
                        // Folder links to documents of this category are removed for this company
                        // only.
                        SqlCommand cmdFascicoli = new SqlCommand(sqlFascicoli);
                        cmdFascicoli.Parameters.AddWithValue("@CodiceDitta", codiceDitta ?? string.Empty);
                        cmdCollection.AddCommand(cmdFascicoli);

                        // Barcode mappings are removed regardless of company or emptiness, each
                        // body before its header.
                        Barcode_MappaturaTesta_Collection lstBarcodeMappaturaTesta = Barcode_MappaturaTesta.GetByCategoria(recordTestataProspettiva.Codice);
                        if (lstBarcodeMappaturaTesta != null)
                        {
                            foreach (Barcode_MappaturaTesta recBarcodeMappaturaTesta in lstBarcodeMappaturaTesta)
                            {
                                Barcode_MappaturaCorpo_Collection recBarcodeMappaturaCorpo = Barcode_MappaturaCorpo.GetByCategoriaTestata(recBarcodeMappaturaTesta.Codice, recBarcodeMappaturaTesta.CodCategoria);
                                if (recBarcodeMappaturaCorpo != null)
                                {
                                    foreach (Barcode_MappaturaCorpo recBarcodeMappaturaTestaCorpo in recBarcodeMappaturaCorpo)
                                    {
                                        cmdCollection.AddCommand(recBarcodeMappaturaTestaCorpo.GetDeleteCommand());
                                    }
                                }
                                cmdCollection.AddCommand(recBarcodeMappaturaTesta.GetDeleteCommand());
                            }
                        }


                        //COMANDO CHE CANCELLA I RECORD DELLE PROSPETTIVE SALVATE NELLA BUSTA
                        string sqlBustaDoc = "DELETE S FROM [P_" + recordTestataProspettiva.Descrizione + "] C " +
                                "JOIN BUS_SalvataggioDoc S ON C.IdCampo=S.ChiaveRecordCategoria " +
                                     "AND S.CodiceCategoria=" + recordTestataProspettiva.Codice + " WHERE C.CodiceDitta=@CodiceDitta";


                        // The envelope rows (alias S in the DELETE built above) and then the
                        // company's own rows are deleted only when the table exists. The envelope
                        // delete comes first because it finds its rows through a join with the
                        // category rows.
                        if (IsTabellaEsistente("P_" + recordTestataProspettiva.Descrizione))
                        {

                            SqlCommand cmdBustaDoc = new SqlCommand(sqlBustaDoc);
                            cmdBustaDoc.Parameters.AddWithValue("@CodiceDitta", codiceDitta ?? string.Empty);
                            cmdCollection.AddCommand(cmdBustaDoc);


                            //COMANDO CHE CANCELLA I RECORD CHE OCCUPANO GLI ID CAMPI DELLE PROSPETTIVE SALVATE CLASSICAMENTE SOLO PER LA DITTA
                            string cancellaRecordIdCampo = "DELETE FROM [P_" + recordTestataProspettiva.Descrizione + "] WHERE CodiceDitta=@CodiceDitta";

                            SqlCommand cmdCancellaRecordIdCampo = new SqlCommand(cancellaRecordIdCampo);
                            cmdCancellaRecordIdCampo.Parameters.AddWithValue("@CodiceDitta", codiceDitta ?? string.Empty);
                            cmdCollection.AddCommand(cmdCancellaRecordIdCampo);
                        }
                        //COMANDO CANCELLAZIONE DEI RECORD SALVATI SULLE CATEGORIE ASSOCIATI A DEI LOTTI
                        SqlCommand cmdCancRecordCatAssociatiALotti = GetCmdCancellaRecordCategoriaAssociatiALotti(recordTestataProspettiva.Codice.ToString());
                        cmdCollection.AddCommand(cmdCancRecordCatAssociatiALotti);


                        //COMANDO CANCELLAZIONE DEI RECORD RELATIVI ALLA TABELLA DI ASSOCIAZIONE LOTTO-CATEGORIA 
                        cmdCollection.AddCommandColl(GetCmdEliminaAssociazioneCategoriaLotto(Convert.ToInt32(recordTestataProspettiva.Codice)));
                                              

                        //COMANDO PER AZZERARE IL CODICE CATEGORIA DI DEFAULTPER L'ARCHIVIAZIONE DEI BARCODE GENERICI
                        SqlCommand cmdAzzeraCategoriaPerArchiviazioneBarcodeGenerici = GetCmdAzzeraCategoriaPerArchiviazioneBarcodeGenerici(recordTestataProspettiva.Codice.Value);
                        // The generic-barcode archive setting that points at this category is
                        // reset to 0. This step and the document-type association removal just
                        // above run whether or not the table is empty.
                        cmdCollection.AddCommand(cmdAzzeraCategoriaPerArchiviazioneBarcodeGenerici);


                        //VERIFICO CHE LA TABELLA DINAMICA SIA VUOTA
                        int iContaRecordTabDina = GetNumeroRecordTabellaDinamica(ClsStrutture.Prefisso.P_, recordTestataProspettiva.Descrizione);


                        // Structure removal happens only when the count read while queueing was 0.
                        // GetNumeroRecordTabellaDinamica also returns 0 when its query fails.
                        if (iContaRecordTabDina == 0)
                        {
                            //COMANDO CHE CANCELLA GLI EVENTUALI COLLEGAMENTI DI QUESTO CONTAINER AGLI OGGETTI
                            string sqlLinkCampiOggettCampiCat = "DELETE FROM BUS_Link_CampiOggetto_CampiCategoria WHERE CodCategoria=" + recordTestataProspettiva.Codice;
                            // These link tables are cleared for the category code across every
                            // company.
                            SqlCommand cmdDeleteLinkCampiOggettCampiCat = new SqlCommand(sqlLinkCampiOggettCampiCat);
                            cmdCollection.AddCommand(cmdDeleteLinkCampiOggettCampiCat);


                            //COMANDO CHE CANCELLA LE EVENTUALI ASSOCIAZIONI DI QUESTO CONTAINER ALLA BUSTA
                            string sqlLinkCat = "DELETE FROM BUS_LinkOggettiCategorie WHERE CodCategoria=" + recordTestataProspettiva.Codice;
                            SqlCommand cmdDeleteLinkCat = new SqlCommand(sqlLinkCat);
                            cmdCollection.AddCommand(cmdDeleteLinkCat);

                            //COMANDO CHE CANCELLA I RECORD DEL LIST BOX DEFINITO PER QUELLA CATEGORIA
                            string sqlDelGestLinkOggetCategCorpo = "DELETE FROM XMLGest_LinkOggettiCategorie_Corpo WHERE CodCategoria=" + recordTestataProspettiva.Codice;
                            SqlCommand cmdDelGestLinkOggetCategCorpo = new SqlCommand(sqlDelGestLinkOggetCategCorpo);
                            cmdCollection.AddCommand(cmdDelGestLinkOggetCategCorpo);

                            //COMANDO CHE CANCELLA I RECORD DEL LIST BOX DEFINITO PER LA LISTA DEI VALORI DA SELEZIONARE E DA MAPPARE
                            string sqlDelGestLinkOggetCategTest = "DELETE FROM XMLGest_LinkOggettiCategorie_Testa WHERE CodCategoria=" + recordTestataProspettiva.Codice;
                            SqlCommand cmdDelGestLinkOggetCategTest = new SqlCommand(sqlDelGestLinkOggetCategTest);
                            cmdCollection.AddCommand(cmdDelGestLinkOggetCategTest);

                            //COMANDO CHE CANCELLA I RECORD DEL LIST BOX DEFINITO PER LA MAPPATURA FILTRI CAMPI CATEGORIA
                            string sqlDelGestMappTagFiltCampiCateg = "DELETE FROM XMLGest_MappaturaTagFiltri_CampiCategorie WHERE CodCategoria=" + recordTestataProspettiva.Codice;
                            SqlCommand cmdDelGestMappTagFiltCampiCateg = new SqlCommand(sqlDelGestMappTagFiltCampiCateg);
                            cmdCollection.AddCommand(cmdDelGestMappTagFiltCampiCateg);

                            //COMANDO CHE CANCELLA I RECORD DEL LIST BOX DEFINITO PER LA MAPPATURA FILTRI CATEGORIA
                            string sqlDelGestMappTagFiltCateg = "DELETE FROM XMLGest_MappaturaTagFiltri_Categorie WHERE CodCategoria=" + recordTestataProspettiva.Codice;
                            SqlCommand cmdDelGestMappTagFiltCateg = new SqlCommand(sqlDelGestMappTagFiltCateg);
                            cmdCollection.AddCommand(cmdDelGestMappTagFiltCateg);

                            //Cancella i dati precedenti dalla tabella dei diritti

                            cmdCollection.AddCommandColl(GetCmdEliminaDiritti(ClsStrutture.enumOggettiPerDiritti.DIRITTI_SU_CATEGORIA, Convert.ToInt32(recordTestataProspettiva.Codice)));

                            //COMANDO PER EVENTUALI CANCELLAZIONI DEI PROGRESSIVI
                            SqlCommand cmdDeleteProg = Progressivi.EliminaProgressivo(ClsStrutture.enumTipologiaProgressivo.Categoria, Convert.ToInt32(recordTestataProspettiva.Codice));
                            // Group and company rights of Tipo C are deleted just above, and here
                            // the category's progressive counter is removed through
                            // Progressivi.EliminaProgressivo.
                            cmdCollection.AddCommand(cmdDeleteProg);

                            //Cancella le eventuali regole applicate sulle proprietà per i campi della categoria
                            foreach (RegolaNomeFile recordRegola in lstRegolaNomeFile)
                            {
                                // The rule, visibility and field lists are those passed by the
                                // caller, not read from the database. Each must be non-null, since
                                // a null list throws in foreach and the method returns false with
                                // the exception text.
                                SqlCommand cmdRegola = recordRegola.GetDeleteCommand();
                                cmdCollection.AddCommand(cmdRegola);
                            }

                            //Cancella i dati precedenti dalla tabella delle proprietà
                            foreach (UtenteVisibilita recordPropUten in lstUtenteVisibilita)
                            {
                                SqlCommand cmdPropUten = recordPropUten.GetDeleteCommand();
                                cmdCollection.AddCommand(cmdPropUten);
                            }

                            //Cancella i dati precedenti dalla tabella della struttura della prospettiva
                            foreach (StrutturaProspettive recordStruttProspet in lstStrutturaProspettiva)
                            {
                                SqlCommand cmd = recordStruttProspet.GetDeleteCommand();
                                cmdCollection.AddCommand(cmd);
                            }



                            //Cancella i dati precedenti dalla tabella delle testate delle prospettive
                            SqlCommand cmdProsp = recordTestataProspettiva.GetDeleteCommand();
                            // The header is deleted after its fields and before the DROP TABLE.
                            cmdCollection.AddCommand(cmdProsp);

                            // The padded name is trimmed inside IsTabellaEsistente, so this checks
                            // the P_ table by its plain name.
                            if (IsTabellaEsistente(" " + ClsStrutture.Prefisso.P_ + recordTestataProspettiva.Descrizione + " "))
                            {
                                //Crea il comando per la Drop della tabella dinamica
                                SqlCommand cmdDrop = DropTabDinamica(recordTestataProspettiva.Codice.Value, ClsStrutture.Prefisso.P_);
                                cmdCollection.AddCommand(cmdDrop);
                            }
                        }


                       // Runs whatever was queued: the company's data only, or the company's data
                       // plus the structure removal.
                       BranotorSql.ExecuteTransaction(cmdCollection);

                    }
                    else
                    {
                        errore = "Errore Categoria: Codice TestataProspettiva nullo.";
                        return false;
                    }
                }
                else
                {
                    errore = "Errore Categoria: Categoria non trovata";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The full exception text, stack included, becomes errore.
                errore = ex.ToString();
                return false;
            }

           

        }

       
        #region CANCELLAZIONI
        private static bool EliminaAssociazioneCategoriaLotto(int? nullable)
        {
            return true;
        }

        public static bool EliminaDiritti(ClsStrutture.enumOggettiPerDiritti tipo, int codice)
        {
            try
            {


                // Runs the two rights deletes of GetCmdEliminaDiritti in one transaction; any
                // exception gives false.
                BranotorSqlCommandCollection cmdCollection = GetCmdEliminaDiritti(tipo, codice);
                BranotorSql.ExecuteTransaction(cmdCollection);
                
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Queues deletes of the group and company rights for one object. The enum picks the stored
        /// type letter: T for base tables, C for categories and F for folders; any other value
        /// leaves the letter empty, and the deletes then match Tipo=''. Example: category 12 gives
        /// 'DELETE FROM DirittiGruppi WHERE Tipo='C' AND Codice=12', and the same for DirittiDitta.
        /// </summary>
        public static BranotorSqlCommandCollection GetCmdEliminaDiritti(ClsStrutture.enumOggettiPerDiritti tipo, int codice)
        {
            string strTipo = string.Empty;

            if (tipo == ClsStrutture.enumOggettiPerDiritti.DIRITTI_SU_TABELLABASE)
            {
                strTipo = "T";
            }
            else if (tipo == ClsStrutture.enumOggettiPerDiritti.DIRITTI_SU_CATEGORIA)
            {
                strTipo = "C";
            }
            else if (tipo == ClsStrutture.enumOggettiPerDiritti.DIRITTI_SU_FASCICOLO)
            {
                strTipo = "F";
            }

            BranotorSqlCommandCollection cmdCollection = new BranotorSqlCommandCollection();

            string sql1 = "DELETE FROM DirittiGruppi WHERE Tipo='" + strTipo + "' AND Codice=" + codice;
            string sql2 = "DELETE FROM DirittiDitta WHERE Tipo='" + strTipo + "' AND Codice=" + codice;

            SqlCommand cmd1 = new SqlCommand(sql1);
            cmdCollection.AddCommand(cmd1);

            SqlCommand cmd2 = new SqlCommand(sql2);
            cmdCollection.AddCommand(cmd2);


            return cmdCollection;

        }

        /// <summary>
        /// Resets the generic-barcode category setting for one category in its own transaction.
        /// Both try levels turn any failure into false.
        /// </summary>
        public static bool AzzeraCategoriaPerArchiviazioneBarcodeGenerici(int CodCategoria)
        {
            try
            {
                try
                {
                    SqlCommand cmd = GetCmdAzzeraCategoriaPerArchiviazioneBarcodeGenerici(CodCategoria);
                    BranotorSql.ExecuteTransaction(cmd);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        private static SqlCommand GetCmdAzzeraCategoriaPerArchiviazioneBarcodeGenerici(int CodCategoria)
        {
            // Every Barcode_Parametri row pointing at the category gets 0, and no other row
            // changes.
            string sql = "UPDATE Barcode_Parametri SET CodCategoriaArchiviazioneBarcodeGenerici=0 Where CodCategoriaArchiviazioneBarcodeGenerici= " + CodCategoria.ToString();
            return new SqlCommand(sql);
        }

        public static bool CancellaRecordCategoriaAssociatiALotti(string codiceCategoria)
        {
            try
            {
                // Runs the lot-row delete alone in a transaction; any exception gives false.
                SqlCommand cmd = GetCmdCancellaRecordCategoriaAssociatiALotti(codiceCategoria);
                BranotorSql.ExecuteTransaction(cmd);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static SqlCommand GetCmdCancellaRecordCategoriaAssociatiALotti(string codiceCategoria)
        {
            // Rows of AS_Lotti_Corpo are deleted for the category only when their lot header has
            // Stato 'A'; rows in lots with any other state stay. codiceCategoria is inserted as
            // text, so it must be a plain number.
            string sql = "DELETE C FROM AS_Lotti_Corpo C JOIN AS_Lotti_Testata T ON C.CodLotto=T.Codice WHERE C.CodCategoria=" + codiceCategoria + " AND T.Stato='A'";
            return new SqlCommand(sql);
        }

        public static bool EliminaAssociazioneCategoriaLotto(int iCodCategoria)
        {
            try
            {
                // Runs both association deletes of GetCmdEliminaAssociazioneCategoriaLotto in one
                // transaction.
                BranotorSqlCommandCollection cmdCollection = GetCmdEliminaAssociazioneCategoriaLotto(iCodCategoria);
                
                BranotorSql.ExecuteTransaction(cmdCollection);                
                
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static BranotorSqlCommandCollection GetCmdEliminaAssociazioneCategoriaLotto(int iCodCategoria)
        {
            BranotorSqlCommandCollection cmdCollection = new BranotorSqlCommandCollection();

            // Field associations (AS_CampiCategorie) are queued before the category association
            // (AS_Categorie) they belong to.
            string sql1 = "DELETE FROM AS_CampiCategorie " +
                " WHERE CodCategoria=" + iCodCategoria;
            string sql2 = "DELETE FROM AS_Categorie " +
                " WHERE CodCategoria=" + iCodCategoria;

            SqlCommand cmd1 = new SqlCommand(sql1);
            cmdCollection.AddCommand(cmd1);

            SqlCommand cmd2 = new SqlCommand(sql2);
            cmdCollection.AddCommand(cmd2);

            return cmdCollection;
        }

        /// <summary>
        /// Counts the rows of prefix plus name. Any failure, including a table that does not exist,
        /// returns 0, so callers that read 0 as empty also treat a missing table as empty.
        /// </summary>
        public static int GetNumeroRecordTabellaDinamica(ClsStrutture.Prefisso p, string nomeTabella)
        {
            try
            {
                string sql = "SELECT COUNT(*) AS NumeroRecord FROM  [" + p + nomeTabella + "]";
               
                DataTable t = BranotorSql.ExecuteReader(sql);
                return t.Rows[0].Field<int>(0);

            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Lists the categories with at least one field linked to the base table, as ' - Name1 -
        /// Name2'. An empty string means no category uses it, which is the test EliminaTabellaBase
        /// relies on.
        /// </summary>
        private static string GetCategorieAssociateAllaTabellaBase(int? codiceTabellaBase)
        {
            string strRet = string.Empty;

            //SINTASSI PER OTTENERE I CAMPI NECESSARI
            string sql = " SELECT Codice, Descrizione" +
                        " FROM  [TestataProspettiva] " +
                        " WHERE (Codice IN ( SELECT DISTINCT CodScheda " +
                                 " FROM StrutturaProspettive" +
                                 " WHERE (CodTabella = " + codiceTabellaBase + ")))";

            DataTable t = BranotorSql.ExecuteReader(sql);

            if (t.Rows.Count > 0)
            {
                foreach (DataRow row in t.Rows)
                {
                    strRet = strRet + " - " + row["Descrizione"].ToString();
                }
            }
            return strRet;
        }

        /// <summary>
        /// Same listing, narrowed to categories with a field linked to one field of the base table
        /// (CodTabella and CodCampo). EliminaCampoTabellaBase uses an empty result as permission to
        /// drop the column.
        /// </summary>
        public static string GetCategorieAssociateAlCampoTabellaBase(int? codiceCampo, int? codiceTabella)
        {
            string strRet = string.Empty;

            //SINTASSI PER OTTENERE I CAMPI NECESSARI
            string sql = " SELECT Codice, Descrizione" +
                        " FROM  [TestataProspettiva] " +
                        " WHERE (Codice IN ( SELECT DISTINCT CodScheda " +
                                 " FROM StrutturaProspettive" +
                                 " WHERE (CodTabella = " + codiceTabella + ") AND (CodCampo = " + codiceCampo + ")))";

            DataTable t = BranotorSql.ExecuteReader(sql);

            if (t.Rows.Count > 0)
            {
                foreach (DataRow row in t.Rows)
                {
                    strRet = strRet + " - " + row["Descrizione"].ToString();
                }
            }
            return strRet;
        }

        /// <summary>
        /// Deletes a base table with its links, rights, field metadata, header and the T_ table
        /// itself, in one transaction. The checks run in order: the table check on the description,
        /// a non-null code, no rows (skipped when bForzaEliminazione is true), and no category
        /// using it, which forcing does not skip. Each failed check returns false with its message.
        /// </summary>
        public static bool EliminaTabellaBase(bool bForzaEliminazione, Tabelle recordTabella, List<CampiTabella> lstCampiTabella, List<DirittiDitta> lstDirittiDitta, List<DirittiGruppi> lstDirittiGruppi, out string errore)
        {
            bool ret = true;
            errore = string.Empty;
            try
            {

                if (EntityUtility.EsistenzaTabella(recordTabella.Descrizione))
                {
                    if (recordTabella.Codice != null)
                    {
                        if (GetNumeroRecordTabellaDinamica(ClsStrutture.Prefisso.T_, recordTabella.Descrizione) == 0 || bForzaEliminazione)
                        {
                            if (GetCategorieAssociateAllaTabellaBase(recordTabella.Codice) == string.Empty)
                            {
                                //Comandi da inserire nella transazione
                                BranotorSqlCommandCollection cmdCollection = new BranotorSqlCommandCollection();




                                //Tolgo le associazioni esistenti
                                SqlCommand cmdCampiTabGestionale = BUS_LinkCampiTabBaseCampiGestionale.GetDeleteCommand(recordTabella.Codice.Value);
                                // Link rows in BUS_LinkCampiTabBaseCampiGestionale and
                                // BUS_LinkTabBaseTabGestionale for this table are removed first.
                                cmdCollection.AddCommand(cmdCampiTabGestionale);

                                SqlCommand cmdTabOggettiGestionale = BUS_LinkTabBaseTabGestionale.GetDeleteCommand(recordTabella.Codice);
                                cmdCollection.AddCommand(cmdTabOggettiGestionale);

                                //Cancella i dati precedenti dalla tabella dei diritti
                                foreach (DirittiGruppi recDirGrup in lstDirittiGruppi)
                                {
                                    // The rights come from the caller's lists; a null list throws
                                    // and ends in the catch.
                                    SqlCommand cmdDir = recDirGrup.GetDeleteCommand();
                                    cmdCollection.AddCommand(cmdDir);
                                }

                                //Cancella i dati precedenti dalla tabella dei diritti
                                foreach (DirittiDitta recDirDitta in lstDirittiDitta)
                                {
                                    SqlCommand cmdDir = recDirDitta.GetDeleteCommand();
                                    cmdCollection.AddCommand(cmdDir);
                                }

                                //Crea il comando per la DROP della tabella di base dinamica
                                SqlCommand cmdDrop = DropTabDinamica(recordTabella.Codice.Value, ClsStrutture.Prefisso.T_);
                                // The DROP TABLE text is built now from the header, which is still
                                // stored because its delete is queued later.
                                cmdCollection.AddCommand(cmdDrop);

                                //Cancella i dati precedenti dalla tabella dei campi
                                foreach (CampiTabella eli in lstCampiTabella)
                                {
                                    SqlCommand cmd = eli.GetDeleteCommand();
                                    cmdCollection.AddCommand(cmd);
                                }


                                //Cancella i dati precedenti dalla tabella del corpo
                                SqlCommand cmdTab = recordTabella.GetDeleteCommand();
                                cmdCollection.AddCommand(cmdTab);

                                // All queued commands run together.
                                BranotorSql.ExecuteTransaction(cmdCollection);
                            }
                            else
                            {
                                ret = false;
                                errore = "Errore Tabella Base: Esistono categorie associate alla Tabella base. ";
                            }
                        }
                        else
                        {
                            ret = false;
                            errore = "Errore Tabella Base: Esistono record nella Tabella base. ";
                        }
                    }
                    else
                    {
                        ret = false;
                        errore = "Errore Tabella Base: Codice Tabella nullo.";
                    }
                }
                else
                {
                    ret = false;
                    errore = "Errore Tabella Base: Tabella non trovata. ";
                }
            }
            catch (Exception ex)
            {
                ret = false;
                errore = ex.Message;
            }
            return ret;
        }

        /// <summary>
        /// Returns the DROP TABLE command built by GetDropCommand.
        /// </summary>
        private static SqlCommand DropTabDinamica(int iCodice, ClsStrutture.Prefisso prefisso)
        {
            return GetDropCommand(iCodice, prefisso);
        }

        private static int DropColonnaTabDinamica(int? CodiceTabella, int? CodiceCampo, ClsStrutture.Prefisso prefisso)
        {

            // Executes the column drop immediately, outside any transaction, and returns
            // ExecuteNonQuery's result. SqlCommand.ExecuteNonQuery reports -1 for statements such
            // as ALTER TABLE, which EliminaCampoTabellaBase reads as success.
            return BranotorSql.ExecuteNonQuery(GetDropColonnaCommand(CodiceTabella, CodiceCampo, prefisso));
        }

        /// <summary>
        /// Builds 'ALTER TABLE [prefix+name] DROP COLUMN [field]' for a category (P_) or a base
        /// table (T_), reading the header and the field by key. If either is missing, the command
        /// text stays empty.
        /// </summary>
        private static SqlCommand GetDropColonnaCommand(int? CodiceTabella, int? CodiceCampo, ClsStrutture.Prefisso prefisso)
        {
            SqlCommand cmd = new SqlCommand();
            if (prefisso == ClsStrutture.Prefisso.P_)
            {
                TestataProspettiva entity = TestataProspettiva.GetByPk(CodiceTabella);
                StrutturaProspettive campo = StrutturaProspettive.GetByPk(CodiceTabella, CodiceCampo);
                if (entity != null && campo != null)
                {
                    cmd.CommandText = " ALTER TABLE [" + prefisso + entity.Descrizione + "] DROP COLUMN [" + campo.Nome + "]";
                }
            }
            else if (prefisso == ClsStrutture.Prefisso.T_)
            {
                Tabelle entity = Tabelle.GetByPk(CodiceTabella);
                CampiTabella campo = CampiTabella.GetByPk(CodiceTabella, CodiceCampo);
                if (entity != null && campo != null)
                {
                    cmd.CommandText = " ALTER TABLE [" + prefisso + entity.Descrizione + "] DROP COLUMN [" + campo.Nome + "]";
                }
            }
            return cmd;
        }

        /// <summary>
        /// Builds ' DROP TABLE [prefix+name]' from the category or base-table header. An unknown
        /// code or another prefix leaves the text empty.
        /// </summary>
        private static SqlCommand GetDropCommand(int iCodice, ClsStrutture.Prefisso prefisso)
        {
            SqlCommand cmd = new SqlCommand();
            if (prefisso == ClsStrutture.Prefisso.P_)
            {
                TestataProspettiva entity = TestataProspettiva.GetByPk(iCodice);
                if (entity != null)
                {
                    cmd.CommandText = " DROP TABLE [" + prefisso + entity.Descrizione + "]";
                }
            }
            else if (prefisso == ClsStrutture.Prefisso.T_)
            {
                Tabelle entity = Tabelle.GetByPk(iCodice);
                if (entity != null)
                {
                    cmd.CommandText = " DROP TABLE [" + prefisso + entity.Descrizione + "]";
                }
            }
            return cmd;
        }

        #endregion

        #region UPDATE

        /// <summary>
        /// Applies a new field list to a base table by rebuilding it, in one transaction. The steps
        /// are: metadata updates, inserts and deletes; a new table under a temporary name; a copy
        /// of the data in matching columns; a drop of the old table; and a rename. Fields are
        /// paired by CodCampo within the same table. Returns false with a message on failure.
        /// </summary>
        public static bool ModificaTabellaBase(Tabelle recordTabella, List<CampiTabella> lstCampiTabella, List<DirittiGruppi> lstDirittiGruppi, List<DirittiDitta> lstDirittiDitta, out string errore)
        {
            errore = string.Empty;
            bool ret = true;
            BranotorSqlCommandCollection cmdCollection = new BranotorSqlCommandCollection();

            try
            {


                #region modifica campo tabelle

                // r is the stored header read before any change, so its Descrizione is the current
                // table name, while recordTabella may carry a new one.
                Tabelle r = Tabelle.GetByPk(recordTabella.Codice);
                SqlCommand cmd = recordTabella.GetUpdateCommand();
                cmdCollection.AddCommand(cmd);

                //Codici per l'aggiornamento dei dati delle prospettive 
                CampiTabella_Collection CollStrutturaTabelle = CampiTabella.GetByCodice(recordTabella.Codice);
                // sqlCampiUgualiDistinct collects the old names of paired columns (the source of
                // the copy) and sqlCampiUguali the new names (the target), in the same order.
                string sqlCampiUguali = string.Empty;
                string sqlCampiUgualiDistinct = string.Empty;
                string sqlCampiDiversi = string.Empty;
                string defaultCampo = string.Empty;

                List<CampiTabella> lstCampidaAggiornare = new List<CampiTabella>();
                List<CampiTabella> lstCampidaAggiornareVecchio = new List<CampiTabella>();
                List<CampiTabella> lstCampiNuovi = new List<CampiTabella>();

                //PREPARAZIONE LA PARTE PRECEDENTE DELLA QUERY DEL SELECT
                //CAMPI SELEZIONATI UGUALI
                foreach (CampiTabella recordCampiTabellaNew in lstCampiTabella)
                {
                    CampiTabella newCampi = recordCampiTabellaNew;

                    bool bAggiorna = false;
                    bool bAggMetadato = false;

                    foreach (CampiTabella campiTabellaOld in CollStrutturaTabelle)
                    {
                        CampiTabella oldCampi = campiTabellaOld;

                        // A pair needs equal, non-null, non-zero CodCampo values and the same
                        // CodTabella, so incoming fields with CodCampo 0 never pair.
                        if (oldCampi.CodCampo == newCampi.CodCampo && oldCampi.CodCampo != null && newCampi.CodCampo != 0 && newCampi.CodCampo != null && oldCampi.CodTabella == newCampi.CodTabella)
                        {
                            bAggiorna = true;
                            if (oldCampi.Metadato != newCampi.Metadato)
                                bAggMetadato = true;


                            // Example: field 3 renamed from Citta to Comune adds '[Citta] ,' to
                            // the source list and '[Comune] ,' to the target list, so its data
                            // moves into the renamed column.
                            sqlCampiUgualiDistinct = sqlCampiUgualiDistinct + "[" + oldCampi.Nome + "] ," ;
                            sqlCampiUguali = sqlCampiUguali + "[" + newCampi.Nome + "] ,";

                            lstCampidaAggiornare.Add(oldCampi);
                            lstCampidaAggiornareVecchio.Add(newCampi);

                        }
                    }

                    //CAMPO DA AGGIORNARE 
                    if (bAggiorna)
                    {

                       

                        // Paired fields get their metadata updated in place.
                        SqlCommand cmd2 = newCampi.GetUpdateCommand();
                        cmdCollection.AddCommand(cmd2);

                        //UPDATE 
                        //CAMPI AGGIUNTIVI AD UGUALI -> BisModificaCateg
                        if (newCampi.Tipo == "A")
                        {
                            //select tutte le strutture di ogni categorie

                            StrutturaProspettive_Collection lstStrutt = StrutturaProspettive.GetByCodiceTabellaCodiceCampo(newCampi.CodTabella, newCampi.CodCampo);
                            // For text fields (Tipo 'A'), every category field that references
                            // this base-table field takes the new length, cast to short, and is
                            // updated.
                            if (lstStrutt != null)
                            {
                                for (int i = 0; i < lstStrutt.Count; i++)
                                {
                                    lstStrutt[i].Lunghezza = (short)newCampi.Lunghezza;
                                    SqlCommand cmd3 = lstStrutt[i].GetUpdateCommand();
                                    cmdCollection.AddCommand(cmd3);
                                }
                            }

                        }


                        if (bAggMetadato)
                        {
                            // A change of Metadato is copied to every category field that
                            // references this base-table field.
                            StrutturaProspettive_Collection lstStrutt = StrutturaProspettive.GetByCodiceTabellaCodiceCampo(newCampi.CodTabella, newCampi.CodCampo);
                            if (lstStrutt != null)
                            {
                                for (int i = 0; i < lstStrutt.Count; i++)
                                {
                                    lstStrutt[i].Metadato = newCampi.Metadato;

                                    SqlCommand cmd3 = lstStrutt[i].GetUpdateCommand();
                                    cmdCollection.AddCommand(cmd3);
                                }

                         
                            }

             

                        }
                        
                    }
                    else
                    {
                        // An unpaired incoming field with CodCampo 0 is new. Unpaired fields with
                        // any other code are neither updated nor inserted as metadata.
                        if (newCampi.CodCampo == 0)
                        {
                            lstCampiNuovi.Add(newCampi);
                        }
                    }

                   

                   
                }

                //INSERIMENTO NUOVI CAMPI
                //CAMPI INSERITI

                int iProgressivoNew = -1;
                foreach (CampiTabella recordCampiTabellaNew in lstCampiNuovi)
                {
                    CampiTabella newCampiInCat = recordCampiTabellaNew;

                    // New fields are numbered from the stored maximum plus 1, then consecutively:
                    // with a maximum of 4, two new fields get 5 and 6. A CodTabella of 0 or less
                    // starts from 1.
                    if (iProgressivoNew == -1)
                    {
                        if (newCampiInCat.CodTabella > 0)
                            iProgressivoNew = CampiTabella.GetMaxIdCampo(newCampiInCat.CodTabella) + 1;
                        else
                            iProgressivoNew = 1;
                    }
                    else
                        iProgressivoNew++;

                    newCampiInCat.CodCampo = iProgressivoNew;

                    SqlCommand cmdInsertCampoCat = newCampiInCat.GetInsertCommand();              

                    cmdCollection.AddCommand(cmdInsertCampoCat);
                    
                }


                //CAMPI DA CANCELLARE
                //cambio di tipologia da una categoria -> se campo aggiuntivo deve controllare tutte le tabelle e cancellarlo anche li
                foreach (CampiTabella recordCampiTabellaOld in CollStrutturaTabelle)
                {
                    CampiTabella oldCampi = recordCampiTabellaOld;
                    bool bCampoNelNuovo = true;

                    foreach (CampiTabella recordCampiTabellaNew in lstCampiTabella)
                    {
                        CampiTabella newCampi = recordCampiTabellaNew;

                        // A stored field with no incoming field of the same CodCampo and
                        // CodTabella is removed from the metadata. Its column is also absent from
                        // the rebuilt table, because the new table is built from the incoming
                        // list.
                        if (oldCampi.CodCampo == newCampi.CodCampo && oldCampi.CodTabella == newCampi.CodTabella)
                        {
                            bCampoNelNuovo = false;
                        }
                    }

                    //NOT EXISTS
                    if (bCampoNelNuovo)
                    {
                        SqlCommand cmd3 = oldCampi.GetDeleteCommand();
                        cmdCollection.AddCommand(cmd3);

                        sqlCampiDiversi = sqlCampiDiversi + "[" + oldCampi.Nome + "] , ";

                    }
                }

                foreach (CampiTabella campi in lstCampiTabella)
                {
                    CampiTabella recordCampiTabella = campi;
                    // The key of the rebuilt table is the list of incoming fields flagged 'S',
                    // bracketed and comma-separated, for example '[Codice],[Anno]'.
                    if (recordCampiTabella.ChiavePrimaria.Equals("S"))
                    {
                        if (defaultCampo.Equals(string.Empty))
                        {
                            defaultCampo = "[" + recordCampiTabella.Nome + "]";
                        }
                        else
                        {
                            defaultCampo = defaultCampo + ",[" + recordCampiTabella.Nome + "]";
                        }
                    }
                }




                // Drops the trailing comma left by the loops, so '[A] ,[B] ,' becomes '[A] ,[B] '.
                if (sqlCampiUguali.Trim().EndsWith(","))
                    sqlCampiUguali = sqlCampiUguali.TrimEnd(',');


                if (sqlCampiUgualiDistinct.Trim().EndsWith(","))
                    sqlCampiUgualiDistinct = sqlCampiUgualiDistinct.TrimEnd(',');


                if (sqlCampiDiversi.Trim().EndsWith(","))
                    sqlCampiDiversi = sqlCampiDiversi.TrimEnd(',');


                #endregion

                #region crea e passa dati tra tabelle 
                string descrizioneOldOriginale = recordTabella.Descrizione;
                // CreaScriptNuovaTabellaBase reads Descrizione for the table and constraint names,
                // so the suffix is added for that call and removed straight after.
                recordTabella.Descrizione = recordTabella.Descrizione + "_Tempkkk";

                //CRETATE TABLE
                SqlCommand cmdCrea = CreaScriptNuovaTabellaBase(recordTabella, lstCampiTabella);
                cmdCollection.AddCommand(cmdCrea);
                //ripristino il nome originale per la ddrop delle tabelle vecchie
                recordTabella.Descrizione = descrizioneOldOriginale;


                //INSERT INO NEW TABLE DAL DATI DI QUELL VECCHIO
                string sqlInsert = "INSERT INTO [" + ClsStrutture.Prefisso.T_ + recordTabella.Descrizione
                    + "_Tempkkk] (" + sqlCampiUguali + ") SELECT " + sqlCampiUgualiDistinct + " FROM [" + ClsStrutture.Prefisso.T_ + r.Descrizione + "]";

                // The copy reads the paired old columns from the stored table name in r and writes
                // them into the matching new names of the temporary table. Unpaired new columns
                // take their DEFAULT where one was declared. A change of description is handled by
                // copying from the old-named table and renaming the copy to the new name.
                SqlCommand cmdInsert = new SqlCommand(sqlInsert);

                cmdCollection.AddCommand(cmdInsert);


                //DROP OLD TABLE
                string sqlDropTable = "DROP TABLE [" + ClsStrutture.Prefisso.T_ + r.Descrizione + "] ";

                // The old table is dropped before the rename, so its name is free for the
                // temporary table when the description is unchanged.
                SqlCommand cmd4 = new SqlCommand(sqlDropTable);

                cmdCollection.AddCommand(cmd4);


                //TOLGO LA CHIAVE PRIMARIA
                string sqlDropKey = CancellaChiavePrimaria(ClsStrutture.Prefisso.T_ + recordTabella.Descrizione +"_Tempkkk");

                // The temporary table's key is named PK_T_<desc>_Tempkkk, and a table rename keeps
                // constraint names. The key is therefore dropped here and recreated under the
                // final name after the rename, so the next rebuild does not clash with a leftover
                // name.
                SqlCommand cmd4b = new SqlCommand(sqlDropKey);

                cmdCollection.AddCommand(cmd4b);


                // sp_rename gives the temporary table its final name, T_ plus the description.
                string sqlRenameTable = "EXECUTE sp_rename N'dbo.[" + ClsStrutture.Prefisso.T_ + recordTabella.Descrizione + "_Tempkkk]', N'" + ClsStrutture.Prefisso.T_ + recordTabella.Descrizione + "', 'OBJECT'";

                SqlCommand cmd5 = new SqlCommand(sqlRenameTable);

                cmdCollection.AddCommand(cmd5);


                // The key is re-added as PK_ plus the final name, using the key list built above.
                // This call also resets errore to empty.
                string sqlChiavePrimaria = InserisciChiavePrimaria(ClsStrutture.Prefisso.T_ + recordTabella.Descrizione, defaultCampo, out errore);




                SqlCommand cmd6 = new SqlCommand(sqlChiavePrimaria);

                cmdCollection.AddCommand(cmd6);

                // Nothing runs before this call, and a failure of any queued command is caught
                // below.
                BranotorSql.ExecuteTransaction(cmdCollection);
                #endregion
            }
            catch (Exception ex)
            {
                ret = false;
                errore = ex.Message;

                try
                {
                    // 8152 is SQL Server's string or binary truncation error, raised when the copy
                    // meets a value longer than a shortened column. The cast throws when the inner
                    // exception is not a SqlException, and the empty catch then keeps the generic
                    // message.
                    if (((SqlException)ex.InnerException).Number == 8152)
                        errore = "Attenzione errore nella modifica della tabella di base. Si è tentato di inserire la lunghezza di un campo minore di alcuni valori già esistenti";
                }
                catch (Exception)
                {

                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the DROP CONSTRAINT text for the key named PK_ plus the table name, the pattern
        /// InserisciChiavePrimaria creates.
        /// </summary>
        private static string CancellaChiavePrimaria(string nomeTabella)
        {            
            string ret = "ALTER TABLE [dbo].[" + nomeTabella + "] " +
                  "DROP CONSTRAINT [PK_" + nomeTabella + "]";

            return ret;
        }

        /// <summary>
        /// Returns ' DEFAULT value' for a non-key field with a non-empty default, formatted by the
        /// type's formatter, or an empty string otherwise.
        /// </summary>
        private static string CostruisciDefault(CampiTabella i)
        {
            string strDefault = string.Empty;
            Tipo tipoOp = Tipo.GetTipoGenericByLettera(i.Tipo);

            if (i.ChiavePrimaria.Equals("N") && i.ValDefault != null && !i.ValDefault.Equals(string.Empty))
            {
                strDefault = " DEFAULT " + tipoOp.GetFormatoParametroByOperatore(i.ValDefault);
            }
            
            return strDefault;
        }

        /// <summary>
        /// Drops one base-table column and its field metadata, but only when no category field
        /// references it. The column drop runs at once, outside any transaction, and the metadata
        /// row is deleted only when ExecuteNonQuery returned -1. Returns 'OK.' or a message; any
        /// exception returns its message.
        /// </summary>
        public static string EliminaCampoTabellaBase(CampiTabella CampoTabella)
        {
            string ret = string.Empty;
            try
            {
                if (GetCategorieAssociateAlCampoTabellaBase(CampoTabella.CodCampo, CampoTabella.CodTabella) == string.Empty)
                {
                    int iRowAffected = DropColonnaTabDinamica(CampoTabella.CodTabella, CampoTabella.CodCampo, ClsStrutture.Prefisso.T_);
                    if (iRowAffected == -1)
                    {
                        CampoTabella.Delete();
                        ret = "OK.";
                    }
                    else
                    {
                        ret = "Errore Tabella Base: la colonna nelle tabelle di base non è stata eliminata. ";
                    }
                }
                else
                {
                    ret = "Errore Tabella Base: Esistono categorie associate alla Tabella base. ";
                }
            }
            catch (Exception ex)
            {
                ret = ex.Message;
            }

            return ret;
        }

        #endregion
        /// <summary>
        /// Maps a type letter to a column type: A to nvarchar of the given length (Lunghezza 50
        /// gives '[nvarchar](50)'), N to int, V to float, D to datetime, and any other letter to
        /// int.
        /// </summary>
        private static string CostruisciTipo(string strLettera, short? lunghezza)
        {
            string ret = strLettera;
            switch (ret)
            {
                case "A":

                    return "[nvarchar](" + lunghezza + ")";

                case "N":

                    return "[int]";

                case "V":

                    return "[float]";

                case "D":

                    return "[datetime]";

                default:

                    return "[int]";
            }
        }

        /// <summary>
        /// Returns the highest NumCampo in the list. Null numbers convert to 0, and an empty list
        /// gives 0.
        /// </summary>
        private static int MaxNumCampo(List<StrutturaProspettive> lstStrutturaProspettiva)
        {
            int ret = 0;

            foreach (StrutturaProspettive entity in lstStrutturaProspettiva)
            {
                if (ret < Convert.ToInt32(entity.NumCampo))
                {
                    ret = Convert.ToInt32(entity.NumCampo);
                }
            }

            return ret;
        }


        private static bool AggiornaCollegamentiGestionale()
        {
            return false;
        }

        private static bool DecodificaNuoviCampiInseriti()
        {



            return false;
        }


        /// <summary>
        /// Returns the first field with the given NumCampo, or null. A null numCampo matches a
        /// field whose NumCampo is null.
        /// </summary>
        private static StrutturaProspettive RecuperaRecordStrutturaProspettiveByNumCampo(int? numCampo, List<StrutturaProspettive> lstNewStrutturaProspettive)
        {
            foreach (StrutturaProspettive entity in lstNewStrutturaProspettive)
            {
                if (entity.NumCampo == numCampo)
                {
                    return entity;
                }
            }
            return null;
        }
         
        /// <summary>
        /// Runs the base-table query with multifile association flags. The key column is the last
        /// field flagged as primary key whose name is not codiceditta in any letter case. Query
        /// failures give a null table.
        /// </summary>
        private static void GetValoriFromTabBaseMultifileAssociazione(int iTop, string strPrefisso, string strNomeTabella, List<ClsFiltroGenerico> filtri, string strFiltroAndOr, List<CampiTabella> lstCampiTabella, bool bTabGenerica, int idCategoria, int idDocumento, string CodiceDitta, out System.Data.DataTable table)
        {
            string sql = string.Empty;
            table = new System.Data.DataTable();

            string campoKey = "";
            foreach (var item in lstCampiTabella)
            {
                if ((item.ChiavePrimaria == "S") && (item.Nome.ToLower() != "codiceditta")) campoKey = item.Nome;
            }

            sql = sql = GetSql_SelectWhereTabellaBaseMultifileAssociazione(iTop, strPrefisso, strNomeTabella, filtri, strFiltroAndOr, lstCampiTabella, campoKey, bTabGenerica, idCategoria, idDocumento, CodiceDitta);

            DataTable t;
            try
            {
                t = BranotorSql.ExecuteReader(sql);
                table = t;
            }
            catch
            {
                table = null;
            }
        }        

        /// <summary>
        /// Lists every row of a base table with a flag telling whether it is linked to one document
        /// of one category. The right outer join keeps all base-table rows, and the association
        /// conditions sit in the ON clause, so unmatched rows remain with NULL association columns
        /// and AssociatoMFBF 'false'. The whole select is wrapped as TAB_T, so the filters that
        /// follow can name the base-table columns and AssociatoMFBF directly.
        /// </summary>
        private static string GetSql_SelectWhereTabellaBaseMultifileAssociazione(int iTop, string strPrefisso, string strNomeTabella, List<ClsFiltroGenerico> filtri, string strFiltroAndOr, List<CampiTabella> lstCampiTabella, string campoKey, bool bTabGenerica, int idCategoria, int idDocumento, string CodiceDitta)
        {
            string sql = string.Empty;
            string campipercomandotop = "Select * from ( SELECT ";
            string campinotop = "Select * from ( SELECT TOP " + iTop.ToString();

            string campiAssociazioneMF = " CASE WHEN (A.ValoreKeyTabBase IS NULL)   THEN 'false' WHEN (A.ValoreKeyTabBase IS NOT NULL)   THEN 'true' END AS AssociatoMFBF, A.IdAssociazione , T.* ";

            // iTop 0 means no TOP; any other value is written as TOP n.
            if (iTop == 0)
            {
                sql = campipercomandotop;
            }
            else
            {
                sql = campinotop;
            }

            // The association key is stored as text, so the base-table key is converted to varchar
            // before comparing.
            string innerSql = " FROM MultiFile_Associazione A right outer JOIN [" + strPrefisso + strNomeTabella + "] AS T "
                               + " on A.valorekeytabbase = convert(varchar,T.["+campoKey+"] ) ";
            // For company-specific tables, the base row's company must equal the association's
            // CodiceDittaTabBase.
            if (!bTabGenerica) innerSql+= "   and T.CodiceDitta = A.CodiceDittaTabBase " ;
            innerSql+= "and   " +
                                   "(A.CodiceCategoria = " + idCategoria + ")"  +
                              " AND (A.CodCampoCategoria = " + idDocumento + ")" +
                              " AND (A.CodiceDittaCategoria = '" + (CodiceDitta ?? string.Empty).Replace("'", "''") + "')";


            sql = sql + campiAssociazioneMF + innerSql + " ) TAB_T"; 

            string filtrosql = string.Empty;
            if (filtri != null && filtri.Count > 0)
            {
                // The private CostruisciFiltri overload builds a flat WHERE on plain bracketed
                // names.
                filtrosql = CostruisciFiltri(filtri, strFiltroAndOr, lstCampiTabella);
            }

            sql = sql + " " + filtrosql;



            return sql;
        }
        /// <summary>
        /// Entry point for the multifile view of a base table. For tables with Generale 'N', a
        /// CodiceDitta filter is added and the join also matches on company. The filter is appended
        /// to the caller's list, which is created when null, so the caller's list grows by one on
        /// each call.
        /// </summary>
        public static System.Data.DataTable GetTabellaBaseMultifileAssociazione(int iTop, int iCodice, List<ClsFiltroGenerico> lstFiltro, string strFiltroAndOr, string codiceDittaBusinessFile, int idCategoria, int idDocumento, out string errore)
        {
            errore = string.Empty;
            try
            {
                Tabelle entity = Tabelle.GetByPk(iCodice);

                System.Data.DataTable table = new System.Data.DataTable();

                if (entity != null)
                {
                    //Creare la query necessaria
                    List<CampiTabella> lstEntity = CampiTabella.GetByCodice(iCodice);
                    if (errore.Equals(string.Empty))
                    {
                        bool bDittaCanBeNULL = true;
                        //Aggiungere il filtro tabella base generica
                        if (entity.Generale == "N")
                        {
                            ClsFiltroGenerico filtro = new ClsFiltroGenerico();
                            filtro.NomeFiltro = "CodiceDitta";
                            filtro.Operatore = "=";
                            filtro.Tipo = Tipo.GetTipoGenericByLettera("A");
                            filtro.Valore = codiceDittaBusinessFile;

                            if (lstFiltro == null) lstFiltro = new List<ClsFiltroGenerico>();
                            lstFiltro.Add(filtro);
                            bDittaCanBeNULL = false;    //Il campo diventa not null
                        }


                        // bDittaCanBeNULL is passed as bTabGenerica; true skips the company
                        // condition in the join.
                        GetValoriFromTabBaseMultifileAssociazione(iTop, ClsStrutture.Prefisso.T_.ToString(), entity.Descrizione, lstFiltro, strFiltroAndOr, lstEntity, bDittaCanBeNULL, idCategoria, idDocumento, codiceDittaBusinessFile, out table);
                    }
                    else
                    {
                        table = null;
                    }

                }

                return table;
            }
            catch (Exception ex)
            {
                errore = ex.ToString();
                return null;
            }
        }
        /// <summary>
        /// Runs the plain base-table query; failures give a null table.
        /// </summary>
        private static void GetValoriFromTabBase(int iTop, string strPrefisso, string strNomeTabella, List<ClsFiltroGenerico> filtri, string strFiltroAndOr, List<CampiTabella> lstCampiTabella, out System.Data.DataTable table)
        {
            string sql = string.Empty;
            table = new System.Data.DataTable();

            sql = sql = GetSql_SelectWhereTabellaBase(iTop, strPrefisso, strNomeTabella, filtri, strFiltroAndOr, lstCampiTabella);

            DataTable t;
            try
            {
                t = BranotorSql.ExecuteReader(sql);
                table = t;
            }
            catch
            {
                table = null;
            }
        }
        /// <summary>
        /// Builds 'SELECT [TOP n] * FROM [prefix+name]' followed by the flat filter text; iTop 0
        /// omits TOP.
        /// </summary>
        private static string GetSql_SelectWhereTabellaBase(int iTop, string strPrefisso, string strNomeTabella, List<ClsFiltroGenerico> filtri, string strFiltroAndOr, List<CampiTabella> lstCampiTabella)
        {
            string sql = string.Empty;
            string campipercomandotop = "SELECT ";
            string campinotop = "SELECT TOP " + iTop.ToString();
            if (iTop == 0)
            {
                sql = campipercomandotop + " * FROM [" + strPrefisso + strNomeTabella + "]";
            }
            else
            {
                sql = campinotop + " * FROM [" + strPrefisso + strNomeTabella + "]";
            }

            string filtrosql = string.Empty;
            if (filtri != null && filtri.Count > 0)
            {
                filtrosql = CostruisciFiltri(filtri, strFiltroAndOr, lstCampiTabella);
            }

            sql = sql + " " + filtrosql;



            return sql;
        }
        /// <summary>
        /// Builds the category select: TOP (n) when iTop is not 0, the caller's column text or *,
        /// multifile joins, flat filters joined with strFiltroAndOr, and the visibility condition
        /// when bVisibilita is false. The column text is used as given, so it must be valid
        /// select-list SQL.
        /// </summary>
        private static string GetSql_SelectWhereCategoria(int iTop, string campiVisibili, string strPrefisso, string strNomeTabella, List<ClsFiltroGenerico> filtri, string strFiltroAndOr, List<StrutturaProspettive> lstStrutturaProspettive, bool bVisibilita, string login, int idCategoria)
        {
            string sql = string.Empty;

            string campipercomandotop = "SELECT ";
            string campinotop = "SELECT TOP (" + iTop.ToString() + ") ";

            string campiSql = string.Empty;
            if (campiVisibili.Equals(string.Empty))
            {
                campiSql = " * ";
            }
            else
            {
                campiSql = campiVisibili;
            }
            if (iTop == 0)
            {
                sql = campipercomandotop + campiSql + " FROM [" + strPrefisso + strNomeTabella + "]";
            }
            else
            {
                sql = campinotop + campiSql + " FROM [" + strPrefisso + strNomeTabella + "]";
            }

            //Aggiunta di eventuali FILTER sui campi MULTIFILE
            string innersqlMultiFile = GetsqlInnerTabMultifile(strPrefisso, strNomeTabella, filtri);
            // Multifile joins go right after FROM, before any WHERE.
            sql += innersqlMultiFile;


            string filtrosql = string.Empty;
            if (filtri != null && filtri.Count > 0)
            {
                // The two-argument overload ignores Progressivo and skips multifile filters, which
                // became joins above.
                filtrosql = CostruisciFiltri(filtri, strFiltroAndOr);
            }

            sql = sql + " " + filtrosql;

            //VEDERE SE ESISTONO FILTRI
            string SQLWhereVisibile = "";

            if (!bVisibilita)
            {
                SQLWhereVisibile = EstraiWhereVisibilitaEstesa(login, idCategoria, false, ClsStrutture.enumPermessi.NESSUN_PERMESSO);
            }

            //VERIFICA TIPO DI FILTRO ATTIVO
            if (!string.IsNullOrEmpty(SQLWhereVisibile))
            {
                // The visibility condition is joined with AND after existing filters, or opens the
                // WHERE when there are none.
                if (!string.IsNullOrEmpty(filtrosql))
                {
                    sql += " and  ";
                }
                else
                {
                    sql += " where ";
                }
                sql = sql + "  ( " + SQLWhereVisibile + " ) ";
            }

            return sql;
        }

        /// <summary>
        /// Turns each filter named 'MultiFile_Associazione.ValoreKeyTabBase' with a positive
        /// CodTabBase into an INNER JOIN with its own alias t1, t2 and so on, so a row passes only
        /// if it has an association with every such key. Example: one filter with category 12, key
        /// '7' and base table 3 joins t1 on codiceCategoria=12, row id = t1.codCampoCategoria,
        /// ValoreKeyTabBase='7' and CodiceTabbase=3. Quotes in the key are doubled.
        /// </summary>
        private static string GetsqlInnerTabMultifile(string strPrefisso, string strNomeTabella, List<ClsFiltroGenerico> filtri)
        {
            string strRetInner = "";
            int i = 0;

            if (filtri != null)
                foreach (ClsFiltroGenerico filtro in filtri)
                {
                    if ((filtro.NomeFiltro == "MultiFile_Associazione.ValoreKeyTabBase") && (filtro.CodTabBase > 0))
                    {
                        i++;
                        string strT = "t" + i;

                        strRetInner += "  inner join [MultiFile_Associazione] " + strT +
                                       "  on " + strT + ".codiceCategoria=" + filtro.CodCategoria +
                                       "\tand [" + strPrefisso + strNomeTabella + "].idcampo=" + strT + ".codCampoCategoria" +
                                       "   and " + strT + ".ValoreKeyTabBase='" + (filtro.Valore ?? string.Empty).Replace("'", "''") + "'" +
                                       "   and " + strT + ".CodiceTabbase=" + filtro.CodTabBase;
                    }

                }

            return strRetInner;

        }

        /// <summary>
        /// Runs the base-table select with the ordering text appended verbatim; failures give a
        /// null table.
        /// </summary>
        private static void GetValori(int iTop, string strPrefisso, string strNomeTabella, List<ClsFiltroGenerico> filtri, string strFiltroAndOr, List<CampiTabella> lstCampiTabella, string campiOrdinamento, out System.Data.DataTable table)
        {
            string sql = string.Empty;
            table = new System.Data.DataTable();

            sql = GetSql_SelectWhereTabellaBase(iTop, strPrefisso, strNomeTabella, filtri, strFiltroAndOr, lstCampiTabella);
            sql += campiOrdinamento;

            DataTable t;
            try
            {
                t = BranotorSql.ExecuteReader(sql);
                table = t;
            }
            catch
            {
                table = null;
            }
        }

        /// <summary>
        /// Turns ordering names into 'ORDER BY [A] , [B]' after removing repeats, keeping the first
        /// occurrence. Each name must be a field of the base table, compared case-sensitively. An
        /// unknown name sets errore and returns null, while an empty name returns an empty string,
        /// discarding any names before it. Example: Nome, Data, Nome gives 'ORDER BY  [Nome] ,
        /// [Data] '.
        /// </summary>
        private static string GetOrderByTabellaBase(string[] campiOrdinamento, int iCodice, out string errore)
        {
            errore = string.Empty;

            if (campiOrdinamento == null)
            {
                return string.Empty;
            }

            string sql = "ORDER BY ";

            List<string> lstOrd = new List<string>();

            for (int i = 0; i < campiOrdinamento.Count(); i++)
            {
                if (!lstOrd.Contains(campiOrdinamento[i]))
                {
                    lstOrd.Add(campiOrdinamento[i].ToString());
                }
            }

            campiOrdinamento = lstOrd.ToArray();

            for (int i = 0; i < campiOrdinamento.Count(); i++)
            {
                // The field list is read from the database once per name.
                CampiTabella_Collection coll = CampiTabella.GetByCodice(iCodice);

                CampiTabella recorTrovato = coll.Find(c => c.Nome.Equals(campiOrdinamento[i].ToString()));

                if (recorTrovato != null)
                {
                    sql = sql + " [" + (campiOrdinamento[i].ToString()) + "] ,";
                }
                else
                {
                    if (campiOrdinamento[i] != null)
                    {
                        if (campiOrdinamento[i].ToString().Equals(string.Empty))
                        {
                            return string.Empty;
                        }
                        else
                        {
                            errore = "Campo ordinamento non esistente";
                            return null;
                        }
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }

            sql = sql.TrimEnd(',');

            return sql;
        }

        /// <summary>
        /// Applies the same validation against the category's fields, for GetCategoria; null tells
        /// the caller to return no table.
        /// </summary>
        private static string GetOrderByCategoria(string[] campiOrdinamento, int iCodice, out string errore)
        {
            errore = string.Empty;

            if (campiOrdinamento == null)
            {
                return string.Empty;
            }

            string sql = "ORDER BY ";

            List<string> lstOrd = new List<string>();

            for (int i = 0; i < campiOrdinamento.Count(); i++)
            {
                if (!lstOrd.Contains(campiOrdinamento[i]))
                {
                    lstOrd.Add(campiOrdinamento[i].ToString());
                }
            }

            campiOrdinamento = lstOrd.ToArray();

            for (int i = 0; i < campiOrdinamento.Count(); i++)
            {
                StrutturaProspettive_Collection coll = StrutturaProspettive.GetByCodice(iCodice);

                StrutturaProspettive recorTrovato = coll.Find(c => c.Nome.Equals(campiOrdinamento[i].ToString()));

                if (recorTrovato != null)
                {
                    sql = sql + " [" + (campiOrdinamento[i].ToString()) + "] ,";
                }
                else
                {
                    if (campiOrdinamento[i] != null)
                    {
                        if (campiOrdinamento[i].ToString().Equals(string.Empty))
                        {
                            return string.Empty;
                        }
                        else
                        {
                            errore = "Campo ordinamento non esistente";
                            return null;
                        }
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }

            sql = sql.TrimEnd(',');

            return sql;
        }

        /// <summary>
        /// Runs the category select built by GetSql_SelectWhereCategoria plus the ordering text.
        /// Failures give a null table without an error message.
        /// </summary>
        private static void GetValori(int iTop, string strPrefisso, string strNomeCategoria, List<ClsFiltroGenerico> filtri, string filtroAndOr, List<StrutturaProspettive> lstStrutturaProspettive, string campiOrdinamento, string campiVisibili, bool bVisibilita, string login, int idCategoria, out System.Data.DataTable table)
        {
            string sql = string.Empty;
            table = new System.Data.DataTable();

            sql = GetSql_SelectWhereCategoria(iTop, campiVisibili, strPrefisso, strNomeCategoria, filtri, filtroAndOr, lstStrutturaProspettive, bVisibilita, login, idCategoria);
            sql += campiOrdinamento;

            DataTable t;

            try
            {
                t = BranotorSql.ExecuteReader(sql);
                table = t;
            }
            catch
            {
                table = null;
            }
        }

        /// <summary>
        /// Default overload: Progressivo grouping is off and all filters are joined with
        /// filtroAndOr.
        /// </summary>
        public static string CostruisciFiltri(List<ClsFiltroGenerico> filtri, string filtroAndOr)
        {
            return CostruisciFiltri(filtri, filtroAndOr, true);
        }

        /// <summary>
        /// Turns a filter list into ' WHERE ...' text with values inlined as formatted literals.
        /// With ByPassProgressivi true, all filters are joined with filtroAndOr. With false,
        /// filters are grouped by Progressivo from 1 to the highest number: inside a group they are
        /// ORed, each group is wrapped in parentheses, and groups are joined with the original
        /// connector. Example: A and B with Progressivo 1 and C with 2, connector AND, give ' WHERE
        /// ( (A) OR (B) ) AND ( (C) )'. In bypass mode a list with no usable filter returns just '
        /// WHERE '.
        /// </summary>
        public static string CostruisciFiltri(List<ClsFiltroGenerico> filtri, string filtroAndOr, bool ByPassProgressivi)
        {
            string strRet = " WHERE ";
            int i = 1;
            // filt keeps the caller's connector for joining groups, because filtroAndOr is
            // overwritten with OR in grouped mode.
            string filt = filtroAndOr;

            if (!ByPassProgressivi)
            {

                foreach (ClsFiltroGenerico filtro in filtri)
                {
                    // i becomes the highest Progressivo, at least 1; in bypass mode the outer loop
                    // runs once.
                    if (filtro.Progressivo > i)
                        i = filtro.Progressivo;

                }
            }
            


            for (int x = 1; x <= i; x++)
            {
                bool primo = true;

                if (!ByPassProgressivi)
                {

                    filtroAndOr = " OR ";

                    // Groups after the first are preceded by the original connector.
                    if (strRet != " WHERE ")
                        strRet = strRet + " " + filt + " ";
                    strRet += " ( ";
                }

                foreach (ClsFiltroGenerico filtro in filtri)
                {
          
                    // These filters are applied as joins by GetsqlInnerTabMultifile and are left
                    // out of the WHERE.
                    if (filtro.NomeFiltro != "MultiFile_Associazione.ValoreKeyTabBase")
                    { 
                        //formattazione caratteri pericolosi: gli apici li raddoppia una volta sola GetFormatoParametroByOperatore (PreparaFiltro)


                        if ((filtro.Progressivo == x)  || ByPassProgressivi)
                        {
                            string descrizione;
                            string strValore1Formattato;

                            string strValore2Formattato;
                            string strOperat;

                            // PreparaFiltro may pad filtro.Valore and Valore2 with %, changing the
                            // caller's filter object.
                            PreparaFiltro(filtro, out descrizione, out strValore1Formattato, out strValore2Formattato, out strOperat);

                            // A second value counts only when something besides % is left, so the
                            // '%%' that a like operator produces from an empty Valore2 is treated
                            // as absent.
                            if (filtro.Valore2 != null && !filtro.Valore2.Equals(string.Empty) && !filtro.Valore2.Replace("%", "").Equals(string.Empty))
                            {
                                if (!primo)
                                {
                                    //Continene presente per fare le condizioni particolari sul BETWEEN
                                    if (strOperat.Contains("BETWEEN"))
                                    {
                                        // For a filter after the first, BETWEEN takes both values.
                                        // Any other operator with two values is read as a range,
                                        // with the first value under the operator and the second
                                        // under <=; an empty first value leaves only the upper
                                        // bound.
                                        strRet = strRet + filtroAndOr + " (" + descrizione + " " + strOperat + " " + strValore1Formattato + " AND " + strValore2Formattato + ") ";

                                    }
                                    else if (string.IsNullOrEmpty(strValore1Formattato))
                                        strRet = strRet + filtroAndOr + " (" + descrizione + "<=" + strValore2Formattato + " ) ";
                                    else
                                    {
                                        strRet = strRet + filtroAndOr + " (" + descrizione + " " + strOperat + " " + strValore1Formattato + " AND " + descrizione + "<=" + strValore2Formattato + " ) ";
                                    }
                                }
                                else
                                {
                                    //Continene presente per fare le condizioni particolari sul BETWEEN
                                    if (strOperat.Contains("BETWEEN"))
                                    {
                                        // For the first filter of a group, BETWEEN takes both
                                        // values, DA operators build a range with <= for the
                                        // second value, and other operators apply the same
                                        // operator to both values.
                                        strRet = strRet + " (" + descrizione + " " + strOperat + " " + strValore1Formattato + " AND " + strValore2Formattato + " ) ";
                                    }
                                    else
                                    {
                                        if (filtro.Operatore.ToUpper().Contains("DA"))
                                        {
                                            if (!string.IsNullOrEmpty(strValore1Formattato))
                                            {
                                                // Opens the range with the first value when it has
                                                // one; otherwise the upper bound opens it just
                                                // below.
                                                strRet = strRet + " (" + descrizione + " " + strOperat + " " + strValore1Formattato;
                                            }
                                            if (strValore2Formattato != string.Empty)
                                            {
                                                if (!string.IsNullOrEmpty(strValore1Formattato))
                                                    strRet += " AND ";
                                                else
                                                    strRet += " ( ";

                                                strRet = strRet + descrizione + "<=" + strValore2Formattato + " ";

                                            }
                                            strRet += " ) ";
                                        }
                                        else
                                            strRet = strRet + " (" + descrizione + " " + strOperat + " " + strValore1Formattato + " AND " + descrizione + strOperat + strValore2Formattato + ") ";
                                    }
                                }


                            }
                            else
                            {
                                if (!primo)
                                {
                                    // A single-value filter gives '( col op value )', preceded by
                                    // the connector when it is not the first in the group or list.
                                    strRet = strRet + filtroAndOr + "( " + descrizione + " " + strOperat + " " + strValore1Formattato + " ) ";
                                }
                                else
                                {
                                    strRet = strRet + "( " + descrizione + " " + strOperat + " " + strValore1Formattato + " ) ";
                                }

                            }
                            // primo is cleared only after a filter has been written, so skipped
                            // filters do not cause a leading connector.
                            primo = false;
                        }
                    }
                }
                if (!ByPassProgressivi)
                {
                    // Closes the group opened before the loop.
                    strRet += " ) ";
                }
            }
            return strRet;

        }
        /// <summary>
        /// Prepares one filter for SQL: the column text (filtro.Suffisso plus the bracketed name),
        /// the operator from ClsOperatoreFiltro.GetOperatoreSql, and both values formatted by the
        /// filter's Tipo. It also rewrites filtro.Valore and Valore2 on the caller's object, so
        /// preparing the same filter twice pads it twice: abc becomes %abc% and then %%abc%%.
        /// </summary>
        private static void PreparaFiltro(ClsFiltroGenerico filtro, out string descrizione, out string strValore1Formattato, out string strValore2Formattato, out string strOperat)
        {
            Tipo tipoOp = filtro.Tipo;
            descrizione = filtro.Suffisso + "[" + filtro.NomeFiltro + "]";

            // Date columns are converted to text with style 101 (mm/dd/yyyy) and back, which drops
            // the time of day, so comparisons are by whole day.
            if (tipoOp.Lettera == "D")
                descrizione = "convert(datetime, convert(varchar(10)," + descrizione + ", 101))";

            strValore1Formattato = string.Empty;
            strValore2Formattato = string.Empty;

            strOperat = ClsOperatoreFiltro.GetOperatoreSql(filtro.Operatore);

            // contiene, non contiene and not like wrap the values in %, and a null Valore2 becomes
            // '%%'.
            if (filtro.Operatore.Equals("contiene") || filtro.Operatore.Equals("non contiene") || filtro.Operatore.Equals("not like"))
            {
                filtro.Valore = "%" + filtro.Valore + "%";
                filtro.Valore2 = "%" + filtro.Valore2 + "%";
            }

            // finisce per puts % before the value and inizia per puts it after, giving one-sided
            // LIKE patterns.
            if (filtro.Operatore.Equals("finisce per"))
            {
                filtro.Valore = "%" + filtro.Valore;
                filtro.Valore2 = "%" + filtro.Valore2;
            }

            if (filtro.Operatore.Equals("inizia per"))
            {
                filtro.Valore = filtro.Valore + "%";
                filtro.Valore2 = filtro.Valore2 + "%";
            }

            strValore1Formattato = tipoOp.GetFormatoParametroByOperatore(filtro.Valore);

            strValore2Formattato = tipoOp.GetFormatoParametroByOperatore(filtro.Valore2);

            //Parantesi se "IN"
            if (filtro.Operatore.ToLower().Trim().Equals("in"))
            {
                // For IN, a formatted value that contains no '(' is wrapped in parentheses.
                if (!strValore1Formattato.Contains("("))
                    strValore1Formattato = "(" + strValore1Formattato + ")";
            }



            // non nullo and nullo discard the values and operator and turn the column text into
            // the whole test, 'NOT (col IS NULL ) ' or '(col IS NULL) ', so callers that
            // concatenate column, operator and value still produce a valid condition.
            if (filtro.Operatore.Equals("non nullo"))
            {
                filtro.Valore = string.Empty;
                filtro.Valore2 = string.Empty;
                strOperat = string.Empty;
                descrizione = "NOT (" + descrizione + " IS NULL ) ";
                strValore1Formattato = string.Empty;
                strValore2Formattato = string.Empty;
            }

            if (filtro.Operatore.Equals("nullo"))
            {
                filtro.Valore = string.Empty;
                filtro.Valore2 = string.Empty;
                strOperat = string.Empty;
                descrizione = "(" + descrizione + " IS NULL) ";
                strValore1Formattato = string.Empty;
                strValore2Formattato = string.Empty;
            }

        }

        /// <summary>
        /// Flat filter builder for base tables. Every filter is joined with filtroAndOr, the column
        /// text is the bare bracketed name without Suffisso or date conversion, and there is no
        /// Progressivo grouping. The like operators, nullo and non nullo are handled as in
        /// PreparaFiltro.
        /// </summary>
        private static string CostruisciFiltri(List<ClsFiltroGenerico> filtri, string filtroAndOr, List<CampiTabella> lstCampiTabella)
        {
            string strRet = " WHERE ";
            bool primo = true;

            foreach (ClsFiltroGenerico filtro in filtri)
            {
                string campo1 = "[" + filtro.NomeFiltro + "]";
                string strValore1Formattato = string.Empty;
                string strValore2Formattato = string.Empty;
                string strOperat = ClsOperatoreFiltro.GetOperatoreSql(filtro.Operatore);
                Tipo tipoOp = filtro.Tipo;

                if (filtro.Operatore.Equals("contiene") || filtro.Operatore.Equals("non contiene") || filtro.Operatore.Equals("not like"))
                {
                    filtro.Valore = "%" + filtro.Valore + "%";
                    filtro.Valore2 = "%" + filtro.Valore2 + "%";
                }

                if (filtro.Operatore.Equals("finisce per"))
                {
                    filtro.Valore = "%" + filtro.Valore;
                    filtro.Valore2 = "%" + filtro.Valore2;
                }

                if (filtro.Operatore.Equals("inizia per"))
                {
                    filtro.Valore = filtro.Valore + "%";
                    filtro.Valore2 = filtro.Valore2 + "%";
                }

                strValore1Formattato = tipoOp.GetFormatoParametroByOperatore(filtro.Valore);

                strValore2Formattato = tipoOp.GetFormatoParametroByOperatore(filtro.Valore2);

                if (filtro.Operatore.Equals("non nullo"))
                {
                    filtro.Valore = string.Empty;
                    filtro.Valore2 = string.Empty;
                    strOperat = string.Empty;
                    campo1 = "NOT (" + campo1 + " IS NULL ) ";
                    strValore1Formattato = string.Empty;
                    strValore2Formattato = string.Empty;
                }

                if (filtro.Operatore.Equals("nullo"))
                {
                    filtro.Valore = string.Empty;
                    filtro.Valore2 = string.Empty;
                    strOperat = string.Empty;
                    campo1 = "(" + campo1 + " IS NULL) ";
                    strValore1Formattato = string.Empty;
                    strValore2Formattato = string.Empty;
                }

                // The 'da' operator builds '>= v1' and '<= v2', joined with filtroAndOr and
                // without parentheses, omitting an empty side. With AND and formatted values v1
                // and v2 the text is ' [Col] >= v1  AND [Col] <= v2 '.
                if (filtro.Operatore.Equals("da"))
                {
                    string strToRet = "";

                    if (strValore1Formattato != string.Empty)
                    {
                        strToRet = " " + campo1 + " >= " + strValore1Formattato + " ";
                    }
                    if (strValore2Formattato != string.Empty)
                    {
                        if (strValore1Formattato != string.Empty)
                            strToRet = strToRet + " " + filtroAndOr;

                        strToRet = strToRet + " " + campo1 + " <= " + strValore2Formattato + " ";
                    }
                    if (strToRet != string.Empty)
                    {
                        if (!primo)
                        {
                            strRet += filtroAndOr;
                        }
                        strRet = strRet + strToRet;
                    }
                }
                else
                {
                    // With two values and other operators, BETWEEN gives 'col BETWEEN v1 AND v2'
                    // and anything else gives 'col op v1 AND col op v2'.
                    if (filtro.Valore2 != null && !filtro.Valore2.Equals(string.Empty))
                    {
                        if (!primo)
                        {
                            if (strOperat.Contains("BETWEEN"))
                            {
                                strRet = strRet + filtroAndOr + campo1 + " " + strOperat + " " + strValore1Formattato + " AND " + strValore2Formattato + " ";

                            }
                            else
                            {
                                strRet = strRet + filtroAndOr + campo1 + " " + strOperat + " " + strValore1Formattato + " AND " + campo1 + strOperat + strValore2Formattato + " ";
                            }

                        }
                        else
                        {
                            if (strOperat.Contains("BETWEEN"))
                            {
                                strRet = strRet + campo1 + " " + strOperat + " " + strValore1Formattato + " AND " + strValore2Formattato + " ";

                            }
                            else
                            {
                                strRet = strRet + campo1 + " " + strOperat + " " + strValore1Formattato + " AND " + campo1 + strOperat + strValore2Formattato + " ";
                            }

                        }

                    }
                    else
                    {
                        // A single value gives 'col op v1', with the connector before every filter
                        // but the first.
                        if (!primo)
                        {
                            strRet = strRet + filtroAndOr + campo1 + " " + strOperat + " " + strValore1Formattato + " ";
                        }
                        else
                        {
                            strRet = strRet + campo1 + " " + strOperat + " " + strValore1Formattato + " ";
                        }

                    }
                }
                primo = false;
            }
            return strRet;
        }

        #region GET

        /// <summary>
        /// Base-table grid read with no row limit unless bIsPaginato, in which case TopGriglia of
        /// Parametri record 0 applies (null gives 0, no limit). Ordering names are validated first,
        /// and an unknown one returns null with errore. An unknown table gives an empty DataTable,
        /// and a failed query gives null.
        /// </summary>
        public static System.Data.DataTable GetTabellaBase(bool bIsPaginato, int iCodice, List<ClsFiltroGenerico> lstFiltro, string strFiltroAndOr, string[] campiOrdinamento, out string errore)
        {
            errore = string.Empty;
            int iTop = 0;


            try
            {
                string campiOrd = GetOrderByTabellaBase(campiOrdinamento, iCodice, out errore);

                if (bIsPaginato)
                {
                    Parametri pApp = Parametri.GetByPk(0);
                    iTop = (pApp.TopGriglia == null) ? 0 : (int)pApp.TopGriglia;
                }

                Tabelle entity = Tabelle.GetByPk(iCodice);

                System.Data.DataTable table = new System.Data.DataTable();

                if (entity != null)
                {
                    //Creare la query necessaria
                    List<CampiTabella> lstEntity = CampiTabella.GetByCodice(iCodice);
                    if (errore.Equals(string.Empty))
                    {
                        GetValori(iTop, ClsStrutture.Prefisso.T_.ToString(), entity.Descrizione, lstFiltro, strFiltroAndOr, lstEntity, campiOrd, out table);
                    }
                    else
                    {
                        table = null;
                    }

                }

                return table;
            }
            catch (Exception ex)
            {
                errore = ex.ToString();
                return null;
            }
        }

        /// <summary>
        /// Variant with an explicit limit. bIsPaginato, or an iTop of 0 or less, replaces it with
        /// TopGriglia, so 0 means no limit only when TopGriglia is null or 0.
        /// </summary>
        public static System.Data.DataTable GetTabellaBase(bool bIsPaginato, int iTop, int iCodice, List<ClsFiltroGenerico> lstFiltro, string strFiltroAndOr, string[] campiOrdinamento, out string errore)
        {
            errore = string.Empty;


            try
            {
                string campiOrd = GetOrderByTabellaBase(campiOrdinamento, iCodice, out errore);

                if (bIsPaginato)
                {
                    Parametri pApp = Parametri.GetByPk(0);
                    iTop = (pApp.TopGriglia == null) ? 0 : (int)pApp.TopGriglia;
                }
                if(iTop <= 0)
                {
                    Parametri pApp = Parametri.GetByPk(0);
                    iTop = (pApp.TopGriglia == null) ? 0 : (int)pApp.TopGriglia;
                }

                Tabelle entity = Tabelle.GetByPk(iCodice);

                System.Data.DataTable table = new System.Data.DataTable();

                if (entity != null)
                {
                    //Creare la query necessaria
                    List<CampiTabella> lstEntity = CampiTabella.GetByCodice(iCodice);
                    if (errore.Equals(string.Empty))
                    {
                        GetValori(iTop, ClsStrutture.Prefisso.T_.ToString(), entity.Descrizione, lstFiltro, strFiltroAndOr, lstEntity,campiOrd, out table);
                    }
                    else
                    {
                        table = null;
                    }

                }

                return table;
            }
            catch (Exception ex)
            {
                errore = ex.ToString();
                return null;
            }
       
        }

        /// <summary>
        /// Variant for one company: tables with Generale 'N' get a CodiceDitta filter appended to
        /// the caller's list, which is created when null. No ordering is applied.
        /// </summary>
        public static System.Data.DataTable GetTabellaBase(bool bIsPaginato, int iCodice, List<ClsFiltroGenerico> lstFiltro,string strFiltroAndOr, string codiceDittaBusinessFile, out string errore)
        {
            errore = string.Empty;
            int iTop = 0;


            try
            {
                if (bIsPaginato)
                {
                    Parametri pApp = Parametri.GetByPk(0);
                    iTop = (pApp.TopGriglia == null) ? 0 : (int)pApp.TopGriglia;
                }

                Tabelle entity = Tabelle.GetByPk(iCodice);

                System.Data.DataTable table = new System.Data.DataTable();

                if (entity != null)
                {
                    //Creare la query necessaria
                    List<CampiTabella> lstEntity = CampiTabella.GetByCodice(iCodice);
                    if (errore.Equals(string.Empty))
                    {
                        //Aggiungere il filtro tabella base generica
                        if (entity.Generale == "N")
                        {
                            ClsFiltroGenerico filtro = new ClsFiltroGenerico();
                            filtro.NomeFiltro = "CodiceDitta";
                            filtro.Operatore = "=";
                            filtro.Tipo = Tipo.GetTipoGenericByLettera("A");
                            filtro.Valore = codiceDittaBusinessFile;

                            if (lstFiltro == null) lstFiltro = new List<ClsFiltroGenerico>();
                            lstFiltro.Add(filtro);
                        }


                        GetValoriFromTabBase(iTop, ClsStrutture.Prefisso.T_.ToString(), entity.Descrizione, lstFiltro, strFiltroAndOr, lstEntity, out table);
                    }
                    else
                    {
                        table = null;
                    }

                }

                return table;
            }
            catch (Exception ex)
            {
                errore = ex.ToString();
                return null;
            }
		}
        /// <summary>
        /// Returns the Descrizione of the TestataProspettiva with this code, for either prefix, or
        /// an empty string when none is found or the prefix is neither P_ nor T_.
        /// </summary>
        private static string GetNomeTabella(int iCodice, ClsStrutture.Prefisso prefisso)
        {
            if (prefisso == ClsStrutture.Prefisso.P_)
            {
                TestataProspettiva entity = TestataProspettiva.GetByPk(iCodice);
                if (entity != null)
                {
                    return entity.Descrizione;
                }
            }
            else if (prefisso == ClsStrutture.Prefisso.T_)
            {
                TestataProspettiva entity = TestataProspettiva.GetByPk(iCodice);
                if (entity != null)
                {
                    return entity.Descrizione;
                }
            }

            return string.Empty;
        }

        #endregion

        #region INSERT

        /// <summary>
        /// Builds and runs an INSERT for a base table and returns ExecuteNonQuery's result.
        /// </summary>
        public static int InsertTabDinamicaTabelleBase(int iCodice, List<ClsValoriCorpoTabellaBase> lstValori)
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommandTabellaBase(iCodice, lstValori));
        }

        /// <summary>
        /// Builds and runs an INSERT for a category table and returns ExecuteNonQuery's result.
        /// </summary>
        public static int InsertTabDinamicaCategorie(int iProgressivo, int iCodice, List<ClsValoriCorpoCategoria> lstValori)
        {
            return BranotorSql.ExecuteNonQuery(GetInsertCommandCategorie(iProgressivo, iCodice, lstValori));
        }

        /// <summary>
        /// Builds a parameterized INSERT with one column and one parameter per value; each
        /// parameter is named @ plus the field name cleaned by GetFormatParameterName. A null
        /// Valore becomes DBNull, and other values get a SqlDbType from the field's type letter. An
        /// unknown table returns a command with no text. Two field names that clean to the same
        /// text, such as A-B and AB, would produce the same parameter name.
        /// </summary>
        private static SqlCommand GetInsertCommandTabellaBase(int iCodice, List<ClsValoriCorpoTabellaBase> lstValori)
        {
            SqlCommand cmdReturn = new SqlCommand();
            ClsStrutture.Prefisso prefisso = ClsStrutture.Prefisso.T_;
            Tabelle entity = Tabelle.GetByPk(iCodice);

            if (entity != null)
            {

                string strNomeColonne = string.Empty;
                string strNomeParametri = string.Empty;


                foreach (ClsValoriCorpoTabellaBase recordValori in lstValori)
                {
                    SqlParameter cmdPar;
                    string strParameterName;

                    if (recordValori.Valore == null)
                    {
                        strParameterName = "@" + GetFormatParameterName(recordValori.RecordCampiTabella.Nome);
                        strNomeParametri = strNomeParametri + " " + strParameterName + ",";
                        cmdPar = new SqlParameter(strParameterName, DBNull.Value);
                    }
                    else
                    {
                        strParameterName = "@" + GetFormatParameterName(recordValori.RecordCampiTabella.Nome);
                        strNomeParametri = strNomeParametri + " " + strParameterName + ",";
                        cmdPar = GetSqlParameter(Tipo.GetTipoOperatoreByLettera(recordValori.RecordCampiTabella.Tipo.ToUpper()), strParameterName, recordValori.Valore);
                    }

                    cmdReturn.Parameters.Add(cmdPar);

                    // Columns keep their original bracketed names; only parameter names are
                    // cleaned.
                    strNomeColonne = strNomeColonne + "[" + recordValori.RecordCampiTabella.Nome + "],";
                }

                // The parameter list passes through GetFormatParameterName again, which removes
                // the spaces between entries and leaves the names unchanged.
                cmdReturn.CommandText = "INSERT INTO [" + prefisso + entity.Descrizione + "](" + strNomeColonne.TrimEnd(',') + ")  VALUES ( " + GetFormatParameterName(strNomeParametri).TrimEnd(',') + ")";

            }

            return cmdReturn;
        }

        private static SqlCommand GetInsertCommandCategorie(int iProgressivo, int iCodice, List<ClsValoriCorpoCategoria> lstValori)
        {
            SqlCommand cmdReturn = new SqlCommand();
            ClsStrutture.Prefisso prefisso = ClsStrutture.Prefisso.P_;
            TestataProspettiva entity = TestataProspettiva.GetByPk(iCodice);

            if (entity != null)
            {

                string strNomeColonne = string.Empty;
                string strNomeParametri = string.Empty;


                foreach (ClsValoriCorpoCategoria recordValori in lstValori)
                {
                    SqlParameter cmdPar;
                    string strParameterName;

                    if (recordValori.Valore == null)
                    {
                        strParameterName = "@" + GetFormatParameterName(recordValori.RecordStutturaProspettive.Nome);
                        strNomeParametri = strNomeParametri + " " + strParameterName + ",";
                        cmdPar = new SqlParameter(strParameterName, DBNull.Value);
                    }
                    else
                    {
                        strParameterName = "@" + GetFormatParameterName(recordValori.RecordStutturaProspettive.Nome);
                        strNomeParametri = strNomeParametri + " " + strParameterName + ",";
                        cmdPar = GetSqlParameter(Tipo.GetTipoOperatoreByLettera(recordValori.RecordStutturaProspettive.Tipo.ToUpper()), strParameterName, recordValori.Valore);
                    }

                    cmdReturn.Parameters.Add(cmdPar);

                    strNomeColonne = strNomeColonne + "[" + recordValori.RecordStutturaProspettive.Nome + "],";
                }

                // The category variant only replaces ! in the parameter list. The names were
                // already cleaned, so the result matches the base-table variant apart from
                // spacing.
                cmdReturn.CommandText = "INSERT INTO [" + prefisso + entity.Descrizione + "](" + strNomeColonne.TrimEnd(',') + ")  VALUES ( " + strNomeParametri.TrimEnd(',').Replace("!", "_") + ")";
            }

            return cmdReturn;
        }

        /// <summary>
        /// Makes a field name usable as a parameter name: ! . / \ ° ( ) become underscores, and
        /// hyphens and spaces are removed. Example: 'N° (Doc)' becomes 'N__Doc_'.
        /// </summary>
        private static string GetFormatParameterName(string strDaFormattare)
        {
            string formattato = strDaFormattare.Replace("!", "_");
            formattato = formattato.Replace("-", "");
            formattato = formattato.Replace(" ", "");
            formattato = formattato.Replace(".", "_");
            formattato = formattato.Replace("/", "_");
            formattato = formattato.Replace("\\", "_");
            formattato = formattato.Replace("°", "_");
            formattato = formattato.Replace("(", "_");
            formattato = formattato.Replace(")", "_");


            return formattato.Trim();
        }

        /// <summary>
        /// Sets the SqlDbType from the type family: text as VarChar, integer as Int, floating as
        /// Float, and anything else, booleans included, as Int. Dates go through Convert.ToDateTime
        /// and are passed as a year-month-day string without zero padding and without time, so the
        /// time of day is dropped.
        /// </summary>
        private static SqlParameter GetSqlParameter(Tipo.TipoOperatore tipoOperat, string strParameterName, object valore)
        {
            SqlParameter cmdPar = new SqlParameter(strParameterName, valore);

            switch (tipoOperat)
            {
                case Tipo.TipoOperatore.TipoStringa:
                    cmdPar.SqlDbType = SqlDbType.VarChar;
                    cmdPar.Value = valore;
                    break;
                case Tipo.TipoOperatore.TipoIntero:
                    cmdPar.SqlDbType = SqlDbType.Int;
                    cmdPar.Value = valore;
                    break;
                case Tipo.TipoOperatore.TipoData:
                    cmdPar.SqlDbType = SqlDbType.DateTime;

                    DateTime tDt = Convert.ToDateTime(valore);
                    string tDtFormatted = tDt.Year + "-" + tDt.Month + "-" + tDt.Day;

                    cmdPar.Value = tDtFormatted;
                    break;
                case Tipo.TipoOperatore.TipoVirgolaMobile:
                    cmdPar.SqlDbType = SqlDbType.Float;
                    cmdPar.Value = valore;
                    break;
                default:
                    cmdPar.SqlDbType = SqlDbType.Int;
                    cmdPar.Value = valore;
                    break;
            }

            return cmdPar;
        }

        /// <summary>
        /// The next IdCampo for a category table is the highest plus 1, and other prefixes return
        /// -1. An empty table makes MAX NULL, and the read throws.
        /// </summary>
        private static int GetProgressivoIdCampo(string strNomeTabella, ClsStrutture.Prefisso prefisso)
        {
            if (prefisso == ClsStrutture.Prefisso.P_)
            {
                string sql = "SELECT MAX(IdCampo) AS massimo FROM  [" + prefisso.ToString() + strNomeTabella + "]";

                DataTable t = BranotorSql.ExecuteReader(sql);

                int i = t.Rows[0].Field<int>(0);
                return i + 1;
            }
            return -1;

        }



        #endregion

        #region Modifica

        /// <summary>
        /// Runs an UPDATE on a category table and returns ExecuteNonQuery's result.
        /// </summary>
        public static int UpdateTabDinamica(int iCodice, List<ClsValoriCorpoCategoria> lstValori, List<ClsFiltroGenerico> lstFiltri)
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommandCategoria(iCodice, lstValori, lstFiltri));
        }

        public static int UpdateTabDinamica(int iCodice, List<ClsValoriCorpoTabellaBase> lstValori, List<ClsFiltroGenerico> lstFiltri)
        {
            return BranotorSql.ExecuteNonQuery(GetUpdateCommandTabellaBase(iCodice, lstValori, lstFiltri));
        }

        private static SqlCommand GetUpdateCommandTabellaBase(int iCodice, List<ClsValoriCorpoTabellaBase> lstValori, List<ClsFiltroGenerico> lstFiltri)
        {
            SqlCommand cmdReturn = new SqlCommand();
            Tabelle entity = Tabelle.GetByPk(iCodice);
            ClsStrutture.Prefisso prefisso = ClsStrutture.Prefisso.T_;
            if (entity != null)
            {

                string strNomeColonne = string.Empty;
                string strNomeParametri = string.Empty;
                string strSet = string.Empty;


                foreach (ClsValoriCorpoTabellaBase recordValori in lstValori)
                {
                    SqlParameter cmdPar;
                    string strParameterName;

                    if (recordValori.Valore == null)
                    {
                        strParameterName = "@" + GetFormatParameterName(recordValori.RecordCampiTabella.Nome);
                        strNomeParametri = strNomeParametri + " " + strParameterName + ",";
                        cmdPar = new SqlParameter(strParameterName, DBNull.Value);
                    }
                    else
                    {
                        strParameterName = "@" + GetFormatParameterName(recordValori.RecordCampiTabella.Nome);
                        strNomeParametri = strNomeParametri + " " + strParameterName + ",";
                        cmdPar = GetSqlParameter(Tipo.GetTipoOperatoreByLettera(recordValori.RecordCampiTabella.Tipo), strParameterName, recordValori.Valore);
                    }

                    cmdReturn.Parameters.Add(cmdPar);



                    strSet = strSet + " [" + recordValori.RecordCampiTabella.Nome + "] = @" + GetFormatParameterName(recordValori.RecordCampiTabella.Nome) + " ,";
                }

                string strFiltri = string.Empty;

                foreach (ClsFiltroGenerico filtro in lstFiltri)
                {
                    if (filtro.Valore != null)
                    {
                        // Filter values are also added as parameters named by the cleaned field
                        // name without @, while the WHERE text built below carries the values as
                        // literals.
                        SqlParameter cmdPar = new SqlParameter(GetFormatParameterName(filtro.NomeFiltro), filtro.Valore);
                        if (!cmdReturn.Parameters.Contains(cmdPar))
                        {
                            cmdReturn.Parameters.Add(cmdPar);
                        }
                    }
                }

                // The WHERE is built only for a non-empty filter list; otherwise strFiltri stays
                // empty.
                if (lstFiltri != null && lstFiltri.Count > 0)
                {
                    List<CampiTabella> lstEntity = CampiTabella.GetByCodice(iCodice);
                    strFiltri = CostruisciFiltri(lstFiltri, " AND ", lstEntity);
                }

                string strFinale = " UPDATE [" + prefisso + entity.Descrizione + "]" +
                                    " SET " + strSet.TrimEnd(',') + strFiltri;

                cmdReturn.CommandText = strFinale;

            }

            return cmdReturn;
        }

        /// <summary>
        /// Category variant: the same SET construction with the type letter upper-cased, and a
        /// WHERE from the public CostruisciFiltri (no Progressivo grouping), which also applies
        /// Suffisso and date conversion through PreparaFiltro. An empty filter list updates every
        /// row.
        /// </summary>
        private static SqlCommand GetUpdateCommandCategoria(int iCodice, List<ClsValoriCorpoCategoria> lstValori, List<ClsFiltroGenerico> lstFiltri)
        {
            SqlCommand cmdReturn = new SqlCommand();
            ClsStrutture.Prefisso prefisso = ClsStrutture.Prefisso.P_;
            TestataProspettiva entity = TestataProspettiva.GetByPk(iCodice);

            if (entity != null)
            {

                string strNomeColonne = string.Empty;
                string strNomeParametri = string.Empty;
                string strSet = string.Empty;


                foreach (ClsValoriCorpoCategoria recordValori in lstValori)
                {
                    SqlParameter cmdPar;
                    string strParameterName;

                    if (recordValori.Valore == null)
                    {
                        strParameterName = "@" + GetFormatParameterName(recordValori.RecordStutturaProspettive.Nome);
                        strNomeParametri = strNomeParametri + " " + strParameterName + ",";
                        cmdPar = new SqlParameter(strParameterName, DBNull.Value);
                    }
                    else
                    {
                        strParameterName = "@" + GetFormatParameterName(recordValori.RecordStutturaProspettive.Nome);
                        strNomeParametri = strNomeParametri + " " + strParameterName + ",";
                        cmdPar = GetSqlParameter(Tipo.GetTipoOperatoreByLettera(recordValori.RecordStutturaProspettive.Tipo.ToUpper()), strParameterName, recordValori.Valore);
                    }

                    cmdReturn.Parameters.Add(cmdPar);

                    strSet = strSet + " [" + recordValori.RecordStutturaProspettive.Nome + "] = @" + GetFormatParameterName(recordValori.RecordStutturaProspettive.Nome) + " ,";


                }

                string strFiltri = string.Empty;

                foreach (ClsFiltroGenerico filtro in lstFiltri)
                {
                    if (filtro.Valore != null)
                    {
                        SqlParameter cmdPar = new SqlParameter(GetFormatParameterName(filtro.NomeFiltro), filtro.Valore);
                        if (!cmdReturn.Parameters.Contains(cmdPar))
                        {
                            cmdReturn.Parameters.Add(cmdPar);
                        }
                    }
                }

                if (lstFiltri != null && lstFiltri.Count > 0)
                {
                    List<StrutturaProspettive> lstEntity = StrutturaProspettive.GetByCodice(iCodice);
                    strFiltri = CostruisciFiltri(lstFiltri, " AND ");
                }

                string strFinale = " UPDATE [" + prefisso + entity.Descrizione + "]" +
                                    " SET " + strSet.TrimEnd(',') + strFiltri;

                cmdReturn.CommandText = strFinale;

            }

            return cmdReturn;
        }

        #endregion

        #region DELETE

        /// <summary>
        /// Builds ' DELETE [name] where instid = n' for a table with an instid column. The name is
        /// used as given, without a prefix.
        /// </summary>
        private static SqlCommand GetDeleteCommand(long instid, string nomeTabella)
        {
            SqlCommand cmd = new SqlCommand();


            cmd.CommandText = @" DELETE [" + nomeTabella + "] where instid = " + instid + " ";


            return cmd;
        }

        /// <summary>
        /// Builds a DELETE on a base table with the flat filter text; an empty filter list deletes
        /// every row.
        /// </summary>
        private static SqlCommand GetDeleteCommandTabelleBase(int iCodice, List<ClsFiltroGenerico> lstFiltri)
        {
            SqlCommand cmd = new SqlCommand();

            Tabelle entity = Tabelle.GetByPk(iCodice);
            string strFiltri = string.Empty;
            if (entity != null)
            {
                List<CampiTabella> lstEntity = CampiTabella.GetByCodice(iCodice);
                if (lstFiltri != null && lstFiltri.Count > 0)
                {
                    strFiltri = CostruisciFiltri(lstFiltri, " AND ", lstEntity);
                }
            }

            cmd.CommandText = " DELETE [" + ClsStrutture.Prefisso.T_ + entity.Descrizione + "]" + strFiltri + " ";

            return cmd;
        }

        /// <summary>
        /// Builds a DELETE on a category table with the public filter builder; an empty filter list
        /// deletes every row.
        /// </summary>
        private static SqlCommand GetDeleteCommandCategorie(int iCodice, List<ClsFiltroGenerico> lstFiltri)
        {
            SqlCommand cmd = new SqlCommand();
            ClsStrutture.Prefisso prefisso = ClsStrutture.Prefisso.P_;
            TestataProspettiva entity = TestataProspettiva.GetByPk(iCodice);

            string strFiltri = string.Empty;
            if (entity != null)
            {
                List<StrutturaProspettive> lstEntity = StrutturaProspettive.GetByCodice(iCodice);
                if (lstFiltri != null && lstFiltri.Count > 0)
                {
                    strFiltri = CostruisciFiltri(lstFiltri, " AND ");
                }
            }

            cmd.CommandText = " DELETE [" + prefisso + entity.Descrizione + "]" + strFiltri + " ";

            return cmd;
        }

        /// <summary>
        /// Each of these wrappers executes its command at once and returns ExecuteNonQuery's
        /// result.
        /// </summary>
        public static int DeleteTabDinamicaTabBase(int iCodice, List<ClsFiltroGenerico> lstFiltri)
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommandTabelleBase(iCodice, lstFiltri));
        }

        public static int DeleteTabDinamicaCategorie(int iCodice, List<ClsFiltroGenerico> lstFiltri)
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommandCategorie(iCodice, lstFiltri));
        }

        public static int DeleteTabDinamica(long instid, string nomeTabella)
        {
            return BranotorSql.ExecuteNonQuery(GetDeleteCommand(instid, nomeTabella));
        }

        #endregion

        /// <summary>
        /// Tests a table by running SELECT COUNT(*) on it: success means it exists, and any failure
        /// (missing table, permission, connection) returns false. The name is trimmed and placed
        /// inside brackets here. The count reads the whole table, so its cost grows with the
        /// table's size.
        /// </summary>
        public static bool IsTabellaEsistente(string strNomeTabella)
        {
            try
            {
                strNomeTabella = strNomeTabella.Trim();
                string sql = "SELECT COUNT(*) FROM [" + strNomeTabella + "]";

                DataTable t = BranotorSql.ExecuteReader(sql);

                int i = t.Rows[0].Field<int>(0);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Finds a base table's code by description, bound as a parameter. Returns -1 when the
        /// table is not found or on error.
        /// </summary>
        public static long GetCodiceTabellaByNome(string nomeTabella)
        {
            string sqlCodice = "SELECT Codice FROM Tabelle WHERE Descrizione=@Descrizione";
            SqlCommand cmdCodice = new SqlCommand(sqlCodice);
            cmdCodice.Parameters.AddWithValue("@Descrizione", nomeTabella ?? string.Empty);

            try
            {
                DataTable tabCodTabGest = BranotorSql.ExecuteReader(cmdCodice);
                if (tabCodTabGest.Rows.Count > 0)
                {

                    return Convert.ToInt64(tabCodTabGest.Rows[0].Field<int>(0).ToString());
                }
                else return -1;
            }
            catch (Exception)
            {

                return -1;
            }
        }
               
        /// <summary>
        /// Runs a count query and returns the first cell. A failed read returns 0, while a failing
        /// query is not caught here.
        /// </summary>
        private static int GetPermessoIndirettoTabBase(string sql)
        {
            DataTable t = BranotorSql.ExecuteReader(sql);
            try
            {
                return t.Rows[0].Field<int>(0);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Counts the readable routes to a base table for a user and company. A positive count
        /// means at least one readable category uses one of its fields.
        /// </summary>
        public static int GetPermessoIndirettoTabBase(bool bIsAmministratore,string codiceDitta, string utente, int codiceTabBase)
        {
            string sql=string.Empty;
            sql = CreSqlPermessoIndirettoTabellaBase(bIsAmministratore, codiceDitta, utente, codiceTabBase);
            return GetPermessoIndirettoTabBase(sql);
        }

        /// <summary>
        /// Builds the count for GetPermessoIndirettoTabBase: category fields (StrutturaProspettive)
        /// linked to this base table, in categories where the company has Tipo C read rights. For
        /// non-administrators, a left join on the user's groups with read rights plus 'DG.CodGruppo
        /// IS NOT NULL' keeps only categories that some group of the user can read, acting as an
        /// inner join. When the group lookup fails, an empty string is returned.
        /// </summary>
        private static string CreSqlPermessoIndirettoTabellaBase(bool bIsUtenteAmministratore, string codiceDitta, string utente, int codiceTabBase)
        {
            string ret = string.Empty;

            string gruppi = string.Empty;
            if (!bIsUtenteAmministratore)
            {
                if (!Gruppi_AssociazioneUtenti.GetGruppiAppartenenzaUtente(utente, out gruppi))
                {
                    return ret;
                }
            }

            ret = "SELECT COUNT(*) FROM Tabelle T JOIN StrutturaProspettive SC ON T.Codice = SC.CodTabella ";            

            //L'utente non è amministratore, quindi serve verificare il permesso di tipo tabella Lettura per il gruppo dell'utente
            if (!bIsUtenteAmministratore)
            {
                // gruppi is inserted into IN ( ) as returned by GetGruppiAppartenenzaUtente, so it
                // must already be a comma-separated SQL list.
                ret = ret + "LEFT JOIN DirittiGruppi DG ON SC.CodScheda = DG.Codice AND DG.CodGruppo IN (" + gruppi + ") AND DG.Tipo='C' AND DG.Lettura='S' ";
            }

            ret = ret + " JOIN DirittiDitta DD "
                        + " ON SC.CodScheda = DD.Codice "
                        + " WHERE T.Codice=" + codiceTabBase +" AND DD.Ditta='"+(codiceDitta ?? string.Empty).Replace("'", "''")+"' AND DD.Tipo='C' AND DD.Lettura='S'";          

            if (!bIsUtenteAmministratore)
            {
                ret += " AND DG.CodGruppo IS NOT NULL";
            }

            return ret;
        }

        /// <summary>
        /// Counts lot rows of a category in lots with the given state, for one company or, with an
        /// empty company code, for all companies. A failed read returns 0.
        /// </summary>
        public static int GetNumeroRecordAssociazioneLottoCategoria(int CodiceCategoria, string statoLottoFiltro, string CodiceDitta)
        {
            string sql = "SELECT COUNT(*) " +
                        "FROM AS_Lotti_Corpo C JOIN AS_Lotti_Testata T ON C.CodLotto=T.Codice " +
                        "WHERE C.CodCategoria=" + CodiceCategoria + " AND T.Stato=@Stato";
            if (!CodiceDitta.Equals(string.Empty))
            {
                sql = sql + " AND T.CodiceDitta=@CodiceDitta";
            }

            SqlCommand cmd = new SqlCommand(sql);
            cmd.Parameters.AddWithValue("@Stato", statoLottoFiltro ?? string.Empty);
            if (!CodiceDitta.Equals(string.Empty))
            {
                cmd.Parameters.AddWithValue("@CodiceDitta", CodiceDitta);
            }

            DataTable t = BranotorSql.ExecuteReader(cmd);
            try{
            return t.Rows[0].Field<int>(0);
            }
            catch (Exception){
                return 0;

            }
        }

        /// <summary>
        /// Returns PathFile and FirmaDigitale of the company's rows that have a non-empty path, or
        /// null when IsTabellaEsistente returns false for the name built here.
        /// </summary>
        public static DataTable GetFileCollegatiACategoria(string descrizioneCat, string codiceDitta)
        {
                
                if (IsTabellaEsistente("[P_" + descrizioneCat + "] "))
                {
                    string sql = "SELECT [PathFile],FirmaDigitale " +
                                 "FROM [P_" + descrizioneCat + "] WHERE [PathFile]<>'' AND CodiceDitta=@CodiceDitta";

                    SqlCommand cmd = new SqlCommand(sql);
                    cmd.Parameters.AddWithValue("@CodiceDitta", codiceDitta ?? string.Empty);

                    return BranotorSql.ExecuteReader(cmd);
                }
            return null;
        }

        /// <summary>
        /// Reads the user's CartellaScollegati by login. The first row gives the value and true; no
        /// row gives false with a message naming the login.
        /// </summary>
        public static bool GetCartellaScollegatiByUtenteCorrente(string login, out string cartellaScollegati, out string errore)
        {
            errore = string.Empty;
            cartellaScollegati = string.Empty;
         
            string sql = "SELECT CartellaScollegati FROM Utenti WHERE Login=@Login";
            SqlCommand cmd = new SqlCommand(sql);
            cmd.Parameters.AddWithValue("@Login", login ?? string.Empty);

            DataTable t = BranotorSql.ExecuteReader(cmd);
            if (t.Rows.Count > 0)
            {
                foreach (DataRow row in t.Rows)
                {                  
                    cartellaScollegati = row["CartellaScollegati"].ToString();
                    return true;
                }
                return false;
            }
            else
            {
                errore = "ATTENZIONE: l'utente " + login + " non è più un utente valido.Contattare l'amministratore!";
                return false;
            }
        }


        /// <summary>
        /// Returns the primary key columns of a table from INFORMATION_SCHEMA, joined on constraint
        /// name, or null on error. The table is matched by name only, with quotes doubled.
        /// </summary>
        public static DataTable getKeyColumns(string TableName)
        {
            string stringaSql= " SELECT "+
                              "*  "+
                              "FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc  " +
                              "JOIN INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE ccu "+
                              "ON tc.CONSTRAINT_NAME = ccu.Constraint_name  "+
                              "WHERE tc.CONSTRAINT_TYPE = 'Primary Key'   "+
                              "and tc.table_name = '" + (TableName ?? string.Empty).Replace("'", "''") + "'";
            try
            {
            return BranotorSql.ExecuteReader(stringaSql);
            }
            catch {
                return null;
            }
        }


        /// <summary>
        /// Runs the same query through BranotorSql with an alternative database identifier.
        /// </summary>
        public static DataTable getKeyColumns(string TableName, string idDBalternativo)
        {
            string stringaSql = " SELECT " +
                              "*  " +
                              "FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc  " +
                              "JOIN INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE ccu " +
                              "ON tc.CONSTRAINT_NAME = ccu.Constraint_name  " +
                              "WHERE tc.CONSTRAINT_TYPE = 'Primary Key'   " +
                              "and tc.table_name = '" + (TableName ?? string.Empty).Replace("'", "''") + "'";
            try {
                return BranotorSql.ExecuteReader(stringaSql, idDBalternativo);
            }
            catch
            {
                return null;
            }
        }


        #region Validità nei lotti di impronta informatica

        /// <summary>
        /// Returns the earliest value of a date field among category rows in lots with Stato 'F'
        /// that match AnnoImpostaImprontaInf, CodiceDitta, CodiceAnagraficaDittaImprontaInf,
        /// TipoDocImprontaInf and CodCategoria. All filter values are parameters, while the table,
        /// field and id column names are concatenated and must be plain names. The fallback set at
        /// the start is returned only when no table or no row comes back.
        /// </summary>
        public static DateTime GetDataInizioValiditaCategoriaInLottiDiUnaTipologiaImprontaInformatica(string nomeCategoria, string nomeCampo, string nomeCampoId, int annoFiscale, string codiceDitta, string codAnagrafeDittaImprInf, int codTipoDocImpronta, int codCategoria)
        {
            DateTime dateRet = new DateTime(1900, 1, 1);
            string sql = "SELECT MIN([" + nomeCampo + "]) " +
                         "FROM [P_" + nomeCategoria + "] " +
                         "WHERE [" + nomeCampoId + "] IN (SELECT DISTINCT CodCampo " +

                                                        "FROM AS_Lotti_Testata AS L_TESTA " +
                                                        "INNER JOIN AS_TipiDocumento_Testata AS TIP_DOC " +
                                                        "ON L_TESTA.TipoDocumento = TIP_DOC.Codice " +
                                                        "JOIN AS_Lotti_Corpo AS L_CORPO " +
                                                        "ON L_TESTA.Codice = L_CORPO.CodLotto " +
                                                        "WHERE L_TESTA.AnnoImpostaImprontaInf=@AnnoImpostaImprontaInf " +
                                                        "AND L_TESTA.CodiceDitta=@CodiceDitta " +
                                                        "AND L_TESTA.Stato='F'  " +
                                                        "AND L_TESTA.CodiceAnagraficaDittaImprontaInf=@CodiceAnagraficaDittaImprontaInf" +
                                                        " AND TIP_DOC.TipoDocImprontaInf=@TipoDocImprontaInf" +
                                                        " AND L_CORPO.CodCategoria=@CodCategoria)";

            SqlCommand cmd = new SqlCommand(sql);

            SqlParameter par = new SqlParameter("@AnnoImpostaImprontaInf", annoFiscale);
            par.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par);

            SqlParameter par1 = new SqlParameter("@CodiceDitta", codiceDitta);
            par1.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par1);

            SqlParameter par3 = new SqlParameter("@CodiceAnagraficaDittaImprontaInf", codAnagrafeDittaImprInf);
            par3.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par3);

            SqlParameter par2 = new SqlParameter("@CodCategoria", codCategoria);
            par2.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par2);

            SqlParameter par4 = new SqlParameter("@TipoDocImprontaInf", codTipoDocImpronta);
            par4.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par4);

            DataTable t = BranotorSql.ExecuteReader(cmd);
            if (t != null)
                if (t.Rows.Count > 0)
                    dateRet = Convert.ToDateTime(t.Rows[0][0]);

            return dateRet;
        }


        /// <summary>
        /// Same lookup, returning the latest value (MAX) instead of the earliest, with its own
        /// fallback.
        /// </summary>
        public static DateTime GetDataFineValiditaCategoriaInLottiDiUnaTipologiaImprontaInformatica(string nomeCategoria, string nomeCampo, string nomeCampoId, int annoFiscale, string codiceDitta, string codAnagrafeDittaImprInf, int codTipoDocImpronta, int codCategoria)
        {
            DateTime dateRet = new DateTime(2099, 12, 31);
            string sql = "SELECT MAX([" + nomeCampo + "]) " +
                         "FROM [P_" + nomeCategoria + "] " +
                         "WHERE [" + nomeCampoId + "] IN (SELECT DISTINCT CodCampo " +

                                                        "FROM AS_Lotti_Testata AS L_TESTA " +
                                                        "INNER JOIN AS_TipiDocumento_Testata AS TIP_DOC " +
                                                        "ON L_TESTA.TipoDocumento = TIP_DOC.Codice " +
                                                        "JOIN AS_Lotti_Corpo AS L_CORPO " +
                                                        "ON L_TESTA.Codice = L_CORPO.CodLotto " +
                                                        "WHERE L_TESTA.AnnoImpostaImprontaInf=@AnnoImpostaImprontaInf " +
                                                        "AND L_TESTA.CodiceDitta=@CodiceDitta " +
                                                        "AND L_TESTA.Stato='F'  " +
                                                        "AND L_TESTA.CodiceAnagraficaDittaImprontaInf=@CodiceAnagraficaDittaImprontaInf" +
                                                        " AND TIP_DOC.TipoDocImprontaInf=@TipoDocImprontaInf" +
                                                        " AND L_CORPO.CodCategoria=@CodCategoria)";

            SqlCommand cmd = new SqlCommand(sql);

            SqlParameter par = new SqlParameter("@AnnoImpostaImprontaInf", annoFiscale);
            par.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par);

            SqlParameter par1 = new SqlParameter("@CodiceDitta", codiceDitta);
            par1.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par1);

            SqlParameter par3 = new SqlParameter("@CodiceAnagraficaDittaImprontaInf", codAnagrafeDittaImprInf);
            par3.SqlDbType = SqlDbType.VarChar;
            cmd.Parameters.Add(par3);

            SqlParameter par2 = new SqlParameter("@CodCategoria", codCategoria);
            par2.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par2);

            SqlParameter par4 = new SqlParameter("@TipoDocImprontaInf", codTipoDocImpronta);
            par4.SqlDbType = SqlDbType.Int;
            cmd.Parameters.Add(par4);

            DataTable t = BranotorSql.ExecuteReader(cmd);
            if (t != null)
                if (t.Rows.Count > 0)
                    dateRet = Convert.ToDateTime(t.Rows[0][0]);

            return dateRet;
        }

        #endregion

        /// <summary>
        /// Collects PathFile values of category rows that match the filters and belong to the
        /// company mapped by BUS_Ditte.GetByDittaBusiness, and, when the category has an Ultima
        /// Revisione field, are last revisions. With btutti false only one path is returned: the
        /// newest when bPrimo is false, the oldest when it is true. With btutti true all paths come
        /// back, oldest first. Returns true even when nothing matched, and false on any exception
        /// inside the try.
        /// </summary>
        public static bool GetPathFileByCategoria(string login, string codDitta, string AzinedaBusiness, int idCategoria, List<ClsFiltroGenerico> lstFiltri, bool btutti,bool bPrimo, out List<string> strPathFile)
        {
            strPathFile = new List<string>();

            TestataProspettiva recordProspettiva = TestataProspettiva.GetByPk(idCategoria);
            StrutturaProspettive_Collection coll = StrutturaProspettive.GetByCodice(idCategoria);

            string filtri = string.Empty;

            string campiselect = "SELECT ";
            if(!btutti)
            {
                campiselect += " TOP 1 ";
            }
            campiselect += "PathFile";

            string from = "  FROM [" + ClsStrutture.Prefisso.P_ + recordProspettiva.Descrizione + "]";
            string sqlFiltri = string.Empty;
            if (lstFiltri != null && lstFiltri.Count > 0)
            {
                // User filters are joined with 'AND'; the builder adds the spacing around the
                // parentheses.
                sqlFiltri = CostruisciFiltri(lstFiltri, "AND");
            }
            try
            {


                //Aggiungiamo i filtri della DITTA e DELLA ULTIMA REVISIONE
                string tempFiltri = "";

                List<StrutturaProspettive> listaCampiRicDitta = new List<StrutturaProspettive>();

                List<ClsFiltroGenerico> lstFiltriDittaRev = new List<ClsFiltroGenerico>();

                StrutturaProspettive aggCampi = coll.Find(c => c.Nome.Equals("CodiceDitta"));

                ClsFiltroGenerico filtroDitta = new ClsFiltroGenerico();
                filtroDitta.NomeFiltro = aggCampi.Nome;
                filtroDitta.Tipo = Tipo.GetTipoGenericByLettera("A");
                filtroDitta.Operatore = "=";

                // The company value is DittaBed of the BUS_Ditte record for codDitta and
                // AzinedaBusiness. A missing record throws, and the method returns false.
                filtroDitta.Valore = BUS_Ditte.GetByDittaBusiness(codDitta, AzinedaBusiness).DittaBed;

                lstFiltriDittaRev.Add(filtroDitta);

                ClsFiltroGenerico filtroRevisione = new ClsFiltroGenerico();
                StrutturaProspettive aggCampiRev = coll.Find(c => c.Nome == ("Ultima Revisione"));

                // Here the revision filter depends only on the field existing; no flag can include
                // older revisions.
                if (aggCampiRev != null)
                {
                    filtroRevisione.NomeFiltro = aggCampiRev.Nome;
                    filtroRevisione.Tipo = Tipo.GetTipoGenericByLettera(aggCampiRev.Tipo);
                    filtroRevisione.Operatore = "=";
                    filtroRevisione.Valore = "S";
                    lstFiltriDittaRev.Add(filtroRevisione);
                }


                // Same merge as in GetListaIdDoc: the user filters go in parentheses after WHERE,
                // and the company and revision clauses are appended with AND.
                if (sqlFiltri != string.Empty)
                {
                    tempFiltri = CostruisciFiltri(lstFiltriDittaRev, " AND ").Replace("WHERE", "AND");
                    sqlFiltri = sqlFiltri.Replace("WHERE", "WHERE (") + ")";

                    sqlFiltri = sqlFiltri + " " + tempFiltri;
                }
                else
                {
                    sqlFiltri = CostruisciFiltri(lstFiltriDittaRev, " AND ");
                }

                filtri = campiselect + from + sqlFiltri+ " ";

                if (!btutti && !bPrimo)
                {
                    filtri += " Order by DataUltimaModifica  DESC , IdCampo DESC";
                }
                else
                {
                    filtri += " Order by DataUltimaModifica   , IdCampo ";
                }

                    DataTable tableSorted = BranotorSql.ExecuteReader(filtri);
                if (tableSorted.Rows.Count > 0)
                {                 
                    strPathFile = (from x in tableSorted.AsEnumerable() select x[0].ToString()).ToList();
                }
                return true;
            }
            catch
            {
                return false;
            }


        }

        public static DateTime GetDataULtMod(string login, string codDitta, string AzinedaBusiness, int idCategoria, List<ClsFiltroGenerico> lstFiltri)
        {
            DateTime dataUlt = DateTime.Parse("1900-01-01");
            TestataProspettiva recordProspettiva = TestataProspettiva.GetByPk(idCategoria);
            StrutturaProspettive_Collection coll = StrutturaProspettive.GetByCodice(idCategoria);

            string filtri = string.Empty;
            string campiselect = "SELECT DataUltimaModifica";
            string from = "  FROM [" + ClsStrutture.Prefisso.P_ + recordProspettiva.Descrizione + "]";
            string sqlFiltri = string.Empty;
            if (lstFiltri != null && lstFiltri.Count > 0)
            {
                sqlFiltri = CostruisciFiltri(lstFiltri, "AND");
            }
            try
            {
                //Aggiungiamo i filtri della DITTA e DELLA ULTIMA REVISIONE
                string tempFiltri = "";

                List<StrutturaProspettive> listaCampiRicDitta = new List<StrutturaProspettive>();

                List<ClsFiltroGenerico> lstFiltriDittaRev = new List<ClsFiltroGenerico>();

                StrutturaProspettive aggCampi = coll.Find(c => c.Nome.Equals("CodiceDitta"));

                ClsFiltroGenerico filtroDitta = new ClsFiltroGenerico();
                filtroDitta.NomeFiltro = aggCampi.Nome;
                filtroDitta.Tipo = Tipo.GetTipoGenericByLettera("A");
                filtroDitta.Operatore = "=";

                filtroDitta.Valore = BUS_Ditte.GetByDittaBusiness(codDitta, AzinedaBusiness).DittaBed;
                lstFiltriDittaRev.Add(filtroDitta);

                ClsFiltroGenerico filtroRevisione = new ClsFiltroGenerico();
                StrutturaProspettive aggCampiRev = coll.Find(c => c.Nome == ("Ultima Revisione"));

                if (aggCampiRev != null)
                {
                    filtroRevisione.NomeFiltro = aggCampiRev.Nome;
                    filtroRevisione.Tipo = Tipo.GetTipoGenericByLettera(aggCampiRev.Tipo);
                    filtroRevisione.Operatore = "=";
                    filtroRevisione.Valore = "S";
                    lstFiltriDittaRev.Add(filtroRevisione);
                }


                if (sqlFiltri != string.Empty)
                {
                    tempFiltri = CostruisciFiltri(lstFiltriDittaRev, " AND ").Replace("WHERE", "AND");
                    sqlFiltri = sqlFiltri.Replace("WHERE", "WHERE (") + ")";

                    sqlFiltri = sqlFiltri + " " + tempFiltri;
                }
                else
                    sqlFiltri = CostruisciFiltri(lstFiltriDittaRev, " AND ");

                filtri = campiselect + from + sqlFiltri;

                DataTable tableSorted = BranotorSql.ExecuteReader(filtri);
                if (tableSorted.Rows.Count > 0)
                    dataUlt = DateTime.Parse(tableSorted.Rows[0][0].ToString());
                
            }
            catch
            {
                dataUlt = DateTime.Parse("1900-01-01");
            }
            return dataUlt;
        }

        public static bool setZipByCategoria(string login, string codDitta, string AzinedaBusiness, int idCategoria, List<ClsFiltroGenerico> lstFiltri, out string strPathFile)
        {
            strPathFile = "";
            TestataProspettiva recordProspettiva = TestataProspettiva.GetByPk(idCategoria);
            StrutturaProspettive_Collection coll = StrutturaProspettive.GetByCodice(idCategoria);

            string filtri = string.Empty;

            string campiselect = "SELECT TOP 1 PathFile";

            string from = "  FROM [" + ClsStrutture.Prefisso.P_ + recordProspettiva.Descrizione + "]";
            string sqlFiltri = string.Empty;
            if (lstFiltri != null && lstFiltri.Count > 0)
            {
                sqlFiltri = CostruisciFiltri(lstFiltri, "AND");
            }
            try
            {


                //Aggiungiamo i filtri della DITTA e DELLA ULTIMA REVISIONE
                string tempFiltri = "";

                List<StrutturaProspettive> listaCampiRicDitta = new List<StrutturaProspettive>();

                List<ClsFiltroGenerico> lstFiltriDittaRev = new List<ClsFiltroGenerico>();

                StrutturaProspettive aggCampi = coll.Find(c => c.Nome.Equals("CodiceDitta"));

                ClsFiltroGenerico filtroDitta = new ClsFiltroGenerico();
                filtroDitta.NomeFiltro = aggCampi.Nome;
                filtroDitta.Tipo = Tipo.GetTipoGenericByLettera("A");
                filtroDitta.Operatore = "=";

                filtroDitta.Valore = BUS_Ditte.GetByDittaBusiness(codDitta, AzinedaBusiness).DittaBed;

                lstFiltriDittaRev.Add(filtroDitta);

                ClsFiltroGenerico filtroRevisione = new ClsFiltroGenerico();
                StrutturaProspettive aggCampiRev = coll.Find(c => c.Nome == ("Ultima Revisione"));

                if (aggCampiRev != null)
                {
                    filtroRevisione.NomeFiltro = aggCampiRev.Nome;
                    filtroRevisione.Tipo = Tipo.GetTipoGenericByLettera(aggCampiRev.Tipo);
                    filtroRevisione.Operatore = "=";
                    filtroRevisione.Valore = "S";
                    lstFiltriDittaRev.Add(filtroRevisione);
                }


                if (sqlFiltri != string.Empty)
                {
                    tempFiltri = CostruisciFiltri(lstFiltriDittaRev, " AND ").Replace("WHERE", "AND");
                    sqlFiltri = sqlFiltri.Replace("WHERE", "WHERE (") + ")";

                    sqlFiltri = sqlFiltri + " " + tempFiltri;
                }
                else
                {
                    sqlFiltri = CostruisciFiltri(lstFiltriDittaRev, " AND ");
                }

                filtri = campiselect + from + sqlFiltri + " Order by DataUltimaModifica ";

                DataTable tableSorted = BranotorSql.ExecuteReader(filtri);
                if (tableSorted.Rows.Count > 0)
                {                    
                    strPathFile = tableSorted.Rows[0][0].ToString();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

    }   
       
}
