/*
 * Records one extra income entry tied to an event date, with the gross amount and its VAT held as
 * nullable doubles.
 */
using System;

namespace TalbeDor.Server.EF.Models;
public class AltriProventiEvento
{
    public int Id { get; set; }
    public int? IdEvento { get; set; }
    public int? IdDataEvento { get; set; }
    public DateTime? DataDocumento { get; set; }
    public DateTime? DataRegistrazione { get; set; }
    public string? EstremiDocumento { get; set; }
    public string? Descrizione { get; set; }
    public string? CategoriaDocumento { get; set; }
    public string? TipoProvento { get; set; }
    public double? CorrispettivoLordo { get; set; }
    public double? Ivacorrispettivo { get; set; }

    /// <summary>
    /// IdEvento and IdDataEvento are nullable as well, so code must allow for an entry with no date
    /// attached.
    /// </summary>
    public virtual EvcDateEvento? EvcDateEvento { get; set; }
}
