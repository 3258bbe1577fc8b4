/*
 * Extends the per-client daily row with event fields (Artista, Luogo, Locale, Struttura and
 * DataOraEvento), giving its counts for a server, a client and an event.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class RptVenditeGiornoSistemaFiscaleDescrizioneClientEvento
{
    public DateTime? CreateDay { get; set; }

    public string DescrizioneServerFiscale { get; set; } = null!;

    public string DescrizioneClient { get; set; } = null!;

    public string Artista { get; set; } = null!;

    public string Luogo { get; set; } = null!;

    public string Locale { get; set; } = null!;

    public string Struttura { get; set; } = null!;

    /// <summary>
    /// Non-nullable, unlike CreateDay, so an unset value reads as DateTime.MinValue rather than
    /// null.
    /// </summary>
    public DateTime DataOraEvento { get; set; }

    public int? Connessioni { get; set; }

    public int? Ordini { get; set; }

    public int? Biglietti { get; set; }

    public string Stato { get; set; } = null!;
}
