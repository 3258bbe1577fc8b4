/*
 * Leaf row that links an integer IdBlocco to one SvcPartizione through Idpartizione, with its own
 * long IdpartizioneBlocco.
 */
namespace TalbeDor.Server.EF.Models;

public partial class SvcPartizioneBlocco
{
    public long Idpartizione { get; set; }

    public int IdBlocco { get; set; }

    public long IdpartizioneBlocco { get; set; }

    public virtual SvcPartizione IdpartizioneNavigation { get; set; } = null!;
}
