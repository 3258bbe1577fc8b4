/*
 * Counter keyed by event, date, order code and title type, holding a nullable last value.
 */
namespace TalbeDor.Server.EF.Models;

public partial class NumeratoreCodOrdineTipTitolo
{
    public int IdEvento { get; set; }

    public int IdDataEvento { get; set; }

    public string CodiceOrdine { get; set; } = null!;

    public string TipoTitolo { get; set; } = null!;

    public int? Ultimo { get; set; }
}
