using Xunit;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using MySqlConnector;

namespace NorleLin.Tests;

/// <summary>Calls the services at NORLELIN_URL as the apps do: bare JSON bodies.</summary>
static class Service
{
    public static readonly string Url = Environment.GetEnvironmentVariable("NORLELIN_URL") ?? "http://127.0.0.1:8080";
    public static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(100) };

    public static JsonNode Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, Url + path));

    /// <summary>POSTs body as JSON; with no body (the routes that take all from the path) it sends none.</summary>
    public static JsonNode Post(string path, object body = null)
    {
        var request = new HttpRequestMessage(HttpMethod.Post, Url + path);
        if (body != null) request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
        return Send(request);
    }

    static JsonNode Send(HttpRequestMessage request)
    {
        using var response = Http.Send(request);
        string text = response.Content.ReadAsStringAsync().Result;
        Assert.True(response.IsSuccessStatusCode, $"{request.Method} {request.RequestUri}: {(int)response.StatusCode} {text}");
        return JsonNode.Parse(text);
    }

    /// <summary>A key no other test or run uses, for the rows a test makes.</summary>
    public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
}

/// <summary>The MariaDB behind the SQL Server stand-in, for the rows a test makes and reads back.</summary>
static class Db
{
    static readonly string Socket = Environment.GetEnvironmentVariable("NORLELIN_MARIADB_SOCKET")
        ?? Path.Combine(AppContext.BaseDirectory, "../../../../../.run/mysqld.sock");

    static MySqlCommand Command(MySqlConnection con, string sql, object[] args)
    {
        var cmd = new MySqlCommand(sql, con);
        for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@" + i, args[i] ?? DBNull.Value);
        return cmd;
    }

    static MySqlConnection Open(string catalog)
    {
        var con = new MySqlConnection($"Server={Socket};Protocol=Unix;User ID=root;Database={catalog}");
        con.Open();
        return con;
    }

    /// <summary>Runs sql with @0, @1, ... bound to args.</summary>
    public static void Exec(string catalog, string sql, params object[] args)
    {
        using var con = Open(catalog);
        Command(con, sql, args).ExecuteNonQuery();
    }

    public static List<Dictionary<string, object>> Rows(string catalog, string sql, params object[] args)
    {
        using var con = Open(catalog);
        using var reader = Command(con, sql, args).ExecuteReader();
        var rows = new List<Dictionary<string, object>>();
        while (reader.Read())
        {
            var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < reader.FieldCount; i++) row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
            rows.Add(row);
        }
        return rows;
    }
}
