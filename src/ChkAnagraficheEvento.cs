/*
 * Links a person record to an event date, optionally narrowed to a sector, block, price list or
 * reduction.
 */
namespace TalbeDor.Server.EF.Models;
public class ChkAnagraficheEvento
{
    public long IdanagraficheEvento { get; set; }
    public long IdEvento { get; set; }
    public int IdDataEvento { get; set; }
    public int? IdSettore { get; set; }
    public int? IdBlocco { get; set; }
    public int? IdListino { get; set; }
    public int? IdRidotto { get; set; }
    public long Idanagrafica { get; set; }

    /// <summary>
    /// Idanagrafica is a non-nullable long, so each row carries a person id even when this
    /// navigation is not loaded.
    /// </summary>
    public virtual AnaAnagrafica? IdanagraficaNavigation { get; set; }
}
