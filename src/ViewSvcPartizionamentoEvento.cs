/*
 * Row for an event date and partitioning: CodPartizionamento, Descrizione, Codice, PostiL and
 * TotalePosti counts, and a validity window in which either bound may be null.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class ViewSvcPartizionamentoEvento
{
    public int IdEvento { get; set; }

    public int IdDataEvento { get; set; }

    public string CodPartizionamento { get; set; } = null!;

    public string Descrizione { get; set; } = null!;

    public int PostiL { get; set; }

    public int TotalePosti { get; set; }

    public string Codice { get; set; } = null!;

    public DateTime? DataOraInizioValidita { get; set; }

    public DateTime? DataOraFineValidita { get; set; }
}
