/*
 * Event row with seat-availability figures, descriptive and genre strings, address fields, a
 * Conferma flag and optional DataChiusura, PrimaData and UltimaData dates. All three seat figures
 * are nullable, so any one of them can be missing.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class ViewEvcEventiDiscovery
{
    /// <summary>
    /// An int holds whole numbers only, so a share such as 33.3 cannot appear here.
    /// </summary>
    public int? PercentualePostiDisponibili { get; set; }

    public int? TotalePostiLiberi { get; set; }

    public int? TotalePosti { get; set; }

    public string Artista { get; set; } = null!;

    public string Struttura { get; set; } = null!;

    public string Luogo { get; set; } = null!;

    public string Locale { get; set; } = null!;

    public string Organizzatore { get; set; } = null!;

    public string DescrizioneEvento { get; set; }

    public DateTime? DataChiusura { get; set; }

    public string Rassegna { get; set; } = null!;

    public string Genere { get; set; } = null!;

    public int IdEvento { get; set; }

    public string Autore { get; set; }

    public string Indirizzo { get; set; } = null!;

    public string Cap { get; set; }

    public string Provincia { get; set; }

    public string Regione { get; set; }

    public bool Conferma { get; set; }

    /// <summary>
    /// Nullable like PrimaData, so an event without dates has both null and a range check must
    /// handle that.
    /// </summary>
    public DateTime? UltimaData { get; set; }

    public DateTime? PrimaData { get; set; }
}
