/*
 * Adds DescrizioneClient to the fields of RptVenditeGiornoSistemaFiscale, so each row carries
 * Connessioni, Ordini and Biglietti for a server description, a client description and a
 * CreateDay.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class RptVenditeGiornoSistemaFiscaleDescrizioneClient
{
    public DateTime? CreateDay { get; set; }

    public string DescrizioneServerFiscale { get; set; } = null!;

    public string DescrizioneClient { get; set; } = null!;

    public int? Connessioni { get; set; }

    public int? Ordini { get; set; }

    public int? Biglietti { get; set; }

    public string Stato { get; set; } = null!;
}
