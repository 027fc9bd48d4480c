/*
 * Maps rows of the OPERAT table to objects and back through ADO.NET. Each instance holds one row's
 * columns in private fields, and AddParameters turns those fields into typed SqlParameters that
 * both the insert and update commands share, after Verifica has checked string lengths. Static
 * readers run a SELECT, walk an SqlDataReader and build each object with GetByReaderRow, which
 * marks it as not new so that Save later chooses UPDATE over INSERT. OpNome acts as the key:
 * update, delete and GetByPk all match on it. Columns and GetLength expose column names and string
 * limits to callers.
 */
using System;

using System.Data;
using System.Data.SqlClient;



namespace DB
{
/// <summary>
/// Summary description for OPERAT
/// </summary>
	[Serializable]
public  class OPERAT : EntityGeneric
{



	/// <summary>
	/// Key column: GetUpdateCommand, GetDeleteCommand and GetByPk find the row by this value, and
	/// Verifica rejects values longer than 20 characters.
	/// </summary>
	public string OpNome
	{
		get{return _OpNome;}
		set{_OpNome = value;}
	}

	/// <summary>
	/// Limited to 14 characters by Verifica, and GetLength reports the same limit.
	/// </summary>
	public string OpPasswd
	{
		get{return _OpPasswd;}
		set{_OpPasswd = value;}
	}

	/// <summary>
	/// Sent as SmallInt, and a null value becomes DBNull in AddParameters; NN_OpGruppo gives a
	/// non-nullable reading of it.
	/// </summary>
	public Nullable<short> OpGruppo
	{
		get{return _OpGruppo;}
		set{_OpGruppo = value;}
	}

	public string OpStp1
	{
		get{return _OpStp1;}
		set{_OpStp1 = value;}
	}

	public string OpTermname
	{
		get{return _OpTermname;}
		set{_OpTermname = value;}
	}

	public string OpStatid2
	{
		get{return _OpStatid2;}
		set{_OpStatid2 = value;}
	}

	public string OpInuso
	{
		get{return _OpInuso;}
		set{_OpInuso = value;}
	}

	public string OpAzienda
	{
		get{return _OpAzienda;}
		set{_OpAzienda = value;}
	}

	public string OpStatid1
	{
		get{return _OpStatid1;}
		set{_OpStatid1 = value;}
	}

	public string OpLoginaccess
	{
		get{return _OpLoginaccess;}
		set{_OpLoginaccess = value;}
	}

	public string OpPassaccess
	{
		get{return _OpPassaccess;}
		set{_OpPassaccess = value;}
	}

	public string OpLoginsql
	{
		get{return _OpLoginsql;}
		set{_OpLoginsql = value;}
	}

	public string OpPasssql
	{
		get{return _OpPasssql;}
		set{_OpPasssql = value;}
	}

	public string OpDefprinter
	{
		get{return _OpDefprinter;}
		set{_OpDefprinter = value;}
	}

	public string OpPin
	{
		get{return _OpPin;}
		set{_OpPin = value;}
	}

	public string OpRuolo
	{
		get{return _OpRuolo;}
		set{_OpRuolo = value;}
	}

	/// <summary>
	/// The constructor sets 0, so a new object sends 0 rather than NULL unless this is set to null.
	/// </summary>
	public Nullable<short> OpCodling
	{
		get{return _OpCodling;}
		set{_OpCodling = value;}
	}

	/// <summary>
	/// Also set to 0 by the constructor; sent as Int, with null becoming DBNull.
	/// </summary>
	public Nullable<int> OpCodcaa
	{
		get{return _OpCodcaa;}
		set{_OpCodcaa = value;}
	}

	public string OpAbil
	{
		get{return _OpAbil;}
		set{_OpAbil = value;}
	}

	public string OpAbilcamb
	{
		get{return _OpAbilcamb;}
		set{_OpAbilcamb = value;}
	}

	/// <summary>
	/// Defaults to 31 December 2099 in the constructor and is sent as SQL DateTime.
	/// </summary>
	public Nullable<DateTime> OpDatscad
	{
		get{return _OpDatscad;}
		set{_OpDatscad = value;}
	}

	/// <summary>
	/// Reads and writes the same field as OpDatscad, in string form through BranotorConvert, so a
	/// binding that uses this name changes the date itself; ColumnsFix lists the name.
	/// </summary>
	public string OpDatscad_Str
	{
		get{return BranotorConvert.ToDataString(_OpDatscad);}
		set{_OpDatscad = BranotorConvert.ToDatetimeOrNull(value);}
	}

	public Nullable<DateTime> OpDatulac
	{
		get{return _OpDatulac;}
		set{_OpDatulac = value;}
	}

	/// <summary>
	/// Same pattern as OpDatscad_Str, over _OpDatulac.
	/// </summary>
	public string OpDatulac_Str
	{
		get{return BranotorConvert.ToDataString(_OpDatulac);}
		set{_OpDatulac = BranotorConvert.ToDatetimeOrNull(value);}
	}

	public string OpIscrmus
	{
		get{return _OpIscrmus;}
		set{_OpIscrmus = value;}
	}

	public string OpDescont
	{
		get{return _OpDescont;}
		set{_OpDescont = value;}
	}

	public string OpDescont2
	{
		get{return _OpDescont2;}
		set{_OpDescont2 = value;}
	}

	public string OpNetOnly
	{
		get{return _OpNetOnly;}
		set{_OpNetOnly = value;}
	}




	/// <summary>
	/// Non-nullable view for callers that need a plain short: an empty value yields 0, as does any
	/// conversion that throws.
	/// </summary>
	public short NN_OpGruppo
	{
	get{try{
		return  Convert.ToInt16(_OpGruppo); 
		}catch{ return 0; }
		}
	}

