/*
 * Seat availability for one IdEvento: a nullable percentage, a free-seat count and a total-seat
 * count.
 */
namespace TalbeDor.Server.EF.Models;

public partial class ViewNts100PrenotazioneDisponibilitaTotaleEventiConfermati
{
    public int IdEvento { get; set; }

    public int? PercentualePostiDisponibili { get; set; }

    public int? TotalePostiLiberi { get; set; }

    public int? TotalePosti { get; set; }
}
