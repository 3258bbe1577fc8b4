// SQL Server's stand-in, for runs and tests on machines without SQL Server. It is not SQL Server:
// it speaks just enough of the TDS protocol for Microsoft.Data.SqlClient to connect, and hands
// each statement, translated from the T-SQL that EF Core writes, on to PostgreSQL 15 through Npgsql.
// Usage: dotnet run --project stubs/SqlServer [-- PORT]   (PORT defaults to 14330)
// Setting: STANDIN_POSTGRES, the PostgreSQL connection string
// (default Host=127.0.0.1;Username=postgres;Password=postgres).
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Npgsql;

namespace SqlServerStandIn;

public static class StandIn
{
    public const string DefaultPostgres = "Host=127.0.0.1;Username=postgres;Password=postgres";

    public static void Main(string[] args)
    {
        var port = Start(args.Length > 0 ? int.Parse(args[0]) : 14330,
            Environment.GetEnvironmentVariable("STANDIN_POSTGRES") ?? DefaultPostgres);
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1,{port}");
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>
    /// Drops and creates the stand-in's own PostgreSQL database, so each start is an empty server,
    /// then serves TDS on 127.0.0.1 in the background. Port 0 takes a free port; returns the port.
    /// The database is dropped again when the process exits normally, so test runs, each on a free
    /// port, leave none behind; a stand-in killed by a signal leaves its own to its next start.
    /// </summary>
    public static int Start(int port, string postgres)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        var database = $"sqlserver_standin_{port}";
        void Admin(params string[] statements)
        {
            using var admin = new NpgsqlConnection(postgres);
            admin.Open();
            foreach (var statement in statements)
                new NpgsqlCommand(statement, admin).ExecuteNonQuery();
        }
        Admin($"DROP DATABASE IF EXISTS {database} WITH (FORCE)", $"CREATE DATABASE {database}");
        AppDomain.CurrentDomain.ProcessExit += (_, _) => Admin($"DROP DATABASE IF EXISTS {database} WITH (FORCE)");
        var target = new NpgsqlConnectionStringBuilder(postgres) { Database = database }.ConnectionString;
        Task.Run(async () =>
        {
            while (true)
            {
                var client = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => new TdsSession(client, target).Run());
            }
        });
        return port;
    }
}
