// Part of the SQL Server stand-in: turns the T-SQL idioms of the project's own text queries into
// MariaDB's SQL. Only those idioms are translated: [name] brackets, the .dbo. prefix of a
// function, ISNULL(a, b), TOP n, and @param + 'text' concatenation.
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

static class TSql
{
    public static string Translate(string sql)
    {
        sql = Regex.Replace(sql, @"\[(\w+)\]", "$1");
        sql = Regex.Replace(sql, @"\.dbo\.", "", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"(@\w+)\s*\+\s*('(?:[^']|'')*')", "CONCAT($1, $2)");
        var top = Regex.Match(sql, @"\bTOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        if (top.Success) sql = sql.Remove(top.Index, top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
        return sql;
    }

    /// <summary>The parameter names of an sp_executesql declaration list such as "@code nvarchar(4)".</summary>
    public static IEnumerable<string> DeclaredParameters(string declarations) =>
        Regex.Matches(declarations, @"@\w+").Select(m => m.Value);
}
