/*
 * One seat line under a WrkConnessioni row: event, date, sector and block ids, the Numerato flag
 * with optional row, column and seat codes, StatoPosto, IdListino and IdRidotto, and optional
 * buyer and support ids.
 */
namespace TalbeDor.Server.EF.Models;

public partial class WrkPosti
{
    public long IdPosti { get; set; }

    public long IdConnessione { get; set; }

    /// <summary>
    /// A long here but an int on WrkConnessioni, so copying from the parent widens the value
    /// without loss, while copying back needs a range check.
    /// </summary>
    public long IdEvento { get; set; }

    public int IdDataEvento { get; set; }

    public int IdSettore { get; set; }

    public int IdBlocco { get; set; }

    public string SwfStruttura { get; set; } = null!;

    public bool Numerato { get; set; }

    public int? IdRiga { get; set; }

    public int? IdCol { get; set; }

    public string CodiceFila { get; set; }

    public string CodicePosto { get; set; }

    public string StatoPosto { get; set; } = null!;

    public int? IdListino { get; set; }

    public int? IdRidotto { get; set; }

    public long? IdAnagrafica { get; set; }

    public string ExtendedInfoXml { get; set; }

    public string CodSupportoId { get; set; }

    public string IdSupporto { get; set; }

    public string IdSupportoAlt { get; set; }

    /// <summary>
    /// The owning connection, whose IdConnessione must equal the value above.
    /// </summary>
    public virtual WrkConnessioni IdConnessioneNavigation { get; set; } = null!;
}
