/*
 * A lookup pair of contact label and integer id, with no behaviour.
 */
namespace TalbeDor.Server.EF.Models;
public class Contatti
{
    public string? Contatto { get; set; }
    public int IdContatto { get; set; }
}
