/*
 * Records an extra income entry at organiser level rather than per event date, carrying both IdOrg
 * and the organiser name as text.
 */
using System;

namespace TalbeDor.Server.EF.Models;
public class AltriProventiGenerici
{
    public int Id { get; set; }
    public int? IdOrg { get; set; }
    public string? Organizzatore { get; set; }
    public DateTime? DataDocumento { get; set; }
    public DateTime? DataRegistrazione { get; set; }
    public string? EstremiDocumento { get; set; }
    public string? Descrizione { get; set; }
    public string? CategoriaDocumento { get; set; }
    public string? TipoProvento { get; set; }
    /// <summary>
    /// Amounts are double, not decimal as in EvcListini, so sums can pick up binary rounding error.
    /// </summary>
    public double? CorrispettivoLordo { get; set; }
    public double? Ivacorrispettivo { get; set; }
    public string? GenerePrevalente { get; set; }

    /// <summary>
    /// Null when IdOrg is null or the organiser was not loaded.
    /// </summary>
    public virtual Organizzatori? IdOrgNavigation { get; set; }
}
