/*
 * One contact value for a person record, typed by the free-text Idtipo and linked back through
 * Idanagrafica.
 */
namespace TalbeDor.Server.EF.Models;
public class AnaContatti
{
    public long Idcontatti { get; set; }
    public long Idanagrafica { get; set; }
    public string? Idtipo { get; set; }
    public string? Valore { get; set; }
    public string? Note { get; set; }

    public virtual AnaAnagrafica? IdanagraficaNavigation { get; set; }
}
