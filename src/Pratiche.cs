/*
 * Tracks one sales file per agency and terminal through its open, suspended and closed times, with
 * counters, totals and a discount. Dates and times sit in separate nullable pairs, and the totals
 * are double? fields.
 */
using System;
namespace TalbeDor.Server.EF.Models;

public partial class Pratiche
{
    public int IdPratica { get; set; }

    public int? IdAgenzia { get; set; }

    public int? IdTerminale { get; set; }

    public DateTime? DataApertura { get; set; }

    public DateTime? OraApertura { get; set; }

    public DateTime? DataSospesa { get; set; }

    public DateTime? OraSospesa { get; set; }

    public DateTime? DataChiusura { get; set; }

    public DateTime? OraChiusura { get; set; }

    public string StatoPratica { get; set; } = null!;

    public int? NumOperazioni { get; set; }

    public int? NumPrelievi { get; set; }

    public double? TotSiae { get; set; }

    public double? TotDirOrg { get; set; }

    public double? TotPrevBo { get; set; }

    public double? TotPrevPv { get; set; }

    public int? IdSconto { get; set; }

    public string? CodiceSconto { get; set; }

    public string? DescrizioneSconto { get; set; }

    /// <summary>
    /// ValoreSconto is an int, with the Assoluto flag beside it. TotSconto and TotPratica are
    /// stored values, and this class has no calculation that links them to the discount.
    /// </summary>
    public int? ValoreSconto { get; set; }

    public bool Assoluto { get; set; }

    public double? TotLordo { get; set; }

    public double? TotSconto { get; set; }

    public double? TotPratica { get; set; }

    public string? NotePratica { get; set; }
}
