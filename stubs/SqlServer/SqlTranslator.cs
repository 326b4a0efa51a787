// Part of the SQL Server stand-in (see Program.cs): turns the T-SQL that the CRM sends into SQLite's dialect.
// Only what the project's SQL uses and SQLite does not take as it is, and what SQL Server does that the code
// relies on (text compared without regard to case).
using System.Text.RegularExpressions;

static class SqlTranslator
{
    const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

    public static string Translate(string sql)
    {
        if (Regex.IsMatch(sql, @"\bcreate\s+table\b", Options))
        {
            // SQLite numbers rows only for a column declared "integer primary key".
            sql = Regex.Replace(sql, @"\bint\s+identity\s*\(\s*1\s*,\s*1\s*\)\s+primary\s+key", "integer primary key", Options);
            // SQL Server's default collation ignores case.
            sql = Regex.Replace(sql, @"\bn?varchar\s*\(\s*\d+\s*\)", "$0 collate nocase", Options);
        }
        sql = Regex.Replace(sql, @"\bgetdate\s*\(\s*\)", "(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))", Options);
        sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
        Match top = Regex.Match(sql, @"^(\s*select\s+)top\s+(\d+)\s+", Options);
        if (top.Success)
            sql = top.Groups[1].Value + sql.Substring(top.Length) + " limit " + top.Groups[2].Value;
        return RewriteAliases(sql);
    }

    /// <summary>A select-list item written "alias=expression" becomes "expression as alias".</summary>
    static string RewriteAliases(string sql)
    {
        MatchCollection selects = Regex.Matches(sql, @"\bselect\b", Options);
        for (int m = selects.Count - 1; m >= 0; m--)
        {
            int start = selects[m].Index + selects[m].Length, end = start, depth = 0;
            var items = new List<string>();
            int itemStart = start;
            for (; end < sql.Length; end++)
            {
                char c = sql[end];
                if (c == '\'') end = sql.IndexOf('\'', end + 1) is int q && q >= 0 ? q : sql.Length - 1;
                else if (c == '(') depth++;
                else if (c == ')' && depth-- == 0) break;
                else if (depth == 0 && c == ',') { items.Add(sql.Substring(itemStart, end - itemStart)); itemStart = end + 1; }
                else if (depth == 0 && IsWord(sql, end, "from")) break;
            }
            items.Add(sql.Substring(itemStart, end - itemStart));
            string list = string.Join(",", items.Select(item =>
                Regex.Replace(item, @"^(\s*)([\p{L}_][\p{L}\p{N}_]*)\s*=(?![=<>])\s*(.*?)(\s*)$", "$1$3 as $2$4", RegexOptions.Singleline)));
            sql = sql.Substring(0, start) + list + sql.Substring(end);
        }
        return sql;
    }

    static bool IsWord(string sql, int at, string word)
    {
        bool Edge(int i) => i < 0 || i >= sql.Length || !(char.IsLetterOrDigit(sql[i]) || sql[i] == '_');
        return string.Compare(sql, at, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0 && Edge(at - 1) && Edge(at + word.Length);
    }
}
