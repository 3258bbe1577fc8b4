// Part of SQL Server's stand-in (see Program.cs): turns the T-SQL that EF Core's SQL Server
// provider writes (and the project's Views.sql) into PostgreSQL's SQL. It knows only those shapes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn;

static class TSql
{
    /// <summary>Translates a batch.</summary>
    public static string ToPostgres(string sql)
    {
        var statements = new List<string>();
        foreach (var statement in Statements(Tokens(sql)))
        {
            var t = statement;
            if (Is(t[0], "SET"))
                continue;
            if (Is(t[0], "SAVE"))
                t = ["SAVEPOINT ", t[^1]];
            else if (Is(t[0], "ROLLBACK"))
                t = ["ROLLBACK TO SAVEPOINT ", t[^1]];
            else if (Is(t[0], "MERGE"))
                t = Merge(t);
            statements.Add(string.Concat(Words(Top(Output(t)))));
        }
        return string.Join(";\n", statements);
    }

    static bool Is(string token, string word) => token.Equals(word, StringComparison.OrdinalIgnoreCase);

    /// <summary>Splits into words, literals, quoted names and signs; [names] and N'..' become PostgreSQL's.</summary>
    static List<string> Tokens(string sql)
    {
        var tokens = new List<string>();
        for (var i = 0; i < sql.Length;)
        {
            var c = sql[i];
            var start = i;
            if (char.IsWhiteSpace(c))
            {
                while (i < sql.Length && char.IsWhiteSpace(sql[i]))
                    i++;
                tokens.Add(" ");
            }
            else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
            {
                while (i < sql.Length && sql[i] != '\n')
                    i++;
            }
            else if (c == '[')
            {
                var name = new StringBuilder();
                for (i++; sql[i] != ']' || i + 1 < sql.Length && sql[i + 1] == ']'; i++)
                    name.Append(sql[i] == ']' ? sql[i++] : sql[i]);
                i++;
                tokens.Add("\"" + name.Replace("\"", "\"\"") + "\"");
            }
            else if (c == '\'' || c is 'N' or 'n' && i + 1 < sql.Length && sql[i + 1] == '\'')
            {
                start = i = c == '\'' ? i : i + 1;
                for (i++; i < sql.Length && (sql[i] != '\'' || i + 1 < sql.Length && sql[i + 1] == '\''); i++)
                    i += sql[i] == '\'' ? 1 : 0;
                i = Math.Min(i + 1, sql.Length);
                tokens.Add(sql[start..i]);
            }
            else if (char.IsLetterOrDigit(c) || c is '_' or '@' or '#' or '$')
            {
                while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] is '_' or '@' or '#' or '$'))
                    i++;
                tokens.Add(sql[start..i]);
            }
            else
            {
                tokens.Add(c.ToString());
                i++;
            }
        }
        return tokens;
    }

    static IEnumerable<List<string>> Statements(List<string> tokens)
    {
        var depth = 0;
        var statement = new List<string>();
        foreach (var token in tokens.Append(";"))
        {
            depth += token == "(" ? 1 : token == ")" ? -1 : 0;
            if (token != ";" || depth != 0)
            {
                statement.Add(token);
                continue;
            }
            while (statement.Count > 0 && statement[0] == " ")
                statement.RemoveAt(0);
            while (statement.Count > 0 && statement[^1] == " ")
                statement.RemoveAt(statement.Count - 1);
            if (statement.Count > 0)
                yield return statement;
            statement = [];
        }
    }

    /// <summary>Where a word first stands outside parentheses, from a start, or -1.</summary>
    static int Find(List<string> t, int from, params string[] words)
    {
        for (int i = from, depth = 0; i < t.Count; i++)
        {
            depth += t[i] == "(" ? 1 : t[i] == ")" ? -1 : 0;
            if (depth == 0 && words.Any(word => Is(t[i], word)))
                return i;
        }
        return -1;
    }

    /// <summary>The tokens of the parenthesised group that opens at or after a start, parentheses included.</summary>
    static List<string> Group(List<string> t, int from)
    {
        var open = t.IndexOf("(", from);
        var close = open;
        for (var depth = 0; ; close++)
        {
            depth += t[close] == "(" ? 1 : t[close] == ")" ? -1 : 0;
            if (depth == 0)
                return t[open..(close + 1)];
        }
    }

    /// <summary>
    /// MERGE t USING (VALUES ..) AS i (.., _Position) ON 1=0 WHEN NOT MATCHED THEN INSERT (..) VALUES (..)
    /// OUTPUT .. becomes INSERT INTO t (..) SELECT .. FROM (VALUES ..) AS i (..) ORDER BY _Position OUTPUT ..
    /// (PostgreSQL 15's MERGE has no RETURNING). The returned column "_Position" is a placeholder,
    /// numbered in the order PostgreSQL returns the rows.
    /// </summary>
    static List<string> Merge(List<string> t)
    {
        var usingAt = Find(t, 0, "USING");
        var on = Find(t, usingAt, "ON");
        var insert = Find(t, on, "INSERT");
        var values = Find(t, insert, "VALUES");
        var output = Find(t, values, "OUTPUT");
        var row = Group(t, values);
        var list = string.Concat(t[output..]).Replace("i._Position", "0 AS \"_Position\"");
        return ["INSERT INTO ", .. t[1..usingAt], " ", .. Group(t, insert), " SELECT ", .. row[1..^1],
            " FROM ", .. t[(usingAt + 1)..on], " ORDER BY _Position ", .. Tokens(list)];
    }

    /// <summary>OUTPUT INSERTED.[x] / OUTPUT 1 becomes RETURNING at the statement's end.</summary>
    static List<string> Output(List<string> t)
    {
        var output = Find(t, 0, "OUTPUT");
        if (output < 0)
            return t;
        var end = Find(t, output, "VALUES", "WHERE");
        end = end < 0 ? t.Count : end;
        var list = new List<string>();
        for (var i = output + 1; i < end; i++)
        {
            if (Is(t[i], "INSERTED"))
                i++;
            else
                list.Add(t[i]);
        }
        return [.. t[..output], .. t[end..], " RETURNING ", .. list];
    }

    /// <summary>SELECT TOP(n) .. becomes SELECT .. LIMIT n at the end of the same SELECT.</summary>
    static List<string> Top(List<string> t)
    {
        for (var top = t.FindIndex(token => Is(token, "TOP")); top >= 0; top = t.FindIndex(token => Is(token, "TOP")))
        {
            var count = Group(t, top);
            var after = t.IndexOf("(", top) + count.Count;
            var end = after;
            for (var depth = 0; end < t.Count && (depth += t[end] == "(" ? 1 : t[end] == ")" ? -1 : 0) >= 0;)
                end++;
            t = [.. t[..top], .. t[after..end], " LIMIT ", .. count, " ", .. t[end..]];
        }
        return t;
    }

    /// <summary>Types and functions by their PostgreSQL names.</summary>
    static IEnumerable<string> Words(List<string> t)
    {
        for (var i = 0; i < t.Count; i++)
        {
            var next = i + 3 < t.Count ? string.Concat(t[(i + 1)..(i + 4)]) : "";
            if (Is(t[i], "nvarchar") && Is(next, "(max)"))
            {
                i += 3;
                yield return "text";
            }
            else if (Is(t[i], "COUNT") && next == "(*)")
            {
                i += 3;
                yield return "CAST(COUNT(*) AS integer)";
            }
            else if (Is(t[i], "GETDATE") && i + 2 < t.Count && t[i + 1] + t[i + 2] == "()")
            {
                i += 2;
                yield return "LOCALTIMESTAMP";
            }
            else
            {
                yield return t[i].ToLowerInvariant() switch
                {
                    "nvarchar" => "varchar",
                    "bit" => "boolean",
                    "datetime2" => "timestamp",
                    "float" => "double precision",
                    "identity" => "GENERATED BY DEFAULT AS IDENTITY",
                    _ => t[i],
                };
            }
        }
    }
}
