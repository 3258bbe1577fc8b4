/*
 * Stores an organiser's registration data: company and tax identity, address, eight numbered
 * contact slots, login and certificate strings, reservation fields, and a list of
 * AltriProventiGenerici. Only Organizzatore and Username are required strings, and every other
 * text field is nullable.
 */
using System;
using System.Collections.Generic;
namespace TalbeDor.Server.EF.Models;

public partial class Organizzatori
{
    public int IdOrganizzatore { get; set; }

    public string Organizzatore { get; set; } = null!;

    public bool Attivo { get; set; }

    public string? RagioneSociale { get; set; }

    public string? Indirizzo { get; set; }

    public string? Citta { get; set; }

    public string? Cap { get; set; }

    public string? Provincia { get; set; }

    public string? Nazione { get; set; }

    public string? PartitaIva { get; set; }

    public string? CodiceFiscale { get; set; }

    public string? TipoOrganizzatore { get; set; }

    public string? Titolare { get; set; }

    public string? HomePage { get; set; }

    /// <summary>
    /// Contacts are eight fixed slots, each a group of five fields (Dcontatto, Contatto, Dtel, Tel
    /// and Email with the same suffix). Adding a ninth contact means adding a new property group,
    /// not a new list element.
    /// </summary>
    public string? Dcontatto1 { get; set; }

    public string? Contatto1 { get; set; }

    public string? Dtel1 { get; set; }

    public string? Tel1 { get; set; }

    public string? Email1 { get; set; }

    public string? Dcontatto2 { get; set; }

    public string? Contatto2 { get; set; }

    public string? Dtel2 { get; set; }

    public string? Tel2 { get; set; }

    public string? Email2 { get; set; }

    public string? Dcontatto3 { get; set; }

    public string? Contatto3 { get; set; }

    public string? Dtel3 { get; set; }

    public string? Tel3 { get; set; }

    public string? Email3 { get; set; }

    public string? Dcontatto4 { get; set; }

    public string? Contatto4 { get; set; }

    public string? Dtel4 { get; set; }

    public string? Tel4 { get; set; }

    public string? Email4 { get; set; }

    public string? Dcontatto5 { get; set; }

    public string? Contatto5 { get; set; }

    public string? Dtel5 { get; set; }

    public string? Tel5 { get; set; }

    public string? Email5 { get; set; }

    public string? Dcontatto6 { get; set; }

    public string? Contatto6 { get; set; }

    public string? Dtel6 { get; set; }

    public string? Tel6 { get; set; }

    public string? Email6 { get; set; }

    public string? Dcontatto7 { get; set; }

    public string? Contatto7 { get; set; }

    public string? Dtel7 { get; set; }

    public string? Tel7 { get; set; }

    public string? Email7 { get; set; }

    public string? Dcontatto8 { get; set; }

    public string? Contatto8 { get; set; }

    public string? Dtel8 { get; set; }

    public string? Tel8 { get; set; }

    public string? Email8 { get; set; }

    public string? NoteOrganizzatore { get; set; }

    public string? TelPubblico { get; set; }

    /// <summary>
    /// DataCensimento and DataModifica are nullable, and nothing in this class sets them.
    /// </summary>
    public DateTime? DataCensimento { get; set; }

    public DateTime? DataModifica { get; set; }

    public string Username { get; set; } = null!;

    public string? Password { get; set; }

    public string? Certificato { get; set; }

    public bool BigliettiAbbonamentoAbilitato { get; set; }

    /// <summary>
    /// Riservato pairs with the nullable RiservatoPer and RiservatoTipo, as in EvcRidotti. The
    /// class does not require them to be set when the flag is true.
    /// </summary>
    public bool Riservato { get; set; }

    public string? RiservatoPer { get; set; }

    public string? RiservatoTipo { get; set; }

    /// <summary>
    /// The collection starts as an empty List, so additions work before anything is loaded.
    /// </summary>
    public virtual ICollection<AltriProventiGenerici> AltriProventiGenericis { get; set; } = new List<AltriProventiGenerici>();
}
