/*
 * Defines a competition by code, with an optional description and a decimal win threshold.
 */
namespace TalbeDor.Server.EF.Models;

public partial class PrzCompetition
{
    public long Idcompetition { get; set; }

    public string CompetitionCode { get; set; } = null!;

    public string? Description { get; set; }

    public decimal WinThreshold { get; set; }
}
