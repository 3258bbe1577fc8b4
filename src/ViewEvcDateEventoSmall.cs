/*
 * Compact row for one event date: IdEvento and IdDataEvento, the time, Artista and place strings,
 * Cforganizzatore and Organizzatore, Rassegna, and an Abbonamento flag. DescrizioneEvento and
 * CodiceAbbonamento are the only strings without null! and may be null.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class ViewEvcDateEventoSmall
{
    public int IdEvento { get; set; }

    public int IdDataEvento { get; set; }

    public DateTime DataOraEvento { get; set; }

    public string Artista { get; set; } = null!;

    public string Struttura { get; set; } = null!;

    public string Luogo { get; set; } = null!;

    public string Locale { get; set; } = null!;

    public string Cforganizzatore { get; set; } = null!;

    public string Organizzatore { get; set; } = null!;

    public string DescrizioneEvento { get; set; }

    public string Rassegna { get; set; } = null!;

    public bool Abbonamento { get; set; }

    public string CodiceAbbonamento { get; set; }
}
