/*
 * Records one issued ticket or subscription as a flat row. It keeps ids alongside copied text and
 * amounts for the event, venue, organiser, price list, seat, holder and fiscal data, so the values
 * are stored in the row itself. Only EvcDateEvento is kept as a navigation. Price parts appear
 * twice, as base fields and as a set ending in R. Tax splits, up to three extra service charges,
 * and cancellation and print timestamps sit beside them.
 */
using System;
namespace TalbeDor.Server.EF.Models;

public partial class FisEmissioni
{
    public int IdEmissione { get; set; }

    public int? IdConnessione { get; set; }

    public string? IdSessione { get; set; }

    public int? IdEvento { get; set; }

    public int? IdDataEvento { get; set; }

    public string Causale { get; set; } = null!;

    public string? Annullamento { get; set; }

    public DateTime? DataOraAnnullamento { get; set; }

    public int QtaPrelievo { get; set; }

    /// <summary>
    /// The issue date and time sit in separate fields. DataEmissione is required while OraEmissione
    /// is nullable, so a reader combining them must handle a missing time.
    /// </summary>
    public DateTime DataEmissione { get; set; }

    public DateTime? OraEmissione { get; set; }

    public string? NumVoucher { get; set; }

    public string? NumAbbonamento { get; set; }

    public string? NumBiglietto { get; set; }

    public int? IdAgenzia { get; set; }

    public string? AgenziaPrelievo { get; set; }

    public int IdTerminale { get; set; }

    public int? IdPratica { get; set; }

    public int? IdOrganizzatore { get; set; }

    public string? Cforganizzatore { get; set; }

    public string? CforganizzatoreAbb { get; set; }

    public string? Organizzatore { get; set; }

    public string Artista { get; set; } = null!;

    public string Struttura { get; set; } = null!;

    public string? Luogo { get; set; }

    public string? Locale { get; set; }

    public string CodiceLocale { get; set; } = null!;

    public string? TipoGenere { get; set; }

    public string? DescTipoGenere { get; set; }

    /// <summary>
    /// DataEvento is a DateTime? but OraEvento is a string, so this model does not parse or
    /// validate the event time.
    /// </summary>
    public DateTime? DataEvento { get; set; }

    public string? OraEvento { get; set; }

    public string? NotaEventoPerStampa { get; set; }

    public bool Abbonamento { get; set; }

    public string? TestoAbbonamento { get; set; }

    public string? CodiceAbbonamento { get; set; }

    public int? ProgressivoAbb { get; set; }

    public DateTime? Validita { get; set; }

    public string? Turno { get; set; }

    public int? QuantitaEventiAbilitati { get; set; }

    public int? QuantitaEventiEntrate { get; set; }

    public bool Ridotto { get; set; }

    public int? IdListino { get; set; }

    public int? IdRidotto { get; set; }

    public string DescrizioneListino { get; set; } = null!;

    public string? DescrizioneRidottoOmaggio { get; set; }

    /// <summary>
    /// Amounts here are decimal, while Prelievi stores the same-named fields as double?. Copying
    /// between the two needs an explicit conversion and a choice for null values.
    /// </summary>
    public decimal PrezzoBigliettoSiae { get; set; }

    public decimal DirittiOrganizzatore { get; set; }

    public decimal PrevenditaBo { get; set; }

    public decimal PrevenditaPuntoVendita { get; set; }

    /// <summary>
    /// The fields ending in R (or r) mirror the four base price components above as a second set.
    /// Nothing in this class ties either set to the Ridotto flag.
    /// </summary>
    public decimal PrezzoBigliettoSiaer { get; set; }

    public decimal DirittiOrganizzatoreR { get; set; }

    public decimal PrevenditaBor { get; set; }

    public decimal PrevenditaPuntoVenditaR { get; set; }

    public decimal ValoreMovimento { get; set; }

    public string TipoBiglietto { get; set; } = null!;

    public bool PostoNumerato { get; set; }

    public string TipoTitolo { get; set; } = null!;

    public decimal CorrispettivoLordo { get; set; }

    public decimal Prevendita { get; set; }

    public decimal Ivacorrispettivo { get; set; }

    public decimal Ivaprevendita { get; set; }

    public decimal ImportoFigurativo { get; set; }

    public decimal Ivafigurativa { get; set; }

    public string? Ivapreassolta { get; set; }

    public string? DescIvapreassolta { get; set; }

    /// <summary>
    /// Three fixed slots of code, description and amount hold extra services. The amounts are
    /// non-nullable, so an unused slot still carries a value, which is 0 by default.
    /// </summary>
    public string? CodicePrestazione1 { get; set; }

    public string? DescrizionePrestazione1 { get; set; }

    public decimal ImportoPrestazione1 { get; set; }

    public string? CodicePrestazione2 { get; set; }

    public string? DescrizionePrestazione2 { get; set; }

    public decimal ImportoPrestazione2 { get; set; }

    public string? CodicePrestazione3 { get; set; }

    public string? DescrizionePrestazione3 { get; set; }

    public decimal ImportoPrestazione3 { get; set; }

    public string ModalitaIncasso { get; set; } = null!;

    public string? Certificato { get; set; }

    /// <summary>
    /// The accounting date and time are separate nullable fields, like the issue pair above.
    /// </summary>
    public DateTime? DataContabilizzazione { get; set; }

    public DateTime? OraContabilizzazione { get; set; }

    public bool Flag { get; set; }

    public string? TipoTassazione { get; set; }

    public string? ImponibileIntrattenimenti { get; set; }

    public string? CausaleRidotto { get; set; }

    public string? PreStampa { get; set; }

    public string? CausaleAnnullamento { get; set; }

    public string? CartaOriginaleAnnullato { get; set; }

    public string? SigilloOriginaleAn { get; set; }

    public string? NumProgOriginaleAn { get; set; }

    public string? Genere { get; set; }

    public string? IncassiComplementari { get; set; }

    public string? CodiceOrdine { get; set; }

    public int? IdSettore { get; set; }

    public string Settore { get; set; } = null!;

    public int? ProgressivoSettore { get; set; }

    public int? IdBlocco { get; set; }

    public string DesBlocco { get; set; } = null!;

    public string? Fila { get; set; }

    public string? Posto { get; set; }

    public string? Nome { get; set; }

    public string? Cognome { get; set; }

    public string? Telefono { get; set; }

    public string? Citta { get; set; }

    public string? Note { get; set; }

    public string CartaAttivazione { get; set; } = null!;

    public string? SigilloFiscale { get; set; }

    /// <summary>
    /// NumeroProgressivo and CartaAttivazione are required strings while SigilloFiscale is
    /// nullable. As far as this model is concerned, a row can therefore be saved before a seal is
    /// present.
    /// </summary>
    public string NumeroProgressivo { get; set; } = null!;

    public DateTime? DataOraFiscalizzazione { get; set; }

    public DateTime? DataOraStampa { get; set; }

    public string? ContatoreValoreInBianco { get; set; }

    public string? PrintTarget { get; set; }

    public string? PrintLayout { get; set; }

    public DateTime? DataOraIngresso { get; set; }

    /// <summary>
    /// These repeat the card, seal and progressive number fields with an Abb suffix, all nullable,
    /// for rows that need a second set.
    /// </summary>
    public string? CartaAttivazioneAbb { get; set; }

    public string? SigilloFiscaleAbb { get; set; }

    public string? NumeroProgressivoAbb { get; set; }

    public virtual EvcDateEvento EvcDateEvento { get; set; } = null!;
}
