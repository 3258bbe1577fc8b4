/*
 * Holds a wider registry record keyed by an int, with birth data, two address blocks, phone and
 * email fields, and a snapshot of the latest subscription. It declares no navigation properties,
 * so nothing here links it to AnaAnagrafica or Abbonati, and any match between them has to be made
 * in code. NoteAbbonato, Omaggio and ProssimoRinnovo repeat fields of Abbonati with the same
 * types.
 */
using System;

namespace TalbeDor.Server.EF.Models;
public class Anagrafica
{
    public int IdAnagrafica { get; set; }
    /// <summary>
    /// Attivo defaults to false on a new instance, so set it explicitly when creating an active
    /// record.
    /// </summary>
    public bool Attivo { get; set; }
    public string? MascheraAnagrafica { get; set; }
    public int? TipoAnagrafica { get; set; }
    public DateTime? DataScadenzaAnagrafica { get; set; }
    public string? CodiceGestore { get; set; }
    public string? Gestore { get; set; }
    public string? Cforganizzatore { get; set; }
    public string? NickName { get; set; }
    public string? NomeAnagrafe { get; set; }
    public string? Cognome { get; set; }
    /// <summary>
    /// Birth is held twice, as DataDiNascita (a nullable DateTime) and as AnnoDiNascita (text), and
    /// nothing keeps the two in step.
    /// </summary>
    public DateTime? DataDiNascita { get; set; }
    public string? AnnoDiNascita { get; set; }
    public string? LuogoDiNascita { get; set; }
    public string? ProvStatoNascita { get; set; }
    /// <summary>
    /// Address blocks 01 and 02 have the same shape, each with two street lines, postcode, city,
    /// province and state.
    /// </summary>
    public string? Indirizzo01A { get; set; }
    public string? Indirizzo01B { get; set; }
    public string? Cap01 { get; set; }
    public string? Citta01 { get; set; }
    public string? Prov01 { get; set; }
    public string? Stato01 { get; set; }
    public string? RiferimentoEsterno { get; set; }
    public string? TipoRiferimento { get; set; }
    public string? Societa { get; set; }
    public string? Indirizzo02A { get; set; }
    public string? Indirizzo02B { get; set; }
    public string? Cap02 { get; set; }
    public string? Citta02 { get; set; }
    public string? Prov02 { get; set; }
    public string? Stato02 { get; set; }
    public string? Telefono01 { get; set; }
    public string? Telefono02 { get; set; }
    public string? Cellulare { get; set; }
    public string? Fax { get; set; }
    public string? Email01 { get; set; }
    public string? Email02 { get; set; }
    public string? Circolo { get; set; }
    public string? Categoria { get; set; }
    public string? Note { get; set; }
    /// <summary>
    /// The UltimoAbb fields hold the latest subscription as copied values, including venue code,
    /// block, row and seat, not as a reference to another row.
    /// </summary>
    public string? UltimoAbbonamento { get; set; }
    public DateTime? UltimoAbbData { get; set; }
    public string? UltimoAbbCodice { get; set; }
    public string? UltimoAbbCmpCodeLocale { get; set; }
    public int? UltimoAbbIdBlocco { get; set; }
    public string? UltimoAbbFila { get; set; }
    public string? UltimoAbbPosto { get; set; }
    /// <summary>
    /// ContatoreAbbonamenti is nullable, and C# lifted arithmetic keeps null: with a null value,
    /// ContatoreAbbonamenti++ leaves it null rather than making it 1.
    /// </summary>
    public int? ContatoreAbbonamenti { get; set; }
    public string? NoteAbbonato { get; set; }
    public bool Omaggio { get; set; }
    public DateTime? ProssimoRinnovo { get; set; }
    public DateTime? DataInserimentoAnagrafica { get; set; }
    public DateTime? DataLastUpdAnagrafica { get; set; }
}
