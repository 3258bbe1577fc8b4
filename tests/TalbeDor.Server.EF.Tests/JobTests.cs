/*
 * Runs the EF Core context against the SQL Server named by the TALBEDOR_DB environment variable,
 * with one test per job. Most tests write a graph in one context, dispose it, and read back in a
 * fresh context, so assertions see what the database returned rather than objects the change
 * tracker still holds. Every test tags its rows with its own marker, such as the text "Job05" or
 * the numeric key 10, and filters on that marker, because all tests share one database. The
 * Collection attribute makes xUnit run these tests one after another. Event and Date build the
 * event-and-date skeleton that the catalogue, ticket and view tests hang their children on.
 */
using System;
using System.Linq;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using TalbeDor.Server.EF.Models;
using Xunit;
using static TalbeDor.Server.EF.Tests.StandInFixture;

namespace TalbeDor.Server.EF.Tests;

/// <summary>One test a job of ../shared/JOBS.md, through the context as a caller uses it.</summary>
[Collection("stand-in")]
public class JobTests
{
    /// <summary>
    /// Builds a confirmed event through the fixture's Filled helper. The artist name is the marker
    /// each test later filters on.
    /// </summary>
    static EvcEventi Event(string artista) => Filled(new EvcEventi { Artista = artista, Conferma = true });

    /// <summary>
    /// Builds a confirmed date whose IdDataEvento the caller chooses. Seat totals default to zero,
    /// and only Job13 passes real ones for its views to sum; for example Date(1, when, 100, 40) is
    /// a date with 100 seats, of which 40 are free.
    /// </summary>
    static EvcDateEvento Date(int id, DateTime when, int totale = 0, int liberi = 0) =>
        new() { IdDataEvento = id, DataOraEvento = when, Conferma = true, TotalePosti = totale, TotalePostiLiberi = liberi };

    [Fact]
    public void Job01_ParameterlessConstructor_ReachesTheServerTheSettingNames()
    {
        // The parameterless constructor has to find its connection by itself, so the assertion
        // compares its data source with the server that TALBEDOR_DB names.
        using var db = new TalbeDorDbContext();
        Assert.Equal(new SqlConnectionStringBuilder(Environment.GetEnvironmentVariable("TALBEDOR_DB")).DataSource, db.Database.GetDbConnection().DataSource);
        // The insert and the AsNoTracking read show that the connection works and not only that it
        // is configured. AsNoTracking makes the Stagione value come from the database rather than
        // from the tracked instance.
        db.Rassegnes.Add(new Rassegne { Stagione = "2030", Rassegna = "Job01" });
        db.SaveChanges();
        Assert.Equal("2030", db.Rassegnes.AsNoTracking().Single(r => r.Rassegna == "Job01").Stagione);
    }

    [Fact]
    public void Job02_OptionsConstructor_HonoursTheOptionsAndFillsInWhatTheyLeaveOut()
    {
        // Appending Application Name marks the options, and the context can report "job02" only if
        // it used the given string instead of building its own.
        var given = Environment.GetEnvironmentVariable("TALBEDOR_DB") + ";Application Name=job02";
        using (var db = new TalbeDorDbContext(new DbContextOptionsBuilder<TalbeDorDbContext>().UseSqlServer(given).Options))
        {
            Assert.Equal("job02", new SqlConnectionStringBuilder(db.Database.GetConnectionString()).ApplicationName);
            db.Rassegnes.Add(new Rassegne { Stagione = "2030", Rassegna = "Job02" });
            db.SaveChanges();
        }
        // These options name no provider or connection. The test requires the context to still
        // reach the TALBEDOR_DB server and find the Job02 row that the first context wrote.
        using (var db = new TalbeDorDbContext(new DbContextOptionsBuilder<TalbeDorDbContext>().EnableSensitiveDataLogging().Options))
        {
            Assert.Equal(new SqlConnectionStringBuilder(Environment.GetEnvironmentVariable("TALBEDOR_DB")).DataSource, db.Database.GetDbConnection().DataSource);
            Assert.True(db.Rassegnes.Any(r => r.Rassegna == "Job02"));
        }
    }

