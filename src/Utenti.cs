/*
 * User row with name, city, EMail, UserName and Password strings, the Omaggi and Annullammenti
 * flags, and fourteen Abilitazione slots numbered 01 to 14.
 */
namespace TalbeDor.Server.EF.Models;

public partial class Utenti
{
    public int Id { get; set; }

    public string Nome { get; set; }

    public string Cognome { get; set; }

    public string Citta { get; set; }

    public string EMail { get; set; }

    public string UserName { get; set; }

    public string Password { get; set; }

    public bool Omaggi { get; set; }

    public bool Annullammenti { get; set; }

    /// <summary>
    /// Unlike the nullable int Abilitazione fields on Terminali and TipiTerminali, these slots are
    /// strings, so they hold text and need parsing before any numeric comparison.
    /// </summary>
    public string Abilitazione01 { get; set; }

    public string Abilitazione02 { get; set; }

    public string Abilitazione03 { get; set; }

    public string Abilitazione04 { get; set; }

    public string Abilitazione05 { get; set; }

    public string Abilitazione06 { get; set; }

    public string Abilitazione07 { get; set; }

    public string Abilitazione08 { get; set; }

    public string Abilitazione09 { get; set; }

    public string Abilitazione10 { get; set; }

    public string Abilitazione11 { get; set; }

    public string Abilitazione12 { get; set; }

    public string Abilitazione13 { get; set; }

    public string Abilitazione14 { get; set; }
}
