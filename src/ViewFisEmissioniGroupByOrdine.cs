/*
 * Pairs a RiferimentoOrdineClient with a nullable decimal ImportoBiglietti and a nullable int
 * NumeroBiglietti.
 */
namespace TalbeDor.Server.EF.Models;

public partial class ViewFisEmissioniGroupByOrdine
{
    public string RiferimentoOrdineClient { get; set; } = null!;

    public decimal? ImportoBiglietti { get; set; }

    public int? NumeroBiglietti { get; set; }
}
