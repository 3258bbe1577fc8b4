-- The database views behind the View* sets of TalbeDorDbContext. Run each GO-separated part once
-- on a database whose tables exist (IRelationalDatabaseCreator.CreateTables()).
CREATE VIEW [ViewElencoMappeFlashAttive] AS
SELECT [e].[Artista], [e].[Struttura], [e].[Luogo], [e].[Locale], [e].[CmpCodeLocale], [e].[CodiceLocale], [e].[SwfStruttura], [e].[Organizzatore], [d].[DataOraEvento]
FROM [EvcEventi] AS [e]
INNER JOIN [EvcDateEvento] AS [d] ON [d].[IdEvento] = [e].[IdEvento]
WHERE [d].[Conferma] = CAST(1 AS bit)
GO
CREATE VIEW [ViewEvcDateEventoSmall] AS
SELECT [d].[IdEvento], [d].[IdDataEvento], [d].[DataOraEvento], [e].[Artista], [e].[Struttura], [e].[Luogo], [e].[Locale], [e].[Cforganizzatore], [e].[Organizzatore], [e].[DescrizioneEvento], [e].[Rassegna], [e].[Abbonamento], [e].[CodiceAbbonamento]
FROM [EvcDateEvento] AS [d]
INNER JOIN [EvcEventi] AS [e] ON [e].[IdEvento] = [d].[IdEvento]
GO
CREATE VIEW [ViewEvcEventiDiscovery] AS
SELECT CAST(CASE WHEN [t].[TotalePosti] > 0 THEN 100 * [t].[TotalePostiLiberi] / [t].[TotalePosti] END AS int) AS [PercentualePostiDisponibili],
    CAST([t].[TotalePostiLiberi] AS int) AS [TotalePostiLiberi], CAST([t].[TotalePosti] AS int) AS [TotalePosti],
    [e].[Artista], [e].[Struttura], [e].[Luogo], [e].[Locale], [e].[Organizzatore], [e].[DescrizioneEvento], [e].[DataChiusura], [e].[Rassegna], [e].[Genere], [e].[IdEvento], [e].[Autore],
    [s].[Indirizzo], [s].[Cap], [s].[Provincia], [s].[Regione], [e].[Conferma], [e].[UltimaData], [e].[PrimaData]
FROM [EvcEventi] AS [e]
LEFT JOIN (
    SELECT [IdEvento], SUM([TotalePosti]) AS [TotalePosti], SUM([TotalePostiLiberi]) AS [TotalePostiLiberi]
    FROM [EvcDateEvento]
    GROUP BY [IdEvento]
) AS [t] ON [t].[IdEvento] = [e].[IdEvento]
LEFT JOIN [Strutture] AS [s] ON [s].[Struttura] = [e].[Struttura]
GO
CREATE VIEW [ViewFisEmissioniGroupByOrdine] AS
SELECT [c].[RiferimentoOrdineClient], CAST(SUM([f].[ValoreMovimento]) AS decimal(18,2)) AS [ImportoBiglietti], CAST(COUNT(*) AS int) AS [NumeroBiglietti]
FROM [FisEmissioni] AS [f]
INNER JOIN [WrkConnessioni] AS [c] ON [c].[IdConnessione] = [f].[IdConnessione]
GROUP BY [c].[RiferimentoOrdineClient]
GO
CREATE VIEW [ViewNts100PrenotazioneDisponibilitaTotaleEventiConfermati] AS
SELECT [e].[IdEvento], CAST(CASE WHEN [t].[TotalePosti] > 0 THEN 100 * [t].[TotalePostiLiberi] / [t].[TotalePosti] END AS int) AS [PercentualePostiDisponibili],
    CAST([t].[TotalePostiLiberi] AS int) AS [TotalePostiLiberi], CAST([t].[TotalePosti] AS int) AS [TotalePosti]
