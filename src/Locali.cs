/*
 * Describes a venue with its place names, codes, optional capacity and notes. IdStruttura and its
 * navigation are nullable, so a venue may exist without a linked Strutture row.
 */
namespace TalbeDor.Server.EF.Models;

public partial class Locali
{
    public int IdLocale { get; set; }

    public int? IdStruttura { get; set; }

    public string Struttura { get; set; } = null!;

    public string Luogo { get; set; } = null!;

    public string Locale { get; set; } = null!;

    public string? CodiceLocale { get; set; }

    public string CmpCodeLocale { get; set; } = null!;

    public string SwfStruttura { get; set; } = null!;

    public int? CapienzaLocale { get; set; }

    public string? NoteLocale { get; set; }

    public bool Fisso { get; set; }

    public virtual Strutture? IdStrutturaNavigation { get; set; }
}
