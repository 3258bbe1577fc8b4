/*
 * Holds a program name, a start date, a last-use time and a nullable count of evaluation days.
 */
using System;
namespace TalbeDor.Server.EF.Models;

public partial class Licenze
{
    public string? Programma { get; set; }

    public DateTime? Datainizio { get; set; }

    public DateTime? UltimoUtilizzo { get; set; }

    public int? Evaluationdays { get; set; }
}
