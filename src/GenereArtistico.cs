/*
 * Lookup pair of a category name and its integer id.
 */
namespace TalbeDor.Server.EF.Models;

public partial class GenereArtistico
{
    public string Categoria { get; set; } = null!;

    public int Idcategoria { get; set; }
}
