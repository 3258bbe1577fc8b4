/*
 * Session row identified by a string IdSessione. It has creation, expiry and last-call times, an
 * optional IdsistemiCollegati, the creating IP, and the WrkConnessioni rows that point back to it.
 */
using System;
using System.Collections.Generic;

namespace TalbeDor.Server.EF.Models;

public partial class WrkSessioni
{
    public string IdSessione { get; set; } = null!;

    public DateTime CreateDateTime { get; set; }

    public DateTime ExpireDateTime { get; set; }

    public DateTime LastCallDateTime { get; set; }

    public long? IdsistemiCollegati { get; set; }

    public string CreatedFromIp { get; set; } = null!;

    /// <summary>
    /// Starts as an empty List, so connections can be added to a new session without a null check.
    /// </summary>
    public virtual ICollection<WrkConnessioni> WrkConnessionis { get; set; } = new List<WrkConnessioni>();
}