    [Fact]
    public void Job03_EventCatalogue_SavedInOneGo_ReadBackAlongTheCompositeKeys_UpdatedAndDeleted()
    {
        // Holds the store-generated event key after SaveChanges. Later contexts need it because
        // the entity objects belong to the disposed context.
        int id;
        using (var db = new TalbeDorDbContext())
        {
            var evento = Event("Job03");
            var prima = Date(1, new DateTime(2030, 6, 1, 21, 0, 0));
            prima.EvcDateEventoCnfg = new EvcDateEventoCnfg { ExtendedInfoXml = "<cnfg/>" };
            // Seats and loads are added only through navigation collections. SaveChanges must
            // therefore insert parents before children and copy each parent's key parts down into
            // the children's composite keys.
            var blocco = Filled(new EvcBlocchi { IdBlocco = 1 });
            blocco.EvcPostiEventos.Add(new EvcPostiEvento { IdRiga = 1, IdCol = 1, CodicePosto = "1" });
            blocco.EvcPostiEventos.Add(new EvcPostiEvento { IdRiga = 1, IdCol = 2, CodicePosto = "2" });
            blocco.EvcCarichis.Add(Filled(new EvcCarichi { IdCarico = 1, CaricoQta = 5 }));
            var settore = Filled(new EvcSettori { IdSettore = 1 });
            settore.EvcBlocchis.Add(blocco);
            prima.EvcSettoris.Add(settore);
            var listino = Filled(new EvcListini { IdListino = 1, PrezzoBigliettoSiae = 20m });
            listino.EvcRidottis.Add(Filled(new EvcRidotti { IdRidotto = 1, RprezzoBigliettoSiae = 12.5m }));
            // This link refers to the same settore instance already added under the date. The
            // insert must reuse that sector row instead of creating a second one, and the
            // read-back checks this with Assert.Same.
            listino.EvcSettoriPerListinos.Add(new EvcSettoriPerListino { EvcSettori = settore, Riferimento = true });
            prima.EvcListinis.Add(listino);
            prima.AltriProventiEventos.Add(new AltriProventiEvento { Descrizione = "Guardaroba", CorrispettivoLordo = 3.5 });
            evento.EvcDateEventos.Add(prima);
            evento.EvcDateEventos.Add(Date(2, new DateTime(2030, 6, 2, 18, 0, 0)));
            // IdEvento 99 is set explicitly and differs from the parent event's key. The read-back
            // requires 99 to survive the save.
            evento.EventiPerAbbonamentos.Add(new EventiPerAbbonamento { IdEvento = 99, IdDataEvento = 1 });
            db.EvcEventis.Add(evento);
            // One SaveChanges inserts the whole graph: the event, both dates, and every child of
            // the first date.
            db.SaveChanges();
            id = evento.IdEvento;
        }
        using (var db = new TalbeDorDbContext())
        {
            // Each Include restarts at EvcDateEventos because a ThenInclude chain follows only one
            // branch. AsSplitQuery sends one SQL query per included collection instead of one
            // join, whose rows would multiply across the sibling collections.
            var evento = db.EvcEventis
                .Include(e => e.EvcDateEventos).ThenInclude(d => d.EvcSettoris).ThenInclude(s => s.EvcBlocchis).ThenInclude(b => b.EvcPostiEventos)
                .Include(e => e.EvcDateEventos).ThenInclude(d => d.EvcSettoris).ThenInclude(s => s.EvcBlocchis).ThenInclude(b => b.EvcCarichis)
                .Include(e => e.EvcDateEventos).ThenInclude(d => d.EvcListinis).ThenInclude(l => l.EvcRidottis)
                .Include(e => e.EvcDateEventos).ThenInclude(d => d.EvcListinis).ThenInclude(l => l.EvcSettoriPerListinos)
                .Include(e => e.EvcDateEventos).ThenInclude(d => d.EvcDateEventoCnfg)
                .Include(e => e.EvcDateEventos).ThenInclude(d => d.AltriProventiEventos)
                .Include(e => e.EventiPerAbbonamentos)
                .AsSplitQuery()
                .Single(e => e.IdEvento == id);
            var prima = evento.EvcDateEventos.Single(d => d.IdDataEvento == 1);
            var seconda = evento.EvcDateEventos.Single(d => d.IdDataEvento == 2);
            var blocco = prima.EvcSettoris.Single().EvcBlocchis.Single();
            // Ordered by IdCol because rows come back from the database in no guaranteed order.
            Assert.Equal(new[] { "1", "2" }, blocco.EvcPostiEventos.OrderBy(p => p.IdCol).Select(p => p.CodicePosto));
            Assert.Equal(5, blocco.EvcCarichis.Single().CaricoQta);
            Assert.Equal(20m, prima.EvcListinis.Single().PrezzoBigliettoSiae);
            Assert.Equal(12.5m, prima.EvcListinis.Single().EvcRidottis.Single().RprezzoBigliettoSiae);
            // The link loads its sector through a separate split query. Assert.Same holds only
            // because one context resolves each key to a single tracked instance.
            Assert.Same(prima.EvcSettoris.Single(), prima.EvcListinis.Single().EvcSettoriPerListinos.Single().EvcSettori);
            Assert.Equal("<cnfg/>", prima.EvcDateEventoCnfg!.ExtendedInfoXml);
            Assert.Equal(3.5, prima.AltriProventiEventos.Single().CorrispettivoLordo);
            Assert.Equal(99, evento.EventiPerAbbonamentos.Single().IdEvento);
            // The second date was saved with no children, so its sector collection loads empty
            // rather than null.
            Assert.Empty(seconda.EvcSettoris);
            // IdDataEvento values 1 and 2 were chosen by the test, while IddateEvento must differ
            // between the two rows, so it is a separate value per row.
            Assert.NotEqual(prima.IddateEvento, seconda.IddateEvento);

            // An update to one date and the delete of the other go out in the same SaveChanges.
            // Seconda has no children, so the delete does not depend on cascade rules.
            prima.TotalePostiLiberi = 7;
            db.EvcDateEventos.Remove(seconda);
            db.SaveChanges();
        }
        using (var db = new TalbeDorDbContext())
        {
            // Single throws unless exactly one date remains, which proves the delete. The tuple
            // then checks that the survivor is date 1 and carries the update of 7.
            var rimasta = db.EvcDateEventos.Single(d => d.IdEvento == id);
            Assert.Equal((1, 7), (rimasta.IdDataEvento, rimasta.TotalePostiLiberi));
        }
    }

    [Fact]
    public void Job04_TicketsAndWithdrawals_FoundFromTheDateAndFromTheRow()
    {
        int id;
        using (var db = new TalbeDorDbContext())
        {
            var evento = Event("Job04");
            var data = Date(1, new DateTime(2030, 7, 1, 21, 0, 0));
            // The first ticket and the withdrawal hang from the date, so they take its event and
            // date keys on insert.
            data.FisEmissionis.Add(Filled(new FisEmissioni { NumBiglietto = "Job04", QtaPrelievo = 2 }));
            data.Prelievis.Add(Filled(new Prelievi { IdListino = 1, IdPrelievo = 1, QtaPrelievo = 3 }));
            evento.EvcDateEventos.Add(data);
            // AddRange inserts the event graph together with a second ticket that has no date,
            // added at top level.
            db.AddRange(evento, Filled(new FisEmissioni { NumBiglietto = "Job04-nodate" }));
            db.SaveChanges();
            id = evento.IdEvento;
        }
        using (var db = new TalbeDorDbContext())
        {
            // Reads the ticket and the withdrawal from the date side; the next context reads the
            // same relations from the row side.
            var data = db.EvcDateEventos.Include(d => d.FisEmissionis).Include(d => d.Prelievis).Single(d => d.IdEvento == id);
            Assert.Equal("Job04", data.FisEmissionis.Single().NumBiglietto);
            Assert.Equal(3, data.Prelievis.Single().QtaPrelievo);
        }
        using (var db = new TalbeDorDbContext())
        {
            // Navigates from the ticket back to its date and checks the date's time, which the
            // ticket itself does not store.
            Assert.Equal(new DateTime(2030, 7, 1, 21, 0, 0), db.FisEmissionis.Include(f => f.EvcDateEvento).Single(f => f.NumBiglietto == "Job04").EvcDateEvento.DataOraEvento);
            Assert.Equal(id, db.Prelievis.Include(p => p.EvcDateEvento).Single(p => p.IdEvento == id).EvcDateEvento.IdEvento);
            var senzaData = db.FisEmissionis.Include(f => f.EvcDateEvento).Single(f => f.NumBiglietto == "Job04-nodate");
            // The dateless ticket comes back with a null IdEvento and a null navigation, so the
            // Include does not filter it out and the relationship is optional.
            Assert.Null(senzaData.IdEvento);
            Assert.Null(senzaData.EvcDateEvento);
        }
    }

