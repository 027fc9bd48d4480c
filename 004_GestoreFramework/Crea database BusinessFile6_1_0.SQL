-- Crea database BusinessFile 6.1.0
-- Run by ClsGestioneDB.CreaNuovoDatabase through ClsSecurityDB.EseguiScriptSuDatabase on the
-- newly created database: a statement ends at a GO line, a blank line or a comment line, and
-- its lines are joined with a space, so comments stand only on their own lines between statements.
-- Tables of the application database (the DB entity classes and the SQL of the code);
-- the ERP tables belong to the ERP database and are not created here.
CREATE TABLE [Acquisizione_PreferenzeUtenti] (
[Utente] nvarchar(50) NOT NULL,
[LastProfilo] smallint NULL,
[LastPeriferica] nvarchar(50) NULL,
CONSTRAINT [PK_Acquisizione_PreferenzeUtenti] PRIMARY KEY ([Utente])
)
GO
CREATE TABLE [Acquisizione_Profili] (
[Codice] smallint NOT NULL,
[Utente] nvarchar(50) NOT NULL,
[Descrizione] nvarchar(50) NULL,
CONSTRAINT [PK_Acquisizione_Profili] PRIMARY KEY ([Codice], [Utente])
)
GO
CREATE TABLE [Acquisizione_ValoriCorrenti] (
[CodiceProfilo] smallint NOT NULL,
[Utente] nvarchar(50) NOT NULL,
[TipoAcquisizione] smallint NULL,
[Alimentazione] smallint NULL,
[TipoImmagine] smallint NULL,
[Luminosita] int NULL,
[Contrasto] int NULL,
[Risoluzione] smallint NULL,
[FormatoPagina] nvarchar(30) NULL,
[Deskew] nvarchar(1) NULL,
[Duplex] nvarchar(1) NULL,
[EliminaPagineBianche] nvarchar(1) NULL,
CONSTRAINT [PK_Acquisizione_ValoriCorrenti] PRIMARY KEY ([CodiceProfilo], [Utente])
)
GO
CREATE TABLE [Acquisizione_ValoriDefault] (
[CodiceProfilo] smallint NOT NULL,
[Utente] nvarchar(50) NOT NULL,
[TipoAcquisizione] smallint NULL,
[Alimentazione] smallint NULL,
[TipoImmagine] smallint NULL,
[Luminosita] int NULL,
[Contrasto] int NULL,
[Risoluzione] smallint NULL,
[FormatoPagina] nvarchar(30) NULL,
[Deskew] nvarchar(1) NULL,
[Duplex] nvarchar(1) NULL,
[EliminaPagineBianche] nvarchar(1) NULL,
CONSTRAINT [PK_Acquisizione_ValoriDefault] PRIMARY KEY ([CodiceProfilo], [Utente])
)
GO
CREATE TABLE [AS_CampiCategorie] (
[CodCategoria] int NOT NULL,
[CodCampoCategoria] int NOT NULL,
[CodCampoTipoDocumento] int NOT NULL,
CONSTRAINT [PK_AS_CampiCategorie] PRIMARY KEY ([CodCategoria], [CodCampoCategoria], [CodCampoTipoDocumento])
)
GO
CREATE TABLE [AS_CampiCategorie_Temp] (
[instid] int NOT NULL,
[NumCampo_Cat] int NOT NULL,
[Posizione_Cat] int NULL,
[CodTabella_Cat] int NULL,
[CodCampo_Cat] int NULL,
[CodGruppo_Cat] int NULL,
[Tipo_Cat] nvarchar(1) NULL,
[Lunghezza_Cat] smallint NULL,
[NomeTabellaBaseProvienienza_Cat] nvarchar(150) NULL,
[ChiavePrimaria_Cat] nvarchar(1) NULL,
[Descrizione_Cat] nvarchar(255) NULL,
[CodCampo_TD] int NULL,
[Descrizione_TD] nvarchar(50) NULL,
[Tipo_TD] nvarchar(1) NULL,
[Lunghezza_TD] smallint NULL,
[ProgressivoNumerico_TD] nvarchar(1) NULL,
[ProgressivoDataDa_TD] nvarchar(1) NULL,
[ProgressivoDataA_TD] nvarchar(1) NULL,
CONSTRAINT [PK_AS_CampiCategorie_Temp] PRIMARY KEY ([instid], [NumCampo_Cat])
)
GO
CREATE TABLE [AS_Categorie] (
[CodCategoria] int NOT NULL,
[CodTipoDocumento] int NULL,
[CodClasseRaggruppamento] nvarchar(15) NULL,
CONSTRAINT [PK_AS_Categorie] PRIMARY KEY ([CodCategoria])
)
GO
CREATE TABLE [AS_Categorie_Temp] (
[instid] int NOT NULL,
[CodCategoria] int NULL,
[CodTipoDocumento] int NULL,
[CodClasseRaggruppamento] nvarchar(15) NULL,
CONSTRAINT [PK_AS_Categorie_Temp] PRIMARY KEY ([instid])
)
GO
CREATE TABLE [AS_ClassiRaggruppamento] (
[Codice] nvarchar(15) NOT NULL,
[Descrizione] nvarchar(100) NULL,
CONSTRAINT [PK_AS_ClassiRaggruppamento] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [AS_DirittiLotti] (
[CodGruppo] nvarchar(50) NOT NULL,
[CodiceLotto] int NOT NULL,
[GestioneLotto] nvarchar(1) NULL,
CONSTRAINT [PK_AS_DirittiLotti] PRIMARY KEY ([CodGruppo], [CodiceLotto])
)
GO
CREATE TABLE [AS_ImprontaInf_AnagrafiDitte] (
[Codice] nvarchar(20) NOT NULL,
[Descrizione] nvarchar(20) NULL,
[TitContab_CodFiscale] nvarchar(16) NULL,
[TitContab_TipoSoggetto] nvarchar(1) NULL,
[TitContab_Cognome] nvarchar(60) NULL,
[TitContab_Nome] nvarchar(60) NULL,
[TitContab_Sesso] nvarchar(1) NULL,
[TitContab_ComuneStatoNascita] nvarchar(40) NULL,
[TitContab_Provincia] nvarchar(2) NULL,
[TitContab_DataNascita] datetime NULL,
[TitContab_Denominazione] nvarchar(60) NULL,
[TitContab_DomFisc_ComuneStato] nvarchar(40) NULL,
[TitContab_DomFisc_Provincia] nvarchar(2) NULL,
[TitContab_DomFisc_FrazVia] nvarchar(35) NULL,
[TitContab_DomFisc_NumCivico] nvarchar(6) NULL,
[TitContab_DomFisc_Cap] nvarchar(5) NULL,
[TitContab_FatturazioneElettronica] nvarchar(1) NULL,
[RespConserv_CodFiscale] nvarchar(16) NULL,
[RespConserv_TipoSoggetto] nvarchar(1) NULL,
[RespConserv_Cognome] nvarchar(60) NULL,
[RespConserv_Nome] nvarchar(60) NULL,
[RespConserv_Sesso] nvarchar(1) NULL,
[RespConserv_ComuneStatoNascita] nvarchar(40) NULL,
[RespConserv_Provincia] nvarchar(2) NULL,
[RespConserv_DataNascita] datetime NULL,
[RespConserv_Denominazione] nvarchar(60) NULL,
[RespConserv_DomFisc_ComuneStato] nvarchar(40) NULL,
[RespConserv_DomFisc_Provincia] nvarchar(2) NULL,
[RespConserv_DomFisc_FrazVia] nvarchar(35) NULL,
[RespConserv_DomFisc_NumCivico] nvarchar(6) NULL,
[RespConserv_DomFisc_Cap] nvarchar(5) NULL,
[DatiTrasm_SoggettoObbTrasm] nvarchar(16) NULL,
[IntermediarioTrasm_Usato] nvarchar(1) NULL,
[IntermediarioTrasm_CodFisc] nvarchar(16) NULL,
[IntermediarioTrasm_NumIscrCaf] nvarchar(5) NULL,
[IntermediarioTrasm_ImpegnoTrasm] smallint NULL,
[IntermediarioTrasm_DataImpegno] datetime NULL,
[LuogoCons_ComuneStato] nvarchar(40) NULL,
[LuogoCons_Provincia] nvarchar(2) NULL,
[LuogoCons_FrazVia] nvarchar(35) NULL,
[LuogoCons_NumCivico] nvarchar(6) NULL,
[LuogoCons_Cap] nvarchar(5) NULL,
[TitContab_PartitaIva] nvarchar(16) NULL,
CONSTRAINT [PK_AS_ImprontaInf_AnagrafiDitte] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [AS_ImprontaInf_Delegati] (
[Id] int IDENTITY(1,1) NOT NULL,
[DescrSintetica] nvarchar(100) NULL,
[CodFiscale] nvarchar(16) NULL,
[TipoSoggetto] nvarchar(1) NULL,
[Cognome] nvarchar(60) NULL,
[Nome] nvarchar(60) NULL,
[Sesso] nvarchar(1) NULL,
[ComuneStatoNascita] nvarchar(40) NULL,
[Provincia] nvarchar(2) NULL,
[DataNascita] datetime NULL,
[Denominazione] nvarchar(60) NULL,
[DomFisc_ComuneStato] nvarchar(40) NULL,
[DomFisc_Provincia] nvarchar(2) NULL,
[DomFisc_FrazVia] nvarchar(35) NULL,
[DomFisc_NumCivico] nvarchar(6) NULL,
[DomFisc_Cap] nvarchar(5) NULL,
CONSTRAINT [PK_AS_ImprontaInf_Delegati] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [AS_ImprontaInf_DitteBFDitteImpronta] (
[CodiceDittaBF] nvarchar(15) NOT NULL,
[CodiceAnagrafeDittaImprInf] nvarchar(20) NOT NULL,
[Predefinito] nvarchar(1) NULL,
CONSTRAINT [PK_AS_ImprontaInf_DitteBFDitteImpronta] PRIMARY KEY ([CodiceDittaBF], [CodiceAnagrafeDittaImprInf])
)
GO
CREATE TABLE [AS_ImprontaInf_DitteDelegati] (
[IdDelegato] int NOT NULL,
[CodiceAnagrafeDittaImprInf] nvarchar(20) NOT NULL,
CONSTRAINT [PK_AS_ImprontaInf_DitteDelegati] PRIMARY KEY ([IdDelegato], [CodiceAnagrafeDittaImprInf])
)
GO
CREATE TABLE [AS_ImprontaInf_TipiDocumento] (
[Codice] smallint NOT NULL,
[Descrizione] nvarchar(255) NULL,
[ValoreTagXml] nvarchar(255) NULL,
CONSTRAINT [PK_AS_ImprontaInf_TipiDocumento] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [AS_Lotti_Corpo] (
[CodLotto] int NOT NULL,
[CodCategoria] int NOT NULL,
[CodCampo] int NOT NULL,
[RespintoDaPostel] nvarchar(1) NULL,
CONSTRAINT [PK_AS_Lotti_Corpo] PRIMARY KEY ([CodLotto], [CodCategoria], [CodCampo])
)
GO
CREATE TABLE [AS_Lotti_Testata] (
[Codice] int NOT NULL,
[CodiceDitta] nvarchar(15) NULL,
[CodDescrittivo] nvarchar(100) NULL,
[TipoDocumento] int NULL,
[ClasseRaggruppamento] nvarchar(15) NULL,
[Stato] nvarchar(1) NULL,
[DataCreazione] datetime NULL,
[DataChiusura] datetime NULL,
[DataFirma] datetime NULL,
[InizioProgressivo] int NULL,
[FineProgressivo] int NULL,
[InizioProgressivoData] datetime NULL,
[FineProgressivoData] datetime NULL,
[ValoreCampoRottura] nvarchar(255) NULL,
[CodSupportoArchiviazioneMassa] nvarchar(30) NULL,
[Note] nvarchar(1000) NULL,
[ValoreCampoRottura2] nvarchar(255) NULL,
[SaltaControlliProgrConAltriLotti] nvarchar(1) NULL,
[NomeXmlPerInvioAPostel] nvarchar(255) NULL,
[RespintoDaPostel] nvarchar(1) NULL,
[AnnoImpostaImprontaInf] smallint NULL,
[CodiceAnagraficaDittaImprontaInf] nvarchar(20) NULL,
[SaltaControlliProgrInLotto] nvarchar(1) NULL,
[StatoDocEasy] nvarchar(50) NULL,
[ScartiDocEasy] nvarchar(max) NULL,
CONSTRAINT [PK_AS_Lotti_Testata] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [AS_Postel_Metadati] (
[Codice] nvarchar(10) NOT NULL,
[Descrizione] nvarchar(20) NULL,
[Standard] nvarchar(1) NULL,
[PosizioneCampo] int NULL,
[Parziale] nvarchar(1) NULL,
[Formula] nvarchar(255) NULL,
CONSTRAINT [PK_AS_Postel_Metadati] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [AS_Postel_NomiProcedure] (
[Codice] nvarchar(2) NOT NULL,
[Descrizione] nvarchar(50) NULL,
[NomeProcedura] nvarchar(30) NULL,
CONSTRAINT [PK_AS_Postel_NomiProcedure] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [AS_Postel_Parametri] (
[Id] int NOT NULL,
[XmlDiTest] nvarchar(1) NULL,
[ZCode] nvarchar(10) NULL,
[Username] nvarchar(50) NULL,
[Password] nvarchar(50) NULL,
[DominioHttp] nvarchar(255) NULL,
[PageHttp] nvarchar(255) NULL,
[PortaHttp] int NULL,
[DimensioneMaxPdfPostel] int NULL,
[LimitePagDocumentiGrandi] int NULL,
[WorkProcessId] nvarchar(9) NULL,
[WorkProcessIdDocGrandi] nvarchar(9) NULL,
CONSTRAINT [PK_AS_Postel_Parametri] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [AS_TipiDocumento_Corpo] (
[CodTipoDocumento] int NOT NULL,
[CodCampo] int NOT NULL,
[Descrizione] nvarchar(50) NULL,
[Tipo] nvarchar(1) NULL,
[Lunghezza] smallint NULL,
[ProgressivoNumerico] nvarchar(1) NULL,
[ProgressivoDataDa] nvarchar(1) NULL,
[ProgressivoDataA] nvarchar(1) NULL,
[CampoRottura] nvarchar(1) NULL,
[Obbligatorio] nvarchar(1) NULL,
[CampoControlloProgrLottoPrecedenti] nvarchar(1) NULL,
[CodiceMetadatoPostel] nvarchar(10) NULL,
[DataInizioValiditaDocumenti] nvarchar(1) NULL,
[DataFineValiditaDocumenti] nvarchar(1) NULL,
[CodCampoObbligatorietaAlternativa] int NULL,
[AttributoDocEasy] nvarchar(200) NULL,
CONSTRAINT [PK_AS_TipiDocumento_Corpo] PRIMARY KEY ([CodTipoDocumento], [CodCampo])
)
GO
CREATE TABLE [AS_TipiDocumento_Testata] (
[Codice] int NOT NULL,
[Descrizione] nvarchar(50) NULL,
[AmmetteControlloProgressivi] nvarchar(1) NULL,
[Obbligatorio] nvarchar(1) NULL,
[TipoProceduraPostel] nvarchar(2) NULL,
[TipoDocImprontaInf] smallint NULL,
[flgDocEasy] nvarchar(1) NULL,
[CartellaDocEasy] nvarchar(150) NULL,
[ClasseDocumentaleDocEasy] nvarchar(200) NULL,
CONSTRAINT [PK_AS_TipiDocumento_Testata] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [ASFD_Parametri] (
[id] int NOT NULL,
[PathBaseFileFirmati] nvarchar(170) NULL,
[PathBaseLottiFirmati] nvarchar(170) NULL,
[PathBaseLottiMasterizzati] nvarchar(170) NULL,
[UltimaModificaTipiDocumento] datetime NULL,
[ControlloValiditaCertificatoFirmaDigitale] nvarchar(1) NULL,
[VerificaCRL] nvarchar(1) NULL,
[RichiediTimestamp] nvarchar(1) NULL,
[ProgrNumericiDaUno] nvarchar(1) NULL,
[ServizioArchiviazioneSostitutiva] nvarchar(1) NULL,
[PathBaseFilePostel] nvarchar(170) NULL,
[CreazioneXmlPostelInChiusuraLotti] nvarchar(1) NULL,
[CodGruppo] nvarchar(50) NULL,
CONSTRAINT [PK_ASFD_Parametri] PRIMARY KEY ([id])
)
GO
CREATE TABLE [Barcode_CodificaOggetti] (
[CodiceOggetto] nvarchar(16) NOT NULL,
[CodicePerBarcode] nvarchar(2) NULL,
CONSTRAINT [PK_Barcode_CodificaOggetti] PRIMARY KEY ([CodiceOggetto])
)
GO
CREATE TABLE [Barcode_MappaturaCorpo] (
[Progressivo] int IDENTITY(1,1) NOT NULL,
[CodiceTestaMappatura] int NOT NULL,
[CodCategoria] int NOT NULL,
[CodCampo] int NOT NULL,
[Inizio] int NULL,
[Lunghezza] int NULL,
[Valore] nvarchar(50) NULL,
[Note] nvarchar(500) NULL,
[TipoDato] nvarchar(1) NULL,
CONSTRAINT [PK_Barcode_MappaturaCorpo] PRIMARY KEY ([Progressivo], [CodiceTestaMappatura], [CodCategoria], [CodCampo])
)
GO
CREATE TABLE [Barcode_MappaturaTesta] (
[Codice] int NOT NULL,
[CodCategoria] int NULL,
[Descrizione] nvarchar(100) NULL,
CONSTRAINT [PK_Barcode_MappaturaTesta] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [Barcode_Parametri] (
[id] int NOT NULL,
[PercentualeTolleranza] float NULL,
[ProgressivoBarcodeGenerico] int NULL,
[CodCategoriaArchiviazioneBarcodeGenerici] int NULL,
[GestisciBarcodeSpecifici] nvarchar(1) NULL,
[GestisciBarcodeGenerici] nvarchar(1) NULL,
[UtilizzaSerieTreCaratteri] nvarchar(1) NULL,
CONSTRAINT [PK_Barcode_Parametri] PRIMARY KEY ([id])
)
GO
CREATE TABLE [Barcode_Transcodifiche] (
[Id] int IDENTITY(1,1) NOT NULL,
[Tipo] nvarchar(1) NULL,
[StringaDaSostituire] nvarchar(10) NULL,
[StringaSostitutiva] nvarchar(10) NULL,
CONSTRAINT [PK_Barcode_Transcodifiche] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [BUS_CampiBusiness_Temp] (
[instid] int NOT NULL,
[NomeCampo] nvarchar(100) NOT NULL,
[Descrizione] nvarchar(200) NULL,
CONSTRAINT [PK_BUS_CampiBusiness_Temp] PRIMARY KEY ([instid], [NomeCampo])
)
GO
CREATE TABLE [BUS_CodificaInternaOggetti] (
[CodOggetto] nvarchar(16) NOT NULL,
[TipologiaOggetto] nvarchar(10) NOT NULL,
[CodificaInterna] nvarchar(50) NULL,
[DescrizioneEstesa] nvarchar(100) NULL,
CONSTRAINT [PK_BUS_CodificaInternaOggetti] PRIMARY KEY ([CodOggetto], [TipologiaOggetto])
)
GO
CREATE TABLE [BUS_CollegamentiPredefinitiCategorie_Corpo] (
[CodOggetto] nvarchar(16) NOT NULL,
[ProgressivoTipo] int NOT NULL,
[CodCategoria] int NOT NULL,
[NomeCampoBus] nvarchar(100) NULL,
[CodiceCampoBed] int NOT NULL,
[Serie] nvarchar(3) NOT NULL,
[Registro] nvarchar(1) NOT NULL,
CONSTRAINT [PK_BUS_CollegamentiPredefinitiCategorie_Corpo] PRIMARY KEY ([CodOggetto], [ProgressivoTipo], [CodCategoria], [CodiceCampoBed], [Serie], [Registro])
)
GO
CREATE TABLE [BUS_CollegamentiPredefinitiCategorie_Testa] (
[CodOggetto] nvarchar(16) NOT NULL,
[ProgressivoTipo] int NOT NULL,
[CodCategoria] int NOT NULL,
[TipologiaOggetto] nvarchar(10) NULL,
[ArchiviazioneAutomatica] nvarchar(1) NULL,
[Serie] nvarchar(3) NOT NULL,
[FascicoloAutomatico] nvarchar(1) NULL,
[TabellaGestionale] nvarchar(50) NULL,
[ArchiviazioneConBarcode] nvarchar(1) NULL,
[Registro] nvarchar(1) NOT NULL,
CONSTRAINT [PK_BUS_CollegamentiPredefinitiCategorie_Testa] PRIMARY KEY ([CodOggetto], [ProgressivoTipo], [CodCategoria], [Serie], [Registro])
)
GO
CREATE TABLE [BUS_CollegamentiPredefinitiTabBase_Corpo] (
[CodTabBase] int NOT NULL,
[CodCampoTabBase] int NOT NULL,
[DescrCampoTabBase] nvarchar(100) NULL,
[CampoTabellaGestionale] nvarchar(100) NULL,
CONSTRAINT [PK_BUS_CollegamentiPredefinitiTabBase_Corpo] PRIMARY KEY ([CodTabBase], [CodCampoTabBase])
)
GO
CREATE TABLE [BUS_CollegamentiPredefinitiTabBase_Testa] (
[CodTabBase] int NOT NULL,
[DescrTabBase] nvarchar(100) NULL,
[TabellaGestionale] nvarchar(100) NULL,
[FiltroWhere] nvarchar(4000) NULL,
[CampoCodiceDittaGestionale] nvarchar(100) NULL,
[Attivo] nvarchar(1) NULL,
CONSTRAINT [PK_BUS_CollegamentiPredefinitiTabBase_Testa] PRIMARY KEY ([CodTabBase])
)
GO
CREATE TABLE [BUS_Connessioni] (
[AziendaBusiness] nvarchar(100) NOT NULL,
[Descrizione] nvarchar(100) NULL,
[Server] nvarchar(100) NULL,
[Login] nvarchar(100) NULL,
[Password] nvarchar(500) NULL,
[Db] nvarchar(100) NULL,
[TipoArcProc] nvarchar(1) NULL,
[DbBusiness] nvarchar(1) NULL,
[TipoDatabase] nvarchar(100) NULL,
CONSTRAINT [PK_BUS_Connessioni] PRIMARY KEY ([AziendaBusiness])
)
GO
CREATE TABLE [BUS_Ditte] (
[DittaBed] nvarchar(15) NOT NULL,
[AziendaBusiness] nvarchar(100) NOT NULL,
[DittaBusiness] nvarchar(12) NOT NULL,
CONSTRAINT [PK_BUS_Ditte] PRIMARY KEY ([DittaBed], [AziendaBusiness], [DittaBusiness])
)
GO
CREATE TABLE [BUS_FascicoliAutomatici] (
[CodFascicolo] int NOT NULL,
[codditt] nvarchar(12) NULL,
[tm_tipork] nvarchar(1) NULL,
[tm_anno] smallint NULL,
[tm_serie] nvarchar(3) NULL,
[tm_numdoc] int NULL,
[AziendaBusiness] nvarchar(100) NULL,
[ar_codart] nvarchar(18) NULL,
[mo_tipork] nvarchar(1) NULL,
[mo_anno] smallint NULL,
[mo_serie] nvarchar(3) NULL,
[mo_numord] int NULL,
[mo_riga] int NULL,
[mm_tipork] nvarchar(1) NULL,
[mm_anno] smallint NULL,
[mm_serie] nvarchar(3) NULL,
[mm_numdoc] int NULL,
[mm_riga] int NULL,
[mo_vers] int NULL,
[td_tipork] nvarchar(1) NULL,
[td_anno] smallint NULL,
[td_serie] nvarchar(3) NULL,
[td_numord] int NULL,
[an_conto] int NULL,
[pn_datreg] datetime NULL,
[pn_numreg] int NULL,
[td_numrda] int NULL,
[to_rdotipork] nvarchar(1) NULL,
[to_rdoanno] smallint NULL,
[to_rdoserie] nvarchar(1) NULL,
[to_rdonum] int NULL,
[co_comme] int NULL,
[tb_codcage] smallint NULL,
[td_numrda1] int NULL,
[to_rdotipork1] nvarchar(1) NULL,
[to_rdoanno1] smallint NULL,
[to_rdoserie1] nvarchar(1) NULL,
[to_rdonum1] int NULL,
[co_comme1] int NULL,
[tb_codcage1] smallint NULL,
[le_codlead] int NULL,
[op_codoppo] int NULL,
CONSTRAINT [PK_BUS_FascicoliAutomatici] PRIMARY KEY ([CodFascicolo])
)
GO
CREATE TABLE [BUS_Link_CampiOggetto_CampiCategoria] (
[AziendaBusiness] nvarchar(100) NOT NULL,
[CodOggetto] nvarchar(16) NOT NULL,
[ProgressivoTipo] int NOT NULL,
[CodCategoria] int NOT NULL,
[NomeCampoBus] nvarchar(100) NULL,
[CodiceCampoBed] int NOT NULL,
[Serie] nvarchar(3) NOT NULL,
[Registro] nvarchar(10) NOT NULL,
CONSTRAINT [PK_BUS_Link_CampiOggetto_CampiCategoria] PRIMARY KEY ([AziendaBusiness], [CodOggetto], [ProgressivoTipo], [CodCategoria], [CodiceCampoBed], [Serie], [Registro])
)
GO
CREATE TABLE [BUS_LinkCampiTabBaseCampiGestionale] (
[AziendaBusiness] nvarchar(100) NOT NULL,
[CodTabBase] int NOT NULL,
[CodCampoTabBase] int NOT NULL,
[DescrCampoTabBase] nvarchar(100) NULL,
[CampoTabellaGestionale] nvarchar(100) NULL,
CONSTRAINT [PK_BUS_LinkCampiTabBaseCampiGestionale] PRIMARY KEY ([AziendaBusiness], [CodTabBase], [CodCampoTabBase])
)
GO
CREATE TABLE [BUS_LinkOggettiCategorie] (
[AziendaBusiness] nvarchar(100) NOT NULL,
[CodOggetto] nvarchar(16) NOT NULL,
[ProgressivoTipo] int NOT NULL,
[CodCategoria] int NOT NULL,
[Serie] nvarchar(3) NOT NULL,
[TipologiaOggetto] nvarchar(10) NULL,
[ArchiviazioneAutomatica] nvarchar(1) NULL,
[FascicoloAutomatico] nvarchar(1) NULL,
[TabellaGestionale] nvarchar(50) NULL,
[ArchiviazioneConBarcode] nvarchar(1) NULL,
[Registro] nvarchar(10) NOT NULL,
[wmt_Codice] int NULL,
[FiltroWhere] nvarchar(250) NOT NULL,
[FascicoliAutomaticiContabilizzazione] nvarchar(1) NULL,
[ArchiviazioneAutomaticaMassiva] nvarchar(1) NULL,
CONSTRAINT [PK_BUS_LinkOggettiCategorie] PRIMARY KEY ([AziendaBusiness], [CodOggetto], [ProgressivoTipo], [CodCategoria], [Serie], [Registro], [FiltroWhere])
)
GO
CREATE TABLE [BUS_LinkTabBaseTabGestionale] (
[AziendaBusiness] nvarchar(100) NOT NULL,
[CodTabBase] int NOT NULL,
[DescrTabBase] nvarchar(100) NULL,
[TabellaGestionale] nvarchar(100) NULL,
[FiltroWhere] nvarchar(4000) NULL,
[CampoCodiceDittaGestionale] nvarchar(100) NULL,
[Attivo] nvarchar(1) NULL,
CONSTRAINT [PK_BUS_LinkTabBaseTabGestionale] PRIMARY KEY ([AziendaBusiness], [CodTabBase])
)
GO
CREATE TABLE [BUS_Oggetti] (
[Codice] nvarchar(16) NOT NULL,
[Descrizione] nvarchar(100) NULL,
[Visibile] nvarchar(1) NULL,
[TabellaGestionale] nvarchar(255) NULL,
[Fl_Diff] nvarchar(1) NULL,
[AmmetteSerie] nvarchar(1) NULL,
[AmmetteTipoDoc] nvarchar(1) NULL,
[AmmetteArchAuto] nvarchar(1) NULL,
[AmmetteFascAuto] nvarchar(1) NULL,
[CampiSalvataggioDoc] nvarchar(255) NULL,
[AmmetteArchConBarcode] nvarchar(1) NULL,
[AmmetteRegistro] nvarchar(1) NULL,
[CampoRicerca] nvarchar(30) NULL,
[CampoTipoDoc] nvarchar(30) NULL,
[CampoSerie] nvarchar(30) NULL,
[AmmetteWhere] nvarchar(1) NULL,
[FunzioneNomeFascicolo] nvarchar(500) NULL,
CONSTRAINT [PK_BUS_Oggetti] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [BUS_SalvataggioDoc] (
[Id] int NOT NULL,
[CodiceCategoria] int NOT NULL,
[ChiaveRecordCategoria] int NOT NULL,
[DaArchiviazioneAutomatica] nvarchar(1) NULL,
[codditt] nvarchar(12) NULL,
[td_tipork] nvarchar(1) NULL,
[td_anno] smallint NULL,
[td_serie] nvarchar(3) NULL,
[td_numord] int NULL,
[tm_tipork] nvarchar(1) NULL,
[tm_anno] smallint NULL,
[tm_serie] nvarchar(3) NULL,
[tm_numdoc] int NULL,
[ar_codart] nvarchar(50) NULL,
[an_conto] int NULL,
[pn_datreg] datetime NULL,
[pn_numreg] int NULL,
[DaAssociazioneDifferita] nvarchar(1) NULL,
[td_numrda] int NULL,
[to_rdotipork] nvarchar(1) NULL,
[to_rdoanno] smallint NULL,
[to_rdoserie] nvarchar(1) NULL,
[to_rdonum] int NULL,
[co_comme] int NULL,
[tb_codcage] smallint NULL,
[AziendaBusiness] nvarchar(100) NULL,
[DaArchiviazioneConBarcode] nvarchar(1) NULL,
[td_vers] int NULL,
[le_codlead] int NULL,
[op_codoppo] int NULL,
[Principale] nvarchar(1) NULL,
[mo_tipork] nvarchar(1) NULL,
[mo_anno] smallint NULL,
[mo_serie] nvarchar(3) NULL,
[mo_numord] int NULL,
[mo_riga] int NULL,
[mm_tipork] nvarchar(1) NULL,
[mm_anno] smallint NULL,
[mm_serie] nvarchar(3) NULL,
[mm_numdoc] int NULL,
[mm_riga] int NULL,
[mo_vers] int NULL,
[alo_lotto] int NULL,
[alo_codart] nvarchar(50) NULL,
[alo_codalf] nvarchar(18) NULL,
[IdAssociazioneMultifile] int NULL,
CONSTRAINT [PK_BUS_SalvataggioDoc] PRIMARY KEY ([Id], [CodiceCategoria], [ChiaveRecordCategoria])
)
GO
CREATE TABLE [BUS_TipologieOggetto_Temp] (
[instid] int NOT NULL,
[Codice] nvarchar(10) NOT NULL,
[Descrizione] nvarchar(300) NULL,
CONSTRAINT [PK_BUS_TipologieOggetto_Temp] PRIMARY KEY ([instid], [Codice])
)
GO
CREATE TABLE [BUS_Utenti] (
[UtenteBed] nvarchar(50) NOT NULL,
[UtenteBusiness] nvarchar(20) NOT NULL,
CONSTRAINT [PK_BUS_Utenti] PRIMARY KEY ([UtenteBed], [UtenteBusiness])
)
GO
CREATE TABLE [BUS_UtentiBusiness_Temp] (
[instid] int NOT NULL,
[UtenteBusiness] nvarchar(20) NOT NULL,
CONSTRAINT [PK_BUS_UtentiBusiness_Temp] PRIMARY KEY ([instid], [UtenteBusiness])
)
GO
CREATE TABLE [CampiCategoriaNonVisibiliWeb] (
[CodScheda] int NOT NULL,
[NumCampo] int NOT NULL,
CONSTRAINT [PK_CampiCategoriaNonVisibiliWeb] PRIMARY KEY ([CodScheda], [NumCampo])
)
GO
CREATE TABLE [CampiNotifiche] (
[CodiceDitta] nvarchar(15) NOT NULL,
[CodScheda] int NOT NULL,
[NumCampo] int NOT NULL,
[Progressivo] int NOT NULL,
[ValoreCampo] nvarchar(250) NULL,
[TestoOggetto] nvarchar(250) NULL,
[TestoEmail] nvarchar(500) NULL,
[indirizziEmail] nvarchar(500) NULL,
CONSTRAINT [PK_CampiNotifiche] PRIMARY KEY ([CodiceDitta], [CodScheda], [NumCampo], [Progressivo])
)
GO
CREATE TABLE [CampiTabella] (
[CodTabella] int NOT NULL,
[CodCampo] int NOT NULL,
[Posizione] int NULL,
[Nome] nvarchar(100) NULL,
[Tipo] nvarchar(1) NULL,
[Lunghezza] smallint NULL,
[ChiavePrimaria] nvarchar(1) NULL,
[ValDefault] nvarchar(4000) NULL,
[Univoco] nvarchar(1) NULL,
[Obbligatorio] nvarchar(1) NULL,
[Visibile] nvarchar(1) NULL,
[Autoincrementante] nvarchar(1) NULL,
[Metadato] nvarchar(100) NULL,
[CampoOggettoBus] nvarchar(50) NULL,
CONSTRAINT [PK_CampiTabella] PRIMARY KEY ([CodTabella], [CodCampo])
)
GO
CREATE TABLE [CampiTabella_Temp] (
[instid] int NOT NULL,
[CodTabellaTemp] int NOT NULL,
[CodCampo] int NOT NULL,
[Nome] nvarchar(100) NULL,
[Tipo] nvarchar(1) NULL,
[Lunghezza] smallint NULL,
[ChiavePrimaria] nvarchar(1) NULL,
[ValDefault] nvarchar(4000) NULL,
[Univoco] nvarchar(1) NULL,
[Obbligatorio] nvarchar(1) NULL,
[Visibile] nvarchar(1) NULL,
[Posizione] int NULL,
[Autoincrementante] nvarchar(1) NULL,
CONSTRAINT [PK_CampiTabella_Temp] PRIMARY KEY ([instid], [CodTabellaTemp], [CodCampo])
)
GO
CREATE TABLE [DIFF_Link_CampiOggetto_CampiCategoria] (
[AziendaBusiness] nvarchar(100) NOT NULL,
[CodOggetto] nvarchar(16) NOT NULL,
[TipologiaOggetto] nvarchar(10) NOT NULL,
[CodCategoria] int NOT NULL,
[NomeCampoBus] nvarchar(100) NULL,
[CodiceCampoBed] int NOT NULL,
[Serie] nvarchar(3) NOT NULL,
[Registro] nvarchar(1) NOT NULL,
[ProgressivoTipo] int NULL,
CONSTRAINT [PK_DIFF_Link_CampiOggetto_CampiCategoria] PRIMARY KEY ([AziendaBusiness], [CodOggetto], [TipologiaOggetto], [CodCategoria], [CodiceCampoBed], [Serie], [Registro])
)
GO
CREATE TABLE [DIFF_LinkOggettiCategorie] (
[AziendaBusiness] nvarchar(100) NOT NULL,
[CodOggetto] nvarchar(16) NOT NULL,
[TipologiaOggetto] nvarchar(10) NOT NULL,
[CodCategoria] int NOT NULL,
[Serie] nvarchar(3) NOT NULL,
[Registro] nvarchar(1) NOT NULL,
[ProgressivoTipo] int NULL,
[ArchiviazioneAutomatica] nvarchar(1) NULL,
[FascicoloAutomatico] nvarchar(1) NULL,
[TabellaGestionale] nvarchar(50) NULL,
[ArchiviazioneConBarcode] nvarchar(1) NULL,
CONSTRAINT [PK_DIFF_LinkOggettiCategorie] PRIMARY KEY ([AziendaBusiness], [CodOggetto], [TipologiaOggetto], [CodCategoria], [Serie], [Registro])
)
GO
CREATE TABLE [DIFF_log] (
[Id_Elab] int NULL,
[NRiga] smallint NULL,
[DataElab] datetime NULL,
[TipoElab] nvarchar(255) NULL,
[Utente] nvarchar(100) NULL,
[Esito] nvarchar(255) NULL,
[Note] nvarchar(max) NULL,
[codCategoria] int NULL,
[DittaBusiness] nvarchar(12) NULL
)
GO
CREATE TABLE [DIFF_Schedulazione] (
[Id] int NOT NULL,
[Login] nvarchar(100) NULL,
[Password] nvarchar(500) NULL,
[DataIni] datetime NULL,
[DataFine] datetime NULL,
[DittaBF] nvarchar(15) NULL,
[OggettoBusiness] nvarchar(16) NULL,
[ElencoTipiDoc] nvarchar(1500) NULL,
[codIni] nvarchar(255) NULL,
[codFine] nvarchar(255) NULL,
[assMultipla] nvarchar(1) NULL,
CONSTRAINT [PK_DIFF_Schedulazione] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [DirittiDitta] (
[Ditta] nvarchar(15) NOT NULL,
[Tipo] nvarchar(1) NOT NULL,
[Codice] int NOT NULL,
[Lettura] nvarchar(1) NULL,
[Scrittura] nvarchar(1) NULL,
CONSTRAINT [PK_DirittiDitta] PRIMARY KEY ([Ditta], [Tipo], [Codice])
)
GO
CREATE TABLE [DirittiDitta_Temp] (
[instid] int NOT NULL,
[CodiceDitta] nvarchar(15) NOT NULL,
[Tipo] nvarchar(1) NOT NULL,
[Codice] int NOT NULL,
[DescrizioneDitta] nvarchar(200) NULL,
[DescrizioneOggetto] nvarchar(255) NULL,
[Lettura] nvarchar(1) NULL,
[Scrittura] nvarchar(1) NULL,
CONSTRAINT [PK_DirittiDitta_Temp] PRIMARY KEY ([instid], [CodiceDitta], [Tipo], [Codice])
)
GO
CREATE TABLE [DirittiGruppi] (
[CodGruppo] nvarchar(50) NOT NULL,
[Tipo] nvarchar(1) NOT NULL,
[Codice] int NOT NULL,
[Lettura] nvarchar(1) NULL,
[Scrittura] nvarchar(1) NULL,
[CopiaFile] nvarchar(1) NULL,
CONSTRAINT [PK_DirittiGruppi] PRIMARY KEY ([CodGruppo], [Tipo], [Codice])
)
GO
CREATE TABLE [DirittiGruppi_Temp] (
[instid] int NOT NULL,
[CodGruppo] nvarchar(50) NOT NULL,
[Tipo] nvarchar(1) NOT NULL,
[Codice] int NOT NULL,
[Descrizione] nvarchar(255) NULL,
[Lettura] nvarchar(1) NULL,
[Scrittura] nvarchar(1) NULL,
[CopiaFile] nvarchar(1) NULL,
CONSTRAINT [PK_DirittiGruppi_Temp] PRIMARY KEY ([instid], [CodGruppo], [Tipo], [Codice])
)
GO
CREATE TABLE [DirittiGruppiDitta] (
[CodiceDitta] nvarchar(15) NOT NULL,
[CodGruppo] nvarchar(50) NOT NULL,
[Lettura] nvarchar(1) NULL,
[Scrittura] nvarchar(1) NULL,
[ConservazioneSost] nvarchar(1) NULL,
CONSTRAINT [PK_DirittiGruppiDitta] PRIMARY KEY ([CodiceDitta], [CodGruppo])
)
GO
CREATE TABLE [DirittiGruppiDitta_Temp] (
[instid] int NOT NULL,
[CodiceDitta] nvarchar(15) NOT NULL,
[CodGruppo] nvarchar(50) NOT NULL,
[Descrizione] nvarchar(200) NULL,
[Lettura] nvarchar(1) NULL,
[Scrittura] nvarchar(1) NULL,
[ConservazioneSost] nvarchar(1) NULL,
CONSTRAINT [PK_DirittiGruppiDitta_Temp] PRIMARY KEY ([instid], [CodiceDitta], [CodGruppo])
)
GO
CREATE TABLE [Ditte] (
[Codice] nvarchar(15) NOT NULL,
[Descrizione] nvarchar(200) NULL,
CONSTRAINT [PK_Ditte] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [ElencoParametri] (
[IdParametro] int NOT NULL,
[DescrizioneParametro] nvarchar(100) NULL,
CONSTRAINT [PK_ElencoParametri] PRIMARY KEY ([IdParametro])
)
GO
CREATE TABLE [ElencoParametriValori] (
[IdParametriValori] int NOT NULL,
[Utente] nvarchar(50) NULL,
[Ditta] nvarchar(15) NULL,
[IdParametro] int NULL,
[ValoreParametro] nvarchar(250) NULL,
CONSTRAINT [PK_ElencoParametriValori] PRIMARY KEY ([IdParametriValori])
)
GO
CREATE TABLE [Fascicoli_Corpo] (
[CodFascicolo] int NOT NULL,
[CodiceDitta] nvarchar(15) NOT NULL,
[CodProspettiva] int NOT NULL,
[ChiaveProspettiva] int NOT NULL,
[DaFascicolazioneAutomatica] nvarchar(1) NULL,
CONSTRAINT [PK_Fascicoli_Corpo] PRIMARY KEY ([CodFascicolo], [CodiceDitta], [CodProspettiva], [ChiaveProspettiva])
)
GO
CREATE TABLE [Fascicoli_DirittiGruppi_Temp] (
[instid] int NOT NULL,
[CodGruppo] nvarchar(50) NOT NULL,
[CodFascicolo] int NOT NULL,
[Scrittura] nvarchar(1) NULL,
CONSTRAINT [PK_Fascicoli_DirittiGruppi_Temp] PRIMARY KEY ([instid], [CodGruppo], [CodFascicolo])
)
GO
CREATE TABLE [Fascicoli_Testa] (
[Codice] int NOT NULL,
[CodiceDitta] nvarchar(15) NULL,
[Descrizione] nvarchar(100) NULL,
[UtenteCreatore] nvarchar(50) NULL,
[Automatico] nvarchar(1) NULL,
[Temporaneo] nvarchar(1) NULL,
[DataApertura] datetime NULL,
[DataChiusura] datetime NULL,
[Note] nvarchar(500) NULL,
[Riferimento1] nvarchar(100) NULL,
[Riferimento2] nvarchar(100) NULL,
[Riferimento3] nvarchar(100) NULL,
[idWorkFlow] int NULL,
[Blocco] nvarchar(1) NULL,
[Completo] nvarchar(1) NULL,
CONSTRAINT [PK_Fascicoli_Testa] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [FE_CausalePagamento] (
[CodGestionale] nvarchar(10) NOT NULL,
[CodFE] nvarchar(2) NULL,
CONSTRAINT [PK_FE_CausalePagamento] PRIMARY KEY ([CodGestionale])
)
GO
CREATE TABLE [FE_CondizioniPagamento] (
[CodGestionale] nvarchar(10) NOT NULL,
[CodFE] nvarchar(4) NULL,
CONSTRAINT [PK_FE_CondizioniPagamento] PRIMARY KEY ([CodGestionale])
)
GO
CREATE TABLE [FE_Consolle] (
[ID_Record] int NOT NULL,
[CodiceCategoria] int NULL,
[ChiaveRecordCategoria] int NULL,
[CodiceDitta] nvarchar(15) NULL,
[CodiceDittaImprontaInformatica] nvarchar(20) NULL,
[StatoCodice] nvarchar(5) NULL,
[StatoSDI] nvarchar(5) NULL,
[StatoPA] nvarchar(5) NULL,
[NomeFileOriginale] nvarchar(200) NULL,
[IdSdi] nvarchar(12) NULL,
[DataInvioSdi] datetime NULL,
[DataPresaInCaricoPA] datetime NULL,
[U_MsgIdPec] nvarchar(100) NULL,
[DataGenerazioneXML] datetime NULL,
[Note] nvarchar(1000) NULL,
[DocData] datetime NULL,
[DocNum] nvarchar(100) NULL,
[DocTipo] nvarchar(100) NULL,
[DocCliente] nvarchar(100) NULL,
[DocClienteRagioneSociale] nvarchar(1000) NULL,
[DocSerie] nvarchar(3) NULL,
[LoginModStatoManuale] nvarchar(50) NULL,
[TipoArchiviazione] nvarchar(1) NULL,
[StatoDocEasy] nvarchar(256) NULL,
CONSTRAINT [PK_FE_Consolle] PRIMARY KEY ([ID_Record])
)
GO
CREATE TABLE [FE_Consolle_Notifiche] (
[Id_Notifica] int IDENTITY(1,1) NOT NULL,
[ID_Record] int NULL,
[CodiceCategoria] int NULL,
[ChiaveRecordCategoria] int NULL,
[Tipo] nvarchar(1) NULL,
[DataArrivoMail] datetime NULL,
[FileXml] nvarchar(max) NULL,
[TipoPec] smallint NULL,
[Oggetto] nvarchar(500) NULL,
[TipoSDI] smallint NULL,
[Errori] nvarchar(max) NULL,
[Descrizione] nvarchar(max) NULL,
[U_IdNotifica] nvarchar(100) NULL,
CONSTRAINT [PK_FE_Consolle_Notifiche] PRIMARY KEY ([Id_Notifica])
)
GO
CREATE TABLE [FE_DEC_CausalePagamento] (
[Codice] nvarchar(2) NOT NULL,
[Descrizione] nvarchar(500) NULL,
CONSTRAINT [PK_FE_DEC_CausalePagamento] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [FE_DEC_CondizioniPagamento] (
[Codice] nvarchar(4) NOT NULL,
[Descrizione] nvarchar(100) NULL,
CONSTRAINT [PK_FE_DEC_CondizioniPagamento] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [FE_DEC_ModalitaPagamento] (
[Codice] nvarchar(4) NOT NULL,
[Descrizione] nvarchar(100) NULL,
CONSTRAINT [PK_FE_DEC_ModalitaPagamento] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [FE_DEC_Natura] (
[Codice] nvarchar(2) NOT NULL,
[Descrizione] nvarchar(100) NULL,
CONSTRAINT [PK_FE_DEC_Natura] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [FE_DEC_RegimeFiscale] (
[Codice] nvarchar(1) NOT NULL,
[Descrizione] nvarchar(500) NULL,
CONSTRAINT [PK_FE_DEC_RegimeFiscale] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [FE_DEC_TipoCassa] (
[Codice] nvarchar(4) NOT NULL,
[Descrizione] nvarchar(100) NULL,
CONSTRAINT [PK_FE_DEC_TipoCassa] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [FE_DEC_TipoDocumento] (
[Codice] nvarchar(4) NOT NULL,
[Descrizione] nvarchar(100) NULL,
CONSTRAINT [PK_FE_DEC_TipoDocumento] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [FE_DEC_TipoRitenuta] (
[Codice] nvarchar(4) NOT NULL,
[Descrizione] nvarchar(100) NULL,
CONSTRAINT [PK_FE_DEC_TipoRitenuta] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [FE_ModalitaPagamento] (
[CodGestionale] nvarchar(10) NOT NULL,
[CodFE] nvarchar(4) NULL,
CONSTRAINT [PK_FE_ModalitaPagamento] PRIMARY KEY ([CodGestionale])
)
GO
CREATE TABLE [FE_Natura] (
[CodGestionale] nvarchar(10) NOT NULL,
[CodFE] nvarchar(2) NULL,
CONSTRAINT [PK_FE_Natura] PRIMARY KEY ([CodGestionale])
)
GO
CREATE TABLE [FE_Parametri] (
[DittaImprontaInf] nvarchar(20) NOT NULL,
[Tramisttente_IdPaese] nvarchar(2) NULL,
[Tramisttente_IdCodice] nvarchar(28) NULL,
[ProgressivoInvio] nvarchar(5) NULL,
[FormatoTrasmissione] nvarchar(5) NULL,
[Trasmittente_Telefono] nvarchar(12) NULL,
[Trasmittente_Email] nvarchar(256) NULL,
[Cedente_IdPaese] nvarchar(2) NULL,
[Cedente_IdCodice] nvarchar(28) NULL,
[Cedente_CodiceFiscale] nvarchar(16) NULL,
[Cedente_Denominazione] nvarchar(80) NULL,
[Cedente_Nome] nvarchar(60) NULL,
[Cedente_Cognome] nvarchar(60) NULL,
[Cedente_Titolo] nvarchar(10) NULL,
[Cedente_CodEori] nvarchar(17) NULL,
[Cedente_AlboProfessionale] nvarchar(60) NULL,
[Cedente_ProvinciaAlbo] nvarchar(2) NULL,
[Cedente_NumeroIscrizioneAlbo] nvarchar(80) NULL,
[Cedente_DataIscrizioneAlbo] datetime NULL,
[Cedente_RegimeFiscale] nvarchar(4) NULL,
[Cedente_Indirizzo] nvarchar(60) NULL,
[Cedente_NumeroCivico] nvarchar(8) NULL,
[Cedente_Cap] nvarchar(5) NULL,
[Cedente_Comune] nvarchar(60) NULL,
[Cedente_Provincia] nvarchar(2) NULL,
[Cedente_Nazione] nvarchar(2) NULL,
[Cedente_Organiz_Presente] bit NULL,
[Cedente_Organiz_Indirizzo] nvarchar(60) NULL,
[Cedente_Organiz_NumeroCivico] nvarchar(8) NULL,
[Cedente_Organiz_Cap] nvarchar(5) NULL,
[Cedente_Organiz_Comune] nvarchar(60) NULL,
[Cedente_Organiz_Provincia] nvarchar(2) NULL,
[Cedente_Organiz_Nazione] nvarchar(2) NULL,
[Cedente_Rea_Presente] bit NULL,
[Cedente_Rea_Ufficio] nvarchar(2) NULL,
[Cedente_Rea_Numero] nvarchar(20) NULL,
[Cedente_Rea_Capitale] decimal(18,2) NULL,
[Cedente_Rea_SocioUnico] nvarchar(2) NULL,
[Cedente_Rea_StatoLiquidazione] nvarchar(2) NULL,
[Cedente_Contatti_Presente] bit NULL,
[Cedente_Contatti_Telefono] nvarchar(12) NULL,
[Cedente_Contatti_Fax] nvarchar(12) NULL,
[Cedente_Contatti_Email] nvarchar(256) NULL,
[Cedente_RifAmministrazione] nvarchar(20) NULL,
[Rappresent_Presente] bit NULL,
[Rappresent_IdPaese] nvarchar(2) NULL,
[Rappresent_IdCodice] nvarchar(28) NULL,
[Rappresent_CodiceFiscale] nvarchar(16) NULL,
[Rappresent_Denominazione] nvarchar(80) NULL,
[Rappresent_Nome] nvarchar(60) NULL,
[Rappresent_Cognome] nvarchar(60) NULL,
[Rappresent_Titolo] nvarchar(10) NULL,
[Rappresent_CodEori] nvarchar(17) NULL,
[Terzo_Presente] bit NULL,
[Terzo_IdPaese] nvarchar(2) NULL,
[Terzo_IdCodice] nvarchar(28) NULL,
[Terzo_CodiceFiscale] nvarchar(16) NULL,
[Terzo_Denominazione] nvarchar(80) NULL,
[Terzo_Nome] nvarchar(60) NULL,
[Terzo_Cognome] nvarchar(60) NULL,
[Terzo_Titolo] nvarchar(10) NULL,
[Terzo_CodEori] nvarchar(17) NULL,
[indirizzoPecSdi] nvarchar(256) NULL,
[userNamePec] nvarchar(256) NULL,
[passwordPec] nvarchar(50) NULL,
[portaPec] nvarchar(256) NULL,
[smtpServer] nvarchar(256) NULL,
[indirizzoMittente] nvarchar(256) NULL,
[maxDimInBytes] int NULL,
[imapAddress] nvarchar(256) NULL,
[imapPort] nvarchar(256) NULL,
[mailbox] nvarchar(256) NULL,
[nomeXMLAllegatoCertificazione] nvarchar(256) NULL,
[NumeroGiorniRecuperoEmail] int NULL,
[ProtSMTP] int NULL,
[dominioDocEasy] nvarchar(256) NULL,
[userDocEasy] nvarchar(256) NULL,
[passwordDocEasy] nvarchar(256) NULL,
[CartellaPadre] nvarchar(50) NULL,
[IdTipoCartella] nvarchar(50) NULL,
[testoPreavvisoIsNonConsegna] nvarchar(250) NULL,
CONSTRAINT [PK_FE_Parametri] PRIMARY KEY ([DittaImprontaInf])
)
GO
CREATE TABLE [FE_Stati] (
[codice] nvarchar(5) NOT NULL,
[descr] nvarchar(100) NULL,
[order] int NULL,
[IsSdi] nvarchar(1) NULL,
[IsPa] nvarchar(1) NULL,
[CodiceSdi] nvarchar(5) NULL,
[CodicePA] nvarchar(5) NULL,
CONSTRAINT [PK_FE_Stati] PRIMARY KEY ([codice])
)
GO
CREATE TABLE [FE_TipoCassa] (
[CodGestionale] nvarchar(10) NOT NULL,
[CodFE] nvarchar(4) NULL,
CONSTRAINT [PK_FE_TipoCassa] PRIMARY KEY ([CodGestionale])
)
GO
CREATE TABLE [FE_TipoDocumento] (
[CodGestionale] nvarchar(10) NOT NULL,
[CodFE] nvarchar(4) NULL,
[CodiceCategoria] int NULL,
[NumCampoDocData] int NULL,
[NumCampoDocNum] int NULL,
[NumCampoDocTipo] int NULL,
[NumCampoDocCliente] int NULL,
[NumCampoDocClienteRagioneSociale] int NULL,
[NumCampoDocSerie] int NULL,
[idCartellaDocEasy] nvarchar(500) NULL,
CONSTRAINT [PK_FE_TipoDocumento] PRIMARY KEY ([CodGestionale])
)
GO
CREATE TABLE [FE_TipoRitenuta] (
[CodGestionale] nvarchar(10) NOT NULL,
[CodFE] nvarchar(4) NULL,
CONSTRAINT [PK_FE_TipoRitenuta] PRIMARY KEY ([CodGestionale])
)
GO
CREATE TABLE [FormatiFogli] (
[Descrizione] nvarchar(30) NOT NULL,
[Top_mm] float NULL,
[Left_mm] float NULL,
[Height_mm] float NULL,
[Width_mm] float NULL,
[ValoreCapabilityTwain] nvarchar(30) NULL,
CONSTRAINT [PK_FormatiFogli] PRIMARY KEY ([Descrizione])
)
GO
CREATE TABLE [Gruppi_Anagrafe] (
[CodGruppo] nvarchar(50) NOT NULL,
[DescrizioneEstesa] nvarchar(255) NULL,
[flagAmministratore] nvarchar(1) NULL,
CONSTRAINT [PK_Gruppi_Anagrafe] PRIMARY KEY ([CodGruppo])
)
GO
CREATE TABLE [Gruppi_AssociazioneUtenti] (
[CodGruppo] nvarchar(50) NOT NULL,
[Utente] nvarchar(50) NOT NULL,
CONSTRAINT [PK_Gruppi_AssociazioneUtenti] PRIMARY KEY ([CodGruppo], [Utente])
)
GO
CREATE TABLE [HH_Parametri_GetDoc] (
[Id] int IDENTITY(1,1) NOT NULL,
[NomeTabDDTEmessi] nvarchar(255) NULL,
[CampoCodClienteDDTEm] nvarchar(255) NULL,
[CampoDataDDTEm] nvarchar(255) NULL,
[CampoAnnoDDTEm] nvarchar(255) NULL,
[CampoSerieDDTEm] nvarchar(255) NULL,
[CampoNumeroDDTEm] nvarchar(255) NULL,
[CartellaBaseLavoro] nvarchar(255) NULL,
[CodiceCategoria] int NULL,
[GiorniEstrazioneDocumenti] int NULL,
CONSTRAINT [PK_HH_Parametri_GetDoc] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [HH_Parametri_Weltario] (
[Id] int NOT NULL,
[CodCategoriaSchedeMatricola] int NULL,
[NomeCampoBarcodeSchedeMatr] nvarchar(400) NULL,
CONSTRAINT [PK_HH_Parametri_Weltario] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [InserimentoCampiExtra_Temp] (
[instid] int NOT NULL,
[NumCampo] int NOT NULL,
[Posizione] int NULL,
[Nome] nvarchar(98) NULL,
[Tipo] nvarchar(1) NULL,
[Lunghezza] smallint NULL,
[ValDefault] nvarchar(4000) NULL,
[Obbligatorio] nvarchar(1) NULL,
[Univoco] nvarchar(1) NULL,
CONSTRAINT [PK_InserimentoCampiExtra_Temp] PRIMARY KEY ([instid], [NumCampo])
)
GO
CREATE TABLE [JalneRel_GetDoc] (
[CodCliente] int NOT NULL,
CONSTRAINT [PK_JalneRel_GetDoc] PRIMARY KEY ([CodCliente])
)
GO
CREATE TABLE [KEY_DatiLicenza] (
[Id] int NOT NULL,
[RagSocCliente] nvarchar(200) NULL,
[RagSocRivenditore] nvarchar(200) NULL,
[PartIvaCliente] nvarchar(11) NULL,
[PartIvaRivenditore] nvarchar(11) NULL,
[ComuneCliente] nvarchar(50) NULL,
[ComuneRivenditore] nvarchar(50) NULL,
[ProvCliente] nvarchar(2) NULL,
[ProvRivenditore] nvarchar(2) NULL,
[VersioneProgramma] nvarchar(16) NULL,
[DataScadenza] nvarchar(10) NULL,
[CodiceControllo] nvarchar(64) NULL,
CONSTRAINT [PK_KEY_DatiLicenza] PRIMARY KEY ([Id])
)
GO
CREATE TABLE [KEY_ModuliAcquistati] (
[Id] int NOT NULL,
[NomeModulo] nvarchar(8) NOT NULL,
[UtentiAcquistati] int NULL,
CONSTRAINT [PK_KEY_ModuliAcquistati] PRIMARY KEY ([Id], [NomeModulo])
)
GO
CREATE TABLE [KEY_ModuliAttivati] (
[Id] int NOT NULL,
[NomeModulo] nvarchar(8) NOT NULL,
[IdMacchina] nvarchar(64) NOT NULL,
[NomeMacchina] nvarchar(64) NOT NULL,
[DataAttivazione] datetime NULL,
CONSTRAINT [PK_KEY_ModuliAttivati] PRIMARY KEY ([Id], [NomeModulo], [IdMacchina], [NomeMacchina])
)
GO
CREATE TABLE [Metadato] (
[Nome] nvarchar(100) NOT NULL,
[Tipo] nvarchar(1) NULL,
[Descrizione] nvarchar(200) NULL,
[Lunghezza] int NULL,
CONSTRAINT [PK_Metadato] PRIMARY KEY ([Nome])
)
GO
CREATE TABLE [MultiFile_Associazione] (
[IdAssociazione] int NOT NULL,
[CodiceCategoria] int NULL,
[CodCampoCategoria] int NULL,
[CodiceDittaCategoria] nvarchar(15) NULL,
[CodiceTabBase] int NULL,
[CodiceDittaTabBase] nvarchar(15) NULL,
[ValoreKeyTabBase] nvarchar(max) NULL,
CONSTRAINT [PK_MultiFile_Associazione] PRIMARY KEY ([IdAssociazione])
)
GO
CREATE TABLE [MultiFile_CategoriaTabBase] (
[CodiceCategoria] int NOT NULL,
[CodiceTabBase] int NOT NULL,
[ordine] int NULL,
CONSTRAINT [PK_MultiFile_CategoriaTabBase] PRIMARY KEY ([CodiceCategoria], [CodiceTabBase])
)
GO
CREATE TABLE [MultiFile_ViewCampiTabBase] (
[CodiceCategoria] int NOT NULL,
[CodiceTabBase] int NOT NULL,
[CodCampo] int NOT NULL,
CONSTRAINT [PK_MultiFile_ViewCampiTabBase] PRIMARY KEY ([CodiceCategoria], [CodiceTabBase], [CodCampo])
)
GO
CREATE TABLE [Parametri] (
[id] int NOT NULL,
[Versione] float NULL,
[instid] int NULL,
[IdRicercaEstesa] int NULL,
[CartellaAppoggioBackupDb] nvarchar(255) NULL,
[DestinazioneBackup] nvarchar(128) NULL,
[MessaggioAvvenutaIndicizzazione] nvarchar(1) NULL,
[PathBaseFileIndicizzati] nvarchar(170) NULL,
[MessaggioIndicizzazioneNonRiuscita] nvarchar(1) NULL,
[Fascicoli_VisibilitaDefault] nvarchar(1) NULL,
[MaxFileIndicizzatiSuCartella] int NULL,
[ComprimiFileInArchiviazione] nvarchar(1) NULL,
[SogliaCompressione] int NULL,
[MessaggioCompressioneNonRiuscita] nvarchar(1) NULL,
[FiltroAutomaticoInRicercaInCategoria] nvarchar(1) NULL,
[RicercaAutomaticamenteFascicoli] nvarchar(1) NULL,
[ValidazioneUtentiBusiness] nvarchar(1) NULL,
[CartellaAggiornamenti] nvarchar(255) NULL,
[AggiornamentiAutomatici] nvarchar(1) NULL,
[TopGriglia] int NULL,
[SmtpHost] nvarchar(255) NULL,
[SmtpPassword] nvarchar(255) NULL,
[SmtpUserName] nvarchar(255) NULL,
[SmtpPorta] nvarchar(255) NULL,
[CancellaRevisioni] int NULL,
[CancellaRevisioniBatch] int NULL,
[BloccaModificheRevisioni] nvarchar(1) NULL,
[SmtpEmailFrom] nvarchar(255) NULL,
[CodGruppoRicerca] nvarchar(50) NULL,
[VisualizzaTutteCategorieInRicerca] nvarchar(1) NULL,
[ChiudiFormRicerca] nvarchar(1) NULL,
[ControllaValidazioneXml] nvarchar(1) NULL,
[AbilitaModicheStatoFE] nvarchar(1) NULL,
[NumeroGiorniRecuperoEmail] int NULL,
[idCategoriaNotifiche] int NULL,
[idCategorieAllegati] int NULL,
[CodGruppoSuperWF] nvarchar(50) NULL,
[AbilitaActiveDirectory] nvarchar(1) NULL,
[urlWsDocEasy] nvarchar(255) NULL,
[AggiornaStatoDocEasyAutomatico] nvarchar(1) NULL,
CONSTRAINT [PK_Parametri] PRIMARY KEY ([id])
)
GO
CREATE TABLE [Progressivi] (
[Tipologia] nvarchar(2) NOT NULL,
[Codice] int NOT NULL,
[Progressivo] int NULL,
CONSTRAINT [PK_Progressivi] PRIMARY KEY ([Tipologia], [Codice])
)
GO
CREATE TABLE [Recent] (
[Utente] nvarchar(100) NOT NULL,
[Codice] nvarchar(100) NOT NULL,
[Valore] nvarchar(100) NULL,
CONSTRAINT [PK_Recent] PRIMARY KEY ([Utente], [Codice])
)
GO
CREATE TABLE [RecentLayout] (
[Utente] nvarchar(50) NOT NULL,
[Ditta] nvarchar(15) NOT NULL,
[Identificatico] nvarchar(255) NOT NULL,
[LayoutStr] nvarchar(max) NULL,
CONSTRAINT [PK_RecentLayout] PRIMARY KEY ([Utente], [Ditta], [Identificatico])
)
GO
CREATE TABLE [RecentPerMacchina] (
[Codice] int NOT NULL,
[Valore] nvarchar(50) NULL,
[Macchina] nvarchar(50) NULL,
CONSTRAINT [PK_RecentPerMacchina] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [RecentPerUtente] (
[Codice] int NOT NULL,
[Valore] nvarchar(50) NULL,
[Utente] nvarchar(50) NULL,
CONSTRAINT [PK_RecentPerUtente] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [RegolaNomeFile] (
[CodCategoria] int NOT NULL,
[Progressivo] int NOT NULL,
[Utilizzo] nvarchar(4) NULL,
[Valore] nvarchar(200) NULL,
[NumCampo] int NULL,
[Lunghezza] int NULL,
CONSTRAINT [PK_RegolaNomeFile] PRIMARY KEY ([CodCategoria], [Progressivo])
)
GO
CREATE TABLE [RicercaDettaglio] (
[IdProgressivo] int NOT NULL,
[IdTestataRicerca] int NOT NULL,
[Tipo] nvarchar(1) NULL,
[NomeMetadato] nvarchar(100) NULL,
[ElencoCategorie] nvarchar(max) NULL,
[NomeCampoSistema] nvarchar(max) NULL,
[Operatore] nvarchar(50) NULL,
[ValoreRicerca1] nvarchar(250) NULL,
[ValoreRicerca2] nvarchar(250) NULL,
CONSTRAINT [PK_RicercaDettaglio] PRIMARY KEY ([IdProgressivo], [IdTestataRicerca])
)
GO
CREATE TABLE [RicercaTestata] (
[IdTestataRicerca] int NOT NULL,
[Descrizione] nvarchar(250) NULL,
[TipoQuery] nvarchar(3) NULL,
[CodificaQuery] nvarchar(max) NULL,
[VisualizzaRevisioni] nvarchar(1) NULL,
CONSTRAINT [PK_RicercaTestata] PRIMARY KEY ([IdTestataRicerca])
)
GO
CREATE TABLE [StrutturaProspettive] (
[CodScheda] int NOT NULL,
[NumCampo] int NOT NULL,
[Posizione] int NULL,
[CodTabella] int NULL,
[CodCampo] int NULL,
[CodGruppo] int NULL,
[Nome] nvarchar(400) NULL,
[Tipo] nvarchar(1) NULL,
[Lunghezza] smallint NULL,
[ChiavePrimaria] nvarchar(1) NULL,
[ValDefault] nvarchar(4000) NULL,
[CampoAggiuntivo] nvarchar(1) NULL,
[Descrizione] nvarchar(255) NULL,
[Univoco] nvarchar(1) NULL,
[Obbligatorio] nvarchar(1) NULL,
[Visibile] nvarchar(1) NULL,
[CampoDiSistema] nvarchar(1) NULL,
[Metadato] nvarchar(100) NULL,
[NascondiAdUtente] nvarchar(1) NULL,
CONSTRAINT [PK_StrutturaProspettive] PRIMARY KEY ([CodScheda], [NumCampo])
)
GO
CREATE TABLE [Tabelle] (
[Codice] int NOT NULL,
[Descrizione] nvarchar(100) NULL,
[CaricamentoAutomaticoDatiInCategorie] nvarchar(1) NULL,
[Generale] nvarchar(1) NULL,
[Schedulazione] nvarchar(1) NULL,
[CodiceOggettoBus] nvarchar(16) NULL,
CONSTRAINT [PK_Tabelle] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [TestataProspettiva] (
[Codice] int NOT NULL,
[Descrizione] nvarchar(255) NULL,
[CartellaCorrente] int NULL,
[ProgressivoFile] int NULL,
[Versioning] nvarchar(1) NULL,
CONSTRAINT [PK_TestataProspettiva] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [TipiFileGestiti] (
[CodGruppo] nvarchar(50) NOT NULL,
[Estensione] nvarchar(10) NOT NULL,
[Descrizione] nvarchar(100) NULL,
CONSTRAINT [PK_TipiFileGestiti] PRIMARY KEY ([CodGruppo], [Estensione])
)
GO
CREATE TABLE [UtenteVisibilita] (
[Progressivo] int IDENTITY(1,1) NOT NULL,
[CodCategoria] int NULL,
[CodCampo] int NULL,
[CodUtente] nvarchar(50) NULL,
[ValoreAttributo] nvarchar(200) NULL,
[CodDitta] nvarchar(15) NULL,
[Lettura] nvarchar(1) NULL,
[Scrittura] nvarchar(1) NULL,
[CopiaFile] nvarchar(1) NULL,
[CodGruppo] nvarchar(50) NULL,
[Operatore] nvarchar(10) NULL,
[ValoreAttributo2] nvarchar(200) NULL,
[Ordinamento] smallint NULL,
CONSTRAINT [PK_UtenteVisibilita] PRIMARY KEY ([Progressivo])
)
GO
CREATE TABLE [Utenti] (
[Login] nvarchar(50) NOT NULL,
[Password] nvarchar(500) NULL,
[CartellaSorgente] nvarchar(255) NULL,
[CartellaScollegati] nvarchar(220) NULL,
[CartellaReindicizzati] nvarchar(220) NULL,
[CartellaModificati] nvarchar(220) NULL,
[AttivoWeb] nvarchar(1) NULL,
[Barcode_CartellaBase] nvarchar(220) NULL,
[Barcode_CartellaInputSpezzamento] nvarchar(220) NULL,
[Barcode_CartellaInputArchDiretta] nvarchar(220) NULL,
CONSTRAINT [PK_Utenti] PRIMARY KEY ([Login])
)
GO
CREATE TABLE [WF_Attivita] (
[IdAttivitaWorkFlow] int NOT NULL,
[IdAttivitaWorkFlowPadre] int NULL,
[CodiceDitta] nvarchar(15) NULL,
[wmt_Codice] int NULL,
[codiceFascicolo] int NULL,
[wmc_codice] int NULL,
[dataCreazione] datetime NULL,
[dataPrevistaChiusura] datetime NULL,
[dataChiusura] datetime NULL,
[CodGruppoInCarico] nvarchar(50) NULL,
[UtenteChiusura] nvarchar(50) NULL,
[UtenteApertura] nvarchar(50) NULL,
[Stato] nvarchar(1) NULL,
[NotePerRespinta] nvarchar(max) NULL,
[NoteUtente] nvarchar(max) NULL,
[wmc_CodicePadre] int NULL,
CONSTRAINT [PK_WF_Attivita] PRIMARY KEY ([IdAttivitaWorkFlow])
)
GO
CREATE TABLE [WF_Attivita_Gruppi] (
[wmc_codice] int NOT NULL,
[CodGruppo] nvarchar(50) NOT NULL,
[Permesso] nvarchar(1) NULL,
CONSTRAINT [PK_WF_Attivita_Gruppi] PRIMARY KEY ([wmc_codice], [CodGruppo])
)
GO
CREATE TABLE [WF_Email] (
[wfe_CodiceEmail] nvarchar(10) NOT NULL,
[Testo] nvarchar(255) NULL,
[Corpo] nvarchar(max) NULL,
CONSTRAINT [PK_WF_Email] PRIMARY KEY ([wfe_CodiceEmail])
)
GO
CREATE TABLE [WF_Mod_Corpo] (
[wmc_codice] int NOT NULL,
[wmc_nRiga] int NULL,
[wmc_CodiceWmt] int NULL,
[wmc_nome] nvarchar(80) NULL,
[wmc_descrAtt] nvarchar(1000) NULL,
[wmc_email] nvarchar(500) NULL,
[wmc_CodGruppo] nvarchar(50) NULL,
[wmc_flgChiusura] nvarchar(1) NULL,
[wmc_flgDocuFull] nvarchar(1) NULL,
[wmc_ggStima] int NULL,
[wmc_padreId] int NULL,
[wmc_flgCancPrevTask] nvarchar(1) NULL,
[wmc_flgAbiliNote] nvarchar(1) NULL,
[wmc_CodiceEmail] nvarchar(10) NULL,
[wmc_flgDistattivo] nvarchar(1) NULL,
CONSTRAINT [PK_WF_Mod_Corpo] PRIMARY KEY ([wmc_codice])
)
GO
CREATE TABLE [WF_Mod_Corpo_Categorie] (
[wmg_flgObblig] nvarchar(1) NULL,
[wmg_codiceTp] int NOT NULL,
[wmg_codiceWmc] int NOT NULL,
CONSTRAINT [PK_WF_Mod_Corpo_Categorie] PRIMARY KEY ([wmg_codiceTp], [wmg_codiceWmc])
)
GO
CREATE TABLE [WF_Mod_Testa] (
[wmt_Codice] int NOT NULL,
[wmt_Descrizione] nvarchar(50) NULL,
[wmt_flgBloccoFascCat] nvarchar(1) NULL,
[wmt_flgBloccoDoc] nvarchar(1) NULL,
[wmt_flgAbiliAttPers] nvarchar(1) NULL,
CONSTRAINT [PK_WF_Mod_Testa] PRIMARY KEY ([wmt_Codice])
)
GO
CREATE TABLE [WF_Mod_Testa_Categorie] (
[wmp_CodiceWmt] int NOT NULL,
[wmp_CodiceTp] int NOT NULL,
[wmp_flgObblig] nvarchar(1) NULL,
CONSTRAINT [PK_WF_Mod_Testa_Categorie] PRIMARY KEY ([wmp_CodiceWmt], [wmp_CodiceTp])
)
GO
CREATE TABLE [XMLGest_LinkOggettiCategorie_Corpo] (
[CodOggetto] nvarchar(16) NOT NULL,
[CodTipoDocumento] nvarchar(5) NOT NULL,
[CodCategoria] int NOT NULL,
[CodCampoCategoria] int NOT NULL,
[TagXml] nvarchar(20) NULL,
CONSTRAINT [PK_XMLGest_LinkOggettiCategorie_Corpo] PRIMARY KEY ([CodOggetto], [CodTipoDocumento], [CodCategoria], [CodCampoCategoria])
)
GO
CREATE TABLE [XMLGest_LinkOggettiCategorie_Testa] (
[CodOggetto] nvarchar(16) NOT NULL,
[CodTipoDocumento] nvarchar(5) NOT NULL,
[CodCategoria] int NOT NULL,
[ArchiviazioneAutomatica] nvarchar(1) NULL,
CONSTRAINT [PK_XMLGest_LinkOggettiCategorie_Testa] PRIMARY KEY ([CodOggetto], [CodTipoDocumento], [CodCategoria])
)
GO
CREATE TABLE [XMLGest_MappaturaTagFiltri_CampiCategorie] (
[CodCategoria] int NOT NULL,
[CodCampoCategoria] int NOT NULL,
[TagXml] nvarchar(20) NULL,
CONSTRAINT [PK_XMLGest_MappaturaTagFiltri_CampiCategorie] PRIMARY KEY ([CodCategoria], [CodCampoCategoria])
)
GO
CREATE TABLE [XMLGest_MappaturaTagFiltri_Categorie] (
[CodCategoria] int NOT NULL,
CONSTRAINT [PK_XMLGest_MappaturaTagFiltri_Categorie] PRIMARY KEY ([CodCategoria])
)
GO
CREATE TABLE [XMLGest_Oggetti] (
[Codice] nvarchar(16) NOT NULL,
[Descrizione] nvarchar(100) NULL,
[AmmetteArchAuto] nvarchar(1) NULL,
CONSTRAINT [PK_XMLGest_Oggetti] PRIMARY KEY ([Codice])
)
GO
CREATE TABLE [XMLGest_TipiDocumento] (
[CodiceOggetto] nvarchar(16) NOT NULL,
[CodTipoDocumento] nvarchar(5) NOT NULL,
[DescrizioneTipoDocumento] nvarchar(50) NULL,
CONSTRAINT [PK_XMLGest_TipiDocumento] PRIMARY KEY ([CodiceOggetto], [CodTipoDocumento])
)
GO
-- Settings row id 0 (read by DB.EntityDinamica with Parametri.GetByPk(0), updated by the installer
-- on id 0). Database version compared by ClsFramework.IsVersionedatabaseCorretta with the program's
-- (6.1.0 = 60100, ClsFramework.Versione_Double); other values are the defaults of DB.Parametri, with
-- automatic updates off since no updates folder is set (ClsParametri.ValidaDati).
INSERT INTO [Parametri] ([id], [Versione], [instid], [IdRicercaEstesa], [CartellaAppoggioBackupDb], [DestinazioneBackup], [MessaggioAvvenutaIndicizzazione], [PathBaseFileIndicizzati], [MessaggioIndicizzazioneNonRiuscita], [Fascicoli_VisibilitaDefault], [MaxFileIndicizzatiSuCartella], [ComprimiFileInArchiviazione], [SogliaCompressione], [MessaggioCompressioneNonRiuscita], [FiltroAutomaticoInRicercaInCategoria], [RicercaAutomaticamenteFascicoli], [ValidazioneUtentiBusiness], [CartellaAggiornamenti], [AggiornamentiAutomatici], [TopGriglia], [CancellaRevisioni], [BloccaModificheRevisioni], [AbilitaActiveDirectory], [AggiornaStatoDocEasyAutomatico])
VALUES (0, 60100, 0, 0, '', '', 'S', '', 'S', 'S', 1000, 'N', 10240, 'N', 'S', 'S', 'S', '', 'N', 100, 1, 'S', 'N', 'S')
GO
-- Archive settings row id 0 (updated by the installer on id 0, read by ClsASFDParametri.GetRecordParametri),
-- as ClsASFDParametri.Insert writes a new one: flags "N" but ControlloValiditaCertificatoFirmaDigitale "S"
-- (not copied by ClsASFDParametri, so DB.ASFD_Parametri's default), no folders and no lot group.
INSERT INTO [ASFD_Parametri] ([id], [ControlloValiditaCertificatoFirmaDigitale], [VerificaCRL], [RichiediTimestamp], [ProgrNumericiDaUno], [ServizioArchiviazioneSostitutiva], [CreazioneXmlPostelInChiusuraLotti])
VALUES (0, 'S', 'N', 'N', 'N', 'N', 'N')
GO
-- Counters read before they are written: one row per type with Codice 0
-- (DB.Progressivi.TrovaProgressivo, TestataProspettiva.GetProgressivo, ClsProgressivo.GetMinValueBN).
INSERT INTO [Progressivi] ([Tipologia], [Codice], [Progressivo]) VALUES ('C', 0, 0)
GO
INSERT INTO [Progressivi] ([Tipologia], [Codice], [Progressivo]) VALUES ('T', 0, 0)
GO
INSERT INTO [Progressivi] ([Tipologia], [Codice], [Progressivo]) VALUES ('F', 0, 0)
GO
INSERT INTO [Progressivi] ([Tipologia], [Codice], [Progressivo]) VALUES ('B', 0, 0)
GO
INSERT INTO [Progressivi] ([Tipologia], [Codice], [Progressivo]) VALUES ('L', 0, 0)
GO
INSERT INTO [Progressivi] ([Tipologia], [Codice], [Progressivo]) VALUES ('BN', 0, 0)
GO
-- Generic barcode counter and barcode settings, row id 1 (DB.Barcode_Parametri defaults).
INSERT INTO [Barcode_Parametri] ([id], [PercentualeTolleranza], [ProgressivoBarcodeGenerico], [CodCategoriaArchiviazioneBarcodeGenerici], [GestisciBarcodeSpecifici], [GestisciBarcodeGenerici], [UtilizzaSerieTreCaratteri])
VALUES (1, 100, 0, 0, 'S', 'N', 'N')
GO
-- Default company.
INSERT INTO [Ditte] ([Codice], [Descrizione]) VALUES ('DEFAULT', 'DEFAULT')
GO
-- Administrator login with empty password, stored as ClsCrypt.GetPasswordEncrypt writes it
-- (a 5-character prefix followed by the encoded password, here empty).
INSERT INTO [Utenti] ([Login], [Password], [CartellaSorgente], [CartellaScollegati], [CartellaReindicizzati], [CartellaModificati], [AttivoWeb], [Barcode_CartellaBase], [Barcode_CartellaInputSpezzamento], [Barcode_CartellaInputArchDiretta])
VALUES ('Admin', 'R#k8Y', '', '', '', '', 'N', '', '', '')
GO
-- Administrators group (flagAmministratore = S) with the administrator in it.
INSERT INTO [Gruppi_Anagrafe] ([CodGruppo], [DescrizioneEstesa], [flagAmministratore]) VALUES ('ADMIN', 'Amministratori', 'S')
GO
INSERT INTO [Gruppi_AssociazioneUtenti] ([CodGruppo], [Utente]) VALUES ('ADMIN', 'Admin')
GO
