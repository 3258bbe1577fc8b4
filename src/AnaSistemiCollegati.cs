/*
 * Describes a connected system, optionally linked to a person record, with gateway settings held
 * as an XML string and collections of fiscal and network event links.
 */
using System.Collections.Generic;

namespace TalbeDor.Server.EF.Models;
public class AnaSistemiCollegati
{
    public long IdsistemiCollegati { get; set; }
    public string? DescrizioneBreve { get; set; }
    public long? IdanagraficaCollegata { get; set; }
    /// <summary>
    /// Stored as raw text; this class neither parses nor validates it.
    /// </summary>
    public string? GatewayConfigXml { get; set; }

    public virtual AnaAnagrafica? IdanagraficaCollegataNavigation { get; set; }

    public virtual ICollection<FisEventiSistemiFiscali> FisEventiSistemiFiscalis { get; set; } = new List<FisEventiSistemiFiscali>();

    public virtual ICollection<NetEventiSistemiCollegati> NetEventiSistemiCollegatis { get; set; } = new List<NetEventiSistemiCollegati>();
}
