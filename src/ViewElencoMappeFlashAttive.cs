/*
 * Row of Artista, Struttura, Luogo, Locale, the CmpCodeLocale and CodiceLocale codes,
 * SwfStruttura, Organizzatore and DataOraEvento, and every field is non-nullable or initialised
 * with null!.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class ViewElencoMappeFlashAttive
{
    public string Artista { get; set; } = null!;

    public string Struttura { get; set; } = null!;

    public string Luogo { get; set; } = null!;

    public string Locale { get; set; } = null!;

    public string CmpCodeLocale { get; set; } = null!;

    public string CodiceLocale { get; set; } = null!;

    public string SwfStruttura { get; set; } = null!;

    public string Organizzatore { get; set; } = null!;

    public DateTime DataOraEvento { get; set; }
}
