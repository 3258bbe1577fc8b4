/*
 * Represents one dated performance of an event, keyed by IdEvento plus IdDataEvento with a
 * separate long IddateEvento. It sits between the parent event and its price lists, sectors,
 * emissions, withdrawals, other income and system links, each of which starts as an empty list. It
 * keeps seat totals, status flags and text, generic spare fields and an XML extension. The parent
 * navigation is declared non-nullable, while the single config row is nullable.
 */
using System;
using System.Collections.Generic;

namespace TalbeDor.Server.EF.Models;
public class EvcDateEvento
{
    public int IdEvento { get; set; }
    public int IdDataEvento { get; set; }
    public long IddateEvento { get; set; }
    public DateTime DataOraEvento { get; set; }
    public bool Conferma { get; set; }
    public DateTime? DataChiusura { get; set; }
    public bool Prima { get; set; }
    /// <summary>
    /// These seat totals are stored values that nothing here derives from sector or block rows, so
    /// code that changes seats has to keep them in step.
    /// </summary>
    public int TotalePosti { get; set; }
    public int TotalePostiLiberi { get; set; }
    public int TotaleOverbookingPrenotati { get; set; }
    public bool Bloccato { get; set; }
    public string? Stato { get; set; }
    public string? ControlloAccessi { get; set; }
    public string? MasterPosti { get; set; }
    public string? DescDataEvento { get; set; }
    public string? NotaEventoPerStampa { get; set; }
    public bool Riservato { get; set; }
    public string? RiservatoPer { get; set; }
    public string? RiservatoTipo { get; set; }
    public DateTime? ComunicatoSiae { get; set; }
    public DateTime? DataOraInserimento { get; set; }
    /// <summary>
    /// The Campo fields are untyped extras, two each of int, DateTime and text, with no meaning
    /// fixed by this class.
    /// </summary>
    public int? CampoNum01 { get; set; }
    public int? CampoNum02 { get; set; }
    public DateTime? CampoDataOra01 { get; set; }
    public DateTime? CampoDataOra02 { get; set; }
    public string? CampoTesto01 { get; set; }
    public string? CampoTesto02 { get; set; }
    public string? ExtendedInfoXml { get; set; }

    public virtual ICollection<AltriProventiEvento> AltriProventiEventos { get; set; } = new List<AltriProventiEvento>();

    /// <summary>
    /// Null when no config row exists or it was not loaded.
    /// </summary>
    public virtual EvcDateEventoCnfg? EvcDateEventoCnfg { get; set; }

    public virtual ICollection<EvcListini> EvcListinis { get; set; } = new List<EvcListini>();

    public virtual ICollection<EvcSettori> EvcSettoris { get; set; } = new List<EvcSettori>();

    /// <summary>
    /// Declared non-nullable but defaulted with null!, so it reads null until set or loaded, and
    /// member access on it then throws NullReferenceException.
    /// </summary>
    public virtual EvcEventi IdEventoNavigation { get; set; } = null!;

    public virtual ICollection<FisEmissioni> FisEmissionis { get; set; } = new List<FisEmissioni>();

    public virtual ICollection<FisEventiSistemiFiscali> FisEventiSistemiFiscalis { get; set; } = new List<FisEventiSistemiFiscali>();

    public virtual ICollection<NetEventiSistemiDiVenditum> NetEventiSistemiDiVendita { get; set; } = new List<NetEventiSistemiDiVenditum>();

    public virtual ICollection<Prelievi> Prelievis { get; set; } = new List<Prelievi>();
}