    [Fact]
    public void Job05_LinksToConnectedSystems_AtEachLevel_NullDeeperIdsWidenTheLink()
    {
        int id;
        // Receives the store-generated key of the sales system, read once SaveChanges has filled
        // it in.
        long vendita;
        using (var db = new TalbeDorDbContext())
        {
            var evento = Event("Job05");
            var data = Date(1, new DateTime(2030, 8, 1, 21, 0, 0));
            var settore = Filled(new EvcSettori { IdSettore = 1 });
            var blocco = Filled(new EvcBlocchi { IdBlocco = 1, DesBlocco = "Job05" });
            settore.EvcBlocchis.Add(blocco);
            data.EvcSettoris.Add(settore);
            evento.EvcDateEventos.Add(data);
            var fiscale = new AnaSistemiCollegati { DescrizioneBreve = "Job05 fiscale" };
            var sistemaVendita = new AnaSistemiCollegati { DescrizioneBreve = "Job05 vendita" };
            // The event-level fiscal link sets only its system. Its event comes from the
            // collection it is added to.
            evento.FisEventiSistemiFiscalis.Add(new FisEventiSistemiFiscali { IdSistemaFiscaleNavigation = fiscale });
            // The date-level and block-level links also set IdEventoNavigation. All three links
            // share one fiscal instance, so one AnaSistemiCollegati row is inserted.
            data.FisEventiSistemiFiscalis.Add(new FisEventiSistemiFiscali { IdEventoNavigation = evento, IdSistemaFiscaleNavigation = fiscale });
            blocco.FisEventiSistemiFiscalis.Add(new FisEventiSistemiFiscali { IdEventoNavigation = evento, IdSistemaFiscaleNavigation = fiscale });
            settore.NetEventiSistemiDiVendita.Add(new NetEventiSistemiDiVenditum { IdSistemaVendita = 5 });
            evento.NetEventiSistemiCollegatis.Add(new NetEventiSistemiCollegati { IdSistemiCollegatiNavigation = sistemaVendita, IdeventoNelSistemaCollegato = "EXT-5" });
            db.EvcEventis.Add(evento);
            db.SaveChanges();
            (id, vendita) = (evento.IdEvento, sistemaVendita.IdsistemiCollegati);
        }
        using (var db = new TalbeDorDbContext())
        {
            // Filtering on IdEvento gathers links from every level. Three are expected: one for
            // the event, one for the date and one for the block.
            var links = db.FisEventiSistemiFiscalis.Include(f => f.EvcDateEvento).Include(f => f.EvcSettori).Include(f => f.EvcBlocchi)
                .Include(f => f.IdSistemaFiscaleNavigation).Include(f => f.IdEventoNavigation).Where(f => f.IdEvento == id).ToList();
            Assert.Equal(3, links.Count);
            Assert.All(links, l => Assert.Equal("Job05 fiscale", l.IdSistemaFiscaleNavigation.DescrizioneBreve));
            Assert.All(links, l => Assert.Equal("Job05", l.IdEventoNavigation.Artista));
            // A null IdDataEvento marks the event-wide link. The next query takes a set date with
            // a null IdSettore, which marks the date-level link.
            var perEvento = links.Single(l => l.IdDataEvento == null);
            Assert.Null(perEvento.EvcDateEvento);
            var perData = links.Single(l => l.IdDataEvento != null && l.IdSettore == null);
            Assert.Equal(1, perData.EvcDateEvento!.IdDataEvento);
            Assert.Null(perData.EvcSettori);
            Assert.Equal("Job05", links.Single(l => l.IdBlocco != null).EvcBlocchi!.DesBlocco);

            // The sales link was added under the sector, so its sector navigation loads and its
            // block stays null.
            var perSettore = db.NetEventiSistemiDiVendita.Include(n => n.EvcSettori).Include(n => n.EvcBlocchi).Single(n => n.IdEvento == id);
            Assert.Equal(1, perSettore.EvcSettori!.IdSettore);
            Assert.Null(perSettore.EvcBlocchi);

            // Reads the external link from the connected system's side and follows it back to the
            // event.
            var sistema = db.AnaSistemiCollegatis.Include(a => a.NetEventiSistemiCollegatis).ThenInclude(n => n.IdEventiNavigation).Single(a => a.IdsistemiCollegati == vendita);
            Assert.Equal(("EXT-5", "Job05"), (sistema.NetEventiSistemiCollegatis.Single().IdeventoNelSistemaCollegato, sistema.NetEventiSistemiCollegatis.Single().IdEventiNavigation.Artista));
        }
    }

