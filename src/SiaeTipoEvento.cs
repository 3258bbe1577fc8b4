/*
 * Lookup row of Codice and Descrizione with Fisso, Attivo and Default flags, the same shape as
 * SiaeAltriProventi.
 */
namespace TalbeDor.Server.EF.Models;

public partial class SiaeTipoEvento
{
    public int Id { get; set; }

    public string Codice { get; set; } = null!;

    public string Descrizione { get; set; } = null!;

    public bool Fisso { get; set; }

    public bool Attivo { get; set; }

    public bool Default { get; set; }
}
