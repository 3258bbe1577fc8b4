/*
 * Configuration row with an integer Id, which fits EF Core's key naming convention, and nine
 * required strings: UrlServlet, Fiscalizzazione, Stampa, Servizi, Target, Layout, Firma, Memo and
 * Descrizione.
 */
namespace TalbeDor.Server.EF.Models;

public partial class Servlet
{
    public int Id { get; set; }

    public string UrlServlet { get; set; } = null!;

    public string Fiscalizzazione { get; set; } = null!;

    public string Stampa { get; set; } = null!;

    public string Servizi { get; set; } = null!;

    public string Target { get; set; } = null!;

    public string Layout { get; set; } = null!;

    public string Firma { get; set; } = null!;

    public string Memo { get; set; } = null!;

    public string Descrizione { get; set; } = null!;
}
