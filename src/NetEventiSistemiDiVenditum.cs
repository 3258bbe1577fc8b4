/*
 * Uses the same event, date, sector, block, row and column levels as FisEventiSistemiFiscali. Here
 * it names a sales system by IdSistemaVendita, which has no navigation property of its own.
 */
namespace TalbeDor.Server.EF.Models;

public partial class NetEventiSistemiDiVenditum
{
    public int IdEvento { get; set; }

    public int? IdDataEvento { get; set; }

    public int? IdSettore { get; set; }

    public int? IdBlocco { get; set; }

    public int? IdRiga { get; set; }

    public int? IdCol { get; set; }

    public long IdSistemaVendita { get; set; }

    public long IdeventiSistemiDiVendita { get; set; }

    public virtual EvcBlocchi? EvcBlocchi { get; set; }

    public virtual EvcDateEvento? EvcDateEvento { get; set; }

    public virtual EvcSettori? EvcSettori { get; set; }
}
