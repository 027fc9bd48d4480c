// Nomi precedenti delle classi di accesso ai dati: TnetSql, TnetConvert e TnetSqlCommandCollection
// sono le classi globali BranotorSql, BranotorConvert e BranotorSqlCommandCollection di questo progetto.
global using TnetSql = BranotorSql;
global using TnetConvert = BranotorConvert;
global using TnetSqlCommandCollection = BranotorSqlCommandCollection;
