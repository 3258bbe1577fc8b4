/*
 * Terminal type row: the TipoTerminale string, BestSeat and Flash flags, five nullable
 * Abilitazione ints, and required Fiscalizzazione and Stampa strings, several of which reappear as
 * per-terminal fields on Terminali.
 */
namespace TalbeDor.Server.EF.Models;

public partial class TipiTerminali
{
    public int Id { get; set; }

    public string TipoTerminale { get; set; } = null!;

    public bool BestSeat { get; set; }

    public int? Abilitazione1 { get; set; }

    public int? Abilitazione2 { get; set; }

    public int? Abilitazione3 { get; set; }

    public int? Abilitazione4 { get; set; }

    public int? Abilitazione5 { get; set; }

    public string Fiscalizzazione { get; set; } = null!;

    public string Stampa { get; set; } = null!;

    public bool Flash { get; set; }
}
