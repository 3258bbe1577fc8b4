/*
 * Holds the data read from an activation card: signer identity, file version, totals of issued
 * tickets and amounts, and when the card was read.
 */
using System;

namespace TalbeDor.Server.EF.Models;
public class CarteAttivazione
{
    public string? NumeroCarta { get; set; }
    public string? NomeFirmatario { get; set; }
    public string? CognomeFirmatario { get; set; }
    public string? CodiceFiscaleFirmatario { get; set; }
    public string? RappresentanzaLegale { get; set; }
    public string? VersioneFile { get; set; }
    public int? TotaleBigliettiEmessi { get; set; }
    /// <summary>
    /// TotaleImporti is an int, not a decimal, so it holds whole units only.
    /// </summary>
    public int? TotaleImporti { get; set; }
    public DateTime? DataLetturaCarta { get; set; }
}
