/*
 * Holds a preprint text with an optional tranche number, an active flag, and insert and
 * last-change timestamps.
 */
using System;
namespace TalbeDor.Server.EF.Models;

public partial class Personalizzazioni
{
    public int Id { get; set; }

    public DateTime? DataOraInserimento { get; set; }

    public DateTime? DataOraUltimaMod { get; set; }

    public string? TestoPrestampa { get; set; }

    public int? Tranche { get; set; }

    public bool Attivo { get; set; }
}