	/// <summary>
	/// Same as NN_OpGruppo, over _OpCodling.
	/// </summary>
	public short NN_OpCodling
	{
	get{try{
		return  Convert.ToInt16(_OpCodling); 
		}catch{ return 0; }
		}
	}

	/// <summary>
	/// Same pattern with Int32 over _OpCodcaa; an empty value yields 0.
	/// </summary>
	public int NN_OpCodcaa
	{
	get{try{
		return  Convert.ToInt32(_OpCodcaa); 
		}catch{ return 0; }
		}
	}

	/// <summary>
	/// Non-nullable view of the date; if the conversion throws, 1 January 1900 is returned instead.
	/// </summary>
	public DateTime NN_OpDatscad
	{
	get{try{
		return  Convert.ToDateTime(_OpDatscad); 
		}catch{ return new DateTime(1900,1,1);}
		}
	}

	/// <summary>
	/// Same as NN_OpDatscad, over _OpDatulac.
	/// </summary>
	public DateTime NN_OpDatulac
	{
	get{try{
		return  Convert.ToDateTime(_OpDatulac); 
		}catch{ return new DateTime(1900,1,1);}
		}
	}

	/// <summary>
	/// Chooses INSERT when true and UPDATE when false in Save and GetSaveCommand; the constructor
	/// sets it true and GetByReaderRow sets it false.
	/// </summary>
	public bool IsNew
	{
		get{return _IsNew;}
		set{_IsNew = value;}
	}

	///<summary>
	///inserisce tutti i parametri nel passato SqlCommand
	///</summary>
	private void AddParameters(SqlCommand cmd)
	{
		// Every property becomes one parameter, @OpNome included, 26 in all; INSERT uses all of
		// them and UPDATE uses @OpNome only in its WHERE clause. A null reference is sent as
		// DBNull.Value so the column is written as SQL NULL, while an empty string is sent as an
		// empty string.
		SqlParameter paramOpNome;
		if( _OpNome == null)
		{
			paramOpNome = new SqlParameter("@OpNome", System.DBNull.Value);
		}
		else
		{
			paramOpNome = new SqlParameter("@OpNome", _OpNome);
		}

		// The type is set explicitly so that a DBNull parameter still reaches the server as
		// VarChar instead of a type inferred from the value.
		paramOpNome.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpNome);

		SqlParameter paramOpPasswd;
		if( _OpPasswd == null)
		{
			paramOpPasswd = new SqlParameter("@OpPasswd", System.DBNull.Value);
		}
		else
		{
			paramOpPasswd = new SqlParameter("@OpPasswd", _OpPasswd);
		}

		paramOpPasswd.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpPasswd);

		SqlParameter paramOpGruppo;
		// A missing value sends DBNull; a present value is sent as SmallInt.
		if( _OpGruppo.HasValue == false || _OpGruppo == int.MinValue )
		{
			paramOpGruppo = new SqlParameter("@OpGruppo", System.DBNull.Value);
		}
		else
		{
			paramOpGruppo = new SqlParameter("@OpGruppo", _OpGruppo);
		}

		paramOpGruppo.SqlDbType = System.Data.SqlDbType.SmallInt;
		cmd.Parameters.Add(paramOpGruppo);

		SqlParameter paramOpStp1;
		if( _OpStp1 == null)
		{
			paramOpStp1 = new SqlParameter("@OpStp1", System.DBNull.Value);
		}
		else
		{
			paramOpStp1 = new SqlParameter("@OpStp1", _OpStp1);
		}

