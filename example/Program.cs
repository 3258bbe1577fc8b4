// The library's one short example: creates the schema on an empty database, saves an event with
// its dates, seats, price list and a ticket through TalbeDorDbContext, and reads them back.
// Connection: the environment variable TALBEDOR_DB (see the README).
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using TalbeDor.Server.EF;
using TalbeDor.Server.EF.Models;

// The first context only builds the schema; each later step opens a new context, so nothing is
// served from an earlier context's tracked objects.
using (var db = new TalbeDorDbContext())
{
    // CreateTables creates the model's tables inside the database the connection names without
    // creating that database, so it must already exist and hold none of these tables, or the
    // CREATE TABLE statements fail.
    db.GetService<IRelationalDatabaseCreator>().CreateTables();
    // Views.sql is read from the output folder next to the program, so the build has to copy it
    // there.
    var views = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Views.sql"));
    // GO is a batch separator for client tools, not T-SQL, so the script is cut at lines holding
    // only GO and each non-blank batch is sent on its own; a trailing GO leaves an empty part,
    // which the filter drops.
    foreach (var view in Regex.Split(views, @"^GO\s*$", RegexOptions.Multiline).Where(part => part.Trim().Length > 0))
        db.Database.ExecuteSqlRaw(view);
}

// Carries the event's key from the saving context to the reading one.
int idEvento;
using (var db = new TalbeDorDbContext())
{
    // Everything built below hangs off this event through navigation collections, so the single
    // Add further down inserts the whole graph.
    var evento = new EvcEventi
    {
        Artista = "Orchestra da camera", Struttura = "Teatro Comunale", Luogo = "Bologna", Locale = "Sala grande",
        CodiceLocale = "0001", CmpCodeLocale = "TCB", SwfStruttura = "tcb.swf", Conferma = true,
    };
    // Only the first date gets sectors, a price list and an emission; the second date stays bare.
    var prima = new EvcDateEvento { IdDataEvento = 1, DataOraEvento = new DateTime(2027, 3, 12, 21, 0, 0), Conferma = true, TotalePosti = 2, TotalePostiLiberi = 1 };
    var seconda = new EvcDateEvento { IdDataEvento = 2, DataOraEvento = new DateTime(2027, 3, 13, 18, 0, 0), Conferma = true, TotalePosti = 2, TotalePostiLiberi = 2 };
    evento.EvcDateEventos.Add(prima);
    evento.EvcDateEventos.Add(seconda);

    var blocco = new EvcBlocchi { IdBlocco = 1, DesBlocco = "Fila A", Numerato = true, TotalePosti = 2, PostiL = 1 };
    blocco.EvcPostiEventos.Add(new EvcPostiEvento { IdRiga = 1, IdCol = 1, CodiceFila = "A", CodicePosto = "1", StatoPosto = "V" });
    blocco.EvcPostiEventos.Add(new EvcPostiEvento { IdRiga = 1, IdCol = 2, CodiceFila = "A", CodicePosto = "2", StatoPosto = "L" });
    var settore = new EvcSettori { IdSettore = 1, Descrizione = "Platea", Capienza = 2 };
    settore.EvcBlocchis.Add(blocco);
    prima.EvcSettoris.Add(settore);

    var listino = new EvcListini
    {
        IdListino = 1, DescrizioneTipo = "Intero", PrezzoBigliettoSiae = 25.00m, TipoBiglietto = "I1", TipoTitolo = "I1",
        CodicePrestazione1 = "", DescrizionePrestazione1 = "", CodicePrestazione2 = "", DescrizionePrestazione2 = "",
        CodicePrestazione3 = "", DescrizionePrestazione3 = "", PrintTarget = "", PrintLayout = "",
    };
    // A reduction belongs to its price list, not directly to the date.
    listino.EvcRidottis.Add(new EvcRidotti { IdRidotto = 1, DescrizioneRidotto = "Under 26", RprezzoBigliettoSiae = 15.00m, TipoBiglietto = "R1", Conversione = "", TipoTitolo = "R1" });
    prima.EvcListinis.Add(listino);

    // The emission copies artist, venue and venue code from the event as plain values instead of
    // linking to it, and hangs off the first date only.
    prima.FisEmissionis.Add(new FisEmissioni
    {
        Causale = "V", QtaPrelievo = 1, DataEmissione = new DateTime(2027, 2, 1), IdTerminale = 1, Artista = evento.Artista, Struttura = evento.Struttura,
        CodiceLocale = evento.CodiceLocale, DescrizioneListino = "Intero", ValoreMovimento = 25.00m, TipoBiglietto = "I1", TipoTitolo = "I1",
        ModalitaIncasso = "C", Settore = "Platea", DesBlocco = "Fila A", CartaAttivazione = "0000", NumeroProgressivo = "1", Fila = "A", Posto = "1",
    });

    db.EvcEventis.Add(evento);
    // One SaveChanges inserts the event, both dates, sector, block, seats, price list, reduction
    // and emission, with EF ordering the inserts so each parent precedes its children.
    db.SaveChanges();
    // Read only after SaveChanges, once EF has written back any key the database generated.
    idEvento = evento.IdEvento;
}

// A fresh context, so everything printed is read back from the database.
using (var db = new TalbeDorDbContext())
{
    // Include on the dates appears twice because each ThenInclude chain follows one path; the
    // second starts the price-list branch. AsSplitQuery loads each collection with its own query
    // instead of one join repeating the event for every seat and reduction pair, and Single throws
    // unless exactly one event has the key.
    var evento = db.EvcEventis
        .Include(e => e.EvcDateEventos).ThenInclude(d => d.EvcSettoris).ThenInclude(s => s.EvcBlocchis).ThenInclude(b => b.EvcPostiEventos)
        .Include(e => e.EvcDateEventos).ThenInclude(d => d.EvcListinis).ThenInclude(l => l.EvcRidottis)
        .AsSplitQuery()
        .Single(e => e.IdEvento == idEvento);
    Console.WriteLine($"Event {evento.IdEvento}: {evento.Artista}, {evento.Struttura} ({evento.Luogo})");
    foreach (var data in evento.EvcDateEventos.OrderBy(d => d.IdDataEvento))
    {
        Console.WriteLine($"  Date {data.IdDataEvento}: {data.DataOraEvento:yyyy-MM-dd HH:mm}");
        foreach (var settore in data.EvcSettoris)
            foreach (var blocco in settore.EvcBlocchis)
                Console.WriteLine($"    Sector {settore.Descrizione}, block {blocco.DesBlocco}: seats "
                    + string.Join(", ", blocco.EvcPostiEventos.OrderBy(p => p.IdCol).Select(p => $"{p.CodiceFila}{p.CodicePosto} ({p.StatoPosto})")));
        foreach (var listino in data.EvcListinis)
            Console.WriteLine($"    Price list {listino.DescrizioneTipo}: {listino.PrezzoBigliettoSiae}; reductions: "
                + string.Join(", ", listino.EvcRidottis.Select(r => $"{r.DescrizioneRidotto} {r.RprezzoBigliettoSiae}")));
    }
    // The report view comes from Views.sql; PostiFiscalizzati can be null, which prints as none.
    foreach (var vendite in db.ViewReportVenditePerDataEventos.Where(v => v.IdEvento == idEvento).OrderBy(v => v.DataOraEvento))
        Console.WriteLine($"  Fiscalised seats on {vendite.DataOraEvento:yyyy-MM-dd HH:mm}: {vendite.PostiFiscalizzati?.ToString() ?? "none"}");
}
