/*
 * Settings for one terminal: identity strings, an optional Agenzie link, feature and permission
 * flags, service and print strings, reservation fields, an insert time and stored login fields.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class Terminali
{
    public string NumeroTerminale { get; set; } = null!;

    public bool Attivo { get; set; }

    /// <summary>
    /// Nullable, so a terminal can exist without an agency; the matching IdAgenziaNavigation has no
    /// null! initializer and is null in that case.
    /// </summary>
    public int? IdAgenzia { get; set; }

    public int IdTerminale { get; set; }

    public string TipoTerminale { get; set; } = null!;

    public string DescTerminale { get; set; } = null!;

    /// <summary>
    /// TipiTerminali has its own BestSeat, and each terminal keeps separate copies here that can
    /// differ from its type's value.
    /// </summary>
    public bool BestSeatTipoTerminale { get; set; }

    public bool BestSeat { get; set; }

    public string Mfservlet { get; set; } = null!;

    public bool Login { get; set; }

    public string Mfservizi { get; set; } = null!;

    public string Mfstampa { get; set; } = null!;

    public string PrintTarget { get; set; } = null!;

    public string PrintLayout { get; set; } = null!;

    public string NumeroCarta { get; set; } = null!;

    public bool Giornaliere { get; set; }

    public bool Prevendite { get; set; }

    public bool Abbonamenti { get; set; }

    public bool Prenotazione { get; set; }

    public bool Gestione { get; set; }

    public bool PreStampa { get; set; }

    public bool IvaPreassolta { get; set; }

    public bool Flag01 { get; set; }

    public bool Flag02 { get; set; }

    public bool Flag03 { get; set; }

    /// <summary>
    /// Abilitazione1 to Abilitazione5 are nullable ints, so an unset value reads as null, not 0.
    /// </summary>
    public int? Abilitazione1 { get; set; }

    public int? Abilitazione2 { get; set; }

    public int? Abilitazione3 { get; set; }

    public int? Abilitazione4 { get; set; }

    public int? Abilitazione5 { get; set; }

    public bool Riservato { get; set; }

    public string RiservatoPer { get; set; }

    public string RiservatoTipo { get; set; }

    public string Ip { get; set; }

    public DateTime? DataOraInserimento { get; set; }

    public string UserId { get; set; }

    public string Password { get; set; }

    public string Certificato { get; set; }

    /// <summary>
    /// Optional navigation to the Agenzie row that IdAgenzia refers to; virtual so a lazy-loading
    /// proxy can fill it.
    /// </summary>
    public virtual Agenzie IdAgenziaNavigation { get; set; }
}
