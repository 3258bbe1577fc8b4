/*
 * Defines a group by naming a table and a key field as text. It also holds a description, optional
 * notes, an active flag and an optional insert time.
 */
using System;
namespace TalbeDor.Server.EF.Models;

public partial class Gruppi
{
    public int IdGruppo { get; set; }

    public string DescGruppo { get; set; } = null!;

    public string Tabella { get; set; } = null!;

    public string CampoChiave { get; set; } = null!;

    public string? Note { get; set; }

    public DateTime? DataOraInserimento { get; set; }

    public bool Attivo { get; set; }
}
