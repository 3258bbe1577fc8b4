/*
 * Lookup row with Codice and Descrizione and Fisso, Attivo and Default flags, shaped like the
 * other Siae tables.
 */
namespace TalbeDor.Server.EF.Models;

public partial class SiaeOrdiniDiPosto
{
    public int Id { get; set; }

    public string Codice { get; set; } = null!;

    public string Descrizione { get; set; } = null!;

    public bool Fisso { get; set; }

    public bool Attivo { get; set; }

    public bool Default { get; set; }
}
