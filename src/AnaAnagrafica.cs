/*
 * Stores one person or company record under a long key, with audit timestamps and an annulment
 * flag. It links to contacts, connected systems and per-event check entries through three
 * collections, each of which starts empty.
 */
using System;
using System.Collections.Generic;

namespace TalbeDor.Server.EF.Models;
public class AnaAnagrafica
{
    public long Idanagrafica { get; set; }
    public string? Nome { get; set; }
    public string? Cognome { get; set; }
    public string? Indirizzo { get; set; }
    public string? Citta { get; set; }
    public string? Cap { get; set; }
    public string? Paese { get; set; }
    public string? Provincia { get; set; }
    public string? Email { get; set; }
    public string? Cf { get; set; }
    public string? Piva { get; set; }
    public string? Annotazioni { get; set; }
    /// <summary>
    /// FlgAnnullata defaults to false, and nothing in this class hides flagged rows, so queries
    /// must filter on it themselves.
    /// </summary>
    public bool FlgAnnullata { get; set; }
    /// <summary>
    /// Both timestamps are non-nullable DateTime, so an unset value reads as DateTime.MinValue, not
    /// null.
    /// </summary>
    public DateTime DataOraInserimento { get; set; }
    public DateTime DataUltimoAggiornamento { get; set; }
    public string? Telefono { get; set; }
    public string? ExtendedInfo { get; set; }

    public virtual ICollection<AnaContatti> AnaContattis { get; set; } = new List<AnaContatti>();
    public virtual ICollection<AnaSistemiCollegati> AnaSistemiCollegatis { get; set; } = new List<AnaSistemiCollegati>();

    public virtual ICollection<ChkAnagraficheEvento> ChkAnagraficheEventos { get; set; } = new List<ChkAnagraficheEvento>();
}
