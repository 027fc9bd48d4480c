-- Template database TOREPLACE of the server installer (ServerInstaller), second part: run after
-- "004_GestoreFramework/Crea database BusinessFile6_1_0.SQL" on a database named TOREPLACE, which is
-- then backed up to TOREPLACE.bak. It holds what the installer renames or updates and the creation
-- script lacks: the template company TOREPLACE (impostaDittaDb) and the three base tables of print
-- types. The rows with id 0 of Parametri and ASFD_Parametri that impostaCartelleCondiviseDb updates come
-- from the creation script.
CREATE TABLE [T_TIPO STAMPE DI PAGHE] (
[Codice] nvarchar(15) NOT NULL,
[CodiceDitta] nvarchar(15) NOT NULL,
[Descrizione] nvarchar(100) NULL,
CONSTRAINT [PK_T_TIPO STAMPE DI PAGHE] PRIMARY KEY ([Codice], [CodiceDitta])
)
GO
CREATE TABLE [T_TIPO STAMPE DI CONTABILITA] (
[Codice] nvarchar(15) NOT NULL,
[CodiceDitta] nvarchar(15) NOT NULL,
[Descrizione] nvarchar(100) NULL,
CONSTRAINT [PK_T_TIPO STAMPE DI CONTABILITA] PRIMARY KEY ([Codice], [CodiceDitta])
)
GO
CREATE TABLE [T_TIPO STAMPE DI REDDITI] (
[Codice] nvarchar(15) NOT NULL,
[CodiceDitta] nvarchar(15) NOT NULL,
[Descrizione] nvarchar(100) NULL,
CONSTRAINT [PK_T_TIPO STAMPE DI REDDITI] PRIMARY KEY ([Codice], [CodiceDitta])
)
GO
INSERT INTO [T_TIPO STAMPE DI PAGHE] ([Codice], [CodiceDitta], [Descrizione]) VALUES ('CEDOLINI', 'TOREPLACE', 'Cedolini')
GO
INSERT INTO [T_TIPO STAMPE DI CONTABILITA] ([Codice], [CodiceDitta], [Descrizione]) VALUES ('REGIVA', 'TOREPLACE', 'Registri IVA')
GO
INSERT INTO [T_TIPO STAMPE DI REDDITI] ([Codice], [CodiceDitta], [Descrizione]) VALUES ('UNICO', 'TOREPLACE', 'Modello Unico')
GO
-- The template company, its group (with the administrator in it) and the group's rights on it.
INSERT INTO [Ditte] ([Codice], [Descrizione]) VALUES ('TOREPLACE', 'TOREPLACE')
GO
INSERT INTO [Gruppi_Anagrafe] ([CodGruppo], [DescrizioneEstesa], [flagAmministratore]) VALUES ('TOREPLACE', 'TOREPLACE', 'N')
GO
INSERT INTO [Gruppi_AssociazioneUtenti] ([CodGruppo], [Utente]) VALUES ('TOREPLACE', 'Admin')
GO
INSERT INTO [DirittiGruppiDitta] ([CodiceDitta], [CodGruppo], [Lettura], [Scrittura], [ConservazioneSost]) VALUES ('TOREPLACE', 'TOREPLACE', 'S', 'S', 'N')
GO
INSERT INTO [DirittiGruppi] ([CodGruppo], [Tipo], [Codice], [Lettura], [Scrittura], [CopiaFile]) VALUES ('TOREPLACE', 'C', 0, 'S', 'S', 'S')
GO
INSERT INTO [DirittiDitta] ([Ditta], [Tipo], [Codice], [Lettura], [Scrittura]) VALUES ('TOREPLACE', 'C', 0, 'S', 'S')
GO
INSERT INTO [TipiFileGestiti] ([CodGruppo], [Estensione], [Descrizione]) VALUES ('TOREPLACE', 'pdf', 'Documento PDF')
GO
