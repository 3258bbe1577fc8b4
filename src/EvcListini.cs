/*
 * Defines a price list for one event date: ticket price parts, presale and VAT amounts, up to
 * three extra services, a validity window, print settings and sale flags. It is keyed by IdEvento,
 * IdDataEvento and IdListino plus the long Idlistini, hangs off a non-nullable EvcDateEvento, and
 * holds reductions and per-sector links. All money fields are decimal.
 */
using System;
using System.Collections.Generic;

namespace TalbeDor.Server.EF.Models;
public class EvcListini
{
    public int IdEvento { get; set; }
    public int IdDataEvento { get; set; }
    public int IdListino { get; set; }
    public long Idlistini { get; set; }
    public string DescrizioneTipo { get; set; } = null!;
    public string? NoteListinoPerStampa { get; set; }
    /// <summary>
    /// Each amount is stored on its own and none is summed here, so any total, such as
    /// CorrispettivoLordo plus Prevendita, is computed by the caller.
    /// </summary>
    public decimal PrezzoBigliettoSiae { get; set; }
    public decimal DirittiOrganizzatore { get; set; }
    public decimal PrevenditaBo { get; set; }
    public decimal PrevenditaPuntoVendita { get; set; }
    public string TipoBiglietto { get; set; } = null!;
    public int ScortaMinima { get; set; }
    public bool PostoNumerato { get; set; }
    public string? Conversione { get; set; }
    public bool Rimborsabile { get; set; }
    public bool Esaurito { get; set; }
    public bool Sospeso { get; set; }
    public bool Omaggio { get; set; }
    public bool Internet { get; set; }
    /// <summary>
    /// Overbooking is a flag beside MaxOverbooking and OverP, and nothing here checks OverP against
    /// MaxOverbooking.
    /// </summary>
    public bool Overbooking { get; set; }
    public int MaxOverbooking { get; set; }
    public int OverP { get; set; }
    /// <summary>
    /// Both validity bounds are non-nullable DateTime, so an unset window reads DateTime.MinValue
    /// at each end.
    /// </summary>
    public DateTime DataOraInizioValidita { get; set; }
    public DateTime DataOraFineValidita { get; set; }
    public string TipoTitolo { get; set; } = null!;
    public decimal CorrispettivoLordo { get; set; }
    public decimal Prevendita { get; set; }
    public decimal Ivacorrispettivo { get; set; }
    public decimal Ivaprevendita { get; set; }
    public decimal ImportoFigurativo { get; set; }
    public decimal Ivafigurativa { get; set; }
    /// <summary>
    /// The three service slots each repeat a code, a description and an amount; their strings
    /// default through null! and read null until assigned, even for a slot not in use.
    /// </summary>
    public string CodicePrestazione1 { get; set; } = null!;
    public string DescrizionePrestazione1 { get; set; } = null!;
    public decimal ImportoPrestazione1 { get; set; }
    public string CodicePrestazione2 { get; set; } = null!;
    public string DescrizionePrestazione2 { get; set; } = null!;
    public decimal ImportoPrestazione2 { get; set; }
    public string CodicePrestazione3 { get; set; } = null!;
    public string DescrizionePrestazione3 { get; set; } = null!;
    public decimal ImportoPrestazione3 { get; set; }
    public string PrintTarget { get; set; } = null!;
    public string PrintLayout { get; set; } = null!;
    public DateTime DataOraInserimento { get; set; }
    public bool Riservato { get; set; }
    public string? RiservatoPer { get; set; }
    public string? RiservatoTipo { get; set; }
    public string? NomeFileMascheraAnagrafica { get; set; }
    public string? ExtendedInfoXml { get; set; }

    /// <summary>
    /// Declared non-nullable with a null! default, so it reads null until set or loaded.
    /// </summary>
    public virtual EvcDateEvento EvcDateEvento { get; set; } = null!;

    public virtual ICollection<EvcRidotti> EvcRidottis { get; set; } = new List<EvcRidotti>();

    public virtual ICollection<EvcSettoriPerListino> EvcSettoriPerListinos { get; set; } = new List<EvcSettoriPerListino>();
}
