using Microsoft.EntityFrameworkCore;
using TalbeDor.Server.EF.Models;

namespace TalbeDor.Server.EF;

public partial class TalbeDorDbContext : DbContext
{
    /// <summary>
    /// Leaves the options empty, so provider, server and credentials come only from OnConfiguring.
    /// This suits design-time tools and code that news up the context directly.
    /// </summary>
    public TalbeDorDbContext()
    {
    }

    /// <summary>
    /// Used by dependency injection and context factories. Options given here are applied first,
    /// and OnConfiguring then runs on the same builder.
    /// </summary>
    public TalbeDorDbContext(DbContextOptions<TalbeDorDbContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// Every DbSet is virtual so test doubles can override it. Each set is a query root. Nothing is
    /// read until a query over it is enumerated or SaveChanges runs.
    /// </summary>
    public virtual DbSet<Abbonati> Abbonatis { get; set; }

    public virtual DbSet<Agenzie> Agenzies { get; set; }

    public virtual DbSet<AltriProventiEvento> AltriProventiEventos { get; set; }

    public virtual DbSet<AltriProventiGenerici> AltriProventiGenericis { get; set; }

    public virtual DbSet<AnaAnagrafica> AnaAnagraficas { get; set; }

    public virtual DbSet<AnaContatti> AnaContattis { get; set; }

    public virtual DbSet<AnaSistemiCollegati> AnaSistemiCollegatis { get; set; }

    public virtual DbSet<Anagrafica> Anagraficas { get; set; }

    public virtual DbSet<CarteAttivazione> CarteAttivaziones { get; set; }

    public virtual DbSet<CertificatiAgenzium> CertificatiAgenzia { get; set; }

    public virtual DbSet<ChkAnagraficheEvento> ChkAnagraficheEventos { get; set; }

    public virtual DbSet<ClassiDiSconto> ClassiDiScontos { get; set; }

    public virtual DbSet<Contatti> Contattis { get; set; }

    public virtual DbSet<CriteriBestSeat> CriteriBestSeats { get; set; }

    public virtual DbSet<DesTel> DesTels { get; set; }

    public virtual DbSet<EvcBlocchi> EvcBlocchis { get; set; }

    public virtual DbSet<EvcCarichi> EvcCarichis { get; set; }

    public virtual DbSet<EvcDateEvento> EvcDateEventos { get; set; }

    public virtual DbSet<EvcDateEventoCnfg> EvcDateEventoCnfgs { get; set; }

    public virtual DbSet<EvcEventi> EvcEventis { get; set; }

    public virtual DbSet<EvcListini> EvcListinis { get; set; }

    public virtual DbSet<EvcPostiEvento> EvcPostiEventos { get; set; }

    public virtual DbSet<EvcRidotti> EvcRidottis { get; set; }

    public virtual DbSet<EvcSettori> EvcSettoris { get; set; }

    public virtual DbSet<EvcSettoriPerListino> EvcSettoriPerListinos { get; set; }

    public virtual DbSet<EventiPerAbbonamento> EventiPerAbbonamentos { get; set; }

    public virtual DbSet<FisEmissioni> FisEmissionis { get; set; }

    public virtual DbSet<FisEventiSistemiFiscali> FisEventiSistemiFiscalis { get; set; }

    public virtual DbSet<GenereArtistico> GenereArtisticos { get; set; }

    public virtual DbSet<Gruppi> Gruppis { get; set; }

    public virtual DbSet<Licenze> Licenzes { get; set; }

    public virtual DbSet<ListiniComplementari> ListiniComplementaris { get; set; }

    public virtual DbSet<Locali> Localis { get; set; }

    public virtual DbSet<MultiGenere> MultiGeneres { get; set; }

    public virtual DbSet<NetEventiSistemiCollegati> NetEventiSistemiCollegatis { get; set; }

    public virtual DbSet<NetEventiSistemiDiVenditum> NetEventiSistemiDiVendita { get; set; }

    public virtual DbSet<NumeratoreAbbonamento> NumeratoreAbbonamentos { get; set; }

    public virtual DbSet<NumeratoreBiglietto> NumeratoreBigliettos { get; set; }

    public virtual DbSet<NumeratoreCodOrdineTipTitolo> NumeratoreCodOrdineTipTitolos { get; set; }

    public virtual DbSet<NumeratoreVoucher> NumeratoreVouchers { get; set; }

    public virtual DbSet<Organizzatori> Organizzatoris { get; set; }

    public virtual DbSet<PartecipantiGruppo> PartecipantiGruppos { get; set; }

    public virtual DbSet<Personalizzazioni> Personalizzazionis { get; set; }

    public virtual DbSet<Pratiche> Pratiches { get; set; }

    public virtual DbSet<Prelievi> Prelievis { get; set; }

    public virtual DbSet<PrzCompetition> PrzCompetitions { get; set; }

    public virtual DbSet<PrzPrizeList> PrzPrizeLists { get; set; }

    public virtual DbSet<Rassegne> Rassegnes { get; set; }

    /// <summary>
    /// The Rpt sets hold precomputed sales report rows. Queries against them see only what was last
    /// written there, not live emission data.
    /// </summary>
    public virtual DbSet<RptEventiPassantiOnonPassanti> RptEventiPassantiOnonPassantis { get; set; }

    public virtual DbSet<RptVenditeGiornoSistemaFiscale> RptVenditeGiornoSistemaFiscales { get; set; }

    public virtual DbSet<RptVenditeGiornoSistemaFiscaleDescrizioneClient> RptVenditeGiornoSistemaFiscaleDescrizioneClients { get; set; }

    public virtual DbSet<RptVenditeGiornoSistemaFiscaleDescrizioneClientEvento> RptVenditeGiornoSistemaFiscaleDescrizioneClientEventos { get; set; }

    public virtual DbSet<RptVenditeGiornoSistemaFiscaleEvento> RptVenditeGiornoSistemaFiscaleEventos { get; set; }

    public virtual DbSet<Servlet> Servlets { get; set; }

    public virtual DbSet<Sessioni> Sessionis { get; set; }

    public virtual DbSet<SiaeAltriProventi> SiaeAltriProventis { get; set; }

    public virtual DbSet<SiaeOrdiniDiPosto> SiaeOrdiniDiPostos { get; set; }

    public virtual DbSet<SiaeTipoEvento> SiaeTipoEventos { get; set; }

    public virtual DbSet<SiaeTipoTitoloAbbonamento> SiaeTipoTitoloAbbonamentos { get; set; }

    public virtual DbSet<Strutture> Struttures { get; set; }

    public virtual DbSet<SvcPartizionamentoMappa> SvcPartizionamentoMappas { get; set; }

    public virtual DbSet<SvcPartizione> SvcPartiziones { get; set; }

    public virtual DbSet<SvcPartizioneBlocco> SvcPartizioneBloccos { get; set; }

    public virtual DbSet<Terminali> Terminalis { get; set; }

    public virtual DbSet<TipiTerminali> TipiTerminalis { get; set; }

    public virtual DbSet<TitolareSistema> TitolareSistemas { get; set; }

    public virtual DbSet<Utenti> Utentis { get; set; }

    public virtual DbSet<Valute> Valutes { get; set; }

    /// <summary>
    /// From here through WrkSessionis, the names starting with View map to database views rather
    /// than base tables. Writes through them depend on what the view itself allows in SQL Server.
    /// </summary>
    public virtual DbSet<ViewElencoMappeFlashAttive> ViewElencoMappeFlashAttives { get; set; }

    public virtual DbSet<ViewEvcDateEventoSmall> ViewEvcDateEventoSmalls { get; set; }

    public virtual DbSet<ViewEvcEventiDiscovery> ViewEvcEventiDiscoveries { get; set; }

    public virtual DbSet<ViewFisEmissioniGroupByOrdine> ViewFisEmissioniGroupByOrdines { get; set; }

    public virtual DbSet<ViewNts100PrenotazioneDisponibilitaTotaleEventiConfermati> ViewNts100PrenotazioneDisponibilitaTotaleEventiConfermatis { get; set; }

    public virtual DbSet<ViewNts100PrenotazioneEventiFuturi> ViewNts100PrenotazioneEventiFuturis { get; set; }

    public virtual DbSet<ViewReportAnagraficheBigliettiPerDatum> ViewReportAnagraficheBigliettiPerData { get; set; }

    public virtual DbSet<ViewReportVenditePerDataEvento> ViewReportVenditePerDataEventos { get; set; }

    public virtual DbSet<ViewSvcPartizionamentoEvento> ViewSvcPartizionamentoEventos { get; set; }

    public virtual DbSet<WrkConnessioni> WrkConnessionis { get; set; }

    public virtual DbSet<WrkPosti> WrkPostis { get; set; }

    public virtual DbSet<WrkPostiJoinSessioniSistemiFiscali> WrkPostiJoinSessioniSistemiFiscalis { get; set; }

    public virtual DbSet<WrkSessioni> WrkSessionis { get; set; }

    /// <summary>
    /// Runs for every instance, including ones built with options, because nothing here checks
    /// optionsBuilder.IsConfigured. A provider other than SQL Server passed in through the options
    /// constructor would therefore sit alongside this one, and EF Core rejects a context with two
    /// database providers.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        => optionsBuilder.UseSqlServer("server=10.0.238.4;database=TalbeDor-Prod;user=app_db_user;password=<DB_PASSWORD>;Max Pool Size=15000;Pooling=True;TrustServerCertificate=true");
}
