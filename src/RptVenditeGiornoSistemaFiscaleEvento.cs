/*
 * Extends RptVenditeGiornoSistemaFiscale with event fields (Artista, Luogo, Locale, Struttura,
 * DataOraEvento), so its counts belong to one server description, day and event.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class RptVenditeGiornoSistemaFiscaleEvento
{
    public DateTime? CreateDay { get; set; }

    /// <summary>
    /// Has no null! initializer, unlike the strings below it, and can be left null.
    /// </summary>
    public string DescrizioneServerFiscale { get; set; }

    public string Artista { get; set; } = null!;

    public string Luogo { get; set; } = null!;

    public string Locale { get; set; } = null!;

    public string Struttura { get; set; } = null!;

    public DateTime DataOraEvento { get; set; }

    public int? Connessioni { get; set; }

    public int? Ordini { get; set; }

    public int? Biglietti { get; set; }

    public string Stato { get; set; } = null!;
}
