-- script1.sql, run by ServerInstaller.eseguiScriptDb on the new company database after replacing
-- GISFILE-TEST with the server address and {SIGLADASOSTITUIRE} with the sigla (one batch, no GO):
-- the update folder of the installation on the company's share.
UPDATE [dbo].[Parametri] SET [CartellaAggiornamenti] = '\\GISFILE-TEST\gisfiledocs_{SIGLADASOSTITUIRE}\aggiornamenti' WHERE [Id] = 0
