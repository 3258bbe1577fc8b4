/*
 * Keeps the last voucher number per agency and year. The value is nullable, so readers must handle
 * a missing number.
 */
namespace TalbeDor.Server.EF.Models;

public partial class NumeratoreVoucher
{
    public int IdAgenzia { get; set; }

    public int Anno { get; set; }

    public int? UltimoVoucher { get; set; }
}
