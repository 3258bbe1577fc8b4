/*
 * Maps the server's SQL Server tables and views onto Entity Framework Core entity types. Each
 * DbSet exposes one table or view, and OnModelCreating gives each type its key, its table or view
 * name and its foreign-key links. Event data forms a hierarchy whose composite keys grow by one
 * column per level: EvcEventi, then EvcDateEvento, EvcSettori and EvcBlocchi, with EvcCarichi and
 * EvcPostiEvento below blocks, and EvcListini and EvcRidotti branching off the event date. Keyless
 * types cover report tables and views that can be queried but not saved through the context.
 * OnConfiguring supplies a SQL Server connection only when the caller passed none.
 */
using System;
using Microsoft.EntityFrameworkCore;
using TalbeDor.Server.EF.Models;

namespace TalbeDor.Server.EF;

public partial class TalbeDorDbContext : DbContext
{
    /// <summary>
    /// Used when the context is created with no options, as in new TalbeDorDbContext(); the
    /// database provider then comes solely from OnConfiguring.
    /// </summary>
    public TalbeDorDbContext()
    {
    }

    /// <summary>
    /// Used with options built elsewhere, such as by dependency injection. OnConfiguring still runs
    /// afterwards, so if these options name no provider, the fallback SQL Server connection is
    /// applied.
    /// </summary>
    public TalbeDorDbContext(DbContextOptions<TalbeDorDbContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// The sets are virtual so a subclass or test double can override them. Without the ToTable
    /// calls in OnModelCreating, EF Core would name each table after its DbSet property, such as
    /// Abbonatis instead of Abbonati.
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
    /// The View sets below map to database views that are configured as keyless. Rows read through
    /// them are never tracked, so changes made to those objects are never saved.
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

    /// <summary>
    /// Rows of WrkConnessioni hang off WrkSessioni through IdSessione, and rows of WrkPosti hang
    /// off WrkConnessioni through IdConnessione, as configured at the end of OnModelCreating.
    /// </summary>
    public virtual DbSet<WrkConnessioni> WrkConnessionis { get; set; }

    public virtual DbSet<WrkPosti> WrkPostis { get; set; }

    public virtual DbSet<WrkPostiJoinSessioniSistemiFiscali> WrkPostiJoinSessioniSistemiFiscalis { get; set; }

    public virtual DbSet<WrkSessioni> WrkSessionis { get; set; }

    /// <summary>
    /// Runs for every instance, including ones built with options. SQL Server is configured here
    /// only when the options leave the provider out, so a provider or connection passed in through
    /// the options constructor is kept. The connection string comes from the environment variable
    /// TALBEDOR_DB when it is set, else the one written here.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        if (!optionsBuilder.IsConfigured)
            optionsBuilder.UseSqlServer(Environment.GetEnvironmentVariable("TALBEDOR_DB") ?? "server=10.0.238.4;database=TalbeDor-Prod;user=app_db_user;password=<DB_PASSWORD>;Max Pool Size=15000;Pooling=True;TrustServerCertificate=true");
    }

