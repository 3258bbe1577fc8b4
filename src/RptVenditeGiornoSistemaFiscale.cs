/*
 * Row of Connessioni, Ordini and Biglietti counts for a CreateDay and DescrizioneServerFiscale,
 * plus a required Stato; each count is nullable and may be null.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class RptVenditeGiornoSistemaFiscale
{
    public DateTime? CreateDay { get; set; }

    public string DescrizioneServerFiscale { get; set; }

    public int? Connessioni { get; set; }

    public int? Ordini { get; set; }

    public int? Biglietti { get; set; }

    public string Stato { get; set; } = null!;
}
