/*
 * Maps a Valuta string to an optional double Cambio value.
 */
namespace TalbeDor.Server.EF.Models;

public partial class Valute
{
    public string Valuta { get; set; } = null!;

    public double? Cambio { get; set; }
}
