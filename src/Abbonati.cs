/*
 * Carries one subscriber record as plain settable properties, with no logic of its own.
 */
using System;

namespace TalbeDor.Server.EF.Models;
public class Abbonati
{
    public int CodiceAbbonato { get; set; }
    public string? NomeAbbonato { get; set; }
    public string? Cognomeabbonato { get; set; }
    public string? Indirizzo { get; set; }
    public string? Indirizzo2 { get; set; }
    public string? Cap { get; set; }
    public string? Citta { get; set; }
    public string? Prov { get; set; }
    public string? Nazione { get; set; }
    public string? Telefono1 { get; set; }
    public string? Telefono2 { get; set; }
    public string? EMail { get; set; }
    public string? Categoria { get; set; }
    /// <summary>
    /// DataPrimoAbbonamento is text, unlike the DateTime fields below, so code reading it has to
    /// parse it and cope with null or an unparsable value.
    /// </summary>
    public string? DataPrimoAbbonamento { get; set; }
    public DateTime? DataImmissioneAbbonamento { get; set; }
    public string? NoteAbbonato { get; set; }
    /// <summary>
    /// Omaggio is a non-nullable bool, so a new instance starts as false.
    /// </summary>
    public bool Omaggio { get; set; }
    public DateTime? ProssimoRinnovo { get; set; }
}
