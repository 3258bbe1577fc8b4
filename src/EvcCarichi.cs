/*
 * Records one load of tickets into a block: ticket type, quantity, when it happened, who carried
 * it out, who granted it and from which IP.
 */
using System;

namespace TalbeDor.Server.EF.Models;
public class EvcCarichi
{
    public int IdEvento { get; set; }
    public int IdDataEvento { get; set; }
    public int IdSettore { get; set; }
    public int IdBlocco { get; set; }
    public int IdCarico { get; set; }
    public long Idcarichi { get; set; }
    /// <summary>
    /// The four null! strings are required by the type but start as null, so a new load must fill
    /// TipoBiglietto, EffettuatoDa, ConcessoDa and Ip before use.
    /// </summary>
    public string TipoBiglietto { get; set; } = null!;
    public DateTime CaricoData { get; set; }
    /// <summary>
    /// CaricoQta is a signed int, and nothing here rejects a zero or negative quantity.
    /// </summary>
    public int CaricoQta { get; set; }
    public string EffettuatoDa { get; set; } = null!;
    public string ConcessoDa { get; set; } = null!;
    public string Ip { get; set; } = null!;
    public string? NoteCarico { get; set; }
    public bool Riservato { get; set; }
    public string? RiservatoPer { get; set; }
    public string? RiservatoTipo { get; set; }

    public virtual EvcBlocchi? EvcBlocchi { get; set; }
}
