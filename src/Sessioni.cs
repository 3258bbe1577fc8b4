/*
 * Pairs an IdPuntoVendita and an Anno with an optional UltimaSessione integer.
 */
namespace TalbeDor.Server.EF.Models;

public partial class Sessioni
{
    public int IdPuntoVendita { get; set; }

    public int Anno { get; set; }

    public int? UltimaSessione { get; set; }
}
