namespace TalbeDor.Server.EF.Models;
/// <summary>
/// Agency certificate. It is keyed by the pair IdAgenzia and IdCertificato, with IdAgenzia pointing
/// back to Agenzie.
/// </summary>
public class CertificatiAgenzium
{
    public int IdAgenzia { get; set; }
    public int IdCertificato { get; set; }
    public string? Certificato { get; set; }
    public bool FcertAtt { get; set; }
    public string? NumeroHd { get; set; }
    public string? Ip { get; set; }
    public bool Riservato { get; set; }
    public string? RiservatoPer { get; set; }
    public string? RiservatoTipo { get; set; }

    /// <summary>
    /// The property is declared nullable, so code can meet null here when the navigation is not
    /// loaded.
    /// </summary>
    public virtual Agenzie? IdAgenziaNavigation { get; set; }
}
