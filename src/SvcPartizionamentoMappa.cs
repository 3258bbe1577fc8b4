/*
 * Groups SvcPartizione rows under a long IdpartizionamentoMappa, identified by CmpCodeLocale and
 * CodPartizionamento strings.
 */
using System.Collections.Generic;

namespace TalbeDor.Server.EF.Models;

public partial class SvcPartizionamentoMappa
{
    public long IdpartizionamentoMappa { get; set; }

    public string CmpCodeLocale { get; set; } = null!;

    public string CodPartizionamento { get; set; } = null!;

    public virtual ICollection<SvcPartizione> SvcPartiziones { get; set; } = new List<SvcPartizione>();
}