		paramOpStp1.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpStp1);

		SqlParameter paramOpTermname;
		if( _OpTermname == null)
		{
			paramOpTermname = new SqlParameter("@OpTermname", System.DBNull.Value);
		}
		else
		{
			paramOpTermname = new SqlParameter("@OpTermname", _OpTermname);
		}

		paramOpTermname.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpTermname);

		SqlParameter paramOpStatid2;
		if( _OpStatid2 == null)
		{
			paramOpStatid2 = new SqlParameter("@OpStatid2", System.DBNull.Value);
		}
		else
		{
			paramOpStatid2 = new SqlParameter("@OpStatid2", _OpStatid2);
		}

		paramOpStatid2.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpStatid2);

		SqlParameter paramOpInuso;
		if( _OpInuso == null)
		{
			paramOpInuso = new SqlParameter("@OpInuso", System.DBNull.Value);
		}
		else
		{
			paramOpInuso = new SqlParameter("@OpInuso", _OpInuso);
		}

		paramOpInuso.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpInuso);

		SqlParameter paramOpAzienda;
		if( _OpAzienda == null)
		{
			paramOpAzienda = new SqlParameter("@OpAzienda", System.DBNull.Value);
		}
		else
		{
			paramOpAzienda = new SqlParameter("@OpAzienda", _OpAzienda);
		}

		paramOpAzienda.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpAzienda);

		SqlParameter paramOpStatid1;
		if( _OpStatid1 == null)
		{
			paramOpStatid1 = new SqlParameter("@OpStatid1", System.DBNull.Value);
		}
		else
		{
			paramOpStatid1 = new SqlParameter("@OpStatid1", _OpStatid1);
		}

		paramOpStatid1.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpStatid1);

		SqlParameter paramOpLoginaccess;
		if( _OpLoginaccess == null)
		{
			paramOpLoginaccess = new SqlParameter("@OpLoginaccess", System.DBNull.Value);
		}
		else
		{
			paramOpLoginaccess = new SqlParameter("@OpLoginaccess", _OpLoginaccess);
		}

		paramOpLoginaccess.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpLoginaccess);

		SqlParameter paramOpPassaccess;
		if( _OpPassaccess == null)
		{
			paramOpPassaccess = new SqlParameter("@OpPassaccess", System.DBNull.Value);
		}
		else
		{
			paramOpPassaccess = new SqlParameter("@OpPassaccess", _OpPassaccess);
		}

		paramOpPassaccess.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpPassaccess);

		SqlParameter paramOpLoginsql;
		if( _OpLoginsql == null)
		{
			paramOpLoginsql = new SqlParameter("@OpLoginsql", System.DBNull.Value);
		}
		else
		{
			paramOpLoginsql = new SqlParameter("@OpLoginsql", _OpLoginsql);
		}

		paramOpLoginsql.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpLoginsql);

		SqlParameter paramOpPasssql;
		if( _OpPasssql == null)
		{
			paramOpPasssql = new SqlParameter("@OpPasssql", System.DBNull.Value);
		}
		else
		{
			paramOpPasssql = new SqlParameter("@OpPasssql", _OpPasssql);
		}

		paramOpPasssql.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpPasssql);

		SqlParameter paramOpDefprinter;
		if( _OpDefprinter == null)
		{
			paramOpDefprinter = new SqlParameter("@OpDefprinter", System.DBNull.Value);
		}
		else
		{
			paramOpDefprinter = new SqlParameter("@OpDefprinter", _OpDefprinter);
		}

		paramOpDefprinter.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpDefprinter);

		SqlParameter paramOpPin;
		if( _OpPin == null)
		{
			paramOpPin = new SqlParameter("@OpPin", System.DBNull.Value);
		}
		else
		{
			paramOpPin = new SqlParameter("@OpPin", _OpPin);
		}

		paramOpPin.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpPin);

		SqlParameter paramOpRuolo;
		if( _OpRuolo == null)
		{
			paramOpRuolo = new SqlParameter("@OpRuolo", System.DBNull.Value);
		}
		else
		{
			paramOpRuolo = new SqlParameter("@OpRuolo", _OpRuolo);
		}

		paramOpRuolo.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpRuolo);

		SqlParameter paramOpCodling;
		if( _OpCodling.HasValue == false || _OpCodling == int.MinValue )
		{
			paramOpCodling = new SqlParameter("@OpCodling", System.DBNull.Value);
		}
		else
		{
			paramOpCodling = new SqlParameter("@OpCodling", _OpCodling);
		}

		paramOpCodling.SqlDbType = System.Data.SqlDbType.SmallInt;
		cmd.Parameters.Add(paramOpCodling);

		SqlParameter paramOpCodcaa;
		// Nullable int: no value means DBNull, otherwise the number is sent as Int.
		if( _OpCodcaa.HasValue == false )
		{
			paramOpCodcaa = new SqlParameter("@OpCodcaa", System.DBNull.Value);
		}
		else
		{
			paramOpCodcaa = new SqlParameter("@OpCodcaa", _OpCodcaa);
		}

		paramOpCodcaa.SqlDbType = System.Data.SqlDbType.Int;
		cmd.Parameters.Add(paramOpCodcaa);

		SqlParameter paramOpAbil;
		if( _OpAbil == null)
		{
			paramOpAbil = new SqlParameter("@OpAbil", System.DBNull.Value);
		}
		else
		{
			paramOpAbil = new SqlParameter("@OpAbil", _OpAbil);
		}

		paramOpAbil.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpAbil);

		SqlParameter paramOpAbilcamb;
		if( _OpAbilcamb == null)
		{
			paramOpAbilcamb = new SqlParameter("@OpAbilcamb", System.DBNull.Value);
		}
		else
		{
			paramOpAbilcamb = new SqlParameter("@OpAbilcamb", _OpAbilcamb);
		}

		paramOpAbilcamb.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpAbilcamb);

		SqlParameter paramOpDatscad;
		// No value gives DBNull; otherwise the DateTime is sent unchanged, so it must fall within
		// what SQL DateTime accepts.
		if( _OpDatscad.HasValue == false )
		{
			paramOpDatscad = new SqlParameter("@OpDatscad", System.DBNull.Value);
		}
		else
		{
			paramOpDatscad = new SqlParameter("@OpDatscad", _OpDatscad);
		}

		paramOpDatscad.SqlDbType = System.Data.SqlDbType.DateTime;
		cmd.Parameters.Add(paramOpDatscad);

		SqlParameter paramOpDatulac;
		if( _OpDatulac.HasValue == false )
		{
			paramOpDatulac = new SqlParameter("@OpDatulac", System.DBNull.Value);
		}
		else
		{
			paramOpDatulac = new SqlParameter("@OpDatulac", _OpDatulac);
		}

		paramOpDatulac.SqlDbType = System.Data.SqlDbType.DateTime;
		cmd.Parameters.Add(paramOpDatulac);

		SqlParameter paramOpIscrmus;
		if( _OpIscrmus == null)
		{
			paramOpIscrmus = new SqlParameter("@OpIscrmus", System.DBNull.Value);
		}
		else
		{
			paramOpIscrmus = new SqlParameter("@OpIscrmus", _OpIscrmus);
		}

		paramOpIscrmus.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpIscrmus);

		SqlParameter paramOpDescont;
		if( _OpDescont == null)
		{
			paramOpDescont = new SqlParameter("@OpDescont", System.DBNull.Value);
		}
		else
		{
			paramOpDescont = new SqlParameter("@OpDescont", _OpDescont);
		}

		paramOpDescont.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpDescont);

		SqlParameter paramOpDescont2;
		if( _OpDescont2 == null)
		{
			paramOpDescont2 = new SqlParameter("@OpDescont2", System.DBNull.Value);
		}
		else
		{
			paramOpDescont2 = new SqlParameter("@OpDescont2", _OpDescont2);
		}

		paramOpDescont2.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpDescont2);

		SqlParameter paramOpNetOnly;
		if( _OpNetOnly == null)
		{
			paramOpNetOnly = new SqlParameter("@OpNetOnly", System.DBNull.Value);
		}
		else
		{
			paramOpNetOnly = new SqlParameter("@OpNetOnly", _OpNetOnly);
		}

		paramOpNetOnly.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpNetOnly);
	}

	#region IEntity Membri di

	///<summary>
	///Restituisce un command di insert
	///</summary>
	public  SqlCommand GetInsertCommand()
	{
		// Length checks run before any parameter is built, so an over-long field throws before the
		// command exists.
		this.Verifica();
		SqlCommand cmd = new SqlCommand();

		// Parameters can be added before CommandText is set because the text refers to them by
		// name.
		AddParameters(cmd);

		// Columns and placeholders are listed in the same order; adding a column means changing
		// this text, AddParameters, GetByReaderRow, Columns and, for strings, Verifica and
		// GetLength.
		cmd.CommandText = "INSERT INTO OPERAT(OpNome, OpPasswd, OpGruppo, OpStp1, OpTermname, OpStatid2, OpInuso, OpAzienda, OpStatid1, OpLoginaccess, OpPassaccess, OpLoginsql, OpPasssql, OpDefprinter, OpPin, OpRuolo, OpCodling, OpCodcaa, OpAbil, OpAbilcamb, OpDatscad, OpDatulac, OpIscrmus, OpDescont, OpDescont2, OpNetOnly) VALUES (@OpNome, @OpPasswd, @OpGruppo, @OpStp1, @OpTermname, @OpStatid2, @OpInuso, @OpAzienda, @OpStatid1, @OpLoginaccess, @OpPassaccess, @OpLoginsql, @OpPasssql, @OpDefprinter, @OpPin, @OpRuolo, @OpCodling, @OpCodcaa, @OpAbil, @OpAbilcamb, @OpDatscad, @OpDatulac, @OpIscrmus, @OpDescont, @OpDescont2, @OpNetOnly)";


		// No connection is set on the returned command.
		return cmd;
	}

	///<summary>
	///Provvede ad eseguire l'insert del record relativo all'oggetto
	///</summary>
	public  int Insert()
	{
		// Returns whatever BranotorSql.ExecuteNonQuery reports for the built INSERT; Verifica's
		// exceptions surface here before anything is sent.
		return BranotorSql.ExecuteNonQuery(this.GetInsertCommand());
	}

	///<summary>
	///Restituisce un command di update
	///</summary>
	public  SqlCommand GetUpdateCommand()
	{
		this.Verifica();
		SqlCommand cmd = new SqlCommand();

		AddParameters(cmd);

		// OpNome appears only in the WHERE clause, so an update never changes the key; altering
		// OpNome on a loaded object targets a different row, or none.
		cmd.CommandText = "UPDATE OPERAT SET OpPasswd = @OpPasswd,OpGruppo = @OpGruppo,OpStp1 = @OpStp1,OpTermname = @OpTermname,OpStatid2 = @OpStatid2,OpInuso = @OpInuso,OpAzienda = @OpAzienda,OpStatid1 = @OpStatid1,OpLoginaccess = @OpLoginaccess,OpPassaccess = @OpPassaccess,OpLoginsql = @OpLoginsql,OpPasssql = @OpPasssql,OpDefprinter = @OpDefprinter,OpPin = @OpPin,OpRuolo = @OpRuolo,OpCodling = @OpCodling,OpCodcaa = @OpCodcaa,OpAbil = @OpAbil,OpAbilcamb = @OpAbilcamb,OpDatscad = @OpDatscad,OpDatulac = @OpDatulac,OpIscrmus = @OpIscrmus,OpDescont = @OpDescont,OpDescont2 = @OpDescont2,OpNetOnly = @OpNetOnly WHERE OpNome = @OpNome";

		

		return cmd;
	}

	///<summary>
	///Provvede ad eseguire l'update del record relativo all'oggetto
	///</summary>
	public  int Update()
	{
		// Returns BranotorSql.ExecuteNonQuery's result for the UPDATE built above.
		return BranotorSql.ExecuteNonQuery(this.GetUpdateCommand());
	}


	///<summary>
	///Restituisce un command di delete
	///</summary>
	public  SqlCommand GetDeleteCommand()
	{
		// Only @OpNome is needed and Verifica is not called, so a delete goes ahead even when
		// other fields exceed their limits.
		SqlCommand cmd = new SqlCommand();
		SqlParameter paramOpNome;
		if( _OpNome == null)
		{
			// With a null OpNome the WHERE clause compares with NULL, which under standard SQL
			// null comparison matches no row.
			paramOpNome = new SqlParameter("@OpNome", System.DBNull.Value);
		}
		else
		{
			paramOpNome = new SqlParameter("@OpNome", _OpNome);
		}

		paramOpNome.SqlDbType = System.Data.SqlDbType.VarChar;
		cmd.Parameters.Add(paramOpNome);
		// T-SQL accepts DELETE without FROM.
		cmd.CommandText = "DELETE OPERAT WHERE OpNome = @OpNome";

		return cmd;
	}

	///<summary>
	///Provvede ad eseguire la delete del record relativo all'oggetto
	///</summary>
	public  int Delete()
	{
		// Returns BranotorSql.ExecuteNonQuery's result for the DELETE.
		return BranotorSql.ExecuteNonQuery(this.GetDeleteCommand());
	}

	///<summary>
	///Salva l'oggetto corrente nel database
	///</summary>
	public  void Save()
	{
		// Nothing here changes _IsNew, so calling Save again on an object that was just inserted
		// chooses Insert again.
		if(_IsNew)
			this.Insert();
		else
			this.Update();
	}

	///<summary>
	///Restituisce un command di insert se l'oggetto è nuovo,
	///altrimenti restituisce un command di update
	///</summary>
	public  SqlCommand GetSaveCommand()
	{
		// Same choice as Save, but the command is returned without being executed.
		if(_IsNew)
			return this.GetInsertCommand();
		else
			return this.GetUpdateCommand();
	}

	///<summary>
	///Provvede a verificare la correttezza delle proprietà dell'oggetto come da sue specifiche.
	///</summary>
	private void Verifica()
	{

		// Each check is skipped for null or empty strings, so only a value longer than its limit
		// throws; for example a three-character OpStatid2 exceeds its limit of 2. Numeric and date
		// fields are not checked, and the limits match those returned by GetLength.
		if(!String.IsNullOrEmpty(_OpNome))
		if (_OpNome.Length>20) throw new Exception("Campo OpNome: la lunghezza eccede i 20 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpPasswd))
		if (_OpPasswd.Length>14) throw new Exception("Campo OpPasswd: la lunghezza eccede i 14 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpStp1))
		if (_OpStp1.Length>6) throw new Exception("Campo OpStp1: la lunghezza eccede i 6 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpTermname))
		if (_OpTermname.Length>10) throw new Exception("Campo OpTermname: la lunghezza eccede i 10 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpStatid2))
		if (_OpStatid2.Length>2) throw new Exception("Campo OpStatid2: la lunghezza eccede i 2 caratteri consentiti");

		// OpInuso, OpAbil, OpAbilcamb, OpIscrmus and OpNetOnly each accept at most one character.
		if(!String.IsNullOrEmpty(_OpInuso))
		if (_OpInuso.Length>1) throw new Exception("Campo OpInuso: la lunghezza eccede i 1 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpAzienda))
		if (_OpAzienda.Length>12) throw new Exception("Campo OpAzienda: la lunghezza eccede i 12 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpStatid1))
		if (_OpStatid1.Length>5) throw new Exception("Campo OpStatid1: la lunghezza eccede i 5 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpLoginaccess))
		if (_OpLoginaccess.Length>20) throw new Exception("Campo OpLoginaccess: la lunghezza eccede i 20 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpPassaccess))
		if (_OpPassaccess.Length>20) throw new Exception("Campo OpPassaccess: la lunghezza eccede i 20 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpLoginsql))
		if (_OpLoginsql.Length>20) throw new Exception("Campo OpLoginsql: la lunghezza eccede i 20 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpPasssql))
		if (_OpPasssql.Length>20) throw new Exception("Campo OpPasssql: la lunghezza eccede i 20 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpDefprinter))
		if (_OpDefprinter.Length>50) throw new Exception("Campo OpDefprinter: la lunghezza eccede i 50 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpPin))
		if (_OpPin.Length>255) throw new Exception("Campo OpPin: la lunghezza eccede i 255 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpRuolo))
		if (_OpRuolo.Length>20) throw new Exception("Campo OpRuolo: la lunghezza eccede i 20 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpAbil))
		if (_OpAbil.Length>1) throw new Exception("Campo OpAbil: la lunghezza eccede i 1 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpAbilcamb))
		if (_OpAbilcamb.Length>1) throw new Exception("Campo OpAbilcamb: la lunghezza eccede i 1 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpIscrmus))
		if (_OpIscrmus.Length>1) throw new Exception("Campo OpIscrmus: la lunghezza eccede i 1 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpDescont))
		if (_OpDescont.Length>30) throw new Exception("Campo OpDescont: la lunghezza eccede i 30 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpDescont2))
		if (_OpDescont2.Length>20) throw new Exception("Campo OpDescont2: la lunghezza eccede i 20 caratteri consentiti");

		if(!String.IsNullOrEmpty(_OpNetOnly))
		if (_OpNetOnly.Length>1) throw new Exception("Campo OpNetOnly: la lunghezza eccede i 1 caratteri consentiti");
	}

	///<summary>
	///Dato il nome di un campo restituisce la lunghezza definita per esso
	///<summary>
	///<remarks>
	///Nel caso in cui il campo non sia di tipo stringa restituisce -1
	///</remarks>
	public static Int32 GetLength(String campo)
	{
		// Comparison is exact and case-sensitive, so "opnome" returns -1, as do numeric and date
		// columns such as OpGruppo or OpDatscad and any unknown name.
		if(campo == "OpNome"){
		return 20;
		}
		else if(campo == "OpPasswd"){
		return 14;
		}
		else if(campo == "OpStp1"){
		return 6;
		}
		else if(campo == "OpTermname"){
		return 10;
		}
		else if(campo == "OpStatid2"){
		return 2;
		}
		else if(campo == "OpInuso"){
		return 1;
		}
		else if(campo == "OpAzienda"){
		return 12;
		}
		else if(campo == "OpStatid1"){
		return 5;
		}
		else if(campo == "OpLoginaccess"){
		return 20;
		}
		else if(campo == "OpPassaccess"){
		return 20;
		}
		else if(campo == "OpLoginsql"){
		return 20;
		}
		else if(campo == "OpPasssql"){
		return 20;
		}
		else if(campo == "OpDefprinter"){
		return 50;
		}
		else if(campo == "OpPin"){
		return 255;
		}
		else if(campo == "OpRuolo"){
		return 20;
		}
		else if(campo == "OpAbil"){
		return 1;
		}
		else if(campo == "OpAbilcamb"){
		return 1;
		}
		else if(campo == "OpIscrmus"){
		return 1;
		}
		else if(campo == "OpDescont"){
		return 30;
		}
		else if(campo == "OpDescont2"){
		return 20;
		}
		else if(campo == "OpNetOnly"){
		return 1;
		}
		else
		return -1;
	}
	#endregion

	///<summary>
	///Restituisce una OPERATCollection contenente tutti i records della tabella relativi all'utente corrente.
	///<summary>
	///<remarks>
	///Il concetto di relativi all'utente corrente dipende dall'implementazione stessa dell'oggetto
	///</remarks>
	static public OPERAT_Collection GetAllCollection(string idDb)
	{
		// Same query as GetAllCollection(), but read through the connection string that
		// BranotorSql.GetScringaconnessioneDbAlternativo returns for idDb.
		SqlCommand cmd = new SqlCommand("SELECT * FROM OPERAT ");

		return (GetByDataReader(cmd, idDb));	
	}
	///<summary>
	///Restituisce una Collection contenente tutti i records della tabella per la query inserita.
	/// della tabella relativi all'utente corrente.
	///<summary>
	///<remarks>
	///Il concetto di relativi all'utente corrente dipende dall'implementazione stessa dell'oggetto
	///</remarks>
	static public OPERAT_Collection GetByDataReader(SqlCommand cmd, string idDb)
	{
		OPERAT_Collection coll = new OPERAT_Collection();

		// Each call opens and closes its own connection, and any connection already set on cmd is
		// replaced.
		SqlConnection cn = new SqlConnection(BranotorSql.GetScringaconnessioneDbAlternativo(idDb));
		SqlDataReader rd = null;
		cmd.Connection = cn;
		// Opened before the try block, so a failure to open propagates as thrown by SqlConnection
		// rather than being wrapped below.
		cn.Open();
		bool prima=true;
		try
		{
			rd = cmd.ExecuteReader();
			while(rd.Read())
			{
				// If the query returns a totaleRigheQuery column, its value from the first row is
				// stored in TotaleRighePerPaginazione; when the column is absent or not an int,
				// the lookup or cast throws and the empty catch leaves the property as it was.
				if(prima)
				{
					prima=false;
					try
					{
						coll.TotaleRighePerPaginazione=(int) rd["totaleRigheQuery"];
					}
					catch 
					{
					}
				}
				// GetByReaderRow reads every column by name, so a custom command must return all
				// 26 OPERAT columns or the indexer throws for the first one missing.
				coll.Add(GetByReaderRow(rd));
			}
		}
		catch(SqlException ex)
		{
			// SqlException and every other exception are rethrown as plain Exception with the same
			// message and the original as InnerException, so callers that need the SqlException
			// must look at InnerException.
			throw new Exception(ex.Message, ex);
		}
		catch(Exception ex)
		{
			throw new Exception(ex.Message, ex);
		}
		finally
		{
			// The reader is closed before the connection, and both happen on success and on
			// failure.
			if(rd != null && !rd.IsClosed) rd.Close();
			cn.Close();cn.Dispose();
		}

		// A query that returns no rows gives an empty collection, not null.
		return coll;
	}
	///<summary>
	///Restituisce una Collection contenente tutti i records della tabella per la query inserita,
	///usando la connessione predefinita.
	///<summary>
	static public OPERAT_Collection GetByDataReader(SqlCommand cmd)
	{
		// Same as the overload above, except that the connection uses
		// BranotorSql.ConnectionString.
		OPERAT_Collection coll = new OPERAT_Collection();

		SqlConnection cn = new SqlConnection(BranotorSql.ConnectionString);
		SqlDataReader rd = null;
		cmd.Connection = cn;
		cn.Open();
		bool prima=true;
		try
		{
			rd = cmd.ExecuteReader();
			while(rd.Read())
			{
				if(prima)
				{
					prima=false;
					try
					{
						coll.TotaleRighePerPaginazione=(int) rd["totaleRigheQuery"];
					}
					catch 
					{
					}
				}
				coll.Add(GetByReaderRow(rd));
			}
		}
		catch(SqlException ex)
		{
			throw new Exception(ex.Message, ex);
		}
		catch(Exception ex)
		{
			throw new Exception(ex.Message, ex);
		}
		finally
		{
			if(rd != null && !rd.IsClosed) rd.Close();
			cn.Close();cn.Dispose();
		}

		return coll;
	}
	///<summary>
	///Restituisce un OPERAT per la primary key specificata
	///</summary>
	static public OPERAT GetByPk(object par_OpNome)
	{
		OPERAT_Query qry = new OPERAT_Query();

		// Filters on OpNome with the given value through OPERAT_Query; if several rows matched
		// only the first is returned, and no match returns null.
		qry.AddWhereUguale(OPERAT.Columns.OpNome, par_OpNome);
		OPERAT_Collection coll = qry.GetCollection();
		if (coll.Count>0) 
			return coll[0];
		else
			return null;
	}

	///<summary>
	///Controlla che la stringa di ordinamento contenga solo nomi di campi e separatori
	///</summary>
	private static string CheckColsOrder(string ColsOrder)
	{
		// The pattern allows only word characters (letters, digits, underscore), whitespace,
		// commas, square brackets and dots, so "OpNome DESC, [OpRuolo]" passes and "OpNome;1"
		// throws because of the semicolon. A null or empty string is returned unchanged.
		if (!String.IsNullOrEmpty(ColsOrder) && !System.Text.RegularExpressions.Regex.IsMatch(ColsOrder, @"^[\w\s,\[\]\.]*$"))
			throw new ArgumentException("Ordinamento non valido: " + ColsOrder);
		return ColsOrder;
	}

	///<summary>
	///Restituisce una OPERATCollection contenente tutti i records della tabella ordinati
	///secondo <paramref name="ColsOrder"/>.
	///<summary>
	///<param name="ColsOrder">Una stringa con i campi su cui ordinare separati da virgola</param>
	///<returns>Una collection con tutti i records della tabella</returns>
	static public OPERAT_Collection GetAllCollection_Ord(string ColsOrder)
	{

		// The checked text is concatenated straight after ORDER BY, since a column list cannot be
		// passed as an SQL parameter.
		SqlCommand cmd = new SqlCommand("SELECT * FROM OPERAT " + "ORDER BY "+ CheckColsOrder(ColsOrder) + " ");

        // Read through the default connection string.
        return GetByDataReader(cmd);
	}
	///<summary>
	///Restituisce una OPERATCollection contenente tutti i records della tabella relativi all'utente corrente.
	///<summary>
	///<remarks>
	///Il concetto di relativi all'utente corrente dipende dall'implementazione stessa dell'oggetto
	///</remarks>
	static public OPERAT_Collection GetAllCollection()
	{
		SqlCommand cmd = new SqlCommand("SELECT * FROM OPERAT ");

        return GetByDataReader(cmd);
	}

	///<summary>
	///Restituisce un datatable contenente tutti i records della tabella ordinati secondo <paramref name="ColsOrder"/>
	///<summary>
	///<param name="ColsOrder">Una stringa con i campi su cui ordinare separati da virgola</param>
	///<returns>Un datatable con tutti i records della tabella</returns>
	static public DataTable GetAllDatatable_Ord(string ColsOrder)
	{
		DataTable table = new DataTable();
		// BranotorSql.ExecuteReader returns the table, which replaces the one created on the line
		// before.
		table = BranotorSql.ExecuteReader("SELECT * FROM OPERAT " +"ORDER BY "+ CheckColsOrder(ColsOrder) + " ");

		return table;
	}


	///<summary>
	///Restituisce un datatable contenente tutti i records della tabella.
	///<summary>
	///<remarks>
	///Solitamente tutti i datagrid partono da qui.
	///</remarks>
	static public DataTable GetAllDatatable()
	{
		DataTable table = new DataTable();
			// As above, the returned table replaces the empty one created first.
			table = BranotorSql.ExecuteReader("SELECT * FROM OPERAT");

		return table;
	}

	#region Private members

	/// <summary>
	/// Backing fields for the properties; AddParameters and Verifica read them directly rather than
	/// through the properties.
	/// </summary>
	private string _OpNome;
	private string _OpPasswd;
	private Nullable<Int16> _OpGruppo  ;
	private string _OpStp1;
	private string _OpTermname;
	private string _OpStatid2;
	private string _OpInuso;
	private string _OpAzienda;
	private string _OpStatid1;
	private string _OpLoginaccess;
	private string _OpPassaccess;
	private string _OpLoginsql;
	private string _OpPasssql;
	private string _OpDefprinter;
	private string _OpPin;
	private string _OpRuolo;
	private Nullable<Int16> _OpCodling  ;
	private Nullable<Int32> _OpCodcaa;
	private string _OpAbil;
	private string _OpAbilcamb;
	private Nullable<DateTime> _OpDatscad;
	private Nullable<DateTime> _OpDatulac;
	private string _OpIscrmus;
	private string _OpDescont;
	private string _OpDescont2;
	private string _OpNetOnly;

	/// <summary>
	/// Not mapped to any column; it only steers Save and GetSaveCommand.
	/// </summary>
	private bool _IsNew;

	#endregion

	///<summary>
	///Costruttore vuoto
	///</summary>
	public OPERAT()
	{
		//Valorizzo eventuali campi che hanno un DefaultValue

        _IsNew = true;
						// Defaults applied to every new object, including those built by
						// GetByReaderRow before the row's values are copied in; fields not set
						// here, such as OpNome, stay null and are sent as NULL.
						_OpLoginaccess="Admin";
						_OpLoginsql="sa";
						// A single space rather than an empty string, so it is sent as a
						// one-character value.
						_OpRuolo=" ";
						_OpCodling=0;
						_OpCodcaa=0;
						_OpAbil="S";
						_OpAbilcamb="S";
						// The it-IT culture reads the text as day/month/year, so this is 31
						// December 2099 whatever the machine's culture; a month-first culture
						// would throw on month 31.
						_OpDatscad=DateTime.Parse("31/12/2099", new System.Globalization.CultureInfo("it-IT", false));
						_OpDatulac=DateTime.Parse("31/12/2099", new System.Globalization.CultureInfo("it-IT", false));
						_OpIscrmus="N";
						_OpNetOnly="N";
	}

	///<summary>
	///Carica l'oggetto dalla rowdi un data reader
	///</summary>
	private static OPERAT GetByReaderRow(SqlDataReader rd)
	{
		// Starts from the constructor's defaults, so a column holding NULL leaves the default in
		// place: a row with NULL OpDatscad loads as 31/12/2099 and a NULL OpAbil as "S", not as
		// null.
		OPERAT obj = new OPERAT();
		if(rd["OpNome"] != DBNull.Value)
			obj.OpNome = Convert.ToString( rd["OpNome"]);
		if(rd["OpPasswd"] != DBNull.Value)
			obj.OpPasswd = Convert.ToString( rd["OpPasswd"]);
		if(rd["OpGruppo"] != DBNull.Value)
			obj.OpGruppo = Convert.ToInt16(rd["OpGruppo"]);
		if(rd["OpStp1"] != DBNull.Value)
			obj.OpStp1 = Convert.ToString( rd["OpStp1"]);
		if(rd["OpTermname"] != DBNull.Value)
			obj.OpTermname = Convert.ToString( rd["OpTermname"]);
		if(rd["OpStatid2"] != DBNull.Value)
			obj.OpStatid2 = Convert.ToString( rd["OpStatid2"]);
		if(rd["OpInuso"] != DBNull.Value)
			obj.OpInuso = Convert.ToString( rd["OpInuso"]);
		if(rd["OpAzienda"] != DBNull.Value)
			obj.OpAzienda = Convert.ToString( rd["OpAzienda"]);
		if(rd["OpStatid1"] != DBNull.Value)
			obj.OpStatid1 = Convert.ToString( rd["OpStatid1"]);
		if(rd["OpLoginaccess"] != DBNull.Value)
			obj.OpLoginaccess = Convert.ToString( rd["OpLoginaccess"]);
		if(rd["OpPassaccess"] != DBNull.Value)
			obj.OpPassaccess = Convert.ToString( rd["OpPassaccess"]);
		if(rd["OpLoginsql"] != DBNull.Value)
			obj.OpLoginsql = Convert.ToString( rd["OpLoginsql"]);
		if(rd["OpPasssql"] != DBNull.Value)
			obj.OpPasssql = Convert.ToString( rd["OpPasssql"]);
		if(rd["OpDefprinter"] != DBNull.Value)
			obj.OpDefprinter = Convert.ToString( rd["OpDefprinter"]);
		if(rd["OpPin"] != DBNull.Value)
			obj.OpPin = Convert.ToString( rd["OpPin"]);
		if(rd["OpRuolo"] != DBNull.Value)
			obj.OpRuolo = Convert.ToString( rd["OpRuolo"]);
		if(rd["OpCodling"] != DBNull.Value)
			obj.OpCodling = Convert.ToInt16(rd["OpCodling"]);
		if(rd["OpCodcaa"] != DBNull.Value)
			obj.OpCodcaa = Convert.ToInt32(rd["OpCodcaa"]);
		if(rd["OpAbil"] != DBNull.Value)
			obj.OpAbil = Convert.ToString( rd["OpAbil"]);
		if(rd["OpAbilcamb"] != DBNull.Value)
			obj.OpAbilcamb = Convert.ToString( rd["OpAbilcamb"]);
		if(rd["OpDatscad"] != DBNull.Value)
			obj.OpDatscad =Convert.ToDateTime(rd["OpDatscad"]);
		if(rd["OpDatulac"] != DBNull.Value)
			obj.OpDatulac =Convert.ToDateTime(rd["OpDatulac"]);
		if(rd["OpIscrmus"] != DBNull.Value)
			obj.OpIscrmus = Convert.ToString( rd["OpIscrmus"]);
		if(rd["OpDescont"] != DBNull.Value)
			obj.OpDescont = Convert.ToString( rd["OpDescont"]);
		if(rd["OpDescont2"] != DBNull.Value)
			obj.OpDescont2 = Convert.ToString( rd["OpDescont2"]);
		if(rd["OpNetOnly"] != DBNull.Value)
			obj.OpNetOnly = Convert.ToString( rd["OpNetOnly"]);
		// Marks the object as existing, so Save on it issues an UPDATE keyed on OpNome.
		obj.IsNew = false;
		return obj;
	}
	
	#region definizione dei campi della tabella

	/// <summary>
	/// Column-name constants for building queries without string literals, as GetByPk does with
	/// Columns.OpNome.
	/// </summary>
	public struct Columns
	{
 														public const string OpNome = "OpNome";
													 public const string OpPasswd = "OpPasswd";
											 public const string OpGruppo = "OpGruppo";
													 public const string OpStp1 = "OpStp1";
												 public const string OpTermname = "OpTermname";
												public const string OpStatid2 = "OpStatid2";
													 public const string OpInuso = "OpInuso";
												   public const string OpAzienda = "OpAzienda";
												   public const string OpStatid1 = "OpStatid1";
												  public const string OpLoginaccess = "OpLoginaccess";
												 public const string OpPassaccess = "OpPassaccess";
												   public const string OpLoginsql = "OpLoginsql";
													  public const string OpPasssql = "OpPasssql";
											  public const string OpDefprinter = "OpDefprinter";
													  public const string OpPin = "OpPin";
													public const string OpRuolo = "OpRuolo";
											 public const string OpCodling = "OpCodling";
											  public const string OpCodcaa = "OpCodcaa";
													  public const string OpAbil = "OpAbil";
												  public const string OpAbilcamb = "OpAbilcamb";
												  public const string OpDatscad = "OpDatscad";
												  public const string OpDatulac = "OpDatulac";
												  public const string OpIscrmus = "OpIscrmus";
												  public const string OpDescont = "OpDescont";
												 public const string OpDescont2 = "OpDescont2";
												  public const string OpNetOnly = "OpNetOnly";
							}
	

	/// <summary>
	/// Names of the string-form date properties, which are not table columns.
	/// </summary>
	public struct ColumnsFix
	{
		                    public const string OpDatscad_Str = "OpDatscad_Str";
                                                  
                                                  public const string OpDatulac_Str = "OpDatulac_Str";
                        }
	

	#endregion
}
}
