/*
 * Static helpers that run raw SQL against the BUS_ link tables, the Postel field-mapping tables
 * and the lot tables AS_Lotti_Testata and AS_Lotti_Corpo. Most read methods return a DataTable, or
 * null when no rows come back. The lot checks return a bool and pass extra values through out
 * parameters. Several methods only build an SqlCommand for the caller to execute. ExcuteByXML
 * turns queryXml items into commands, binds values from parametriDb, and runs them all in one
 * TnetSql transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Utility;

namespace DB
{
    public static class QueryCustom
    {
        #region LOGGING DALLA BUSINESS
        public static DataTable GetControllaEsistenzaBusSalvataggioDoc(string nomiCampiChiaveBus)
        {
            // nomiCampiChiaveBus is inserted as the column list, for example "Campo1, Campo2". The
            // subquery picks the highest Id, and IsNull turns an empty table into Id=0.
            string strSql = "SELECT " + nomiCampiChiaveBus + " FROM BUS_SalvataggioDoc WHERE Id=IsNull((SELECT MAX([Id]) FROM BUS_SalvataggioDoc),0)";
            DataTable dt = TnetSql.ExecuteReader(strSql);

            // A result with no rows is returned as null, not as an empty DataTable.
            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }  
        #endregion

        #region LETTURA VARIABILI DI APPOGGIO

        public static DataTable GetConnessioneAGestionale(bool bPerAssociazioneTabelleDiBase, string codiceDitta)
        {
            string strSql = string.Empty;

            // With the flag set, connections are found through BUS_Ditte by the company's DittaBed
            // code, and each row carries its DittaBusiness. Otherwise codiceDitta is matched
            // directly against AziendaBusiness.
            if (bPerAssociazioneTabelleDiBase)
            {
                strSql = "SELECT D.DittaBusiness,C.* FROM BUS_Ditte D JOIN BUS_Connessioni C ON D.AziendaBusiness = C.AziendaBusiness WHERE D.DittaBed=@CodiceDitta";
            }
            else
            {
                strSql = "SELECT * FROM BUS_Connessioni WHERE AziendaBusiness=@CodiceDitta";
            }         

            SqlCommand cmd = new SqlCommand(strSql);
            // Both queries use the same @CodiceDitta parameter. A null code is sent as an empty
            // string instead of DBNull.
            cmd.Parameters.Add(new SqlParameter("@CodiceDitta", codiceDitta ?? string.Empty));
            DataTable dt = TnetSql.ExecuteReader(cmd);

            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        } 
        #endregion

        #region Utility Postel
        public static DataTable GetAssociazioneCampiCategoria(string codAzienda, string codOggetto, int progressivoTipo, int codCategoria, string serie, string registro)
        {
            // progressivoTipo and codCategoria are ints written into the SQL text. The four
            // strings go in as parameters, with null becoming an empty string. Returns each mapped
            // business field name with the category field's description, type and length.
            string strSql = "SELECT A.NomeCampoBus, C.Descrizione, C.Tipo, C.Lunghezza FROM BUS_Link_CampiOggetto_CampiCategoria A JOIN StrutturaProspettive C ON A.CodCategoria = C.CodScheda AND A.CodiceCampoBed = C.numCampo WHERE A.AziendaBusiness = @CodAzienda AND A.CodOggetto = @CodOggetto AND A.ProgressivoTipo = " + progressivoTipo + " AND A.CodCategoria = " + codCategoria + " AND A.Serie = @Serie AND A.Registro = @Registro";
            SqlCommand cmd = new SqlCommand(strSql);
            cmd.Parameters.Add(new SqlParameter("@CodAzienda", codAzienda ?? string.Empty));
            cmd.Parameters.Add(new SqlParameter("@CodOggetto", codOggetto ?? string.Empty));
            cmd.Parameters.Add(new SqlParameter("@Serie", serie ?? string.Empty));
            cmd.Parameters.Add(new SqlParameter("@Registro", registro ?? string.Empty));
            DataTable dt = TnetSql.ExecuteReader(cmd);

            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }

        public static DataTable GetCampiUnivociMappati(string codAzienda, string codOggetto, int progressivoTipo, int codCategoria, string serie, string registro)
        {
            // Lists the category's fields marked obligatory and visible that have no mapping yet
            // for the same company, object, type, category, series and register. Unique fields
            // come first through ORDER BY Univoco DESC.
            string strSql = "SELECT * FROM StrutturaProspettive WHERE CodScheda = " + codCategoria + " AND Obbligatorio = 'S'  AND Visibile = 'S' AND NumCampo NOT IN (SELECT CodiceCampoBed FROM BUS_Link_CampiOggetto_CampiCategoria WHERE AziendaBusiness = @CodAzienda  AND CodOggetto = @CodOggetto AND ProgressivoTipo = " + progressivoTipo + " AND CodCategoria = " + codCategoria + " AND Serie = @Serie AND Registro = @Registro) ORDER BY Univoco DESC";
            SqlCommand cmd = new SqlCommand(strSql);
            cmd.Parameters.Add(new SqlParameter("@CodAzienda", codAzienda ?? string.Empty));
            cmd.Parameters.Add(new SqlParameter("@CodOggetto", codOggetto ?? string.Empty));
            cmd.Parameters.Add(new SqlParameter("@Serie", serie ?? string.Empty));
            cmd.Parameters.Add(new SqlParameter("@Registro", registro ?? string.Empty));
            DataTable dt = TnetSql.ExecuteReader(cmd);

            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region CONTROLLO BUSINESS SERVICE WCF

        public static bool EsistenzaCampoInTabella(string nomeCampoGestionale, string tabellaGestionale, out Type tipoCampo)
        {
            try
            {
                // WHERE 1 = 0 returns no rows but still yields the column schema, so the single
                // column's DataType gives the field's .NET type. Brackets quote both names with
                // ']' doubled, so a]b becomes [a]]b].
                string strSql = "SELECT [" + nomeCampoGestionale.Replace("]", "]]") + "] FROM [" + tabellaGestionale.Replace("]", "]]") + "] WHERE 1 = 0";
                DataTable dt = TnetSql.ExecuteReader(strSql);
                tipoCampo = dt.Columns[0].DataType;
                return true;
            }
            catch
            {
                // Any failure, such as a missing table or column, reports false with a null type.
                tipoCampo = null;
                return false;
            }
        }

        /// <summary>
        /// Returns, without executing it, an INSERT ... SELECT that copies every table link of the
        /// origin company under the destination company's code.
        /// </summary>
        public static SqlCommand GetCommandLinkTabBaseTabGestionaleDuplica(string AziendaBusinessOrigine, string AziendaBusinessDestinazione)
        {
            string strSql = "INSERT INTO BUS_LinkTabBaseTabGestionale (AziendaBusiness, CodTabBase, DescrTabBase, TabellaGestionale, FiltroWhere, CampoCodiceDittaGestionale, Attivo) SELECT @AziendaBusinessDestinazione, CodTabBase, DescrTabBase, TabellaGestionale, FiltroWhere, CampoCodiceDittaGestionale, Attivo FROM BUS_LinkTabBaseTabGestionale WHERE AziendaBusiness=@AziendaBusinessOrigine";

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = strSql;

            SqlParameter parAziendaBusinessOrigine = new SqlParameter("@AziendaBusinessOrigine", AziendaBusinessOrigine);
            cmd.Parameters.Add(parAziendaBusinessOrigine);

            SqlParameter parAziendaBusinessDestinazione = new SqlParameter("@AziendaBusinessDestinazione", AziendaBusinessDestinazione);
            cmd.Parameters.Add(parAziendaBusinessDestinazione);

            return cmd;
        }

        /// <summary>
        /// Same copy as GetCommandLinkTabBaseTabGestionaleDuplica, applied to the field-level
        /// links.
        /// </summary>
        public static SqlCommand GetCommandCampiTabBaseCampiGestionaleDuplica(string AziendaBusinessOrigine, string AziendaBusinessDestinazione)
        {
            string strSql = "INSERT INTO BUS_LinkCampiTabBaseCampiGestionale (AziendaBusiness, CodTabBase, CodCampoTabBase, DescrCampoTabBase, CampoTabellaGestionale) SELECT @AziendaBusinessDestinazione, CodTabBase, CodCampoTabBase, DescrCampoTabBase, CampoTabellaGestionale FROM BUS_LinkCampiTabBaseCampiGestionale WHERE AziendaBusiness=@AziendaBusinessOrigine";

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = strSql;

            SqlParameter parAziendaBusinessOrigine = new SqlParameter("@AziendaBusinessOrigine", AziendaBusinessOrigine);
            cmd.Parameters.Add(parAziendaBusinessOrigine);

            SqlParameter parAziendaBusinessDestinazione = new SqlParameter("@AziendaBusinessDestinazione", AziendaBusinessDestinazione);
            cmd.Parameters.Add(parAziendaBusinessDestinazione);

            return cmd;
        }

        /// <summary>
        /// Uses a LEFT OUTER JOIN so that companies with no BUS_Ditte link have a NULL
        /// AziendaBusiness. They are selected together with the companies linked to the given
        /// business company.
        /// </summary>
        public static SqlCommand GetCommandDitteAssociabili(string idAziendaBusiness)
        {           
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = " SELECT     Ditte.Codice,Ditte.Descrizione " +
 " FROM    Ditte LEFT OUTER JOIN BUS_Ditte" +
                          " ON Ditte.Codice = BUS_Ditte.DittaBed" +
 " WHERE  BUS_Ditte.AziendaBusiness IS NULL OR  .BUS_Ditte.AziendaBusiness = @AziendaBusiness ";

            SqlParameter parAziendaBusiness = new SqlParameter("@AziendaBusiness",idAziendaBusiness);
            cmd.Parameters.Add(parAziendaBusiness);

            return cmd;
        }

        #endregion

        /// <summary>
        /// Each queryXml query becomes a parameterless command, and ExecuteTransaction runs them
        /// together with the simulation flag and database id. Any exception is reported through
        /// error and a false return instead of being thrown.
        /// </summary>
        public static bool ExcuteByXML(List<queryXml> queries,bool bSimulazione, string idDb, ref string error)
        {
            try
            {
                TnetSqlCommandCollection cmdColl = new TnetSqlCommandCollection();
                SqlCommand sql;
                foreach (queryXml xml in queries)
                {
                    sql = new SqlCommand();
                    sql.CommandText = xml.query;
                    cmdColl.AddCommand(sql);
                }
                
                TnetSql.ExecuteTransaction(cmdColl, bSimulazione, idDb);
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Unlike the other overload, this one binds parameters and lets exceptions reach the
        /// caller. It returns true only after ExecuteTransaction completes.
        /// </summary>
        public static bool ExcuteByXML(List<queryXml> queries,TnetSqlCommandCollection lstCmd, bool bSimulazione,List<parametriDb> parametriBusiness)
        {
            TnetSqlCommandCollection cmdColl = new TnetSqlCommandCollection();
            SqlCommand sql;
            foreach (queryXml xml in queries)
            {
                sql = new SqlCommand();
                sql.CommandText = xml.query;
                AddParameters(sql, xml.parametri, parametriBusiness);
                cmdColl.AddCommand(sql);
            }

            if (lstCmd != null)
            {
                // Extra commands from lstCmd are appended to the same collection after the XML
                // queries.
                cmdColl.AddCommandColl(lstCmd);
            }

            TnetSql.ExecuteTransaction(cmdColl, bSimulazione);

            return true;

        }

        #region Lotto
        /// <summary>
        /// Matches names case-insensitively and ignores surrounding spaces, so " Importo " matches
        /// "importo".
        /// </summary>
        private static Predicate<parametriDb> ByNome(string nome) { return pDb => pDb.Nome.ToLower().Trim() == nome.ToLower().Trim(); }
        #region Private Methods

        private static void AddParameters(SqlCommand sqlcmd, List<string> parametriXml, List<parametriDb> parametriBusiness)
        {
            // A null placeholder list leaves the command with no parameters.
            if (parametriXml == null) return;
            
            for (int i = 0; i < parametriXml.Count; i++)
            {
                // Strips braces, '=' and the text "Value" from the placeholder, so
                // "{Importo=Value}" becomes "Importo" and the parameter is "@Importo".
                string nomePar = parametriXml[i].Replace("{", "");
                nomePar = nomePar.Replace("}", "");
                nomePar = nomePar.Replace("=", "");
                nomePar = nomePar.Replace("Value", "").Trim();
                // Each parameter starts as a VarChar holding DBNull. It takes the first business
                // value whose name matches, and stays DBNull when none matches.
                SqlParameter par = new SqlParameter("@" + nomePar, System.DBNull.Value);
                par.SqlDbType = SqlDbType.VarChar;

                parametriDb pDb = parametriBusiness.Find(ByNome(nomePar));

                if (pDb != null)
                {
                    par.Value = pDb.Valore;
                }
                sqlcmd.Parameters.Add(par);
        }

            }

        #endregion Private Methods

        /// <summary>
        /// Looks up the lot that contains the given category and document row, and the first match
        /// fills CodLotto and CodDescrittivo. When nothing is found it returns false with CodLotto
        /// 0 and CodDescrittivo empty. Any exception also returns false.
        /// </summary>
        public static bool IsRecordAssociatoALotto(int idCategoria, int idDocumento, out int CodLotto, out string CodDescrittivo)
        {
            CodLotto = 0;
            CodDescrittivo = string.Empty;

            try
            {
                string strSql = "SELECT T.Codice, T.CodDescrittivo FROM AS_Lotti_Testata T JOIN AS_Lotti_Corpo C ON T.Codice=C.CodLotto WHERE C.CodCategoria=" + idCategoria + " AND C.CodCampo=" + idDocumento;
                DataTable dt = TnetSql.ExecuteReader(strSql);

                if (dt.Rows.Count > 0)
                {
                    CodLotto = Convert.ToInt32(dt.Rows[0].Field<int>("Codice"));
                    CodDescrittivo = dt.Rows[0].Field<string>("CodDescrittivo").ToString();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch(Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Same lookup, limited to lots whose CodiceDitta equals codDitta. Only CodLotto is
        /// returned.
        /// </summary>
        public static bool IsRecordAssociatoALotto(string codDitta, int idCategoria, int idDocumento, out int CodLotto)
        {
            CodLotto = 0;
         
            try
            {
                string strSql = "SELECT T.Codice, T.CodDescrittivo FROM AS_Lotti_Testata T JOIN AS_Lotti_Corpo C ON T.Codice=C.CodLotto WHERE C.CodCategoria=" + idCategoria + " AND C.CodCampo=" + idDocumento + "And  T.CodiceDitta  =@CodDitta";
                SqlCommand cmd = new SqlCommand(strSql);
                cmd.Parameters.Add(new SqlParameter("@CodDitta", codDitta ?? string.Empty));
                DataTable dt = TnetSql.ExecuteReader(cmd);

                if (dt.Rows.Count > 0)
                {
                    CodLotto = Convert.ToInt32(dt.Rows[0].Field<int>("Codice"));
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Maps the lot's Stato code: A to LT_APERTO, C to LT_CHIUSO and F to LT_FIRMATO. A missing
        /// lot or any other code returns the enum's default value and sets errore to "Lotto non
        /// trovato.". An exception returns the same default and puts its full text in errore.
        /// </summary>
        public static ClsStrutture.enumStatoLotto GetStatoLotto(int CodLotto, out string errore)
        {
            ClsStrutture.enumStatoLotto stato = new ClsStrutture.enumStatoLotto();

            try
            {
                errore = string.Empty;
                string statoLotto = string.Empty;
                string strSql = "SELECT Stato FROM AS_Lotti_Testata WHERE Codice=" + CodLotto;
                DataTable dt = TnetSql.ExecuteReader(strSql);

                if (dt.Rows.Count > 0)
                {
                    // When no row is found, statoLotto stays empty and falls through to the
                    // default case.
                    statoLotto = dt.Rows[0].Field<string>("Stato").ToString();
                }

                switch (statoLotto)
                {
                    case "A": //aperto
                        stato = ClsStrutture.enumStatoLotto.LT_APERTO;
                        return stato;
                    case "C": //chiuso
                        stato = ClsStrutture.enumStatoLotto.LT_CHIUSO;
                        return stato;
                    case "F": //spedito
                        stato = ClsStrutture.enumStatoLotto.LT_FIRMATO;
                        return stato;
                    default:
                        errore = "Lotto non trovato.";
                        return stato;
                }
 
            }
            catch(Exception ex)
            {
                errore = ex.ToString();
                return stato;
            }

        }

        public static bool IsLottoRiapertoDaRespintaPostel(int CodLotto)
        {
            // COUNT(*) always yields exactly one row, so Rows[0] exists. Returns true when the lot
            // has Stato 'A' and RespintoDaPostel 'S'.
            string strSql = "SELECT COUNT(*) FROM AS_Lotti_Testata WHERE Codice=" + CodLotto + " AND Stato='A' AND RespintoDaPostel='S'";
            DataTable dt = TnetSql.ExecuteReader(strSql);

            if (Convert.ToInt32(dt.Rows[0][0]) > 0)
            {
                int qta = Convert.ToInt32(dt.Rows[0].Field<int>(0));
                if (qta > 0)
                {
                    return true;
                }
            }
            
            return false;
        }

        public static bool IsRecordLottoRiapertoDaRespintaPostel(int CodLotto, int idCategoria, int idDocumento)
        {
            // Same count on the lot's body rows: true when the given category and document row in
            // this lot has RespintoDaPostel 'S'.
            string strSql = "SELECT COUNT(*) FROM AS_Lotti_Corpo WHERE CodLotto=" + CodLotto + " AND CodCategoria=" + idCategoria + " AND CodCampo=" + idDocumento + " AND RespintoDaPostel='S'";
            DataTable dt = TnetSql.ExecuteReader(strSql);

            if (Convert.ToInt32(dt.Rows[0][0]) > 0)
            {
                int qta = Convert.ToInt32(dt.Rows[0].Field<int>(0));
                if (qta > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only builds the DELETE that removes the document's row from the lot and hands it back
        /// through cmd. The caller decides when to execute it, for example together with other
        /// commands.
        /// </summary>
        public static bool TogliRecordDaLotto(int idCategoria, int idDocumento, int codLottoAssociato, bool isUtenteAmministratore, string login, string codiceDitta, out SqlCommand cmd, out string errore)
        {
            try
            {
                errore = string.Empty;
                string strSql = "DELETE FROM AS_Lotti_Corpo WHERE CodLotto=" + codLottoAssociato + " AND CodCategoria=" + idCategoria + " AND CodCampo=" + idDocumento;
                SqlCommand cmdTogliDaLotto = new SqlCommand(strSql);

                cmd = cmdTogliDaLotto;
                return true;
            }
            catch (Exception ex)
            {
                errore = ex.ToString();
                cmd = null;
                return false;
            }
        }
        #endregion
    }
}
