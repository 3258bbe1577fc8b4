/*
 * Catalogue of complementary charges. Each entry has a code, two descriptions, a nullable double
 * amount, a short tax value, and active and default flags.
 */
namespace TalbeDor.Server.EF.Models;

public partial class ListiniComplementari
{
    public int Id { get; set; }

    public string? Codice { get; set; }

    public string? DescrizioneSiae { get; set; }

    public string? Descrizione { get; set; }

    public double? ImportoPrestazione { get; set; }

    public short? Iva { get; set; }

    public double? CodAliquota { get; set; }

    public bool Attivo { get; set; }

    public bool Default { get; set; }
}