FROM [EvcEventi] AS [e]
LEFT JOIN (
    SELECT [IdEvento], SUM([TotalePosti]) AS [TotalePosti], SUM([TotalePostiLiberi]) AS [TotalePostiLiberi]
    FROM [EvcDateEvento]
    GROUP BY [IdEvento]
) AS [t] ON [t].[IdEvento] = [e].[IdEvento]
WHERE [e].[Conferma] = CAST(1 AS bit)
GO
CREATE VIEW [ViewNts100PrenotazioneEventiFuturi] AS
SELECT CAST(CASE WHEN [t].[TotalePosti] > 0 THEN 100 * [t].[TotalePostiLiberi] / [t].[TotalePosti] END AS int) AS [PercentualePostiDisponibili],
    CAST([t].[TotalePostiLiberi] AS int) AS [TotalePostiLiberi], CAST([t].[TotalePosti] AS int) AS [TotalePosti],
    [e].[Artista], [e].[Struttura], [e].[Luogo], [e].[Locale], [e].[Organizzatore], [e].[DescrizioneEvento], [e].[Conferma], [e].[DataChiusura], [e].[Rassegna], [e].[Genere], [e].[IdEvento],
    [e].[Gestore], [e].[NoteRete], [e].[UrlEvento], [e].[TipoTassazione], [e].[Incidenza], [e].[MultiGenere], [e].[TipoGenere], [e].[IncidenzaGenere], [e].[ProduttoreCinema],
    [e].[Autore], [e].[Esecutore], [e].[Nazionalita], [e].[SwfStruttura], [e].[CmpCodeLocale]
FROM [EvcEventi] AS [e]
INNER JOIN (
    SELECT [IdEvento], SUM([TotalePosti]) AS [TotalePosti], SUM([TotalePostiLiberi]) AS [TotalePostiLiberi]
    FROM [EvcDateEvento]
    WHERE [DataOraEvento] >= GETDATE()
    GROUP BY [IdEvento]
) AS [t] ON [t].[IdEvento] = [e].[IdEvento]
GO
CREATE VIEW [ViewReportAnagraficheBigliettiPerData] AS
SELECT [e].[Artista], [e].[Struttura], [e].[Luogo], [e].[IdEvento], [e].[Locale], [d].[DataOraEvento], CAST(SUM([f].[QtaPrelievo]) AS bigint) AS [PostiFiscalizzati], [f].[Nome], [f].[Cognome]
FROM [FisEmissioni] AS [f]
INNER JOIN [EvcDateEvento] AS [d] ON [d].[IdEvento] = [f].[IdEvento] AND [d].[IdDataEvento] = [f].[IdDataEvento]
INNER JOIN [EvcEventi] AS [e] ON [e].[IdEvento] = [d].[IdEvento]
GROUP BY [e].[Artista], [e].[Struttura], [e].[Luogo], [e].[IdEvento], [e].[Locale], [d].[IdDataEvento], [d].[DataOraEvento], [f].[Nome], [f].[Cognome]
GO
CREATE VIEW [ViewReportVenditePerDataEvento] AS
SELECT [e].[Artista], [e].[Struttura], [e].[Luogo], [e].[IdEvento], [e].[Locale], [d].[DataOraEvento], CAST(SUM([f].[QtaPrelievo]) AS int) AS [PostiFiscalizzati]
FROM [EvcDateEvento] AS [d]
INNER JOIN [EvcEventi] AS [e] ON [e].[IdEvento] = [d].[IdEvento]
LEFT JOIN [FisEmissioni] AS [f] ON [f].[IdEvento] = [d].[IdEvento] AND [f].[IdDataEvento] = [d].[IdDataEvento]
GROUP BY [e].[Artista], [e].[Struttura], [e].[Luogo], [e].[IdEvento], [e].[Locale], [d].[IdDataEvento], [d].[DataOraEvento]
GO
CREATE VIEW [ViewSvcPartizionamentoEvento] AS
SELECT [b].[IdEvento], [b].[IdDataEvento], [m].[CodPartizionamento], [p].[Descrizione], CAST(SUM([b].[PostiL]) AS int) AS [PostiL], CAST(SUM([b].[TotalePosti]) AS int) AS [TotalePosti], [p].[Codice],
    MIN([b].[DataOraInizioValidita]) AS [DataOraInizioValidita], MAX([b].[DataOraFineValidita]) AS [DataOraFineValidita]
FROM [SvcPartizionamentoMappa] AS [m]
INNER JOIN [SvcPartizione] AS [p] ON [p].[IdpartizionamentoMappa] = [m].[IdpartizionamentoMappa]
INNER JOIN [SvcPartizioneBlocco] AS [pb] ON [pb].[Idpartizione] = [p].[Idpartizione]
INNER JOIN [EvcEventi] AS [e] ON [e].[CmpCodeLocale] = [m].[CmpCodeLocale]
INNER JOIN [EvcBlocchi] AS [b] ON [b].[IdEvento] = [e].[IdEvento] AND [b].[IdBlocco] = [pb].[IdBlocco]
GROUP BY [b].[IdEvento], [b].[IdDataEvento], [m].[CodPartizionamento], [p].[Idpartizione], [p].[Descrizione], [p].[Codice]
GO
