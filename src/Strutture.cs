/*
 * Record with required Struttura, Luogo and Indirizzo strings and optional address, capacity, web
 * and note fields. It also holds two flags, eight flat contact slots, and the related Locali rows
 * in Localis.
 */
using System.Collections.Generic;

namespace TalbeDor.Server.EF.Models;

public partial class Strutture
{
    public int IdStruttura { get; set; }

    public string Struttura { get; set; } = null!;

    public string Luogo { get; set; } = null!;

    public string Indirizzo { get; set; } = null!;

    public string Cap { get; set; }

    public string Provincia { get; set; }

    public string Regione { get; set; }

    /// <summary>
    /// Nullable, so an unknown Capienza reads as null, which is not the same as 0.
    /// </summary>
    public int? Capienza { get; set; }

    public string Telefono { get; set; }

    public string Fax { get; set; }

    public string HomePage { get; set; }

    public string WebPianta { get; set; }

    public string IndicazioniLogistiche { get; set; }

    public string DescrizioneAccessi { get; set; }

    public string CmpCodeStruttura { get; set; }

    public string CodiceStrutturaSiae { get; set; }

    public string NoteStruttura { get; set; }

    public bool Fisso { get; set; }

    public bool StampaStruttura { get; set; }

    /// <summary>
    /// Starts the first of eight identical five-field slots (Dcontatto, Contatto, Dtel, Tel,
    /// Email), numbered 1 to 8. Because they are flat properties, a ninth slot needs five new
    /// properties and columns, not a new list entry.
    /// </summary>
    public string Dcontatto1 { get; set; }

    public string Contatto1 { get; set; }

    public string Dtel1 { get; set; }

    public string Tel1 { get; set; }

    public string Email1 { get; set; }

    public string Dcontatto2 { get; set; }

    public string Contatto2 { get; set; }

    public string Dtel2 { get; set; }

    public string Tel2 { get; set; }

    public string Email2 { get; set; }

    public string Dcontatto3 { get; set; }

    public string Contatto3 { get; set; }

    public string Dtel3 { get; set; }

    public string Tel3 { get; set; }

    public string Email3 { get; set; }

    public string Dcontatto4 { get; set; }

    public string Contatto4 { get; set; }

    public string Dtel4 { get; set; }

    public string Tel4 { get; set; }

    public string Email4 { get; set; }

    public string Dcontatto5 { get; set; }

    public string Contatto5 { get; set; }

    public string Dtel5 { get; set; }

    public string Tel5 { get; set; }

    public string Email5 { get; set; }

    public string Dcontatto6 { get; set; }

    public string Contatto6 { get; set; }

    public string Dtel6 { get; set; }

    public string Tel6 { get; set; }

    public string Email6 { get; set; }

    public string Dcontatto7 { get; set; }

    public string Contatto7 { get; set; }

    public string Dtel7 { get; set; }

    public string Tel7 { get; set; }

    public string Email7 { get; set; }

    public string Dcontatto8 { get; set; }

    public string Contatto8 { get; set; }

    public string Dtel8 { get; set; }

    public string Tel8 { get; set; }

    public string Email8 { get; set; }

    /// <summary>
    /// Virtual, so EF Core can put a lazy-loading proxy in its place when proxies are enabled. It
    /// starts as an empty List, so code can add to a new instance without a null check.
    /// </summary>
    public virtual ICollection<Locali> Localis { get; set; } = new List<Locali>();
}