    [Fact]
    public void Job06_PeopleAndSubscribers_WithContactsAndEventChecks()
    {
        long persona;
        int anagrafica, abbonato, gruppo;
        using (var db = new TalbeDorDbContext())
        {
            var giulia = new AnaAnagrafica { Nome = "Giulia", Cognome = "Job06", DataOraInserimento = new DateTime(2030, 1, 1) };
            giulia.AnaContattis.Add(new AnaContatti { Idtipo = "email", Valore = "giulia@example.org" });
            giulia.ChkAnagraficheEventos.Add(new ChkAnagraficheEvento { IdEvento = 6, IdDataEvento = 1 });
            var paolo = new Anagrafica { NomeAnagrafe = "Paolo", Cognome = "Job06", Attivo = true };
            var sara = new Abbonati { NomeAbbonato = "Sara", Cognomeabbonato = "Job06" };
            var soci = Filled(new Gruppi { DescGruppo = "Job06" });
            db.AddRange(giulia, paolo, sara, soci);
            db.SaveChanges();
            // This needs a second SaveChanges because IdGruppo stores soci.IdGruppo as a string,
            // and that value is known only after the first save generates it.
            db.PartecipantiGruppos.Add(Filled(new PartecipantiGruppo { IdGruppo = soci.IdGruppo.ToString(), ValoreCampoChiave = "Sara" }));
            db.SaveChanges();
            (persona, anagrafica, abbonato, gruppo) = (giulia.Idanagrafica, paolo.IdAnagrafica, sara.CodiceAbbonato, soci.IdGruppo);
        }
        using (var db = new TalbeDorDbContext())
        {
            // Loads both child collections of the person in one query and checks one child of
            // each.
            var giulia = db.AnaAnagraficas.Include(a => a.AnaContattis).Include(a => a.ChkAnagraficheEventos).Single(a => a.Idanagrafica == persona);
            Assert.Equal("giulia@example.org", giulia.AnaContattis.Single().Valore);
            Assert.Equal(6, giulia.ChkAnagraficheEventos.Single().IdEvento);
            // Walks the contact back to its person to check the reverse navigation.
            Assert.Equal("Giulia", db.AnaContattis.Include(c => c.IdanagraficaNavigation).Single(c => c.Idanagrafica == persona).IdanagraficaNavigation!.Nome);
            // Find looks up by primary key. Because the context is fresh, the value comes from the
            // database.
            Assert.Equal("Paolo", db.Anagraficas.Find(anagrafica)!.NomeAnagrafe);
            Assert.Equal("Sara", db.Abbonatis.Find(abbonato)!.NomeAbbonato);
            // Compares as strings because the group column holds the text form of the group id.
            Assert.Equal("Sara", db.PartecipantiGruppos.Single(p => p.IdGruppo == gruppo.ToString()).ValoreCampoChiave);
        }
    }

    [Fact]
    public void Job07_OrganisersAgenciesVenuesUsers_ParentsWithTheirChildren()
    {
        int organizzatore, agenzia, struttura;
        using (var db = new TalbeDorDbContext())
        {
            var org = Filled(new Organizzatori { Organizzatore = "Job07" });
            org.AltriProventiGenericis.Add(new AltriProventiGenerici { Descrizione = "Sponsor", CorrispettivoLordo = 100 });
            var centrale = new Agenzie { Agenzia = "Job07" };
            centrale.CertificatiAgenzia.Add(new CertificatiAgenzium { IdCertificato = 1, Certificato = "CERT-7" });
            centrale.Terminalis.Add(Filled(new Terminali { NumeroTerminale = "T-7" }));
            var arena = Filled(new Strutture { Struttura = "Job07" });
            arena.Localis.Add(Filled(new Locali { Locale = "Platea" }));
            // Parents with children and single rows go in one AddRange, and EF works out the
            // insert order.
            db.AddRange(org, centrale, arena, Filled(new Utenti { UserName = "Job07" }), Filled(new TipiTerminali { TipoTerminale = "Job07" }),
                Filled(new TitolareSistema { Denominazione = "Job07" }), Filled(new Servlet { UrlServlet = "Job07" }));
            db.SaveChanges();
            (organizzatore, agenzia, struttura) = (org.IdOrganizzatore, centrale.IdAgenzia, arena.IdStruttura);
        }
        using (var db = new TalbeDorDbContext())
        {
            // Each parent and child relation is read from both sides: first the parent with its
            // children, then the child with its parent.
            Assert.Equal(100, db.Organizzatoris.Include(o => o.AltriProventiGenericis).Single(o => o.IdOrganizzatore == organizzatore).AltriProventiGenericis.Single().CorrispettivoLordo);
            Assert.Equal("Job07", db.AltriProventiGenericis.Include(a => a.IdOrgNavigation).Single(a => a.IdOrg == organizzatore).IdOrgNavigation!.Organizzatore);
            var centrale = db.Agenzies.Include(a => a.CertificatiAgenzia).Include(a => a.Terminalis).Single(a => a.IdAgenzia == agenzia);
            Assert.Equal("CERT-7", centrale.CertificatiAgenzia.Single().Certificato);
            Assert.Equal("T-7", centrale.Terminalis.Single().NumeroTerminale);
            Assert.Equal("Platea", db.Struttures.Include(s => s.Localis).Single(s => s.IdStruttura == struttura).Localis.Single().Locale);
            Assert.Equal("Job07", db.Localis.Include(l => l.IdStrutturaNavigation).Single(l => l.IdStruttura == struttura).IdStrutturaNavigation!.Struttura);
            // Tables with no children are checked only for exactly one row carrying the Job07
            // marker.
            Assert.Single(db.Utentis.Where(u => u.UserName == "Job07"));
            Assert.Single(db.TipiTerminalis.Where(t => t.TipoTerminale == "Job07"));
            Assert.Single(db.TitolareSistemas.Where(t => t.Denominazione == "Job07"));
            Assert.Single(db.Servlets.Where(s => s.UrlServlet == "Job07"));
        }
    }

