/*
 * Records a ticket operation with a quantity for a price list of an event date. It copies event,
 * venue, price, seat, holder and fiscal fields into the row in much the same shape as
 * FisEmissioni, and adds expiry, overbooking and client IP fields. Amounts are double? here rather
 * than decimal, and EvcDateEvento is the only navigation.
 */
using System;
namespace TalbeDor.Server.EF.Models;

public partial class Prelievi
{
    public int IdEvento { get; set; }

    public int IdDataEvento { get; set; }

    public int IdListino { get; set; }

    public int IdPrelievo { get; set; }

    public int? IdConnessione { get; set; }

    public string? IdSessione { get; set; }

    public string Causale { get; set; } = null!;

    public string? Annullamento { get; set; }

    /// <summary>
    /// Scadenza is an optional date with a separate ScadenzaLegataEvento flag. The model does not
    /// link the two, so code reading the expiry has to check both.
    /// </summary>
    public DateTime? Scadenza { get; set; }

    public bool ScadenzaLegataEvento { get; set; }

    /// <summary>
    /// QtaPrelievo is a plain int with no range guard in this class, so zero or negative quantities
    /// are not rejected here.
    /// </summary>
    public int QtaPrelievo { get; set; }

    public DateTime DataPrelievo { get; set; }

    public DateTime? OraPrelievo { get; set; }

    public string? NumVoucher { get; set; }

    public string? NumBiglietto { get; set; }

    public int? IdAgenzia { get; set; }

    public string? AgenziaPrelievo { get; set; }

    public int IdTerminale { get; set; }

    public int? IdPratica { get; set; }

    public bool OverBooking { get; set; }

    public string Artista { get; set; } = null!;

    public string Struttura { get; set; } = null!;

    public string? Luogo { get; set; }

    public string? Locale { get; set; }

    public string CodiceLocale { get; set; } = null!;

    public string? TipoGenere { get; set; }

    public DateTime? DataEvento { get; set; }

    public string? OraEvento { get; set; }

    public bool Ridotto { get; set; }

    public int? IdRidotto { get; set; }

    public string DescrizioneListino { get; set; } = null!;

    public string? DescrizioneRidottoOmaggio { get; set; }

    /// <summary>
    /// Each price field is double?, so null is distinct from 0, and sums over these fields must
    /// treat null explicitly. Copying a value into FisEmissioni's decimal fields needs a
    /// conversion, for example (decimal)(p.PrezzoBigliettoSiae ?? 0), which turns null into 0m.
    /// </summary>
    public double? PrezzoBigliettoSiae { get; set; }

    public double? DirittiOrganizzatore { get; set; }

    public double? PrevenditaBo { get; set; }

    public double? PrevenditaPuntoVendita { get; set; }

    public double? PrezzoBigliettoSiaer { get; set; }

    public double? DirittiOrganizzatoreR { get; set; }

    public double? PrevenditaBor { get; set; }

    public double? PrevenditaPuntoVenditaR { get; set; }

    public double? ValoreMovimento { get; set; }

    public string TipoBiglietto { get; set; } = null!;

    public bool PostoNumerato { get; set; }

    public string TipoTitolo { get; set; } = null!;

    public double? CorrispettivoLordo { get; set; }

    public double? Prevendita { get; set; }

    public double? Ivacorrispettivo { get; set; }

    public double? Ivaprevendita { get; set; }

    public double? ImportoFigurativo { get; set; }

    public double? Ivafigurativa { get; set; }

    public string? Ivapreassolta { get; set; }

    /// <summary>
    /// These are the same three fixed service slots as in FisEmissioni, but here the amounts are
    /// nullable, so an empty slot can hold null instead of 0.
    /// </summary>
    public string? CodicePrestazione1 { get; set; }

    public string? DescrizionePrestazione1 { get; set; }

    public double? ImportoPrestazione1 { get; set; }

    public string? CodicePrestazione2 { get; set; }

    public string? DescrizionePrestazione2 { get; set; }

    public double? ImportoPrestazione2 { get; set; }

    public string? CodicePrestazione3 { get; set; }

    public string? DescrizionePrestazione3 { get; set; }

    public double? ImportoPrestazione3 { get; set; }

    public int? IdOrganizzatore { get; set; }

    public string? Cforganizzatore { get; set; }

    public string ModalitaIncasso { get; set; } = null!;

    public string? Certificato { get; set; }

    /// <summary>
    /// The fiscalisation date and time are kept as two nullable DateTime fields, which the reader
    /// must combine.
    /// </summary>
    public DateTime? DataFiscalizzazione { get; set; }

    public DateTime? OraFiscalizzazione { get; set; }

    public bool Flag { get; set; }

    public string? TipoTassazione { get; set; }

    public string? ImponibileIntrattenimenti { get; set; }

    public string? CausaleRidotto { get; set; }

    public string? Prestampa { get; set; }

    /// <summary>
    /// OriginaleAnnullato is a single string here, where FisEmissioni keeps three fields whose
    /// names begin with Carta, Sigillo and NumProg.
    /// </summary>
    public string? OriginaleAnnullato { get; set; }

    public string? Genere { get; set; }

    public string? IncassiComplementari { get; set; }

    public string? CodiceOrdine { get; set; }

    public int? IdSettore { get; set; }

    public int? IdBlocco { get; set; }

    public string DesBlocco { get; set; } = null!;

    public string Settore { get; set; } = null!;

    public string? Fila { get; set; }

    public string? Posto { get; set; }

    public string? Nome { get; set; }

    public string? Cognome { get; set; }

    public string? Telefono { get; set; }

    public string? Note { get; set; }

    /// <summary>
    /// IpClient is a required string, so it must be set on each new row.
    /// </summary>
    public string IpClient { get; set; } = null!;

    public virtual EvcDateEvento EvcDateEvento { get; set; } = null!;
}
