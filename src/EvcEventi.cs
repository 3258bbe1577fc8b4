/*
 * Represents an event: performer, venue and organiser data, tax and genre fields, subscription
 * settings, and the dated performances beneath it. It owns its dates through EvcDateEventos and
 * links to subscription entries and to fiscal and network systems; all four collections start
 * empty. Seven strings (Artista, Struttura, Luogo, Locale, CodiceLocale, CmpCodeLocale and
 * SwfStruttura) are non-nullable with null! defaults and must be filled before the entity is used.
 */
using System;
using System.Collections.Generic;

namespace TalbeDor.Server.EF.Models;
public class EvcEventi
{
    public int IdEvento { get; set; }
    public string Artista { get; set; } = null!;
    public string Struttura { get; set; } = null!;
    public string Luogo { get; set; } = null!;
    public string Locale { get; set; } = null!;
    public bool Conferma { get; set; }
    public string CodiceLocale { get; set; } = null!;
    public string CmpCodeLocale { get; set; } = null!;
    public string SwfStruttura { get; set; } = null!;
    public bool PostiGenerati { get; set; }
    /// <summary>
    /// The organiser appears three ways, as the nullable IdOrganizzatore and as name and
    /// Cforganizzatore text, with no navigation tying them to Organizzatori.
    /// </summary>
    public int? IdOrganizzatore { get; set; }
    public string? Organizzatore { get; set; }
    public string? Cforganizzatore { get; set; }
    public string? DescrizioneEvento { get; set; }
    public DateTime? DataChiusura { get; set; }
    public string? Rassegna { get; set; }
    public string? Genere { get; set; }
    public string? Gestore { get; set; }
    public string? NoteRete { get; set; }
    public string? UrlEvento { get; set; }
    public string? TipoTassazione { get; set; }
    /// <summary>
    /// Incidenza is non-nullable and defaults to 0, whereas IncidenzaGenere is nullable, so code
    /// combining them must handle null in the latter.
    /// </summary>
    public int Incidenza { get; set; }
    public bool MultiGenere { get; set; }
    public string? TipoGenere { get; set; }
    public string? DescTipoGenere { get; set; }
    public int? IncidenzaGenere { get; set; }
    public string? ProduttoreCinema { get; set; }
    public string? Autore { get; set; }
    public string? Esecutore { get; set; }
    public string? Nazionalita { get; set; }
    public string? Distributore { get; set; }
    /// <summary>
    /// Abbonamento and PiantaAbbonamento default to false, and the subscription fields beside them
    /// (CodiceAbbonamento, IdRassegna, Validita, Turno) are all optional.
    /// </summary>
    public bool Abbonamento { get; set; }
    public bool PiantaAbbonamento { get; set; }
    public string? CodiceAbbonamento { get; set; }
    public int? IdRassegna { get; set; }
    public DateTime? Validita { get; set; }
    public string? Turno { get; set; }
    /// <summary>
    /// These two counts are independent, and nothing here keeps QuantitaEventiAssegnati at or below
    /// QuantitaEventiAbilitati.
    /// </summary>
    public int QuantitaEventiAbilitati { get; set; }
    public int QuantitaEventiAssegnati { get; set; }
    public string? CampoTesto1 { get; set; }
    public string? CampoTesto2 { get; set; }
    /// <summary>
    /// PrimaData and UltimaData are stored, not computed from EvcDateEventos, so they can fall out
    /// of step with the date rows.
    /// </summary>
    public DateTime? PrimaData { get; set; }
    public DateTime? UltimaData { get; set; }
    public DateTime? DataOraInserimento { get; set; }
    public bool StampaStruttura { get; set; }
    public bool AncheDigitale { get; set; }
    public string? PathLocandina { get; set; }
    public string? ExtendedInfoXml { get; set; }
    /// <summary>
    /// A nullable long, so codes beyond int range fit and an absent code is null.
    /// </summary>
    public long? CodiceFilmCinetel { get; set; }
    public DateTime? DataOraLastUpd { get; set; }

    public virtual ICollection<EvcDateEvento> EvcDateEventos { get; set; } = new List<EvcDateEvento>();

    public virtual ICollection<EventiPerAbbonamento> EventiPerAbbonamentos { get; set; } = new List<EventiPerAbbonamento>();

    public virtual ICollection<FisEventiSistemiFiscali> FisEventiSistemiFiscalis { get; set; } = new List<FisEventiSistemiFiscali>();

    public virtual ICollection<NetEventiSistemiCollegati> NetEventiSistemiCollegatis { get; set; } = new List<NetEventiSistemiCollegati>();
}
