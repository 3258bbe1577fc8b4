/*
 * One operation within a WrkSessioni session. It records the agency, terminal, event, date, sector
 * and block, the booked and confirmed quantities, the CGI section and action, and the fiscal and
 * print flags with their outcomes. It also holds error data and an optional lock end, and owns the
 * WrkPosti rows in WrkPostis.
 */
using System;
using System.Collections.Generic;

namespace TalbeDor.Server.EF.Models;

public partial class WrkConnessioni
{
    public long IdConnessione { get; set; }

    /// <summary>
    /// A string here, while Terminali stores IdAgenzia as int?, so matching the two needs a
    /// conversion.
    /// </summary>
    public string IdAgenzia { get; set; } = null!;

    public int? IdTerminale { get; set; }

    public int IdEvento { get; set; }

    public int IdDataEvento { get; set; }

    public int? IdSettore { get; set; }

    public int? IdBlocco { get; set; }

    public string IdSessione { get; set; } = null!;

    /// <summary>
    /// A short, so QtyPrenotata and QtyConfermata each top out at 32767.
    /// </summary>
    public short QtyPrenotata { get; set; }

    public short QtyConfermata { get; set; }

    public DateTime DataOra { get; set; }

    public string CgiSection { get; set; } = null!;

    public string CgiAction { get; set; } = null!;

    public string DateRichiestaMf { get; set; }

    public string ComandoMf { get; set; }

    /// <summary>
    /// Fiscalizzazione and Stampa each have a matching Esito flag below.
    /// </summary>
    public bool Fiscalizzazione { get; set; }

    public bool Stampa { get; set; }

    public bool EsitoFiscalizzazione { get; set; }

    public bool EsitoStampa { get; set; }

    public bool Errore { get; set; }

    public string MfErrorCod { get; set; }

    public string EsitoXclient { get; set; }

    public long? IdAnagraficaAcquirente { get; set; }

    public DateTime? DataOraFineLock { get; set; }

    public string RiferimentoOrdineClient { get; set; }

    public bool PrenotazioneConfermata { get; set; }

    /// <summary>
    /// The parent session whose string key matches IdSessione; virtual so it can be lazy-loaded.
    /// </summary>
    public virtual WrkSessioni IdSessioneNavigation { get; set; } = null!;

    /// <summary>
    /// Starts as an empty List, so seats can be added to a new connection without a null check.
    /// </summary>
    public virtual ICollection<WrkPosti> WrkPostis { get; set; } = new List<WrkPosti>();
}
