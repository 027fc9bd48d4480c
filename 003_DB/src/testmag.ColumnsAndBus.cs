using System;
using System.Data;
using System.Data.SqlClient;

namespace DB
{
	/// <summary>
	/// Entity data
	///
	/// Attenzione!
	/// Questa classe è stata generata automaticamente e non deve essere modificata a mano
	/// </summary>
	public partial class testmag : EntityGeneric
	{
		/// <summary>
		///  Verifica
		/// </summary>
		/// <returns />
		private void Verifica()
		{
			// StringHandling
			if(!string.IsNullOrEmpty(_codditt))
			    if(_codditt.Length > 12)
			        throw new Exception("Campo codditt: la lunghezza eccede i 12 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_tipork))
			    if(_tm_tipork.Length > 1)
			        throw new Exception("Campo tm_tipork: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_serie))
			    if(_tm_serie.Length > 1)
			        throw new Exception("Campo tm_serie: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_riferim))
			    if(_tm_riferim.Length > 50)
			        throw new Exception("Campo tm_riferim: la lunghezza eccede i 50 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flfatt))
			    if(_tm_flfatt.Length > 1)
			        throw new Exception("Campo tm_flfatt: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_alffat))
			    if(_tm_alffat.Length > 1)
			        throw new Exception("Campo tm_alffat: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_codport))
			    if(_tm_codport.Length > 1)
			        throw new Exception("Campo tm_codport: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_scorpo))
			    if(_tm_scorpo.Length > 1)
			        throw new Exception("Campo tm_scorpo: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_acuradi))
			    if(_tm_acuradi.Length > 1)
			        throw new Exception("Campo tm_acuradi: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_aspetto))
			    if(_tm_aspetto.Length > 30)
			        throw new Exception("Campo tm_aspetto: la lunghezza eccede i 30 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flprov))
			    if(_tm_flprov.Length > 1)
			        throw new Exception("Campo tm_flprov: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flcont))
			    if(_tm_flcont.Length > 1)
			        throw new Exception("Campo tm_flcont: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flagiva_1))
			    if(_tm_flagiva_1.Length > 1)
			        throw new Exception("Campo tm_flagiva_1: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flagiva_2))
			    if(_tm_flagiva_2.Length > 1)
			        throw new Exception("Campo tm_flagiva_2: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flagiva_3))
			    if(_tm_flagiva_3.Length > 1)
			        throw new Exception("Campo tm_flagiva_3: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flagiva_4))
			    if(_tm_flagiva_4.Length > 1)
			        throw new Exception("Campo tm_flagiva_4: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flagiva_5))
			    if(_tm_flagiva_5.Length > 1)
			        throw new Exception("Campo tm_flagiva_5: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flagiva_6))
			    if(_tm_flagiva_6.Length > 1)
			        throw new Exception("Campo tm_flagiva_6: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flagiva_7))
			    if(_tm_flagiva_7.Length > 1)
			        throw new Exception("Campo tm_flagiva_7: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flagiva_8))
			    if(_tm_flagiva_8.Length > 1)
			        throw new Exception("Campo tm_flagiva_8: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_alfpar))
			    if(_tm_alfpar.Length > 1)
			        throw new Exception("Campo tm_alfpar: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_porto))
			    if(_tm_porto.Length > 1)
			        throw new Exception("Campo tm_porto: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flspinc))
			    if(_tm_flspinc.Length > 1)
			        throw new Exception("Campo tm_flspinc: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flbolli))
			    if(_tm_flbolli.Length > 1)
			        throw new Exception("Campo tm_flbolli: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_proforma))
			    if(_tm_proforma.Length > 1)
			        throw new Exception("Campo tm_proforma: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flscdb))
			    if(_tm_flscdb.Length > 1)
			        throw new Exception("Campo tm_flscdb: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_fleleff))
			    if(_tm_fleleff.Length > 1)
			        throw new Exception("Campo tm_fleleff: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flelvuo))
			    if(_tm_flelvuo.Length > 1)
			        throw new Exception("Campo tm_flelvuo: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_tiporkfat))
			    if(_tm_tiporkfat.Length > 1)
			        throw new Exception("Campo tm_tiporkfat: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_subcommeca))
			    if(_tm_subcommeca.Length > 2)
			        throw new Exception("Campo tm_subcommeca: la lunghezza eccede i 2 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_vistato))
			    if(_tm_vistato.Length > 1)
			        throw new Exception("Campo tm_vistato: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_banc1))
			    if(_tm_banc1.Length > 35)
			        throw new Exception("Campo tm_banc1: la lunghezza eccede i 35 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_banc2))
			    if(_tm_banc2.Length > 35)
			        throw new Exception("Campo tm_banc2: la lunghezza eccede i 35 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_flevas))
			    if(_tm_flevas.Length > 1)
			        throw new Exception("Campo tm_flevas: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_andescr1))
			    if(_tm_andescr1.Length > 30)
			        throw new Exception("Campo tm_andescr1: la lunghezza eccede i 30 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_andescr2))
			    if(_tm_andescr2.Length > 30)
			        throw new Exception("Campo tm_andescr2: la lunghezza eccede i 30 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_anindir))
			    if(_tm_anindir.Length > 35)
			        throw new Exception("Campo tm_anindir: la lunghezza eccede i 35 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_ancap))
			    if(_tm_ancap.Length > 5)
			        throw new Exception("Campo tm_ancap: la lunghezza eccede i 5 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_ancitta))
			    if(_tm_ancitta.Length > 28)
			        throw new Exception("Campo tm_ancitta: la lunghezza eccede i 28 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_anprov))
			    if(_tm_anprov.Length > 2)
			        throw new Exception("Campo tm_anprov: la lunghezza eccede i 2 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_ancodfis))
			    if(_tm_ancodfis.Length > 16)
			        throw new Exception("Campo tm_ancodfis: la lunghezza eccede i 16 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_fattsep))
			    if(_tm_fattsep.Length > 1)
			        throw new Exception("Campo tm_fattsep: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_salriemrf))
			    if(_tm_salriemrf.Length > 1)
			        throw new Exception("Campo tm_salriemrf: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_salacceva))
			    if(_tm_salacceva.Length > 1)
			        throw new Exception("Campo tm_salacceva: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_opnome))
			    if(_tm_opnome.Length > 20)
			        throw new Exception("Campo tm_opnome: la lunghezza eccede i 20 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_autpag))
			    if(_tm_autpag.Length > 1)
			        throw new Exception("Campo tm_autpag: la lunghezza eccede i 1 caratteri consentiti");
		
			// StringHandling
			if(!string.IsNullOrEmpty(_tm_codcfam))
			    if(_tm_codcfam.Length > 4)
			        throw new Exception("Campo tm_codcfam: la lunghezza eccede i 4 caratteri consentiti");
		}

		/// <summary>
		/// Restituisce la lunghezza massima consentita per un campo stringa,
		/// -1 se il campo non ha un limite gestito
		/// </summary>
		/// <returns>Lunghezza massima del campo</returns>
		public static int GetLength(string campo)
		{
			// The match is exact and case-sensitive. "TM_SERIE" and "codditt " with a trailing
			// space both fall to -1. These limits must stay equal to the ones Verifica enforces,
			// because both sides describe the same column widths.
			switch (campo)
			{
				// 12 is the only limit above 1 among the key fields. tm_tipork and tm_serie hold a
				// single character.
				case "codditt":
					return 12;
				case "tm_tipork":
				case "tm_serie":
					return 1;
				case "tm_riferim":
					return 50;
				case "tm_flfatt":
				case "tm_alffat":
				case "tm_codport":
				case "tm_scorpo":
				case "tm_acuradi":
					return 1;
				case "tm_aspetto":
					return 30;
				case "tm_flprov":
				case "tm_flcont":
				case "tm_flagiva_1":
				case "tm_flagiva_2":
				case "tm_flagiva_3":
				case "tm_flagiva_4":
				case "tm_flagiva_5":
				case "tm_flagiva_6":
				case "tm_flagiva_7":
				case "tm_flagiva_8":
				case "tm_alfpar":
				case "tm_porto":
				case "tm_flspinc":
				case "tm_flbolli":
				case "tm_proforma":
				case "tm_flscdb":
				case "tm_fleleff":
				case "tm_flelvuo":
				case "tm_tiporkfat":
					return 1;
				case "tm_subcommeca":
					return 2;
				case "tm_vistato":
					return 1;
				case "tm_banc1":
				case "tm_banc2":
					return 35;
				case "tm_flevas":
					return 1;
				case "tm_andescr1":
				case "tm_andescr2":
					return 30;
				case "tm_anindir":
					return 35;
				case "tm_ancap":
					return 5;
				case "tm_ancitta":
					return 28;
				case "tm_anprov":
					return 2;
				case "tm_ancodfis":
					return 16;
				case "tm_fattsep":
				case "tm_salriemrf":
				case "tm_salacceva":
					return 1;
				case "tm_opnome":
					return 20;
				case "tm_autpag":
					return 1;
				case "tm_codcfam":
					return 4;
				// -1 means this method does not manage a limit for the column. That covers unknown
				// names and every non-string column listed in Columns, such as tm_anno, tm_numdoc
				// or tm_datdoc. It does not mean the column has zero length.
				default:
					return -1;
			}
		}
		
		/// <summary>
		/// Struttura che rappresenta tutti i campi (colonne) di una tabella
		/// </summary>
		public struct Columns
		{
			///<summary>Costante che rappresenta il campo codditt di testmag</summary>
			public const string codditt="codditt";
			///<summary>Costante che rappresenta il campo tm_conto di testmag</summary>
			public const string tm_conto="tm_conto";
			///<summary>Costante che rappresenta il campo tm_tipork di testmag</summary>
			public const string tm_tipork="tm_tipork";
			///<summary>Costante che rappresenta il campo tm_anno di testmag</summary>
			public const string tm_anno="tm_anno";
			///<summary>Costante che rappresenta il campo tm_serie di testmag</summary>
			public const string tm_serie="tm_serie";
			///<summary>Costante che rappresenta il campo tm_numdoc di testmag</summary>
			public const string tm_numdoc="tm_numdoc";
			///<summary>Costante che rappresenta il campo tm_datdoc di testmag</summary>
			public const string tm_datdoc="tm_datdoc";
			///<summary>Costante che rappresenta il campo tm_conto2 di testmag</summary>
			public const string tm_conto2="tm_conto2";
			///<summary>Costante che rappresenta il campo tm_riferim di testmag</summary>
			public const string tm_riferim="tm_riferim";
			///<summary>Costante che rappresenta il campo tm_tipobf di testmag</summary>
			public const string tm_tipobf="tm_tipobf";
			///<summary>Costante che rappresenta il campo tm_flfatt di testmag</summary>
			public const string tm_flfatt="tm_flfatt";
			///<summary>Costante che rappresenta il campo tm_alffat di testmag</summary>
			public const string tm_alffat="tm_alffat";
			///<summary>Costante che rappresenta il campo tm_numfat di testmag</summary>
			public const string tm_numfat="tm_numfat";
			///<summary>Costante che rappresenta il campo tm_codpaga di testmag</summary>
			public const string tm_codpaga="tm_codpaga";
			///<summary>Costante che rappresenta il campo tm_datapag di testmag</summary>
			public const string tm_datapag="tm_datapag";
			///<summary>Costante che rappresenta il campo tm_codagen di testmag</summary>
			public const string tm_codagen="tm_codagen";
			///<summary>Costante che rappresenta il campo tm_codrsta di testmag</summary>
			public const string tm_codrsta="tm_codrsta";
			///<summary>Costante che rappresenta il campo tm_codport di testmag</summary>
			public const string tm_codport="tm_codport";
			///<summary>Costante che rappresenta il campo tm_codntra di testmag</summary>
			public const string tm_codntra="tm_codntra";
			///<summary>Costante che rappresenta il campo tm_listino di testmag</summary>
			public const string tm_listino="tm_listino";
			///<summary>Costante che rappresenta il campo tm_controp di testmag</summary>
			public const string tm_controp="tm_controp";
			///<summary>Costante che rappresenta il campo tm_scont1 di testmag</summary>
			public const string tm_scont1="tm_scont1";
			///<summary>Costante che rappresenta il campo tm_scont2 di testmag</summary>
			public const string tm_scont2="tm_scont2";
			///<summary>Costante che rappresenta il campo tm_scopag di testmag</summary>
			public const string tm_scopag="tm_scopag";
			///<summary>Costante che rappresenta il campo tm_magaz di testmag</summary>
			public const string tm_magaz="tm_magaz";
			///<summary>Costante che rappresenta il campo tm_magaz2 di testmag</summary>
			public const string tm_magaz2="tm_magaz2";
			///<summary>Costante che rappresenta il campo tm_bolli di testmag</summary>
			public const string tm_bolli="tm_bolli";
			///<summary>Costante che rappresenta il campo tm_speinc di testmag</summary>
			public const string tm_speinc="tm_speinc";
			///<summary>Costante che rappresenta il campo tm_speacc di testmag</summary>
			public const string tm_speacc="tm_speacc";
			///<summary>Costante che rappresenta il campo tm_speaccv di testmag</summary>
			public const string tm_speaccv="tm_speaccv";
			///<summary>Costante che rappresenta il campo tm_valuta di testmag</summary>
			public const string tm_valuta="tm_valuta";
			///<summary>Costante che rappresenta il campo tm_cambio di testmag</summary>
			public const string tm_cambio="tm_cambio";
			///<summary>Costante che rappresenta il campo tm_scorpo di testmag</summary>
			public const string tm_scorpo="tm_scorpo";
			///<summary>Costante che rappresenta il campo tm_acuradi di testmag</summary>
			public const string tm_acuradi="tm_acuradi";
			///<summary>Costante che rappresenta il campo tm_vettor di testmag</summary>
			public const string tm_vettor="tm_vettor";
			///<summary>Costante che rappresenta il campo tm_dtiniz di testmag</summary>
			public const string tm_dtiniz="tm_dtiniz";
			///<summary>Costante che rappresenta il campo tm_oriniz di testmag</summary>
			public const string tm_oriniz="tm_oriniz";
			///<summary>Costante che rappresenta il campo tm_aspetto di testmag</summary>
			public const string tm_aspetto="tm_aspetto";
			///<summary>Costante che rappresenta il campo tm_totcoll di testmag</summary>
			public const string tm_totcoll="tm_totcoll";
			///<summary>Costante che rappresenta il campo tm_caustra di testmag</summary>
			public const string tm_caustra="tm_caustra";
			///<summary>Costante che rappresenta il campo tm_peso di testmag</summary>
			public const string tm_peso="tm_peso";
			///<summary>Costante che rappresenta il campo tm_flprov di testmag</summary>
			public const string tm_flprov="tm_flprov";
			///<summary>Costante che rappresenta il campo tm_impprov di testmag</summary>
			public const string tm_impprov="tm_impprov";
			///<summary>Costante che rappresenta il campo tm_totprov di testmag</summary>
			public const string tm_totprov="tm_totprov";
			///<summary>Costante che rappresenta il campo tm_flcont di testmag</summary>
			public const string tm_flcont="tm_flcont";
			///<summary>Costante che rappresenta il campo tm_totdoc di testmag</summary>
			public const string tm_totdoc="tm_totdoc";
			///<summary>Costante che rappresenta il campo tm_pagato di testmag</summary>
			public const string tm_pagato="tm_pagato";
			///<summary>Costante che rappresenta il campo tm_abbuono di testmag</summary>
			public const string tm_abbuono="tm_abbuono";
			///<summary>Costante che rappresenta il campo tm_totomag di testmag</summary>
			public const string tm_totomag="tm_totomag";
			///<summary>Costante che rappresenta il campo tm_codiva_1 di testmag</summary>
			public const string tm_codiva_1="tm_codiva_1";
			///<summary>Costante che rappresenta il campo tm_codiva_2 di testmag</summary>
			public const string tm_codiva_2="tm_codiva_2";
			///<summary>Costante che rappresenta il campo tm_codiva_3 di testmag</summary>
			public const string tm_codiva_3="tm_codiva_3";
			///<summary>Costante che rappresenta il campo tm_codiva_4 di testmag</summary>
			public const string tm_codiva_4="tm_codiva_4";
			///<summary>Costante che rappresenta il campo tm_codiva_5 di testmag</summary>
			public const string tm_codiva_5="tm_codiva_5";
			///<summary>Costante che rappresenta il campo tm_codiva_6 di testmag</summary>
			public const string tm_codiva_6="tm_codiva_6";
			///<summary>Costante che rappresenta il campo tm_codiva_7 di testmag</summary>
			public const string tm_codiva_7="tm_codiva_7";
			///<summary>Costante che rappresenta il campo tm_codiva_8 di testmag</summary>
			public const string tm_codiva_8="tm_codiva_8";
			///<summary>Costante che rappresenta il campo tm_imponib_1 di testmag</summary>
			public const string tm_imponib_1="tm_imponib_1";
			///<summary>Costante che rappresenta il campo tm_imponib_2 di testmag</summary>
			public const string tm_imponib_2="tm_imponib_2";
			///<summary>Costante che rappresenta il campo tm_imponib_3 di testmag</summary>
			public const string tm_imponib_3="tm_imponib_3";
			///<summary>Costante che rappresenta il campo tm_imponib_4 di testmag</summary>
			public const string tm_imponib_4="tm_imponib_4";
			///<summary>Costante che rappresenta il campo tm_imponib_5 di testmag</summary>
			public const string tm_imponib_5="tm_imponib_5";
			///<summary>Costante che rappresenta il campo tm_imponib_6 di testmag</summary>
			public const string tm_imponib_6="tm_imponib_6";
			///<summary>Costante che rappresenta il campo tm_imponib_7 di testmag</summary>
			public const string tm_imponib_7="tm_imponib_7";
			///<summary>Costante che rappresenta il campo tm_imponib_8 di testmag</summary>
			public const string tm_imponib_8="tm_imponib_8";
			///<summary>Costante che rappresenta il campo tm_imposta_1 di testmag</summary>
			public const string tm_imposta_1="tm_imposta_1";
			///<summary>Costante che rappresenta il campo tm_imposta_2 di testmag</summary>
			public const string tm_imposta_2="tm_imposta_2";
			///<summary>Costante che rappresenta il campo tm_imposta_3 di testmag</summary>
			public const string tm_imposta_3="tm_imposta_3";
			///<summary>Costante che rappresenta il campo tm_imposta_4 di testmag</summary>
			public const string tm_imposta_4="tm_imposta_4";
			///<summary>Costante che rappresenta il campo tm_imposta_5 di testmag</summary>
			public const string tm_imposta_5="tm_imposta_5";
			///<summary>Costante che rappresenta il campo tm_imposta_6 di testmag</summary>
			public const string tm_imposta_6="tm_imposta_6";
			///<summary>Costante che rappresenta il campo tm_imposta_7 di testmag</summary>
			public const string tm_imposta_7="tm_imposta_7";
			///<summary>Costante che rappresenta il campo tm_imposta_8 di testmag</summary>
			public const string tm_imposta_8="tm_imposta_8";
			///<summary>Costante che rappresenta il campo tm_flagiva_1 di testmag</summary>
			public const string tm_flagiva_1="tm_flagiva_1";
			///<summary>Costante che rappresenta il campo tm_flagiva_2 di testmag</summary>
			public const string tm_flagiva_2="tm_flagiva_2";
			///<summary>Costante che rappresenta il campo tm_flagiva_3 di testmag</summary>
			public const string tm_flagiva_3="tm_flagiva_3";
			///<summary>Costante che rappresenta il campo tm_flagiva_4 di testmag</summary>
			public const string tm_flagiva_4="tm_flagiva_4";
			///<summary>Costante che rappresenta il campo tm_flagiva_5 di testmag</summary>
			public const string tm_flagiva_5="tm_flagiva_5";
			///<summary>Costante che rappresenta il campo tm_flagiva_6 di testmag</summary>
			public const string tm_flagiva_6="tm_flagiva_6";
			///<summary>Costante che rappresenta il campo tm_flagiva_7 di testmag</summary>
			public const string tm_flagiva_7="tm_flagiva_7";
			///<summary>Costante che rappresenta il campo tm_flagiva_8 di testmag</summary>
			public const string tm_flagiva_8="tm_flagiva_8";
			///<summary>Costante che rappresenta il campo tm_datfat di testmag</summary>
			public const string tm_datfat="tm_datfat";
			///<summary>Costante che rappresenta il campo tm_numprot di testmag</summary>
			public const string tm_numprot="tm_numprot";
			///<summary>Costante che rappresenta il campo tm_nregiva di testmag</summary>
			public const string tm_nregiva="tm_nregiva";
			///<summary>Costante che rappresenta il campo tm_annpar di testmag</summary>
			public const string tm_annpar="tm_annpar";
			///<summary>Costante che rappresenta il campo tm_alfpar di testmag</summary>
			public const string tm_alfpar="tm_alfpar";
			///<summary>Costante che rappresenta il campo tm_numpar di testmag</summary>
			public const string tm_numpar="tm_numpar";
			///<summary>Costante che rappresenta il campo tm_porto di testmag</summary>
			public const string tm_porto="tm_porto";
			///<summary>Costante che rappresenta il campo tm_codese di testmag</summary>
			public const string tm_codese="tm_codese";
			///<summary>Costante che rappresenta il campo tm_coddest di testmag</summary>
			public const string tm_coddest="tm_coddest";
			///<summary>Costante che rappresenta il campo tm_flspinc di testmag</summary>
			public const string tm_flspinc="tm_flspinc";
			///<summary>Costante che rappresenta il campo tm_flbolli di testmag</summary>
			public const string tm_flbolli="tm_flbolli";
			///<summary>Costante che rappresenta il campo tm_proforma di testmag</summary>
			public const string tm_proforma="tm_proforma";
			///<summary>Costante che rappresenta il campo tm_flscdb di testmag</summary>
			public const string tm_flscdb="tm_flscdb";
			///<summary>Costante che rappresenta il campo tm_coddest2 di testmag</summary>
			public const string tm_coddest2="tm_coddest2";
			///<summary>Costante che rappresenta il campo tm_codagen2 di testmag</summary>
			public const string tm_codagen2="tm_codagen2";
			///<summary>Costante che rappresenta il campo tm_impvuopr di testmag</summary>
			public const string tm_impvuopr="tm_impvuopr";
			///<summary>Costante che rappresenta il campo tm_impvuore di testmag</summary>
			public const string tm_impvuore="tm_impvuore";
			///<summary>Costante che rappresenta il campo tm_fleleff di testmag</summary>
			public const string tm_fleleff="tm_fleleff";
			///<summary>Costante che rappresenta il campo tm_flelvuo di testmag</summary>
			public const string tm_flelvuo="tm_flelvuo";
			///<summary>Costante che rappresenta il campo tm_totprov2 di testmag</summary>
			public const string tm_totprov2="tm_totprov2";
			///<summary>Costante che rappresenta il campo tm_imponibv_1 di testmag</summary>
			public const string tm_imponibv_1="tm_imponibv_1";
			///<summary>Costante che rappresenta il campo tm_imponibv_2 di testmag</summary>
			public const string tm_imponibv_2="tm_imponibv_2";
			///<summary>Costante che rappresenta il campo tm_imponibv_3 di testmag</summary>
			public const string tm_imponibv_3="tm_imponibv_3";
			///<summary>Costante che rappresenta il campo tm_imponibv_4 di testmag</summary>
			public const string tm_imponibv_4="tm_imponibv_4";
			///<summary>Costante che rappresenta il campo tm_imponibv_5 di testmag</summary>
			public const string tm_imponibv_5="tm_imponibv_5";
			///<summary>Costante che rappresenta il campo tm_imponibv_6 di testmag</summary>
			public const string tm_imponibv_6="tm_imponibv_6";
			///<summary>Costante che rappresenta il campo tm_imponibv_7 di testmag</summary>
			public const string tm_imponibv_7="tm_imponibv_7";
			///<summary>Costante che rappresenta il campo tm_imponibv_8 di testmag</summary>
			public const string tm_imponibv_8="tm_imponibv_8";
			///<summary>Costante che rappresenta il campo tm_impostav_1 di testmag</summary>
			public const string tm_impostav_1="tm_impostav_1";
			///<summary>Costante che rappresenta il campo tm_impostav_2 di testmag</summary>
			public const string tm_impostav_2="tm_impostav_2";
			///<summary>Costante che rappresenta il campo tm_impostav_3 di testmag</summary>
			public const string tm_impostav_3="tm_impostav_3";
			///<summary>Costante che rappresenta il campo tm_impostav_4 di testmag</summary>
			public const string tm_impostav_4="tm_impostav_4";
			///<summary>Costante che rappresenta il campo tm_impostav_5 di testmag</summary>
			public const string tm_impostav_5="tm_impostav_5";
			///<summary>Costante che rappresenta il campo tm_impostav_6 di testmag</summary>
			public const string tm_impostav_6="tm_impostav_6";
			///<summary>Costante che rappresenta il campo tm_impostav_7 di testmag</summary>
			public const string tm_impostav_7="tm_impostav_7";
			///<summary>Costante che rappresenta il campo tm_impostav_8 di testmag</summary>
			public const string tm_impostav_8="tm_impostav_8";
			///<summary>Costante che rappresenta il campo tm_totdocv di testmag</summary>
			public const string tm_totdocv="tm_totdocv";
			///<summary>Costante che rappresenta il campo tm_note di testmag</summary>
			public const string tm_note="tm_note";
			///<summary>Costante che rappresenta il campo tm_datregef di testmag</summary>
			public const string tm_datregef="tm_datregef";
			///<summary>Costante che rappresenta il campo tm_numregef di testmag</summary>
			public const string tm_numregef="tm_numregef";
			///<summary>Costante che rappresenta il campo tm_datregin di testmag</summary>
			public const string tm_datregin="tm_datregin";
			///<summary>Costante che rappresenta il campo tm_numrgin di testmag</summary>
			public const string tm_numrgin="tm_numrgin";
			///<summary>Costante che rappresenta il campo tm_causale di testmag</summary>
			public const string tm_causale="tm_causale";
			///<summary>Costante che rappresenta il campo tm_totlordo di testmag</summary>
			public const string tm_totlordo="tm_totlordo";
			///<summary>Costante che rappresenta il campo tm_totmerce di testmag</summary>
			public const string tm_totmerce="tm_totmerce";
			///<summary>Costante che rappresenta il campo tm_totlordov di testmag</summary>
			public const string tm_totlordov="tm_totlordov";
			///<summary>Costante che rappresenta il campo tm_totmercev di testmag</summary>
			public const string tm_totmercev="tm_totmercev";
			///<summary>Costante che rappresenta il campo tm_codcena di testmag</summary>
			public const string tm_codcena="tm_codcena";
			///<summary>Costante che rappresenta il campo tm_codaspe di testmag</summary>
			public const string tm_codaspe="tm_codaspe";
			///<summary>Costante che rappresenta il campo tm_abi di testmag</summary>
			public const string tm_abi="tm_abi";
			///<summary>Costante che rappresenta il campo tm_cab di testmag</summary>
			public const string tm_cab="tm_cab";
			///<summary>Costante che rappresenta il campo tm_pesonetto di testmag</summary>
			public const string tm_pesonetto="tm_pesonetto";
			///<summary>Costante che rappresenta il campo tm_datpar di testmag</summary>
			public const string tm_datpar="tm_datpar";
			///<summary>Costante che rappresenta il campo tm_annfat di testmag</summary>
			public const string tm_annfat="tm_annfat";
			///<summary>Costante che rappresenta il campo tm_tiporkfat di testmag</summary>
			public const string tm_tiporkfat="tm_tiporkfat";
			///<summary>Costante che rappresenta il campo tm_commeca di testmag</summary>
			public const string tm_commeca="tm_commeca";
			///<summary>Costante che rappresenta il campo tm_subcommeca di testmag</summary>
			public const string tm_subcommeca="tm_subcommeca";
			///<summary>Costante che rappresenta il campo tm_datsca_1 di testmag</summary>
			public const string tm_datsca_1="tm_datsca_1";
			///<summary>Costante che rappresenta il campo tm_datsca_2 di testmag</summary>
			public const string tm_datsca_2="tm_datsca_2";
			///<summary>Costante che rappresenta il campo tm_datsca_3 di testmag</summary>
			public const string tm_datsca_3="tm_datsca_3";
			///<summary>Costante che rappresenta il campo tm_datsca_4 di testmag</summary>
			public const string tm_datsca_4="tm_datsca_4";
			///<summary>Costante che rappresenta il campo tm_datsca_5 di testmag</summary>
			public const string tm_datsca_5="tm_datsca_5";
			///<summary>Costante che rappresenta il campo tm_impsca_1 di testmag</summary>
			public const string tm_impsca_1="tm_impsca_1";
			///<summary>Costante che rappresenta il campo tm_impsca_2 di testmag</summary>
			public const string tm_impsca_2="tm_impsca_2";
			///<summary>Costante che rappresenta il campo tm_impsca_3 di testmag</summary>
			public const string tm_impsca_3="tm_impsca_3";
			///<summary>Costante che rappresenta il campo tm_impsca_4 di testmag</summary>
			public const string tm_impsca_4="tm_impsca_4";
			///<summary>Costante che rappresenta il campo tm_impsca_5 di testmag</summary>
			public const string tm_impsca_5="tm_impsca_5";
			///<summary>Costante che rappresenta il campo tm_vistato di testmag</summary>
			public const string tm_vistato="tm_vistato";
			///<summary>Costante che rappresenta il campo tm_datregom di testmag</summary>
			public const string tm_datregom="tm_datregom";
			///<summary>Costante che rappresenta il campo tm_numregom di testmag</summary>
			public const string tm_numregom="tm_numregom";
			///<summary>Costante che rappresenta il campo tm_magimp di testmag</summary>
			public const string tm_magimp="tm_magimp";
			///<summary>Costante che rappresenta il campo tm_banc1 di testmag</summary>
			public const string tm_banc1="tm_banc1";
			///<summary>Costante che rappresenta il campo tm_banc2 di testmag</summary>
			public const string tm_banc2="tm_banc2";
			///<summary>Costante che rappresenta il campo tm_flevas di testmag</summary>
			public const string tm_flevas="tm_flevas";
			///<summary>Costante che rappresenta il campo tm_causcap di testmag</summary>
			public const string tm_causcap="tm_causcap";
			///<summary>Costante che rappresenta il campo tm_ultagg di testmag</summary>
			public const string tm_ultagg="tm_ultagg";
			///<summary>Costante che rappresenta il campo tm_vettor2 di testmag</summary>
			public const string tm_vettor2="tm_vettor2";
			///<summary>Costante che rappresenta il campo tm_bolliv di testmag</summary>
			public const string tm_bolliv="tm_bolliv";
			///<summary>Costante che rappresenta il campo tm_speincv di testmag</summary>
			public const string tm_speincv="tm_speincv";
			///<summary>Costante che rappresenta il campo tm_pagatov di testmag</summary>
			public const string tm_pagatov="tm_pagatov";
			///<summary>Costante che rappresenta il campo tm_abbuonov di testmag</summary>
			public const string tm_abbuonov="tm_abbuonov";
			///<summary>Costante che rappresenta il campo tm_totomagv di testmag</summary>
			public const string tm_totomagv="tm_totomagv";
			///<summary>Costante che rappresenta il campo tm_impscav_1 di testmag</summary>
			public const string tm_impscav_1="tm_impscav_1";
			///<summary>Costante che rappresenta il campo tm_impscav_2 di testmag</summary>
			public const string tm_impscav_2="tm_impscav_2";
			///<summary>Costante che rappresenta il campo tm_impscav_3 di testmag</summary>
			public const string tm_impscav_3="tm_impscav_3";
			///<summary>Costante che rappresenta il campo tm_impscav_4 di testmag</summary>
			public const string tm_impscav_4="tm_impscav_4";
			///<summary>Costante che rappresenta il campo tm_impscav_5 di testmag</summary>
			public const string tm_impscav_5="tm_impscav_5";
			///<summary>Costante che rappresenta il campo tm_andescr1 di testmag</summary>
			public const string tm_andescr1="tm_andescr1";
			///<summary>Costante che rappresenta il campo tm_andescr2 di testmag</summary>
			public const string tm_andescr2="tm_andescr2";
			///<summary>Costante che rappresenta il campo tm_anindir di testmag</summary>
			public const string tm_anindir="tm_anindir";
			///<summary>Costante che rappresenta il campo tm_ancap di testmag</summary>
			public const string tm_ancap="tm_ancap";
			///<summary>Costante che rappresenta il campo tm_ancitta di testmag</summary>
			public const string tm_ancitta="tm_ancitta";
			///<summary>Costante che rappresenta il campo tm_anprov di testmag</summary>
			public const string tm_anprov="tm_anprov";
			///<summary>Costante che rappresenta il campo tm_ancodfis di testmag</summary>
			public const string tm_ancodfis="tm_ancodfis";
			///<summary>Costante che rappresenta il campo tm_fattsep di testmag</summary>
			public const string tm_fattsep="tm_fattsep";
			///<summary>Costante che rappresenta il campo tm_totriemrf di testmag</summary>
			public const string tm_totriemrf="tm_totriemrf";
			///<summary>Costante che rappresenta il campo tm_totriemrfv di testmag</summary>
			public const string tm_totriemrfv="tm_totriemrfv";
			///<summary>Costante che rappresenta il campo tm_salriemrf di testmag</summary>
			public const string tm_salriemrf="tm_salriemrf";
			///<summary>Costante che rappresenta il campo tm_totacceva di testmag</summary>
			public const string tm_totacceva="tm_totacceva";
			///<summary>Costante che rappresenta il campo tm_totaccevav di testmag</summary>
			public const string tm_totaccevav="tm_totaccevav";
			///<summary>Costante che rappresenta il campo tm_salacceva di testmag</summary>
			public const string tm_salacceva="tm_salacceva";
			///<summary>Costante che rappresenta il campo tm_dtcomiva di testmag</summary>
			public const string tm_dtcomiva="tm_dtcomiva";
			///<summary>Costante che rappresenta il campo tm_ccambiati di testmag</summary>
			public const string tm_ccambiati="tm_ccambiati";
			///<summary>Costante che rappresenta il campo tm_speimb di testmag</summary>
			public const string tm_speimb="tm_speimb";
			///<summary>Costante che rappresenta il campo tm_speimbv di testmag</summary>
			public const string tm_speimbv="tm_speimbv";
			///<summary>Costante che rappresenta il campo tm_diffda di testmag</summary>
			public const string tm_diffda="tm_diffda";
			///<summary>Costante che rappresenta il campo tm_diffiva di testmag</summary>
			public const string tm_diffiva="tm_diffiva";
			///<summary>Costante che rappresenta il campo tm_cosdog di testmag</summary>
			public const string tm_cosdog="tm_cosdog";
			///<summary>Costante che rappresenta il campo tm_costrasp di testmag</summary>
			public const string tm_costrasp="tm_costrasp";
			///<summary>Costante che rappresenta il campo tm_cosvar1 di testmag</summary>
			public const string tm_cosvar1="tm_cosvar1";
			///<summary>Costante che rappresenta il campo tm_cosvar2 di testmag</summary>
			public const string tm_cosvar2="tm_cosvar2";
			///<summary>Costante che rappresenta il campo tm_cosvar3 di testmag</summary>
			public const string tm_cosvar3="tm_cosvar3";
			///<summary>Costante che rappresenta il campo tm_tippaga_1 di testmag</summary>
			public const string tm_tippaga_1="tm_tippaga_1";
			///<summary>Costante che rappresenta il campo tm_tippaga_2 di testmag</summary>
			public const string tm_tippaga_2="tm_tippaga_2";
			///<summary>Costante che rappresenta il campo tm_tippaga_3 di testmag</summary>
			public const string tm_tippaga_3="tm_tippaga_3";
			///<summary>Costante che rappresenta il campo tm_tippaga_4 di testmag</summary>
			public const string tm_tippaga_4="tm_tippaga_4";
			///<summary>Costante che rappresenta il campo tm_tippaga_5 di testmag</summary>
			public const string tm_tippaga_5="tm_tippaga_5";
			///<summary>Costante che rappresenta il campo tm_codbanc di testmag</summary>
			public const string tm_codbanc="tm_codbanc";
			///<summary>Costante che rappresenta il campo tm_opnome di testmag</summary>
			public const string tm_opnome="tm_opnome";
			///<summary>Costante che rappresenta il campo tm_tippaga_6 di testmag</summary>
			public const string tm_tippaga_6="tm_tippaga_6";
			///<summary>Costante che rappresenta il campo tm_tippaga_7 di testmag</summary>
			public const string tm_tippaga_7="tm_tippaga_7";
			///<summary>Costante che rappresenta il campo tm_tippaga_8 di testmag</summary>
			public const string tm_tippaga_8="tm_tippaga_8";
			///<summary>Costante che rappresenta il campo tm_impscav_6 di testmag</summary>
			public const string tm_impscav_6="tm_impscav_6";
			///<summary>Costante che rappresenta il campo tm_impscav_7 di testmag</summary>
			public const string tm_impscav_7="tm_impscav_7";
			///<summary>Costante che rappresenta il campo tm_impscav_8 di testmag</summary>
			public const string tm_impscav_8="tm_impscav_8";
			///<summary>Costante che rappresenta il campo tm_datsca_6 di testmag</summary>
			public const string tm_datsca_6="tm_datsca_6";
			///<summary>Costante che rappresenta il campo tm_datsca_7 di testmag</summary>
			public const string tm_datsca_7="tm_datsca_7";
			///<summary>Costante che rappresenta il campo tm_datsca_8 di testmag</summary>
			public const string tm_datsca_8="tm_datsca_8";
			///<summary>Costante che rappresenta il campo tm_impsca_6 di testmag</summary>
			public const string tm_impsca_6="tm_impsca_6";
			///<summary>Costante che rappresenta il campo tm_impsca_7 di testmag</summary>
			public const string tm_impsca_7="tm_impsca_7";
			///<summary>Costante che rappresenta il campo tm_impsca_8 di testmag</summary>
			public const string tm_impsca_8="tm_impsca_8";
			///<summary>Costante che rappresenta il campo tm_autpag di testmag</summary>
			public const string tm_autpag="tm_autpag";
			///<summary>Costante che rappresenta il campo tm_annotco di testmag</summary>
			public const string tm_annotco="tm_annotco";
			///<summary>Costante che rappresenta il campo tm_codstag di testmag</summary>
			public const string tm_codstag="tm_codstag";
			///<summary>Costante che rappresenta il campo tm_codcfam di testmag</summary>
			public const string tm_codcfam="tm_codcfam";
			///<summary>Costante che rappresenta il campo tm_idpick di testmag</summary>
			public const string tm_idpick="tm_idpick";
			///<summary>Costante che rappresenta il campo tm_codchia di testmag</summary>
			public const string tm_codchia="tm_codchia";
			///<summary>Costante che rappresenta il campo tm_numcontr di testmag</summary>
			public const string tm_numcontr="tm_numcontr";
			///<summary>Costante che rappresenta il campo tm_rinnid di testmag</summary>
			public const string tm_rinnid="tm_rinnid";
			///<summary>Costante che rappresenta il campo tm_codattc di testmag</summary>
			public const string tm_codattc="tm_codattc";
			///<summary>Costante che rappresenta il campo tm_contfatt di testmag</summary>
			public const string tm_contfatt="tm_contfatt";
		}
		
		#region Metodi di accesso Bus specifici per la classe dati

		/// <summary>Estrae i documenti di magazzino collegati a una registrazione di prima nota</summary>
		/// <returns></returns>
		public static System.Data.DataTable PrimaNota_GetDocumentiDiMagazzino(
			object par_codditt,
			object par_dataReg,
			object par_numReg,
			string idDb
		)
		{
			// DISTINCT collapses repeated headers into one row per document key, linked through
			// the accounting-entry date and number stored as tm_datregef and tm_numregef. When no
			// document points at the entry, the result is an empty table.
			string commandTextBus = @"SELECT DISTINCT tm_tipork, tm_anno, tm_serie, tm_numdoc
                            FROM testmag
                            WHERE codditt=@codditt
                                AND tm_datregef=@pn_datreg
                                AND tm_numregef=@pn_numreg";

			// The command is created without a connection. Attaching and opening one is left to
			// ExecuteReaderBus.
			SqlCommand cmdBus = new SqlCommand();
			cmdBus.CommandText = commandTextBus;

			// The parameter types fix how the values are sent: VarChar for the company, DateTime
			// for the date and Int for the number. The values are passed on exactly as received.
			cmdBus.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
			// The entry date is sent as DateTime, so a time component in the value takes part in
			// the equality match.
			cmdBus.Parameters.Add("@pn_datreg", SqlDbType.DateTime).Value = par_dataReg;
			cmdBus.Parameters.Add("@pn_numreg", SqlDbType.Int).Value = par_numReg;

			// Execution and the connection are left to BranotorSql.ExecuteReaderBus, which runs
			// against the database named by idDb.
			System.Data.DataTable dtBus = BranotorSql.ExecuteReaderBus(cmdBus, idDb);
			
			return dtBus;
		}

		/// <summary>
		/// Perforance: Estrae le commesse distinte
		/// </summary>
		public static System.Data.DataTable GetDistinctCommesse(
			object par_codditt,
			object par_tm_tipork,
			object par_tm_anno,
			object par_tm_serie,
			object par_tm_numdoc,
			string idDb
		)
		{
			// The lines in movmag are read for the given document key. DISTINCT together with the
			// constant codditt gives one row per distinct job. Lines without a job collapse into a
			// single row with a null ec_commeca. The ec_ alias sets the column name that callers
			// read.
			string commandTextBus = @"SELECT DISTINCT codditt, mm_commeca AS ec_commeca 
FROM movmag
WHERE codditt=@codditt
    AND mm_tipork=@tm_tipork
    AND mm_anno=@tm_anno
    AND mm_serie=@tm_serie
    AND mm_numdoc=@tm_numdoc";

			// The command is created without a connection, as in the other readers.
			// ExecuteReaderBus supplies it.
			SqlCommand cmdBus = new SqlCommand();
			cmdBus.CommandText = commandTextBus;

			cmdBus.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
			// The tm_ parameter names are matched against the mm_ columns of movmag. The header
			// key maps field by field onto the line key.
			cmdBus.Parameters.Add("@tm_tipork", SqlDbType.VarChar).Value = par_tm_tipork;
			cmdBus.Parameters.Add("@tm_anno", SqlDbType.Int).Value = par_tm_anno;
			cmdBus.Parameters.Add("@tm_serie", SqlDbType.VarChar).Value = par_tm_serie;
			cmdBus.Parameters.Add("@tm_numdoc", SqlDbType.Int).Value = par_tm_numdoc;

			// The result is an empty table when the document has no lines.
			System.Data.DataTable dtBus = BranotorSql.ExecuteReaderBus(cmdBus, idDb);
			
			return dtBus;
		}

		/// <summary>
		/// Perforance: Estrae i centri di costo distinti
		/// </summary>
		public static System.Data.DataTable GetDistinctCentri(
			object par_codditt,
			object par_tm_tipork,
			object par_tm_anno,
			object par_tm_serie,
			object par_tm_numdoc,
			string idDb
		)
		{
			// This is the same lookup as GetDistinctCommesse, returning cost centres under the
			// ec_codcena alias. Lines without a cost centre appear as one null row.
			string commandTextBus = @"SELECT DISTINCT codditt, mm_codcena AS ec_codcena 
FROM movmag
WHERE codditt=@codditt
    AND mm_tipork=@tm_tipork
    AND mm_anno=@tm_anno
    AND mm_serie=@tm_serie
    AND mm_numdoc=@tm_numdoc";

			// This command is also left without a connection for ExecuteReaderBus to supply.
			SqlCommand cmdBus = new SqlCommand();
			cmdBus.CommandText = commandTextBus;

			cmdBus.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
			// The parameter types mirror the key columns: VarChar for type and series, Int for
			// year and number.
			cmdBus.Parameters.Add("@tm_tipork", SqlDbType.VarChar).Value = par_tm_tipork;
			cmdBus.Parameters.Add("@tm_anno", SqlDbType.Int).Value = par_tm_anno;
			cmdBus.Parameters.Add("@tm_serie", SqlDbType.VarChar).Value = par_tm_serie;
			cmdBus.Parameters.Add("@tm_numdoc", SqlDbType.Int).Value = par_tm_numdoc;

			// The database is chosen by idDb, as in the other readers.
			System.Data.DataTable dtBus = BranotorSql.ExecuteReaderBus(cmdBus, idDb);
			
			return dtBus;
		}

		/// <summary>
		/// Perforance: Estrae gli articoli distinti
		/// </summary>
		public static System.Data.DataTable GetDistinctArticoli(
			object par_codditt,
			object par_tm_tipork,
			object par_tm_anno,
			object par_tm_serie,
			object par_tm_numdoc,
			string idDb
		)
		{
			// This is the same lookup, returning articles under the ec_codart alias. An article
			// used on several lines is returned once.
			string commandTextBus = @"SELECT DISTINCT codditt, mm_codart AS ec_codart 
FROM movmag
WHERE codditt=@codditt
    AND mm_tipork=@tm_tipork
    AND mm_anno=@tm_anno
    AND mm_serie=@tm_serie
    AND mm_numdoc=@tm_numdoc";

			// This command is also left without a connection for ExecuteReaderBus to supply.
			SqlCommand cmdBus = new SqlCommand();
			cmdBus.CommandText = commandTextBus;

			cmdBus.Parameters.Add("@codditt", SqlDbType.VarChar).Value = par_codditt;
			// The key parameters are bound exactly as in the two methods above. Keep the three in
			// step if the key changes.
			cmdBus.Parameters.Add("@tm_tipork", SqlDbType.VarChar).Value = par_tm_tipork;
			cmdBus.Parameters.Add("@tm_anno", SqlDbType.Int).Value = par_tm_anno;
			cmdBus.Parameters.Add("@tm_serie", SqlDbType.VarChar).Value = par_tm_serie;
			cmdBus.Parameters.Add("@tm_numdoc", SqlDbType.Int).Value = par_tm_numdoc;

			// The result is an empty table when the document has no lines in movmag.
			System.Data.DataTable dtBus = BranotorSql.ExecuteReaderBus(cmdBus, idDb);
			
			return dtBus;
		}

		/// <summary>
		/// Metodo per la visualizzazione dal filtro codice
		/// di un singolo elemento della collezione.
		/// </summary>
		/// <returns>Oggetto singolo della classe </returns>
		public static testmag GetByPk(object par_codditt, object par_tm_tipork, object par_tm_anno, object par_tm_serie, object par_tm_numdoc, string idDb)
		{
			// The filters are combined on a fresh query object, so no condition carries over from
			// earlier calls.
			testmag_Query testmagQuery = new testmag_Query();

			// parametri della where
			testmagQuery.AddWhereUguale("codditt", par_codditt);
			testmagQuery.AddWhereUguale("tm_tipork", par_tm_tipork);
			testmagQuery.AddWhereUguale("tm_anno", par_tm_anno);
			testmagQuery.AddWhereUguale("tm_serie", par_tm_serie);
			testmagQuery.AddWhereUguale("tm_numdoc", par_tm_numdoc);

			// The five columns make up the document key: company, document type, year, series and
			// number. Each is added as an equality filter.
			testmag_Collection testmagCollection = testmagQuery.GetCollection(idDb);

			// When the key matches nothing, the method returns null, so callers must check for it.
			// If more than one row matches, only the first one in collection order is returned.
			if (testmagCollection.Count > 0)
				return testmagCollection[0];
			else
				return null;
		}

		/// <summary>
		/// Metodo per riempire una collection attraverso un datareader.
		/// </summary>
		/// <returns>Collezione di oggetti della classe testmag</returns>
		public static testmag_Collection GetByDataReader(SqlCommand cmd, string idDb)
		{
			// An empty result gives an empty collection, not null.
			testmag_Collection testmagCollection = new testmag_Collection();

			// The connection is created here for this one call, and the method owns it. The
			// caller's command is attached to it and is left pointing at a closed connection
			// afterwards.
			SqlConnection cn = new SqlConnection(BranotorSql.GetScringaconnessioneDbAlternativo(idDb));
			SqlDataReader dr = null;

			// Any connection already set on cmd is replaced.
			cmd.Connection = cn;
			// The connection is opened before the try block.
			cn.Open();

			bool first = true;
			try
			{
				dr = cmd.ExecuteReader();

				while (dr.Read())
				{
					// first makes the probe run once per reader, not once per row. Without it
					// every row of a non-paged query would throw and catch an exception.
					if (first)
					{
						first = false;
						try
						{
							// Only the first row is probed for a totaleRigheQuery column, because
							// a paged query repeats the same total on every row. If the column is
							// absent or cannot be cast to int, the exception is swallowed and
							// TotaleRighePerPaginazione keeps whatever value the collection
							// already had.
							testmagCollection.TotaleRighePerPaginazione = (int)dr["totaleRigheQuery"];
						}
						catch
						{
							// totaleRigheQuery non trovato, è una query non su tutta la tabella
						}
					}

					// Rows are added in the order the reader returns them, so any ordering must
					// come from the command text.
					testmagCollection.Add(GetByReaderRow(dr));
				}
			}
			catch (SqlException exc)
			{
				// Both handlers rewrap the error in a plain Exception that keeps the original
				// message and inner exception. Callers that catch SqlException directly will
				// therefore never see one from this method.
				throw new Exception(exc.Message, exc);
			}
			catch (Exception exc)
			{
				throw new Exception(exc.Message, exc);
			}
			finally
			{
				// The finally block runs on success and on failure. It closes the reader before
				// the connection, and it tolerates a reader that was never created because
				// ExecuteReader threw.
				if (dr != null && !dr.IsClosed)
					dr.Close();

				// Dispose follows Close, so the connection is released on every path that reaches
				// the finally block.
				cn.Close();
				cn.Dispose();
			}

			return testmagCollection;
		}
		#endregion
	}
}