    [Fact]
    public void Job08_BookingSession_WithConnectionsAndSeats_ReadBackAndExpired()
    {
        using (var db = new TalbeDorDbContext())
        {
            // The expiry time is set explicitly so the read-back can check an exact round trip
            // that includes the time of day.
            var sessione = Filled(new WrkSessioni { IdSessione = "Job08", ExpireDateTime = new DateTime(2030, 1, 1, 12, 30, 0) });
            var connessione = Filled(new WrkConnessioni { IdEvento = 8, IdDataEvento = 1, QtyPrenotata = 2 });
            // The seats carry their own event keys. The final check uses IdEvento 8 to confirm
            // that the rows were removed.
            connessione.WrkPostis.Add(Filled(new WrkPosti { IdEvento = 8, IdDataEvento = 1, CodiceFila = "B", CodicePosto = "7" }));
            connessione.WrkPostis.Add(Filled(new WrkPosti { IdEvento = 8, IdDataEvento = 1, CodiceFila = "B", CodicePosto = "8" }));
            sessione.WrkConnessionis.Add(connessione);
            db.WrkSessionis.Add(sessione);
            db.SaveChanges();
        }
        using (var db = new TalbeDorDbContext())
        {
            var sessione = db.WrkSessionis.Include(s => s.WrkConnessionis).ThenInclude(c => c.WrkPostis).Single(s => s.IdSessione == "Job08");
            Assert.Equal(new DateTime(2030, 1, 1, 12, 30, 0), sessione.ExpireDateTime);
            var connessione = sessione.WrkConnessionis.Single();
            Assert.Equal((short)2, connessione.QtyPrenotata);
            // Order sorts the seat codes because collection order after loading is not guaranteed.
            Assert.Equal(new[] { "7", "8" }, connessione.WrkPostis.Select(p => p.CodicePosto).Order());
            // Relationship fixup must point each loaded seat back at the very connection instance
            // that loaded it.
            Assert.All(connessione.WrkPostis, p => Assert.Same(connessione, p.IdConnessioneNavigation));
            // Children are removed before parents, explicitly, so the deletes do not rely on
            // cascade configuration.
            db.WrkPostis.RemoveRange(connessione.WrkPostis);
            db.WrkConnessionis.Remove(connessione);
            db.WrkSessionis.Remove(sessione);
            db.SaveChanges();
        }
        using (var db = new TalbeDorDbContext())
        {
            // Find checks the tracker first and then the database. In a fresh context a null
            // result means the row is gone.
            Assert.Null(db.WrkSessionis.Find("Job08"));
            Assert.False(db.WrkPostis.Any(p => p.IdEvento == 8));
        }
    }

    [Fact]
    public void Job09_SeatPartitionMap_WithPartitionsAndTheirBlocks()
    {
        long mappa;
        using (var db = new TalbeDorDbContext())
        {
            // The map gets two partitions: Nord with blocks 1 and 2, and Sud with none.
            var map = new SvcPartizionamentoMappa { CmpCodeLocale = "Job09", CodPartizionamento = "P9" };
            var nord = new SvcPartizione { Descrizione = "Nord", Codice = "N" };
            nord.SvcPartizioneBloccos.Add(new SvcPartizioneBlocco { IdBlocco = 1 });
            nord.SvcPartizioneBloccos.Add(new SvcPartizioneBlocco { IdBlocco = 2 });
            map.SvcPartiziones.Add(nord);
            map.SvcPartiziones.Add(new SvcPartizione { Descrizione = "Sud", Codice = "S" });
            db.SvcPartizionamentoMappas.Add(map);
            db.SaveChanges();
            mappa = map.IdpartizionamentoMappa;
        }
        using (var db = new TalbeDorDbContext())
        {
            var map = db.SvcPartizionamentoMappas.Include(m => m.SvcPartiziones).ThenInclude(p => p.SvcPartizioneBloccos).Single(m => m.IdpartizionamentoMappa == mappa);
            Assert.Equal(new[] { "N", "S" }, map.SvcPartiziones.Select(p => p.Codice).Order());
            Assert.Equal(new[] { 1, 2 }, map.SvcPartiziones.Single(p => p.Codice == "N").SvcPartizioneBloccos.Select(b => b.IdBlocco).Order());
            // Uses First because both blocks of Nord match. Either block leads through its
            // partition to the same map code, P9.
            Assert.Equal("P9", db.SvcPartizioneBloccos.Include(b => b.IdpartizioneNavigation).ThenInclude(p => p.IdpartizionamentoMappaNavigation)
                .First(b => b.IdpartizioneNavigation.IdpartizionamentoMappa == mappa).IdpartizioneNavigation.IdpartizionamentoMappaNavigation.CodPartizionamento);
        }
    }

