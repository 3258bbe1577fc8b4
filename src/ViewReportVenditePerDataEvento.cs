/*
 * Same event and place fields as ViewReportAnagraficheBigliettiPerDatum without Nome and Cognome,
 * and PostiFiscalizzati is a nullable int rather than a long.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class ViewReportVenditePerDataEvento
{
    public string Artista { get; set; } = null!;

    public string Struttura { get; set; } = null!;

    public string Luogo { get; set; } = null!;

    public int IdEvento { get; set; }

    public string Locale { get; set; } = null!;

    public DateTime DataOraEvento { get; set; }

    public int? PostiFiscalizzati { get; set; }
}