    /// <summary>
    /// EF Core calls this once per context type and caches the resulting model. Changes here
    /// therefore apply to every instance and are not rebuilt per instance.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Abbonati>(entity =>
        {
            entity.HasKey(e => e.CodiceAbbonato);

            entity.ToTable("Abbonati");
        });

        modelBuilder.Entity<Agenzie>(entity =>
        {
            entity.HasKey(e => e.IdAgenzia);

            entity.ToTable("Agenzie");
        });

        modelBuilder.Entity<AltriProventiEvento>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.ToTable("AltriProventiEvento");

            // This composite foreign key must match EvcDateEvento's key column for column, in the
            // same order. For example, a row with IdEvento 7 and IdDataEvento 2 belongs to date 2
            // of event 7. With ClientSetNull, deleting the date nulls these columns only on
            // dependents this context is tracking. Rows that are not loaded are left to whatever
            // constraint the database has, so the delete can fail there.
            entity.HasOne(d => d.EvcDateEvento).WithMany(p => p.AltriProventiEventos)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento })
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<AltriProventiGenerici>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.ToTable("AltriProventiGenerici");

            // The link runs through the single column IdOrg, and the principal exposes the reverse
            // collection AltriProventiGenericis. Like every relationship in this model, it uses
            // ClientSetNull rather than a cascade.
            entity.HasOne(d => d.IdOrgNavigation).WithMany(p => p.AltriProventiGenericis)
                .HasForeignKey(d => d.IdOrg)
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<AnaAnagrafica>(entity =>
        {
            entity.HasKey(e => e.Idanagrafica);

            entity.ToTable("AnaAnagrafica");
        });

        modelBuilder.Entity<AnaContatti>(entity =>
        {
            entity.HasKey(e => e.Idcontatti);

            entity.ToTable("AnaContatti");

            entity.HasOne(d => d.IdanagraficaNavigation).WithMany(p => p.AnaContattis)
                .HasForeignKey(d => d.Idanagrafica)
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<AnaSistemiCollegati>(entity =>
        {
            entity.HasKey(e => e.IdsistemiCollegati);

            entity.ToTable("AnaSistemiCollegati");

            // Here the foreign-key column is IdanagraficaCollegata, not Idanagrafica as in
            // AnaContatti. A query that joins on Idanagrafica would not follow this link.
            entity.HasOne(d => d.IdanagraficaCollegataNavigation).WithMany(p => p.AnaSistemiCollegatis)
                .HasForeignKey(d => d.IdanagraficaCollegata)
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<Anagrafica>(entity =>
        {
            entity.HasKey(e => e.IdAnagrafica);

            entity.ToTable("Anagrafica");
        });

        modelBuilder.Entity<CarteAttivazione>(entity =>
        {
            // HasNoKey makes this type queryable only. EF Core cannot insert, update or delete its
            // rows through SaveChanges, and it cannot be the principal of any relationship.
            entity
                .HasNoKey()
                .ToTable("CarteAttivazione");
        });

        modelBuilder.Entity<CertificatiAgenzium>(entity =>
        {
            // IdAgenzia is both the first key column and the foreign key, so the same
            // IdCertificato may appear under different agencies. Moving a certificate to another
            // agency means deleting the row and adding a new one, because EF Core does not allow
            // key values of a tracked entity to change.
            entity.HasKey(e => new { e.IdAgenzia, e.IdCertificato });

            entity.ToTable("CertificatiAgenzia");

            entity.HasOne(d => d.IdAgenziaNavigation).WithMany(p => p.CertificatiAgenzia)
                .HasForeignKey(d => d.IdAgenzia)
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<ChkAnagraficheEvento>(entity =>
        {
            entity.HasKey(e => e.IdanagraficheEvento);

            entity.ToTable("ChkAnagraficheEvento");

            entity.HasOne(d => d.IdanagraficaNavigation).WithMany(p => p.ChkAnagraficheEventos)
                .HasForeignKey(d => d.Idanagrafica)
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<ClassiDiSconto>(entity =>
        {
            entity.HasKey(e => e.IdSconto);

            entity.ToTable("ClassiDiSconto");
        });

        modelBuilder.Entity<Contatti>(entity =>
        {
            entity.HasKey(e => e.IdContatto);

            entity.ToTable("Contatti");
        });

        modelBuilder.Entity<CriteriBestSeat>(entity =>
        {
            entity.HasKey(e => e.IdBestSeat);

            entity.ToTable("CriteriBestSeat");
        });

        modelBuilder.Entity<DesTel>(entity =>
        {
            entity.HasKey(e => e.IdDescrizione);

            entity.ToTable("DesTel");
        });

        modelBuilder.Entity<EvcBlocchi>(entity =>
        {
            // The key extends EvcSettori's three-column key with IdBlocco, so IdBlocco only has to
            // be unique within one sector of one event date. For example, (7, 2, 3, 1) and (7, 2,
            // 4, 1) are two different blocks.
            entity.HasKey(e => new { e.IdEvento, e.IdDataEvento, e.IdSettore, e.IdBlocco });

            entity.ToTable("EvcBlocchi");

            // Idblocchi is a SQL Server identity column outside the key. EF Core treats it as
            // generated on insert: while it holds its default value it is left to the database,
            // and the assigned number is read back after SaveChanges.
            entity.Property(e => e.Idblocchi).UseIdentityColumn();

            entity.HasOne(d => d.EvcSettori).WithMany(p => p.EvcBlocchis)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento, d.IdSettore })
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<EvcCarichi>(entity =>
        {
            // Five key columns: the four columns of the parent block plus IdCarico. IdCarico only
            // has to be unique within one block.
            entity.HasKey(e => new { e.IdEvento, e.IdDataEvento, e.IdSettore, e.IdBlocco, e.IdCarico });

            entity.ToTable("EvcCarichi");

            entity.Property(e => e.Idcarichi).UseIdentityColumn();

            // The foreign key repeats the first four key columns, so a row can only belong to the
            // block its own key already names. Changing the block therefore means changing the
            // key.
            entity.HasOne(d => d.EvcBlocchi).WithMany(p => p.EvcCarichis)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento, d.IdSettore, d.IdBlocco })
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<EvcDateEvento>(entity =>
        {
            entity.HasKey(e => new { e.IdEvento, e.IdDataEvento });

            entity.ToTable("EvcDateEvento");

            entity.Property(e => e.IddateEvento).UseIdentityColumn();

            // IdEvento is both the foreign key and the first key column, so each date belongs to
            // exactly one event and cannot be moved to another event without replacing the row.
            entity.HasOne(d => d.IdEventoNavigation).WithMany(p => p.EvcDateEventos)
                .HasForeignKey(d => d.IdEvento)
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<EvcDateEventoCnfg>(entity =>
        {
            entity.HasKey(e => new { e.IdEvento, e.IdDataEvento });

            entity.ToTable("EvcDateEventoCnfg");

            entity.Property(e => e.IddateEventoCnfg).UseIdentityColumn();

            // In a one-to-one relationship, the type argument on HasForeignKey marks
            // EvcDateEventoCnfg as the dependent. Because its foreign key is also its whole key,
            // each event date has at most one configuration row.
            entity.HasOne(d => d.EvcDateEvento).WithOne(p => p.EvcDateEventoCnfg)
                .HasForeignKey<EvcDateEventoCnfg>(d => new { d.IdEvento, d.IdDataEvento })
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<EvcEventi>(entity =>
        {
            entity.HasKey(e => e.IdEvento);

            entity.ToTable("EvcEventi");
        });

        modelBuilder.Entity<EvcListini>(entity =>
        {
            entity.HasKey(e => new { e.IdEvento, e.IdDataEvento, e.IdListino });

            entity.ToTable("EvcListini");

            entity.Property(e => e.Idlistini).UseIdentityColumn();

            entity.HasOne(d => d.EvcDateEvento).WithMany(p => p.EvcListinis)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento })
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<EvcPostiEvento>(entity =>
        {
            // Six key columns: the parent block's four plus IdRiga and IdCol. Each IdRiga and
            // IdCol pair can occur only once per block.
            entity.HasKey(e => new { e.IdEvento, e.IdDataEvento, e.IdSettore, e.IdBlocco, e.IdRiga, e.IdCol });

            entity.ToTable("EvcPostiEvento");

            entity.Property(e => e.IdpostiEvento).UseIdentityColumn();

            entity.HasOne(d => d.EvcBlocchi).WithMany(p => p.EvcPostiEventos)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento, d.IdSettore, d.IdBlocco })
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<EvcRidotti>(entity =>
        {
            entity.HasKey(e => new { e.IdEvento, e.IdDataEvento, e.IdListino, e.IdRidotto });

            entity.ToTable("EvcRidotti");

            entity.Property(e => e.Idridotti).UseIdentityColumn();

            // The reductions hang off a price list, not directly off the event date. Their key is
            // the list's three columns plus IdRidotto.
            entity.HasOne(d => d.EvcListini).WithMany(p => p.EvcRidottis)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento, d.IdListino })
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<EvcSettori>(entity =>
        {
            entity.HasKey(e => new { e.IdEvento, e.IdDataEvento, e.IdSettore });

            entity.ToTable("EvcSettori");

            entity.Property(e => e.Idsettori).UseIdentityColumn();

            entity.HasOne(d => d.EvcDateEvento).WithMany(p => p.EvcSettoris)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento })
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<EvcSettoriPerListino>(entity =>
        {
            entity.HasKey(e => new { e.IdEvento, e.IdDataEvento, e.IdListino, e.IdSettore });

            entity.ToTable("EvcSettoriPerListino");

            // The two relationships share IdEvento and IdDataEvento. A row can therefore only join
            // a sector and a price list that belong to the same event date; for example, sector
            // (7, 2, 3) and list (7, 2, 1) give key (7, 2, 1, 3).
            entity.HasOne(d => d.EvcSettori).WithMany(p => p.EvcSettoriPerListinos)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento, d.IdSettore })
                .OnDelete(DeleteBehavior.ClientSetNull);

            entity.HasOne(d => d.EvcListini).WithMany(p => p.EvcSettoriPerListinos)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento, d.IdListino })
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<EventiPerAbbonamento>(entity =>
        {
            // IdEvento and IdDataEvento are key columns, but no relationship configured here ties
            // them to EvcDateEvento. EF Core therefore does not check that the date they name
            // exists.
            entity.HasKey(e => new { e.IdEventoAbbonamento, e.IdEvento, e.IdDataEvento });

            entity.ToTable("EventiPerAbbonamento");

            entity.HasOne(d => d.IdEventoAbbonamentoNavigation).WithMany(p => p.EventiPerAbbonamentos)
                .HasForeignKey(d => d.IdEventoAbbonamento)
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<FisEmissioni>(entity =>
        {
            entity.HasKey(e => e.IdEmissione);

            entity.ToTable("FisEmissioni");

            // Each FisEmissioni row keeps a single-column key, IdEmissione, and points at its
            // event date through the same two-column foreign key used by AltriProventiEvento.
            entity.HasOne(d => d.EvcDateEvento).WithMany(p => p.FisEmissionis)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento })
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<FisEventiSistemiFiscali>(entity =>
        {
            entity.HasKey(e => e.IdeventiSistemiFiscali);

            entity.ToTable("FisEventiSistemiFiscali");

            entity.HasOne(d => d.IdSistemaFiscaleNavigation).WithMany(p => p.FisEventiSistemiFiscalis)
                .HasForeignKey(d => d.IdSistemaFiscale)
                .OnDelete(DeleteBehavior.ClientSetNull);

            // Four relationships on this type share the IdEvento column. Setting IdEvento
            // re-points the event, date, sector and block links together. If one relationship's
            // columns are nulled when its principal is deleted, the shared column can also be
            // cleared for the others.
            entity.HasOne(d => d.IdEventoNavigation).WithMany(p => p.FisEventiSistemiFiscalis)
                .HasForeignKey(d => d.IdEvento)
                .OnDelete(DeleteBehavior.ClientSetNull);

            entity.HasOne(d => d.EvcDateEvento).WithMany(p => p.FisEventiSistemiFiscalis)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento })
                .OnDelete(DeleteBehavior.ClientSetNull);

            // The sector and block links add IdSettore and IdBlocco on top of the date columns. EF
            // Core treats a composite foreign key with any null part as unset, so when IdSettore
            // holds null, only the event and date links remain.
            entity.HasOne(d => d.EvcSettori).WithMany(p => p.FisEventiSistemiFiscalis)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento, d.IdSettore })
                .OnDelete(DeleteBehavior.ClientSetNull);

            entity.HasOne(d => d.EvcBlocchi).WithMany(p => p.FisEventiSistemiFiscalis)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento, d.IdSettore, d.IdBlocco })
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<GenereArtistico>(entity =>
        {
            entity.HasKey(e => e.Idcategoria);

            entity.ToTable("GenereArtistico");
        });

        modelBuilder.Entity<Gruppi>(entity =>
        {
            entity.HasKey(e => e.IdGruppo);

            entity.ToTable("Gruppi");
        });

        modelBuilder.Entity<Licenze>(entity =>
        {
            entity
                .HasNoKey()
                .ToTable("Licenze");
        });

        modelBuilder.Entity<ListiniComplementari>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.ToTable("ListiniComplementari");
        });

        modelBuilder.Entity<Locali>(entity =>
        {
            entity.HasKey(e => e.IdLocale);

            entity.ToTable("Locali");

            entity.HasOne(d => d.IdStrutturaNavigation).WithMany(p => p.Localis)
                .HasForeignKey(d => d.IdStruttura)
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<MultiGenere>(entity =>
        {
            entity.HasKey(e => e.IdMultiGenere);

            entity.ToTable("MultiGenere");

            // C# forbids a member named like its enclosing type, so the property is MultiGenere1.
            // HasColumnName keeps it bound to the MultiGenere column.
            entity.Property(e => e.MultiGenere1).HasColumnName("MultiGenere");
        });

        modelBuilder.Entity<NetEventiSistemiCollegati>(entity =>
        {
            entity.HasKey(e => e.IdeventiSistemiCollegati);

            entity.ToTable("NetEventiSistemiCollegati");

            entity.HasOne(d => d.IdSistemiCollegatiNavigation).WithMany(p => p.NetEventiSistemiCollegatis)
                .HasForeignKey(d => d.IdSistemiCollegati)
                .OnDelete(DeleteBehavior.ClientSetNull);

            // The second link uses IdEventi, not IdEvento. The two foreign keys are independent
            // single columns, so each link can be set or cleared on its own.
            entity.HasOne(d => d.IdEventiNavigation).WithMany(p => p.NetEventiSistemiCollegatis)
                .HasForeignKey(d => d.IdEventi)
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<NetEventiSistemiDiVenditum>(entity =>
        {
            entity.HasKey(e => e.IdeventiSistemiDiVendita);

            entity.ToTable("NetEventiSistemiDiVendita");

            entity.HasOne(d => d.EvcDateEvento).WithMany(p => p.NetEventiSistemiDiVendita)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento })
                .OnDelete(DeleteBehavior.ClientSetNull);

            // The sector and block links overlap the date link's columns. A row can point at a
            // date alone when IdSettore or IdBlocco holds null, since a composite key with a null
            // part is treated as having no principal.
            entity.HasOne(d => d.EvcSettori).WithMany(p => p.NetEventiSistemiDiVendita)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento, d.IdSettore })
                .OnDelete(DeleteBehavior.ClientSetNull);

            entity.HasOne(d => d.EvcBlocchi).WithMany(p => p.NetEventiSistemiDiVendita)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento, d.IdSettore, d.IdBlocco })
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<NumeratoreAbbonamento>(entity =>
        {
            // There is one counter row per agency per year, keyed by IdAgenzia and Anno. An agency
            // working across two years therefore has two separate rows, one per Anno value.
            entity.HasKey(e => new { e.IdAgenzia, e.Anno });

            entity.ToTable("NumeratoreAbbonamento");
        });

        modelBuilder.Entity<NumeratoreBiglietto>(entity =>
        {
            entity.HasKey(e => new { e.IdAgenzia, e.Anno });

            entity.ToTable("NumeratoreBiglietto");
        });

        modelBuilder.Entity<NumeratoreCodOrdineTipTitolo>(entity =>
        {
            // This counter is keyed per event date, CodiceOrdine and TipoTitolo, yet no
            // relationship is configured to EvcDateEvento. Counter rows can exist without a
            // matching date.
            entity.HasKey(e => new { e.IdEvento, e.IdDataEvento, e.CodiceOrdine, e.TipoTitolo });

            entity.ToTable("NumeratoreCodOrdineTipTitolo");
        });

        modelBuilder.Entity<NumeratoreVoucher>(entity =>
        {
            entity.HasKey(e => new { e.IdAgenzia, e.Anno });

            entity.ToTable("NumeratoreVoucher");
        });

        modelBuilder.Entity<Organizzatori>(entity =>
        {
            entity.HasKey(e => e.IdOrganizzatore);

            entity.ToTable("Organizzatori");
        });

        modelBuilder.Entity<PartecipantiGruppo>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.ToTable("PartecipantiGruppo");
        });

        modelBuilder.Entity<Personalizzazioni>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.ToTable("Personalizzazioni");
        });

        modelBuilder.Entity<Pratiche>(entity =>
        {
            entity.HasKey(e => e.IdPratica);

            entity.ToTable("Pratiche");
        });

        modelBuilder.Entity<Prelievi>(entity =>
        {
            // IdListino is part of the key, but only the date columns are linked, through the
            // relationship below. EF Core does not check that the named price list exists.
            entity.HasKey(e => new { e.IdEvento, e.IdDataEvento, e.IdListino, e.IdPrelievo });

            entity.ToTable("Prelievi");

            entity.HasOne(d => d.EvcDateEvento).WithMany(p => p.Prelievis)
                .HasForeignKey(d => new { d.IdEvento, d.IdDataEvento })
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<PrzCompetition>(entity =>
        {
            entity.HasKey(e => e.Idcompetition);

            entity.ToTable("PrzCompetition");
        });

        modelBuilder.Entity<PrzPrizeList>(entity =>
        {
            entity.HasKey(e => e.IdprizeList);

            entity.ToTable("PrzPrizeList");
        });

        modelBuilder.Entity<Rassegne>(entity =>
        {
            entity.HasKey(e => e.IdRassegna);

            entity.ToTable("Rassegne");
        });

        modelBuilder.Entity<RptEventiPassantiOnonPassanti>(entity =>
        {
            entity
                .HasNoKey()
                .ToTable("RptEventiPassantiOnonPassanti");
        });

        modelBuilder.Entity<RptVenditeGiornoSistemaFiscale>(entity =>
        {
            entity
                .HasNoKey()
                .ToTable("RptVenditeGiornoSistemaFiscale");
        });

        modelBuilder.Entity<RptVenditeGiornoSistemaFiscaleDescrizioneClient>(entity =>
        {
            entity
                .HasNoKey()
                .ToTable("RptVenditeGiornoSistemaFiscaleDescrizioneClient");
        });

        modelBuilder.Entity<RptVenditeGiornoSistemaFiscaleDescrizioneClientEvento>(entity =>
        {
            entity
                .HasNoKey()
                .ToTable("RptVenditeGiornoSistemaFiscaleDescrizioneClientEvento");
        });

        modelBuilder.Entity<RptVenditeGiornoSistemaFiscaleEvento>(entity =>
        {
            entity
                .HasNoKey()
                .ToTable("RptVenditeGiornoSistemaFiscaleEvento");
        });

        modelBuilder.Entity<Servlet>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.ToTable("Servlet");
        });

        modelBuilder.Entity<Sessioni>(entity =>
        {
            // Sessioni is keyed by IdPuntoVendita and Anno, so each point of sale has at most one
            // row per Anno value.
            entity.HasKey(e => new { e.IdPuntoVendita, e.Anno });

            entity.ToTable("Sessioni");
        });

        modelBuilder.Entity<SiaeAltriProventi>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.ToTable("SiaeAltriProventi");
        });

        modelBuilder.Entity<SiaeOrdiniDiPosto>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.ToTable("SiaeOrdiniDiPosto");
        });

        modelBuilder.Entity<SiaeTipoEvento>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.ToTable("SiaeTipoEvento");
        });

        modelBuilder.Entity<SiaeTipoTitoloAbbonamento>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.ToTable("SiaeTipoTitoloAbbonamento");
        });

        modelBuilder.Entity<Strutture>(entity =>
        {
            entity.HasKey(e => e.IdStruttura);

            entity.ToTable("Strutture");
        });

        modelBuilder.Entity<SvcPartizionamentoMappa>(entity =>
        {
            entity.HasKey(e => e.IdpartizionamentoMappa);

            entity.ToTable("SvcPartizionamentoMappa");
        });

        modelBuilder.Entity<SvcPartizione>(entity =>
        {
            entity.HasKey(e => e.Idpartizione);

            entity.ToTable("SvcPartizione");

            // SvcPartizionamentoMappa is the parent of SvcPartizione, which in turn is the parent
            // of SvcPartizioneBlocco. All of these use single-column keys, unlike the composite
            // Evc chain.
            entity.HasOne(d => d.IdpartizionamentoMappaNavigation).WithMany(p => p.SvcPartiziones)
                .HasForeignKey(d => d.IdpartizionamentoMappa)
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<SvcPartizioneBlocco>(entity =>
        {
            entity.HasKey(e => e.IdpartizioneBlocco);

            entity.ToTable("SvcPartizioneBlocco");

            entity.HasOne(d => d.IdpartizioneNavigation).WithMany(p => p.SvcPartizioneBloccos)
                .HasForeignKey(d => d.Idpartizione)
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<Terminali>(entity =>
        {
            entity.HasKey(e => e.IdTerminale);

            entity.ToTable("Terminali");

            // Each terminal points at its agency through IdAgenzia. The agency side keeps the
            // reverse collection Terminalis, alongside CertificatiAgenzia.
            entity.HasOne(d => d.IdAgenziaNavigation).WithMany(p => p.Terminalis)
                .HasForeignKey(d => d.IdAgenzia)
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<TipiTerminali>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.ToTable("TipiTerminali");
        });

        modelBuilder.Entity<TitolareSistema>(entity =>
        {
            entity.HasKey(e => e.IdTitolare);

            entity.ToTable("TitolareSistema");
        });

        modelBuilder.Entity<Utenti>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.ToTable("Utenti");
        });

        modelBuilder.Entity<Valute>(entity =>
        {
            // The key is the Valuta value itself, so each value may appear only once and cannot be
            // changed on a tracked entity.
            entity.HasKey(e => e.Valuta);

            entity.ToTable("Valute");
        });

        modelBuilder.Entity<ViewElencoMappeFlashAttive>(entity =>
        {
            // ToView marks the object as a database view. EF Core queries it by this name, and
            // migrations do not create or alter it.
            entity
                .HasNoKey()
                .ToView("ViewElencoMappeFlashAttive");
        });

        modelBuilder.Entity<ViewEvcDateEventoSmall>(entity =>
        {
            entity
                .HasNoKey()
                .ToView("ViewEvcDateEventoSmall");
        });

        modelBuilder.Entity<ViewEvcEventiDiscovery>(entity =>
        {
            entity
                .HasNoKey()
                .ToView("ViewEvcEventiDiscovery");
        });

        modelBuilder.Entity<ViewFisEmissioniGroupByOrdine>(entity =>
        {
            entity
                .HasNoKey()
                .ToView("ViewFisEmissioniGroupByOrdine");
        });

        modelBuilder.Entity<ViewNts100PrenotazioneDisponibilitaTotaleEventiConfermati>(entity =>
        {
            entity
                .HasNoKey()
                .ToView("ViewNts100PrenotazioneDisponibilitaTotaleEventiConfermati");
        });

        modelBuilder.Entity<ViewNts100PrenotazioneEventiFuturi>(entity =>
        {
            entity
                .HasNoKey()
                .ToView("ViewNts100PrenotazioneEventiFuturi");
        });

        modelBuilder.Entity<ViewReportAnagraficheBigliettiPerDatum>(entity =>
        {
            // The class name and the view name differ. Only the string passed to ToView has to
            // match the database object.
            entity
                .HasNoKey()
                .ToView("ViewReportAnagraficheBigliettiPerData");
        });

        modelBuilder.Entity<ViewReportVenditePerDataEvento>(entity =>
        {
            entity
                .HasNoKey()
                .ToView("ViewReportVenditePerDataEvento");
        });

        modelBuilder.Entity<ViewSvcPartizionamentoEvento>(entity =>
        {
            entity
                .HasNoKey()
                .ToView("ViewSvcPartizionamentoEvento");
        });

        modelBuilder.Entity<WrkConnessioni>(entity =>
        {
            entity.HasKey(e => e.IdConnessione);

            entity.ToTable("WrkConnessioni");

            // Connections hang off sessions through IdSessione. With ClientSetNull, deleting a
            // tracked session nulls IdSessione only on connections loaded in the same context.
            entity.HasOne(d => d.IdSessioneNavigation).WithMany(p => p.WrkConnessionis)
                .HasForeignKey(d => d.IdSessione)
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<WrkPosti>(entity =>
        {
            entity.HasKey(e => e.IdPosti);

            entity.ToTable("WrkPosti");

            // Rows of WrkPosti reference their connection through IdConnessione, completing the
            // session, connection and row chain under WrkSessioni.
            entity.HasOne(d => d.IdConnessioneNavigation).WithMany(p => p.WrkPostis)
                .HasForeignKey(d => d.IdConnessione)
                .OnDelete(DeleteBehavior.ClientSetNull);
        });

        modelBuilder.Entity<WrkPostiJoinSessioniSistemiFiscali>(entity =>
        {
            // Although this is mapped with ToTable, it is keyless, so its rows can be read but are
            // never saved through this context.
            entity
                .HasNoKey()
                .ToTable("WrkPostiJoinSessioniSistemiFiscali");
        });

        modelBuilder.Entity<WrkSessioni>(entity =>
        {
            entity.HasKey(e => e.IdSessione);

            entity.ToTable("WrkSessioni");
        });

        // This runs after all the configuration above, so an implementation in another part of the
        // partial class can override any of it. If no part implements it, the call has no effect.
        OnModelCreatingPartial(modelBuilder);
    }

    /// <summary>
    /// Partial methods without an implementation are allowed by the language, so declaring this
    /// without a body requires no other part of the class.
    /// </summary>
    partial void OnModelCreatingPartial(ModelBuilder modelBuilder);
}