    [Fact]
    public void Job10_Counters_ReadAndIncrementedPerKey_ASecondKeyKeptApart()
    {
        using (var db = new TalbeDorDbContext())
        {
            // Counters are keyed by their composite keys, such as (IdAgenzia, Anno). The 2031
            // ticket row shares the agency but not the year, which keeps it apart.
            db.AddRange(new NumeratoreBiglietto { IdAgenzia = 10, Anno = 2030, UltimoBiglietto = 5 }, new NumeratoreBiglietto { IdAgenzia = 10, Anno = 2031, UltimoBiglietto = 50 },
                new NumeratoreAbbonamento { IdAgenzia = 10, Anno = 2030, UltimoAbbonamento = 1 }, new NumeratoreVoucher { IdAgenzia = 10, Anno = 2030, UltimoVoucher = 2 },
                new NumeratoreCodOrdineTipTitolo { IdEvento = 10, IdDataEvento = 1, CodiceOrdine = "A", TipoTitolo = "I1", Ultimo = 3 },
                new Sessioni { IdPuntoVendita = 10, Anno = 2030, UltimaSessione = 4 });
            db.SaveChanges();
        }
        using (var db = new TalbeDorDbContext())
        {
            // Find arguments follow the key order. The increment changes a tracked entity, so
            // SaveChanges issues an UPDATE for each counter.
            db.NumeratoreBigliettos.Find(10, 2030)!.UltimoBiglietto++;
            db.NumeratoreAbbonamentos.Find(10, 2030)!.UltimoAbbonamento++;
            db.NumeratoreVouchers.Find(10, 2030)!.UltimoVoucher++;
            db.NumeratoreCodOrdineTipTitolos.Find(10, 1, "A", "I1")!.Ultimo++;
            db.Sessionis.Find(10, 2030)!.UltimaSessione++;
            db.SaveChanges();
        }
        using (var db = new TalbeDorDbContext())
        {
            // The 2030 counter went from 5 to 6, while the 2031 row still reads 50, which proves
            // the increment touched only its own key.
            Assert.Equal(6, db.NumeratoreBigliettos.Find(10, 2030)!.UltimoBiglietto);
            Assert.Equal(50, db.NumeratoreBigliettos.Find(10, 2031)!.UltimoBiglietto);
            Assert.Equal(2, db.NumeratoreAbbonamentos.Find(10, 2030)!.UltimoAbbonamento);
            Assert.Equal(3, db.NumeratoreVouchers.Find(10, 2030)!.UltimoVoucher);
            Assert.Equal(4, db.NumeratoreCodOrdineTipTitolos.Find(10, 1, "A", "I1")!.Ultimo);
            Assert.Equal(5, db.Sessionis.Find(10, 2030)!.UltimaSessione);
        }
    }

    [Fact]
    public void Job11_LookupsAndSettings_FoundByKeyAndByAFilter()
    {
        // The tuple keeps the four SIAE lookups together so their generated Ids can be read after
        // the save.
        var siae = (new SiaeAltriProventi { Codice = "A11", Descrizione = "Job11" }, new SiaeOrdiniDiPosto { Codice = "O11", Descrizione = "Job11" },
            new SiaeTipoEvento { Codice = "E11", Descrizione = "Job11" }, new SiaeTipoTitoloAbbonamento { Codice = "T11", Descrizione = "Job11" });
        var sconto = new ClassiDiSconto { CodiceSconto = "S11", Descrizione = "Job11" };
        var pratica = new Pratiche { StatoPratica = "Job11", TotLordo = 11.5 };
        var premio = new PrzPrizeList { CompetitionCode = "Job11", AvailableFrom = new DateTime(2030, 1, 1) };
        using (var db = new TalbeDorDbContext())
        {
            db.AddRange(siae.Item1, siae.Item2, siae.Item3, siae.Item4, sconto, pratica, premio,
                new Valute { Valuta = "J11", Cambio = 1.1 }, new GenereArtistico { Categoria = "Job11" }, new MultiGenere { MultiGenere1 = "Job11", TipoGenere = "Job11", IncidenzaGenere = "50" },
                new Contatti { Contatto = "Job11" }, new DesTel { Descrizione = "Job11" }, new CriteriBestSeat { Descrizione = "Job11" },
                new ListiniComplementari { Codice = "Job11", Iva = 22 }, new Personalizzazioni { TestoPrestampa = "Job11", Tranche = 2 },
                new Rassegne { Stagione = "2030", Rassegna = "Job11" }, new PrzCompetition { CompetitionCode = "Job11", WinThreshold = 0.25m });
            db.SaveChanges();
        }
        using (var db = new TalbeDorDbContext())
        {
            // Each lookup is found again by the key the database generated for the instance added
            // above.
            Assert.Equal("A11", db.SiaeAltriProventis.Find(siae.Item1.Id)!.Codice);
            Assert.Equal("O11", db.SiaeOrdiniDiPostos.Find(siae.Item2.Id)!.Codice);
            Assert.Equal("E11", db.SiaeTipoEventos.Find(siae.Item3.Id)!.Codice);
            Assert.Equal("T11", db.SiaeTipoTitoloAbbonamentos.Find(siae.Item4.Id)!.Codice);
            Assert.Equal("S11", db.ClassiDiScontos.Find(sconto.IdSconto)!.CodiceSconto);
            Assert.Equal(11.5, db.Pratiches.Find(pratica.IdPratica)!.TotLordo);
            Assert.Equal(new DateTime(2030, 1, 1), db.PrzPrizeLists.Find(premio.IdprizeList)!.AvailableFrom);
            // Valute is found directly by its currency code, which is set here rather than
            // generated.
            Assert.Equal(1.1, db.Valutes.Find("J11")!.Cambio);
            Assert.Single(db.GenereArtisticos.Where(g => g.Categoria == "Job11"));
            Assert.Equal("50", db.MultiGeneres.Single(m => m.MultiGenere1 == "Job11").IncidenzaGenere);
            // SqlQuery of a scalar type expects the result column to be called Value, hence the
            // alias. The interpolated marker is sent as a parameter.
            Assert.Equal("Job11", db.Database.SqlQuery<string>($"SELECT [MultiGenere] AS [Value] FROM [MultiGenere] WHERE [TipoGenere] = {"Job11"}").Single());
            Assert.Single(db.Contattis.Where(c => c.Contatto == "Job11"));
            Assert.Single(db.DesTels.Where(d => d.Descrizione == "Job11"));
            Assert.Single(db.CriteriBestSeats.Where(c => c.Descrizione == "Job11"));
            Assert.Equal((short)22, db.ListiniComplementaris.Single(l => l.Codice == "Job11").Iva);
            Assert.Equal(2, db.Personalizzazionis.Single(p => p.TestoPrestampa == "Job11").Tranche);
            Assert.Single(db.Rassegnes.Where(r => r.Rassegna == "Job11"));
            Assert.Equal(0.25m, db.PrzCompetitions.Single(c => c.CompetitionCode == "Job11").WinThreshold);
        }
    }

