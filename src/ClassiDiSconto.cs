/*
 * One discount class; Sconto is stored as text, so any arithmetic needs parsing first, and
 * Assoluto is a separate flag.
 */
namespace TalbeDor.Server.EF.Models;
public class ClassiDiSconto
{
    public int IdSconto { get; set; }
    public string? CodiceSconto { get; set; }
    public string? Descrizione { get; set; }
    public string? Sconto { get; set; }
    public bool Assoluto { get; set; }
}
