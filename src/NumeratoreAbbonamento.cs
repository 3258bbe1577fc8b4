/*
 * Keeps the last subscription number per agency and year. The value is nullable, so readers must
 * handle a missing number.
 */
namespace TalbeDor.Server.EF.Models;

public partial class NumeratoreAbbonamento
{
    public int IdAgenzia { get; set; }

    public int Anno { get; set; }

    public int? UltimoAbbonamento { get; set; }
}
