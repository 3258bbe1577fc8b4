/*
 * Names a best-seat criterion and stores its query as raw SQL text.
 */
namespace TalbeDor.Server.EF.Models;
public class CriteriBestSeat
{
    public int IdBestSeat { get; set; }
    public string? Descrizione { get; set; }
    public string? Sql { get; set; }
}