    [Fact]
    public void Job12_ReportAndReadOnlyTables_RowsWrittenBySqlComeBackThroughTheKeylessSets()
    {
        var giorno = new DateTime(2030, 12, 1);
        using (var db = new TalbeDorDbContext())
        {
            // These sets are keyless, so EF cannot insert through them. ExecuteSql writes the rows
            // directly and turns each interpolated value into a parameter.
            db.Database.ExecuteSql($"INSERT INTO [RptEventiPassantiOnonPassanti] ([Artista], [DataOraEvento], [Organizzatore], [Struttura], [Locale], [Luogo], [PassanteSiNo]) VALUES ({"Job12"}, {giorno}, {"O"}, {"S"}, {"L"}, {"Lu"}, {"SI"})");
            db.Database.ExecuteSql($"INSERT INTO [RptVenditeGiornoSistemaFiscale] ([CreateDay], [DescrizioneServerFiscale], [Biglietti], [Stato]) VALUES ({giorno}, {"Job12"}, {12}, {"OK"})");
            db.Database.ExecuteSql($"INSERT INTO [RptVenditeGiornoSistemaFiscaleDescrizioneClient] ([DescrizioneServerFiscale], [DescrizioneClient], [Ordini], [Stato]) VALUES ({"Job12"}, {"web"}, {3}, {"OK"})");
            db.Database.ExecuteSql($"INSERT INTO [RptVenditeGiornoSistemaFiscaleDescrizioneClientEvento] ([DescrizioneServerFiscale], [DescrizioneClient], [Artista], [Luogo], [Locale], [Struttura], [DataOraEvento], [Connessioni], [Stato]) VALUES ({"Job12"}, {"web"}, {"A"}, {"Lu"}, {"L"}, {"S"}, {giorno}, {4}, {"OK"})");
            db.Database.ExecuteSql($"INSERT INTO [RptVenditeGiornoSistemaFiscaleEvento] ([DescrizioneServerFiscale], [Artista], [Luogo], [Locale], [Struttura], [DataOraEvento], [Biglietti], [Stato]) VALUES ({"Job12"}, {"A"}, {"Lu"}, {"L"}, {"S"}, {giorno}, {5}, {"OK"})");
            db.Database.ExecuteSql($"INSERT INTO [CarteAttivazione] ([NumeroCarta], [TotaleBigliettiEmessi]) VALUES ({"Job12"}, {6})");
            db.Database.ExecuteSql($"INSERT INTO [Licenze] ([Programma], [Evaluationdays]) VALUES ({"Job12"}, {30})");
            // The row is built through Filled. Reflection then keeps only properties that hold a
            // value, and each of those becomes a column.
            var riga = Filled(new WrkPostiJoinSessioniSistemiFiscali { IdSessione = "Job12", CreateDateTime = giorno, DataOraEvento = giorno, IdPosti = 12 });
            var columns = typeof(WrkPostiJoinSessioniSistemiFiscali).GetProperties().Where(p => p.GetValue(riga) != null).ToList();
            // The pattern {{{i}}} produces the placeholders {0}, {1} and so on, which
            // ExecuteSqlRaw binds to the values in the same order. For example, three non-null
            // properties give VALUES ({0}, {1}, {2}).
            db.Database.ExecuteSqlRaw($"INSERT INTO [WrkPostiJoinSessioniSistemiFiscali] ([{string.Join("], [", columns.Select(c => c.Name))}]) VALUES ("
                + string.Join(", ", columns.Select((_, i) => $"{{{i}}}")) + ")", columns.Select(c => c.GetValue(riga)!));
        }
        using (var db = new TalbeDorDbContext())
        {
            Assert.Equal(giorno, db.RptEventiPassantiOnonPassantis.Single(r => r.Artista == "Job12").DataOraEvento);
            Assert.Equal(12, db.RptVenditeGiornoSistemaFiscales.Single(r => r.DescrizioneServerFiscale == "Job12").Biglietti);
            Assert.Equal(3, db.RptVenditeGiornoSistemaFiscaleDescrizioneClients.Single(r => r.DescrizioneServerFiscale == "Job12").Ordini);
            Assert.Equal(4, db.RptVenditeGiornoSistemaFiscaleDescrizioneClientEventos.Single(r => r.DescrizioneServerFiscale == "Job12").Connessioni);
            Assert.Equal(5, db.RptVenditeGiornoSistemaFiscaleEventos.Single(r => r.DescrizioneServerFiscale == "Job12").Biglietti);
            Assert.Equal(6, db.CarteAttivaziones.Single(c => c.NumeroCarta == "Job12").TotaleBigliettiEmessi);
            Assert.Equal(30, db.Licenzes.Single(l => l.Programma == "Job12").Evaluationdays);
            var riga = db.WrkPostiJoinSessioniSistemiFiscalis.Single(w => w.IdSessione == "Job12");
            // CodicePosto is never set in this method, yet the test expects the text
            // "CodicePosto", so that value is whatever Filled left in the property.
            Assert.Equal((giorno, 12L, "CodicePosto"), (riga.DataOraEvento, riga.IdPosti, riga.CodicePosto));
        }
    }

