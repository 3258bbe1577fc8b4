/*
 * Represents a block inside a sector of an event date, identified by the four ints IdEvento,
 * IdDataEvento, IdSettore and IdBlocco plus a separate long Idblocchi. It carries seat counts and
 * optional best-seat settings, and holds collections of loads, seats and sales or fiscal links,
 * each empty on construction.
 */
using System;
using System.Collections.Generic;

namespace TalbeDor.Server.EF.Models;
public class EvcBlocchi
{
    public int IdEvento { get; set; }
    public int IdDataEvento { get; set; }
    public int IdSettore { get; set; }
    public int IdBlocco { get; set; }
    public long Idblocchi { get; set; }
    /// <summary>
    /// DesBlocco is declared non-nullable but starts as null through null!, so it must be assigned
    /// before it is read.
    /// </summary>
    public string DesBlocco { get; set; } = null!;
    public bool Numerato { get; set; }
    public int TotalePosti { get; set; }
    /// <summary>
    /// The L, W, P and A suffixes match NoteL, NoteW, NoteP and NoteA in EvcPostiEvento; nothing
    /// here checks that the four counts add up to TotalePosti.
    /// </summary>
    public int PostiL { get; set; }
    public int PostiW { get; set; }
    public int PostiP { get; set; }
    public int PostiA { get; set; }
    public string? Note { get; set; }
    public bool BestSeat { get; set; }
    /// <summary>
    /// BestSeat and IdBestSeat are independent, so the flag can be true while the id is null.
    /// </summary>
    public int? IdBestSeat { get; set; }
    public DateTime? DataOraInizioValidita { get; set; }
    public DateTime? DataOraFineValidita { get; set; }
    public string? ExtendedInfoXml { get; set; }

    public virtual EvcSettori? EvcSettori { get; set; }

    public virtual ICollection<EvcCarichi> EvcCarichis { get; set; } = new List<EvcCarichi>();

    public virtual ICollection<EvcPostiEvento> EvcPostiEventos { get; set; } = new List<EvcPostiEvento>();

    public virtual ICollection<FisEventiSistemiFiscali> FisEventiSistemiFiscalis { get; set; } = new List<FisEventiSistemiFiscali>();

    public virtual ICollection<NetEventiSistemiDiVenditum> NetEventiSistemiDiVendita { get; set; } = new List<NetEventiSistemiDiVenditum>();
}
