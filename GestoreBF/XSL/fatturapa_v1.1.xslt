<?xml version="1.0" encoding="utf-8"?>
<!-- Visualizzazione in HTML della fattura elettronica scritta da GestoreBF.FatturaElettronica.
     La radice si riconosce dal nome locale, gli elementi figli non sono qualificati. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>

  <xsl:template match="/">
    <html>
      <head>
        <title>Fattura elettronica</title>
        <style>
          body { font-family: Arial, sans-serif; font-size: 10pt; }
          table { border-collapse: collapse; margin-bottom: 12px; }
          th, td { border: 1px solid #999; padding: 2px 6px; text-align: left; }
          th { background: #ddd; }
        </style>
      </head>
      <body>
        <xsl:apply-templates select="*[local-name()='FatturaElettronica']"/>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="*[local-name()='FatturaElettronica']">
    <h2>Fattura elettronica versione <xsl:value-of select="@versione"/></h2>
    <xsl:apply-templates select="FatturaElettronicaHeader"/>
    <xsl:apply-templates select="FatturaElettronicaBody"/>
  </xsl:template>

  <xsl:template match="FatturaElettronicaHeader">
    <xsl:for-each select="DatiTrasmissione">
      <p>Trasmittente <xsl:value-of select="IdTrasmittente/IdPaese"/><xsl:value-of select="IdTrasmittente/IdCodice"/>,
        progressivo <xsl:value-of select="ProgressivoInvio"/>, formato <xsl:value-of select="FormatoTrasmissione"/>,
        destinatario <xsl:value-of select="CodiceDestinatario"/></p>
    </xsl:for-each>
    <table>
      <tr><th>Cedente / prestatore</th><th>Cessionario / committente</th></tr>
      <tr>
        <td><xsl:apply-templates select="CedentePrestatore"/></td>
        <td><xsl:apply-templates select="CessionarioCommittente"/></td>
      </tr>
    </table>
  </xsl:template>

  <xsl:template match="CedentePrestatore | CessionarioCommittente">
    <xsl:for-each select="DatiAnagrafici">
      <b><xsl:value-of select="Anagrafica/Denominazione"/><xsl:value-of select="Anagrafica/Nome"/><xsl:text> </xsl:text><xsl:value-of select="Anagrafica/Cognome"/></b><br/>
      <xsl:if test="IdFiscaleIVA">Partita IVA: <xsl:value-of select="IdFiscaleIVA/IdPaese"/><xsl:value-of select="IdFiscaleIVA/IdCodice"/><br/></xsl:if>
      <xsl:if test="CodiceFiscale">Codice fiscale: <xsl:value-of select="CodiceFiscale"/><br/></xsl:if>
      <xsl:if test="RegimeFiscale">Regime fiscale: <xsl:value-of select="RegimeFiscale"/><br/></xsl:if>
    </xsl:for-each>
    <xsl:for-each select="Sede">
      <xsl:value-of select="Indirizzo"/><xsl:text> </xsl:text><xsl:value-of select="NumeroCivico"/>,
      <xsl:value-of select="CAP"/><xsl:text> </xsl:text><xsl:value-of select="Comune"/>
      <xsl:if test="Provincia"> (<xsl:value-of select="Provincia"/>)</xsl:if><xsl:text> </xsl:text><xsl:value-of select="Nazione"/>
    </xsl:for-each>
  </xsl:template>

  <xsl:template match="FatturaElettronicaBody">
    <xsl:for-each select="DatiGenerali/DatiGeneraliDocumento">
      <h3>Documento <xsl:value-of select="TipoDocumento"/> n. <xsl:value-of select="Numero"/> del <xsl:value-of select="Data"/></h3>
      <p>Divisa <xsl:value-of select="Divisa"/>
        <xsl:if test="ImportoTotaleDocumento">, totale documento <xsl:value-of select="ImportoTotaleDocumento"/></xsl:if></p>
      <xsl:for-each select="Causale"><p><xsl:value-of select="."/></p></xsl:for-each>
    </xsl:for-each>
    <table>
      <tr><th>N.</th><th>Descrizione</th><th>Quantità</th><th>UM</th><th>Prezzo unitario</th><th>Prezzo totale</th><th>IVA %</th><th>Natura</th></tr>
      <xsl:for-each select="DatiBeniServizi/DettaglioLinee">
        <tr>
          <td><xsl:value-of select="NumeroLinea"/></td>
          <td><xsl:value-of select="Descrizione"/></td>
          <td><xsl:value-of select="Quantita"/></td>
          <td><xsl:value-of select="UnitaMisura"/></td>
          <td><xsl:value-of select="PrezzoUnitario"/></td>
          <td><xsl:value-of select="PrezzoTotale"/></td>
          <td><xsl:value-of select="AliquotaIVA"/></td>
          <td><xsl:value-of select="Natura"/></td>
        </tr>
      </xsl:for-each>
    </table>
    <table>
      <tr><th>IVA %</th><th>Natura</th><th>Imponibile</th><th>Imposta</th><th>Esigibilità</th></tr>
      <xsl:for-each select="DatiBeniServizi/DatiRiepilogo">
        <tr>
          <td><xsl:value-of select="AliquotaIVA"/></td>
          <td><xsl:value-of select="Natura"/></td>
          <td><xsl:value-of select="ImponibileImporto"/></td>
          <td><xsl:value-of select="Imposta"/></td>
          <td><xsl:value-of select="EsigibilitaIVA"/></td>
        </tr>
      </xsl:for-each>
    </table>
    <xsl:if test="DatiPagamento">
      <table>
        <tr><th>Condizioni</th><th>Modalità</th><th>Scadenza</th><th>Importo</th><th>IBAN</th></tr>
        <xsl:for-each select="DatiPagamento/DettaglioPagamento">
          <tr>
            <td><xsl:value-of select="../CondizioniPagamento"/></td>
            <td><xsl:value-of select="ModalitaPagamento"/></td>
            <td><xsl:value-of select="DataScadenzaPagamento"/></td>
            <td><xsl:value-of select="ImportoPagamento"/></td>
            <td><xsl:value-of select="IBAN"/></td>
          </tr>
        </xsl:for-each>
      </table>
    </xsl:if>
    <xsl:for-each select="Allegati">
      <p>Allegato: <xsl:value-of select="NomeAttachment"/><xsl:text> </xsl:text><xsl:value-of select="DescrizioneAttachment"/></p>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