    [Fact]
    public void Job13_DatabaseViews_ComputeTheirRowsFromTheBaseRows()
    {
        int id;
        using (var db = new TalbeDorDbContext())
        {
            // The first SaveChanges comes before the event graph so that connessione.IdConnessione
            // holds its generated value when the tickets copy it.
            var sessione = Filled(new WrkSessioni { IdSessione = "Job13" });
            var connessione = Filled(new WrkConnessioni { RiferimentoOrdineClient = "Job13" });
            sessione.WrkConnessionis.Add(connessione);
            db.Add(Filled(new Strutture { Struttura = "Job13", Indirizzo = "Via Roma 13" }));
            db.Add(sessione);
            var mappa = new SvcPartizionamentoMappa { CmpCodeLocale = "Job13", CodPartizionamento = "P13" };
            var partizione = new SvcPartizione { Descrizione = "Tutta", Codice = "T" };
            partizione.SvcPartizioneBloccos.Add(new SvcPartizioneBlocco { IdBlocco = 1 });
            partizione.SvcPartizioneBloccos.Add(new SvcPartizioneBlocco { IdBlocco = 2 });
            mappa.SvcPartiziones.Add(partizione);
            db.Add(mappa);
            db.SaveChanges();

            // Struttura and CmpCodeLocale match the venue and the map saved above, giving the
            // views rows to relate to this event.
            var evento = Filled(new EvcEventi { Artista = "Job13", Struttura = "Job13", CmpCodeLocale = "Job13", Conferma = true });
            // The future date has 100 seats with 40 free. The past date has 50 with 50 free and is
            // unconfirmed, so some views must leave it out.
            var futura = Date(1, new DateTime(2099, 1, 1, 21, 0, 0), 100, 40);
            var passata = Date(2, new DateTime(2001, 1, 1, 21, 0, 0), 50, 50);
            passata.Conferma = false;
            var settore = Filled(new EvcSettori { IdSettore = 1 });
            // Block 1 has 30 L seats out of 60 and block 2 has 10 out of 40. Their validity
            // windows start 2098-01-01 and 2098-06-01 and end 2099-01-02 and 2099-01-03.
            settore.EvcBlocchis.Add(Filled(new EvcBlocchi { IdBlocco = 1, PostiL = 30, TotalePosti = 60, DataOraInizioValidita = new DateTime(2098, 1, 1), DataOraFineValidita = new DateTime(2099, 1, 2) }));
            settore.EvcBlocchis.Add(Filled(new EvcBlocchi { IdBlocco = 2, PostiL = 10, TotalePosti = 40, DataOraInizioValidita = new DateTime(2098, 6, 1), DataOraFineValidita = new DateTime(2099, 1, 3) }));
            futura.EvcSettoris.Add(settore);
            // Two tickets on the future date, with quantities 2 and 1 worth 20.5 and 10, both tied
            // to the Job13 connection.
            foreach (var (qta, valore) in new[] { (2, 20.5m), (1, 10m) })
                futura.FisEmissionis.Add(Filled(new FisEmissioni { QtaPrelievo = qta, ValoreMovimento = valore, IdConnessione = (int)connessione.IdConnessione, Nome = "Anna", Cognome = "Job13" }));
            evento.EvcDateEventos.Add(futura);
            evento.EvcDateEventos.Add(passata);
            db.Add(evento);
            db.SaveChanges();
            id = evento.IdEvento;
        }
        using (var db = new TalbeDorDbContext())
        {
            // Only the 2099 date is expected here, so this view leaves out the past, unconfirmed
            // date.
            Assert.Equal(new[] { new DateTime(2099, 1, 1, 21, 0, 0) }, db.ViewElencoMappeFlashAttives.Where(v => v.Artista == "Job13").Select(v => v.DataOraEvento));
            // This view lists both dates, whatever their time or confirmation.
            Assert.Equal(new[] { 1, 2 }, db.ViewEvcDateEventoSmalls.Where(v => v.IdEvento == id).Select(v => v.IdDataEvento).OrderBy(d => d));
            var discovery = db.ViewEvcEventiDiscoveries.Single(v => v.IdEvento == id);
            // The expected values add up both dates: 100+50=150 seats and 40+50=90 free, and 90
            // out of 150 is 60 percent. The address comes from the Job13 venue.
            Assert.Equal((150, 90, 60, "Via Roma 13"), (discovery.TotalePosti, discovery.TotalePostiLiberi, discovery.PercentualePostiDisponibili, discovery.Indirizzo));
            var ordine = db.ViewFisEmissioniGroupByOrdines.Single(v => v.RiferimentoOrdineClient == "Job13");
            // 20.5+10 gives 30.5, and the two ticket rows give a count of 2, not the quantity sum
            // of 3.
            Assert.Equal((30.5m, 2), (ordine.ImportoBiglietti, ordine.NumeroBiglietti));
            var confermato = db.ViewNts100PrenotazioneDisponibilitaTotaleEventiConfermatis.Single(v => v.IdEvento == id);
            // The expected figures equal the discovery view's 150, 90 and 60, so the unconfirmed
            // past date still counts here.
            Assert.Equal((150, 90, 60), (confermato.TotalePosti, confermato.TotalePostiLiberi, confermato.PercentualePostiDisponibili));
            var futuro = db.ViewNts100PrenotazioneEventiFuturis.Single(v => v.IdEvento == id);
            // Only the future date counts here: 40 free out of 100 is 40 percent.
            Assert.Equal((100, 40, 40), (futuro.TotalePosti, futuro.TotalePostiLiberi, futuro.PercentualePostiDisponibili));
            // Expected as a long: 2+1=3 seats from the tickets in Anna Job13's name.
            Assert.Equal(3L, db.ViewReportAnagraficheBigliettiPerData.Single(v => v.IdEvento == id && v.Cognome == "Job13").PostiFiscalizzati);
            // Ordered latest first: the 2099 date has 3 fiscalised seats, and the 2001 date, with
            // no tickets, gives null rather than 0.
            Assert.Equal(new int?[] { 3, null }, db.ViewReportVenditePerDataEventos.Where(v => v.IdEvento == id).OrderByDescending(v => v.DataOraEvento).Select(v => v.PostiFiscalizzati));
            var partizione = db.ViewSvcPartizionamentoEventos.Single(v => v.IdEvento == id);
            // Partition T covers both blocks: 30+10=40 L seats and 60+40=100 total, on date 1
            // only.
            Assert.Equal((1, "P13", "T", 40, 100), (partizione.IdDataEvento, partizione.CodPartizionamento, partizione.Codice, partizione.PostiL, partizione.TotalePosti));
            // The validity window runs from the earliest block start to the latest block end.
            Assert.Equal((new DateTime(2098, 1, 1), new DateTime(2099, 1, 3)), (partizione.DataOraInizioValidita, partizione.DataOraFineValidita));
        }
    }
}
