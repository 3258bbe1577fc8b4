/*
 * Describes an agency as a flat record: identity and address fields, eight numbered contact slots,
 * and two collections of related certificate and terminal records. Each slot from 1 to 8 repeats
 * the same five fields, so code that walks contacts has to reach them by the number in the
 * property name rather than loop over a list. Both collections start as empty lists, so a freshly
 * built instance can be added to without a null check.
 */
using System.Collections.Generic;

namespace TalbeDor.Server.EF.Models;
public class Agenzie
{
    public int IdAgenzia { get; set; }
    public string? Agenzia { get; set; }
    public string? RagioneSociale { get; set; }
    public string? Indirizzo { get; set; }
    public string? Citta { get; set; }
    public string? Cap { get; set; }
    public string? Provincia { get; set; }
    public string? Nazione { get; set; }
    public string? PartitaIva { get; set; }
    public string? Titolare { get; set; }
    public string? HomePage { get; set; }
    /// <summary>
    /// Each numbered group pairs a D-prefixed field with its plain counterpart, such as Dcontatto1
    /// with Contatto1 and Dtel1 with Tel1; nothing here ties them, so keep them filled together.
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
    public string? NoteAgenzia { get; set; }
    /// <summary>
    /// PuntoVendita defaults to false, and CategoriaPuntoVendita is separate text with no check
    /// linking it to the flag.
    /// </summary>
    public bool PuntoVendita { get; set; }
    public string? CategoriaPuntoVendita { get; set; }
    public string? GruppoAgenzia { get; set; }

    /// <summary>
    /// The initializer means this is never null on a new object; which rows it holds after loading
    /// depends on how the entity was loaded.
    /// </summary>
    public virtual ICollection<CertificatiAgenzium> CertificatiAgenzia { get; set; } = new List<CertificatiAgenzium>();

    /// <summary>
    /// Same pattern as CertificatiAgenzia: empty on construction and filled only by loading or by
    /// adding.
    /// </summary>
    public virtual ICollection<Terminali> Terminalis { get; set; } = new List<Terminali>();
}
