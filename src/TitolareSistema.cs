/*
 * Profile for TitolareSistema: identity and tax codes, address and contact fields, servlet and
 * mail server settings, currency fields, login fields, three nullable Abilitazione ints and three
 * Testo strings. No string has a null! initializer, so any of them may be null.
 */
namespace TalbeDor.Server.EF.Models;

public partial class TitolareSistema
{
    public int IdTitolare { get; set; }

    public string CodiceDelibera { get; set; }

    /// <summary>
    /// Holds a date as a string in whatever format was stored. Parse it before comparing, because
    /// text order matches date order only for year-first formats.
    /// </summary>
    public string DataDelibera { get; set; }

    public string Denominazione { get; set; }

    public string RagioneSociale { get; set; }

    public string Piva { get; set; }

    public string CodiceFiscale { get; set; }

    public string RegistroImprese { get; set; }

    public string Indirizzo { get; set; }

    public string Citta { get; set; }

    public string Provincia { get; set; }

    public string Cap { get; set; }

    public string Nazione { get; set; }

    public string NumeroTelefonico { get; set; }

    public string NumeroFax { get; set; }

    public string Email { get; set; }

    public string PaginaWeb { get; set; }

    public string Mfservlet { get; set; }

    public string SistemaEmissione { get; set; }

    public string MailFrom { get; set; }

    public string MailTo { get; set; }

    public string Smtpserver { get; set; }

    public string Popserver { get; set; }

    /// <summary>
    /// Valuta and Cifra are strings with no link to the Valute table in this class.
    /// </summary>
    public string Valuta { get; set; }

    public string Cifra { get; set; }

    public string LocazioneSistema { get; set; }

    public string UserName { get; set; }

    public string Password { get; set; }

    public int? Abilitazione1 { get; set; }

    public int? Abilitazione2 { get; set; }

    public int? Abilitazione3 { get; set; }

    public string Testo1 { get; set; }

    public string Testo2 { get; set; }

    public string Testo3 { get; set; }
}
