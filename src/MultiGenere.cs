/*
 * Holds a genre entry with a required type and incidence, both stored as strings.
 */
namespace TalbeDor.Server.EF.Models;

public partial class MultiGenere
{
    public int IdMultiGenere { get; set; }

    public string? MultiGenere1 { get; set; }

    public string TipoGenere { get; set; } = null!;

    public string IncidenzaGenere { get; set; } = null!;
}
