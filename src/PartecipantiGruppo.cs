/*
 * Holds one group member as key-value text, with an active flag and an optional insert time.
 */
using System;
namespace TalbeDor.Server.EF.Models;

public partial class PartecipantiGruppo
{
    public int Id { get; set; }

    public string IdGruppo { get; set; } = null!;

    public string ValoreCampoChiave { get; set; } = null!;

    public bool Attivo { get; set; }

    public DateTime? DataOraInserimento { get; set; }
}
