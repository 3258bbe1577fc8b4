/*
 * Wide event row that combines seat figures, descriptive strings, tax and genre fields, credits,
 * and the SwfStruttura and CmpCodeLocale codes. It repeats all fields of
 * ViewNts100PrenotazioneDisponibilitaTotaleEventiConfermati and most of ViewEvcEventiDiscovery.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class ViewNts100PrenotazioneEventiFuturi
{
    public int? PercentualePostiDisponibili { get; set; }

    public int? TotalePostiLiberi { get; set; }

    public int? TotalePosti { get; set; }

    public string Artista { get; set; } = null!;

    public string Struttura { get; set; } = null!;

    public string Luogo { get; set; } = null!;

    public string Locale { get; set; } = null!;

    public string Organizzatore { get; set; } = null!;

    public string DescrizioneEvento { get; set; }

    public bool Conferma { get; set; }

    public DateTime? DataChiusura { get; set; }

    public string Rassegna { get; set; } = null!;

    public string Genere { get; set; } = null!;

    public int IdEvento { get; set; }

    public string Gestore { get; set; }

    public string NoteRete { get; set; }

    public string UrlEvento { get; set; }

    public string TipoTassazione { get; set; } = null!;

    /// <summary>
    /// A required int, while IncidenzaGenere is nullable, so the genre value can be absent while
    /// this one reads 0 on a new instance.
    /// </summary>
    public int Incidenza { get; set; }

    /// <summary>
    /// A plain flag; the TipoGenere and IncidenzaGenere fields next to it are both optional.
    /// </summary>
    public bool MultiGenere { get; set; }

    public string TipoGenere { get; set; }

    public int? IncidenzaGenere { get; set; }

    public string ProduttoreCinema { get; set; }

    public string Autore { get; set; }

    public string Esecutore { get; set; }

    public string Nazionalita { get; set; }

    public string SwfStruttura { get; set; } = null!;

    public string CmpCodeLocale { get; set; } = null!;
}
