using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using SqlServerStandIn;
using TalbeDor.Server.EF;
using Xunit;

namespace TalbeDor.Server.EF.Tests;

/// <summary>
/// Starts SQL Server's stand-in on a free port, points TALBEDOR_DB at it and creates the schema
/// once: the tables, then the views from Views.sql, as the example does.
/// </summary>
public sealed class StandInFixture
{
    public StandInFixture()
    {
        var port = StandIn.Start(0, Environment.GetEnvironmentVariable("STANDIN_POSTGRES") ?? StandIn.DefaultPostgres);
        Environment.SetEnvironmentVariable("TALBEDOR_DB", $"server=127.0.0.1,{port};database=TalbeDor;user=app_db_user;password=stand-in;Encrypt=false");
        using var db = new TalbeDorDbContext();
        db.GetService<IRelationalDatabaseCreator>().CreateTables();
        var views = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Views.sql"));
        foreach (var view in Regex.Split(views, @"^GO\s*$", RegexOptions.Multiline).Where(part => part.Trim().Length > 0))
            db.Database.ExecuteSqlRaw(view);
    }

    /// <summary>Gives every string property left null a value, so required columns are filled.</summary>
    public static T Filled<T>(T entity)
    {
        foreach (var property in typeof(T).GetProperties().Where(p => p.PropertyType == typeof(string) && p.GetValue(entity) == null))
            property.SetValue(entity, property.Name);
        return entity;
    }
}

[CollectionDefinition("stand-in")]
public sealed class StandInCollection : ICollectionFixture<StandInFixture>
{
}
