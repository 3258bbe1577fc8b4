/*
 * Models a sector of an event date with its capacity and a last-used progressive counter. It links
 * up to EvcDateEvento and down to blocks, per-list links, and fiscal and sales system rows.
 */
using System.Collections.Generic;
namespace TalbeDor.Server.EF.Models;

public partial class EvcSettori
{
    public int IdEvento { get; set; }

    public int IdDataEvento { get; set; }

    public int IdSettore { get; set; }

    public long Idsettori { get; set; }

    public string? CodiceOrdine { get; set; }

    public string Descrizione { get; set; } = null!;

    public string? ColoreSettore { get; set; }

    public int Capienza { get; set; }

    public int UltimoProgressivoSettore { get; set; }

    public virtual EvcDateEvento EvcDateEvento { get; set; } = null!;

    /// <summary>
    /// Each collection starts as an empty List, so code can add to it or iterate over it without a
    /// null check, even before anything is loaded.
    /// </summary>
    public virtual ICollection<EvcBlocchi> EvcBlocchis { get; set; } = new List<EvcBlocchi>();

    public virtual ICollection<EvcSettoriPerListino> EvcSettoriPerListinos { get; set; } = new List<EvcSettoriPerListino>();

    public virtual ICollection<FisEventiSistemiFiscali> FisEventiSistemiFiscalis { get; set; } = new List<FisEventiSistemiFiscali>();

    public virtual ICollection<NetEventiSistemiDiVenditum> NetEventiSistemiDiVendita { get; set; } = new List<NetEventiSistemiDiVenditum>();
}
