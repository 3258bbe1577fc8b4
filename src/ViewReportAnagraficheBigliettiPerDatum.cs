/*
 * Report row with event and place fields, IdEvento, DataOraEvento, a PostiFiscalizzati count, and
 * optional Nome and Cognome strings.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class ViewReportAnagraficheBigliettiPerDatum
{
    public string Artista { get; set; } = null!;

    public string Struttura { get; set; } = null!;

    public string Luogo { get; set; } = null!;

    public int IdEvento { get; set; }

    public string Locale { get; set; } = null!;

    public DateTime DataOraEvento { get; set; }

    /// <summary>
    /// A non-nullable long here, but a nullable int on ViewReportVenditePerDataEvento.
    /// </summary>
    public long PostiFiscalizzati { get; set; }

    public string Nome { get; set; }

    public string Cognome { get; set; }
}
