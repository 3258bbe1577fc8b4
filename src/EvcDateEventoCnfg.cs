namespace TalbeDor.Server.EF.Models;
/// <summary>
/// Extra configuration for one event date, kept as XML and sharing that date's ids.
/// </summary>
public class EvcDateEventoCnfg
{
    public int IdEvento { get; set; }
    public int IdDataEvento { get; set; }
    public long IddateEventoCnfg { get; set; }
    public string? ExtendedInfoXml { get; set; }

    public virtual EvcDateEvento? EvcDateEvento { get; set; }
}
