/*
 * Lists prizes per CompetitionCode with an availability window whose end is optional. WinDateTime
 * and WinIdConnessione are nullable, so an entry can exist with no win data, and ExtendedInfo
 * holds free text.
 */
using System;
namespace TalbeDor.Server.EF.Models;

public partial class PrzPrizeList
{
    public long IdprizeList { get; set; }

    public string CompetitionCode { get; set; } = null!;

    public string? PrizeTypeCode { get; set; }

    public string? PrizeItemCheckCode { get; set; }

    public DateTime AvailableFrom { get; set; }

    public DateTime? AvailableTo { get; set; }

    public DateTime? WinDateTime { get; set; }

    public long? WinIdConnessione { get; set; }

    public string? ExtendedInfo { get; set; }
}
