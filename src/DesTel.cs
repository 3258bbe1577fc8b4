/*
 * A lookup pair of description text and integer id, shaped like Contatti.
 */
namespace TalbeDor.Server.EF.Models;
public class DesTel
{
    public string? Descrizione { get; set; }
    public int IdDescrizione { get; set; }
}
