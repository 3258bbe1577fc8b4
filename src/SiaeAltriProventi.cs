/*
 * Lookup row with Codice and Descrizione strings and Fisso, Attivo and Default flags.
 */
namespace TalbeDor.Server.EF.Models;

public partial class SiaeAltriProventi
{
    public int Id { get; set; }

    public string Codice { get; set; } = null!;

    public string Descrizione { get; set; } = null!;

    public bool Fisso { get; set; }

    public bool Attivo { get; set; }

    public bool Default { get; set; }
}
