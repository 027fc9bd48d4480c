-- script2.sql, run by ServerInstaller.eseguiScriptDb after script1.sql, with the same replacements
-- (one batch, no GO): the users' barcode folder on the company's share.
UPDATE [dbo].[Utenti] SET [Barcode_CartellaBase] = '\\GISFILE-TEST\gisfiledocs_{SIGLADASOSTITUIRE}\sorgenti'
