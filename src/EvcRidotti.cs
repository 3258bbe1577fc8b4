/*
 * Holds one reduced-price variant for an event date and price list as an Entity Framework model.
 * It carries decimal price components, sale and availability flags, a validity window and tax
 * amounts, and it reaches its EvcListini row through a required navigation.
 */
using System;
namespace TalbeDor.Server.EF.Models;

public partial class EvcRidotti
{
    public int IdEvento { get; set; }

    public int IdDataEvento { get; set; }

    public int IdListino { get; set; }

    public int IdRidotto { get; set; }

    public long Idridotti { get; set; }

    /// <summary>
    /// The null! initializer only silences the compiler's nullable warning. The value stays null
    /// until it is assigned or loaded, so a new instance must have it set before it is saved.
    /// </summary>
    public string DescrizioneRidotto { get; set; } = null!;

    public decimal RprezzoBigliettoSiae { get; set; }

    public decimal RdirittiOrganizzatore { get; set; }

    public decimal RprevenditaBo { get; set; }

    public decimal RprevenditaPuntoVendita { get; set; }

    public string TipoBiglietto { get; set; } = null!;

    public int ScortaMinima { get; set; }

    public bool PostoNumerato { get; set; }

    public string Conversione { get; set; } = null!;

    public bool Rimborsabile { get; set; }

    public bool Esaurito { get; set; }

    public bool Sospeso { get; set; }

    public bool Omaggio { get; set; }

    public bool Internet { get; set; }

    public bool Overbooking { get; set; }

    /// <summary>
    /// Both validity bounds are non-nullable DateTime, so an unset bound defaults to
    /// DateTime.MinValue rather than null.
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

    public string? NoteRidotto { get; set; }

    public DateTime DataOraInserimento { get; set; }

    public bool Riservato { get; set; }

    public string? RiservatoPer { get; set; }

    public string? RiservatoTipo { get; set; }

    public string? NomeFileMascheraAnagrafica { get; set; }

    public string? ExtendedInfoXml { get; set; }

    public virtual EvcListini EvcListini { get; set; } = null!;
}
