/*
 * Row shape that pairs an event's Artista, DataOraEvento, Organizzatore, Struttura, Locale and
 * Luogo with PassanteSiNo, a yes/no value stored as a string rather than a bool.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class RptEventiPassantiOnonPassanti
{
    public string Artista { get; set; } = null!;

    public DateTime DataOraEvento { get; set; }

    public string Organizzatore { get; set; } = null!;

    public string Struttura { get; set; } = null!;

    public string Locale { get; set; } = null!;

    public string Luogo { get; set; } = null!;

    public string PassanteSiNo { get; set; } = null!;
}
