/*
 * Represents one seat of a block on an event date, placed by IdRiga and IdCol and labelled by row
 * and seat codes. It carries the seat's state, document numbers, terminal and connection ids,
 * per-state notes and weights, and is tied to its block by the same four ints used in EvcBlocchi.
 */
namespace TalbeDor.Server.EF.Models;
public class EvcPostiEvento
{
    public int IdEvento { get; set; }
    public int IdDataEvento { get; set; }
    public int IdSettore { get; set; }
    public int IdBlocco { get; set; }
    public int IdRiga { get; set; }
    public int IdCol { get; set; }
    public long IdpostiEvento { get; set; }
    public string? CodiceFila { get; set; }
    public string? CodicePosto { get; set; }
    public string? DescrizionePosto { get; set; }
    /// <summary>
    /// StatoPosto is free text, so state checks compare strings, and the class places no rule on
    /// allowed values.
    /// </summary>
    public string? StatoPosto { get; set; }
    public string? Nvoucher { get; set; }
    public string? Nbiglietto { get; set; }
    public string? Nabbonamento { get; set; }
    public int? IdTerminale { get; set; }
    public int? IdTerminalePrenotata { get; set; }
    public int? IdPrelievo { get; set; }
    public int? IdEmissione { get; set; }
    public long? IdConnessione { get; set; }
    public string? NoteA { get; set; }
    public string? NoteW { get; set; }
    public string? NoteP { get; set; }
    public string? NoteL { get; set; }
    /// <summary>
    /// The four weight ints default to 0, and nothing here combines them.
    /// </summary>
    public int IdPeso { get; set; }
    public int Peso { get; set; }
    public int PesoFila { get; set; }
    public int PesoPosto { get; set; }

    public virtual EvcBlocchi? EvcBlocchi { get; set; }
}
