/*
 * Entity for a Rassegna record: integer identifier, Stagione and Rassegna strings, optional
 * opening and closing dates, and an Attivo flag.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class Rassegne
{
    public int IdRassegna { get; set; }

    public string Stagione { get; set; } = null!;

    public string Rassegna { get; set; } = null!;

    public DateTime? DataApertura { get; set; }

    public DateTime? DataChiusura { get; set; }

    public bool Attivo { get; set; }
}
