/*
 * Middle level of a three-level chain. It holds its SvcPartizionamentoMappa parent's id in
 * IdpartizionamentoMappa and the parent object in the navigation, and it has SvcPartizioneBlocco
 * children; Descrizione and Codice may be null.
 */
using System.Collections.Generic;

namespace TalbeDor.Server.EF.Models;

public partial class SvcPartizione
{
    public long Idpartizione { get; set; }

    public long IdpartizionamentoMappa { get; set; }

    public string Descrizione { get; set; }

    public string Codice { get; set; }

    public virtual SvcPartizionamentoMappa IdpartizionamentoMappaNavigation { get; set; } = null!;

    public virtual ICollection<SvcPartizioneBlocco> SvcPartizioneBloccos { get; set; } = new List<SvcPartizioneBlocco>();
}
