/*
 * Flat row of session, connection and seat fields together with event and place strings and the
 * server and client descriptions that the RptVendite rows group by.
 */
using System;

namespace TalbeDor.Server.EF.Models;

public partial class WrkPostiJoinSessioniSistemiFiscali
{
    public DateTime CreateDateTime { get; set; }

    public string IdSessione { get; set; } = null!;

    public long IdConnessione { get; set; }

    /// <summary>
    /// An int, as on WrkConnessioni, not the long used on WrkPosti.
    /// </summary>
    public int IdEvento { get; set; }

    public int IdDataEvento { get; set; }

    public bool EsitoFiscalizzazione { get; set; }

    public string RiferimentoOrdineClient { get; set; }

    public bool PrenotazioneConfermata { get; set; }

    public long IdPosti { get; set; }

    public string CodiceFila { get; set; }

    public string CodicePosto { get; set; }

    public int? IdListino { get; set; }

    public int? IdRidotto { get; set; }

    public string ExtendedInfoXml { get; set; }

    public string IdSupporto { get; set; }

    public string IdSupportoAlt { get; set; }

    public string CodSupportoId { get; set; }

    public string Artista { get; set; } = null!;

    public string Struttura { get; set; } = null!;

    public string Luogo { get; set; } = null!;

    public string Locale { get; set; } = null!;

    public string CmpCodeLocale { get; set; } = null!;

    public string Organizzatore { get; set; } = null!;

    public string Cforganizzatore { get; set; } = null!;

    public DateTime DataOraEvento { get; set; }

    /// <summary>
    /// Nullable here, while RptVenditeGiornoSistemaFiscaleDescrizioneClient sets
    /// DescrizioneServerFiscale and DescrizioneClient with null!.
    /// </summary>
    public string DescrizioneServerFiscale { get; set; }

    /// <summary>
    /// Nullable, while CreateDateTime above is not, so it can be null even when the session time is
    /// set.
    /// </summary>
    public DateTime? CreateDay { get; set; }

    public string DescrizioneClient { get; set; }
}
