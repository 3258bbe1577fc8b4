/*
 * Assigns a fiscal system from AnaSistemiCollegati to an event at a chosen depth. The date,
 * sector, block, row and column are each nullable, so a row may stop at any level, and the
 * optional navigations follow that depth.
 */
namespace TalbeDor.Server.EF.Models;

public partial class FisEventiSistemiFiscali
{
    public int IdEvento { get; set; }

    public int? IdDataEvento { get; set; }

    public int? IdSettore { get; set; }

    public int? IdBlocco { get; set; }

    public int? IdRiga { get; set; }

    public int? IdCol { get; set; }

    public long IdSistemaFiscale { get; set; }

    public long IdeventiSistemiFiscali { get; set; }

    public virtual EvcBlocchi? EvcBlocchi { get; set; }

    public virtual EvcDateEvento? EvcDateEvento { get; set; }

    public virtual EvcSettori? EvcSettori { get; set; }

    public virtual EvcEventi IdEventoNavigation { get; set; } = null!;

    public virtual AnaSistemiCollegati IdSistemaFiscaleNavigation { get; set; } = null!;
}
