/*
 * Join row linking a price list to a sector for one event date, with a Riferimento flag on the
 * link.
 */
namespace TalbeDor.Server.EF.Models;

public partial class EvcSettoriPerListino
{
    public int IdEvento { get; set; }

    public int IdDataEvento { get; set; }

    public int IdListino { get; set; }

    public int IdSettore { get; set; }

    public bool Riferimento { get; set; }

    public virtual EvcListini EvcListini { get; set; } = null!;

    public virtual EvcSettori EvcSettori { get; set; } = null!;
}
