using System.Linq;
using Microsoft.EntityFrameworkCore;
using TalbeDor.Server.EF.Models;
using Xunit;
using static TalbeDor.Server.EF.Tests.StandInFixture;

namespace TalbeDor.Server.EF.Tests;

/// <summary>The error paths that the jobs rest on.</summary>
[Collection("stand-in")]
public class ErrorPathTests
{
    [Fact]
    public void SaveChanges_DuplicateKeyOrMissingRequiredValue_ThrowsDbUpdateException()
    {
        using (var db = new TalbeDorDbContext())
        {
            db.Valutes.Add(new Valute { Valuta = "DUP" });
            db.SaveChanges();
        }
        // A new context, so the duplicate is caught by the database and not by anything the first
        // context still tracks.
        using (var db = new TalbeDorDbContext())
        {
            db.Valutes.Add(new Valute { Valuta = "DUP" });
            Assert.Throws<DbUpdateException>(() => db.SaveChanges());
        }
        using (var db = new TalbeDorDbContext())
        {
            db.EvcEventis.Add(Filled(new EvcEventi()));
            // The filled event is saved together with an empty one, so SaveChanges must throw
            // although one of the two rows is valid.
            db.EvcEventis.Add(new EvcEventi());
            Assert.Throws<DbUpdateException>(() => db.SaveChanges());
        }
    }

    [Fact]
    public void SaveChanges_DeletingAParentThatStillHasChildren_IsRefused()
    {
        long id;
        using (var db = new TalbeDorDbContext())
        {
            var persona = new AnaAnagrafica { Nome = "Refused" };
            persona.AnaContattis.Add(new AnaContatti { Valore = "refused@example.org" });
            db.AnaAnagraficas.Add(persona);
            db.SaveChanges();
            id = persona.Idanagrafica;
        }
        using (var db = new TalbeDorDbContext())
        {
            db.AnaAnagraficas.Remove(db.AnaAnagraficas.Single(a => a.Idanagrafica == id));
            Assert.Throws<DbUpdateException>(() => db.SaveChanges());
        }
        // A fresh context shows the refused delete left the child contact in place.
        using (var db = new TalbeDorDbContext())
            Assert.Single(db.AnaContattis.Where(c => c.Idanagrafica == id));
    }

    [Fact]
    public void SaveChanges_UpdatingARowThatIsGone_ThrowsDbUpdateConcurrencyException()
    {
        using var db = new TalbeDorDbContext();
        var rassegna = new Rassegne { Stagione = "2030", Rassegna = "Gone" };
        db.Rassegnes.Add(rassegna);
        db.SaveChanges();
        using (var other = new TalbeDorDbContext())
        {
            other.Rassegnes.Remove(other.Rassegnes.Single(r => r.IdRassegna == rassegna.IdRassegna));
            other.SaveChanges();
        }
        rassegna.Stagione = "2031";
        // The update matches no row, and EF, expecting one affected row, throws the concurrency
        // exception.
        Assert.Throws<DbUpdateConcurrencyException>(() => db.SaveChanges());
    }
}
