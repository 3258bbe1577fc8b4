/*
 * Maps an event, and optionally one of its dates, to its identifiers in an AnaSistemiCollegati
 * system. Those outside ids are kept as strings, alongside notes and extra XML text.
 */
namespace TalbeDor.Server.EF.Models;

public partial class NetEventiSistemiCollegati
{
    public int IdEventi { get; set; }

    public long IdSistemiCollegati { get; set; }

    public int IdeventiSistemiCollegati { get; set; }

    public string? IdeventoNelSistemaCollegato { get; set; }

    public string? Note { get; set; }

    public string? XmlInfoAggiuntiveDalSistemaCollegato { get; set; }

    public int? IdDataEvento { get; set; }

    public string? IddataEventoNelSistemaCollegato { get; set; }

    public virtual EvcEventi IdEventiNavigation { get; set; } = null!;

    public virtual AnaSistemiCollegati IdSistemiCollegatiNavigation { get; set; } = null!;
}
