// Part of the stand-in for the Advantage Database Server .NET provider: rewrites the Advantage
// SQL that the program sends into SQLite's. Only the constructs the program's SQL uses are
// rewritten; everything else passes through as written.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Advantage.Data.Provider
{
    /// <summary>One SQLite statement of a command, with the keys of the parameters it names.</summary>
    internal sealed class AdsStatement
    {
        public AdsStatement(string text, List<string> parameterKeys)
        {
            this.Text = text;
            this.ParameterKeys = parameterKeys;
        }

        public string Text;
        public List<string> ParameterKeys;
        /// <summary>The file that a CREATE DATABASE statement makes, else null.</summary>
        public string CreateDatabase;
        public bool IsInsert;
    }

    internal static class AdsSql
    {
        private enum Kind { Word, Quoted, Str, Num, Param, Op, Comma, Semi, Space, Group }

        /// <summary>A token, or a parenthesised group of nodes.</summary>
        private sealed class Node
        {
            public Kind Kind;
            public string Text;
            public List<Node> Items;

            public bool Is(string word)
            {
                return this.Kind == Kind.Word && string.Equals(this.Text, word, StringComparison.OrdinalIgnoreCase);
            }
        }

        public static List<AdsStatement> Translate(string sql, AdsConnection connection)
        {
            AdsSchema schema = AdsSchema.Of(connection);
            // SQL with values spliced into it seldom repeats; the cache is emptied before it grows large.
            if (schema.Translations.Count > 2000)
                schema.Translations.Clear();
            return schema.Translations.GetOrAdd(sql, s => TranslateWith(s, schema));
        }

        private static List<AdsStatement> TranslateWith(string sql, AdsSchema schema)
        {
            List<AdsStatement> result = new List<AdsStatement>();
            foreach (List<Node> nodes in Split(Parse(sql), Kind.Semi))
            {
                List<Node> trimmed = Trim(nodes);
                if (trimmed.Count == 0)
                    continue;
                List<string> keys = new List<string>();
                AdsStatement statement = new AdsStatement(Statement(trimmed, schema, keys).Trim(), keys);
                statement.IsInsert = trimmed[0].Is("INSERT");
                if (trimmed.Count > 2 && trimmed[0].Is("CREATE") && NonSpace(trimmed, 1).Is("DATABASE"))
                    statement.CreateDatabase = Unquote(trimmed.First(n => n.Kind == Kind.Quoted || n.Kind == Kind.Str).Text);
                result.Add(statement);
            }
            return result;
        }

        /// <summary>One statement, with the statement-level rewrites before the expression-level ones.</summary>
        private static string Statement(List<Node> nodes, AdsSchema schema, List<string> keys)
        {
            if (nodes[0].Is("CREATE") && NonSpace(nodes, 1).Is("TABLE"))
                nodes = CreateTable(nodes);
            else if (nodes[0].Is("ALTER"))
                nodes = AlterTable(nodes);
            else if (nodes[0].Is("UPDATE"))
                nodes = UpdateFrom(nodes);
            else if (nodes[0].Is("INSERT"))
                nodes = InsertAutoinc(nodes, schema);
            return Render(nodes, schema, keys);
        }

        // ---- tokens and groups ----

        private static readonly Regex TokenPattern = new Regex(
            @"(?<Space>\s+|--[^\n]*|/\*.*?\*/)|(?<Str>'(?:[^']|'')*')|(?<Quoted>""[^""]*""|\[[^\]]*\])" +
            @"|(?<Param>[:@][A-Za-z_][A-Za-z0-9_]*)|(?<Num>\d+(?:\.\d+)?(?:[eE][-+]?\d+)?|\.\d+)" +
            @"|(?<Word>[A-Za-z_#$][A-Za-z0-9_#$]*)|(?<Comma>,)|(?<Semi>;)|(?<Paren>[()])" +
            @"|(?<Op><=|>=|<>|!=|\|\||[^\s\w'""\[(),;])", RegexOptions.Singleline);

        private static List<Node> Parse(string sql)
        {
            Stack<List<Node>> open = new Stack<List<Node>>();
            List<Node> current = new List<Node>();
            int at = 0;
            while (at < sql.Length)
            {
                Match m = TokenPattern.Match(sql, at);
                if (!m.Success || m.Index != at)
                    throw new AdsException("Cannot read the SQL near: " + sql.Substring(at));
                at += m.Length;
                if (m.Groups["Paren"].Success)
                {
                    if (m.Value == "(")
                    {
                        open.Push(current);
                        current = new List<Node>();
                    }
                    else
                    {
                        if (open.Count == 0)
                            throw new AdsException("Unbalanced parentheses in the SQL: " + sql);
                        Node group = new Node { Kind = Kind.Group, Items = current };
                        current = open.Pop();
                        current.Add(group);
                    }
                    continue;
                }
                foreach (Kind kind in new[] { Kind.Space, Kind.Str, Kind.Quoted, Kind.Param, Kind.Num, Kind.Word, Kind.Comma, Kind.Semi, Kind.Op })
                    if (m.Groups[kind.ToString()].Success)
                        current.Add(new Node { Kind = kind, Text = kind == Kind.Space ? " " : m.Value });
            }
            if (open.Count != 0)
                throw new AdsException("Unbalanced parentheses in the SQL: " + sql);
            return current;
        }

        private static List<List<Node>> Split(List<Node> nodes, Kind separator)
        {
            List<List<Node>> parts = new List<List<Node>> { new List<Node>() };
            foreach (Node n in nodes)
            {
                if (n.Kind == separator)
                    parts.Add(new List<Node>());
                else
                    parts[parts.Count - 1].Add(n);
            }
            return parts;
        }

        private static List<Node> Trim(List<Node> nodes)
        {
            int start = 0, end = nodes.Count;
            while (start < end && nodes[start].Kind == Kind.Space)
                start++;
            while (end > start && nodes[end - 1].Kind == Kind.Space)
                end--;
            return nodes.GetRange(start, end - start);
        }

        /// <summary>The count-th node after the start that is not a space (an empty word past the end).</summary>
        private static Node NonSpace(List<Node> nodes, int count)
        {
            foreach (Node n in nodes)
                if (n.Kind != Kind.Space && count-- == 0)
                    return n;
            return new Node { Kind = Kind.Space, Text = "" };
        }

        private static int IndexOfWord(List<Node> nodes, string word, int from)
        {
            for (int i = from; i < nodes.Count; i++)
                if (nodes[i].Is(word))
                    return i;
            return -1;
        }

        private static Node Raw(string text)
        {
            return new Node { Kind = Kind.Word, Text = text };
        }

        private static Node Group(List<Node> items)
        {
            return new Node { Kind = Kind.Group, Items = items };
        }

        private static string Unquote(string name)
        {
            if (name == null)
                return "";
            if (name.Length >= 2 && (name[0] == '"' || name[0] == '[' || name[0] == '\''))
                return name.Substring(1, name.Length - 2);
            return name;
        }

        // ---- statement-level rewrites ----

        /// <summary>CREATE TABLE t (...) with Advantage column types as SQLite declares them.</summary>
        private static List<Node> CreateTable(List<Node> nodes)
        {
            int g = nodes.FindIndex(n => n.Kind == Kind.Group);
            if (g < 0)
                return nodes;
            List<Node> columns = new List<Node>();
            foreach (List<Node> definition in Split(nodes[g].Items, Kind.Comma))
            {
                if (columns.Count > 0)
                    columns.Add(new Node { Kind = Kind.Comma, Text = "," });
                columns.AddRange(ColumnType(definition));
            }
            List<Node> result = nodes.GetRange(0, g);
            result.Add(Group(columns));
            // Advantage's "IN DATABASE" after the column list has no meaning here.
            return result;
        }

        /// <summary>ALTER TABLE t ADD [COLUMN] c type: the type as CREATE TABLE declares it.</summary>
        private static List<Node> AlterTable(List<Node> nodes)
        {
            int add = IndexOfWord(nodes, "ADD", 0);
            if (add < 0)
                return nodes;
            int column = IndexOfWord(nodes, "COLUMN", add);
            int start = column < 0 ? add + 1 : column + 1;
            List<Node> result = nodes.GetRange(0, start);
            result.AddRange(ColumnType(nodes.GetRange(start, nodes.Count - start)));
            return result;
        }

        /// <summary>
        /// A column definition "name type[(size)] ...": AutoInc becomes SQLite's own key; Char
        /// compares without trailing blanks and CIChar without case, as Advantage compares them;
        /// Memo keeps text affinity. The other type names stay: the reader maps them to .NET types.
        /// </summary>
        private static List<Node> ColumnType(List<Node> definition)
        {
            List<Node> d = Trim(definition);
            int typeAt = d.FindIndex(1, n => n.Kind == Kind.Word);
            if (d.Count < 3 || typeAt < 0)
                return definition;
            int after = typeAt + 1 < d.Count && d[typeAt + 1].Kind == Kind.Group ? typeAt + 2 : typeAt + 1;
            string type = d[typeAt].Text.ToUpperInvariant();
            string extra = null;
            if (type == "AUTOINC")
                d[typeAt] = Raw("INTEGER PRIMARY KEY AUTOINCREMENT");
            else if (type == "CHAR" || type == "VARCHAR" || type == "NCHAR")
                extra = " COLLATE RTRIM";
            else if (type == "CICHAR")
                extra = " COLLATE NOCASE";
            else if (type == "MEMO" || type == "NMEMO")
                extra = " TEXT";
            if (extra != null)
                d.Insert(after, Raw(extra));
            return d;
        }

        /// <summary>
        /// UPDATE t SET ... FROM t JOIN x ON c [WHERE w]: SQLite's UPDATE ... FROM must not name
        /// the target again, so this becomes UPDATE t SET ... FROM x WHERE (c) AND (w).
        /// </summary>
        private static List<Node> UpdateFrom(List<Node> nodes)
        {
            string target = NonSpace(nodes, 1).Text;
            int from = IndexOfWord(nodes, "FROM", 0);
            if (from < 0)
                return nodes;
            List<Node> rest = Trim(nodes.GetRange(from + 1, nodes.Count - from - 1));
            if (rest.Count == 0 || !string.Equals(Unquote(rest[0].Text), Unquote(target), StringComparison.OrdinalIgnoreCase))
                return nodes;
            int join = IndexOfWord(rest, "JOIN", 1);
            int on = IndexOfWord(rest, "ON", 1);
            if (join < 0 || on < join)
                return nodes;
            int where = IndexOfWord(rest, "WHERE", on);
            List<Node> joined = rest.GetRange(join + 1, on - join - 1);
            List<Node> condition = rest.GetRange(on + 1, (where < 0 ? rest.Count : where) - on - 1);
            List<Node> result = nodes.GetRange(0, from + 1);
            result.AddRange(joined);
            result.Add(Raw(" WHERE "));
            result.Add(Group(condition));
            if (where >= 0)
            {
                result.Add(Raw(" AND "));
                result.Add(Group(rest.GetRange(where + 1, rest.Count - where - 1)));
            }
            return result;
        }

        /// <summary>
        /// INSERT INTO t [(columns)] VALUES (...) | SELECT ...: a value of zero or less (Advantage
        /// code passes -1) given to t's AutoInc column becomes NULL, so SQLite makes the next key.
        /// </summary>
        private static List<Node> InsertAutoinc(List<Node> nodes, AdsSchema schema)
        {
            int into = IndexOfWord(nodes, "INTO", 0);
            if (into < 0)
                return nodes;
            string table = Unquote(NonSpace(nodes.GetRange(into + 1, nodes.Count - into - 1), 0).Text);
            List<string> tableColumns;
            string autoinc;
            if (!schema.Columns.TryGetValue(table, out tableColumns) || !schema.Autoinc.TryGetValue(table, out autoinc))
                return nodes;
            int values = IndexOfWord(nodes, "VALUES", into);
            int select = IndexOfWord(nodes, "SELECT", into);
            int body = values >= 0 ? values : select;
            if (body < 0)
                return nodes;
            int list = nodes.FindIndex(into, n => n.Kind == Kind.Group);
            List<string> names = list >= 0 && list < body
                ? Split(nodes[list].Items, Kind.Comma).Select(c => Unquote(NonSpace(c, 0).Text)).ToList()
                : tableColumns;
            int position = names.FindIndex(n => string.Equals(n, autoinc, StringComparison.OrdinalIgnoreCase));
            if (position < 0)
                return nodes;
            List<Node> result = new List<Node>(nodes);
            if (values >= 0)
            {
                int g = result.FindIndex(values, n => n.Kind == Kind.Group);
                result[g] = Group(NewKey(result[g].Items, position));
            }
            else
            {
                int fromAt = IndexOfWord(result, "FROM", select);
                int end = fromAt < 0 ? result.Count : fromAt;
                List<Node> items = NewKey(result.GetRange(select + 1, end - select - 1), position);
                result.RemoveRange(select + 1, end - select - 1);
                result.InsertRange(select + 1, items);
            }
            return result;
        }

        private static List<Node> NewKey(List<Node> items, int position)
        {
            List<List<Node>> parts = Split(items, Kind.Comma);
            if (position >= parts.Count)
                return items;
            parts[position] = new List<Node> { Raw(" NULLIF(MAX("), Group(parts[position]), Raw(", 0), 0) ") };
            List<Node> result = new List<Node>();
            for (int i = 0; i < parts.Count; i++)
            {
                if (i > 0)
                    result.Add(new Node { Kind = Kind.Comma, Text = "," });
                result.AddRange(parts[i]);
            }
            return result;
        }

        // ---- expressions ----

        /// <summary>Renders nodes as SQLite text: functions, + on strings, parameters, System.Iota.</summary>
        private static string Render(List<Node> nodes, AdsSchema schema, List<string> keys)
        {
            HashSet<Node> concatenations = Concatenations(nodes, schema);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < nodes.Count; i++)
            {
                Node n = nodes[i];
                int next = NextNonSpace(nodes, i);
                if (n.Kind == Kind.Word && next >= 0 && nodes[next].Kind == Kind.Group)
                {
                    sb.Append(Function(n.Text, nodes[next].Items, schema, keys));
                    i = next;
                }
                else if (n.Is("FROM") && next >= 0 && nodes[next].Is("System") && IsIota(nodes, next))
                {
                    i = NextNonSpace(nodes, NextNonSpace(nodes, next));
                }
                else if (n.Kind == Kind.Group)
                {
                    sb.Append('(').Append(Render(n.Items, schema, keys)).Append(')');
                }
                else if (n.Kind == Kind.Param)
                {
                    string key = AdsParameter.KeyOf(n.Text);
                    if (!keys.Contains(key))
                        keys.Add(key);
                    sb.Append(':').Append(key);
                }
                else if (concatenations.Contains(n))
                {
                    sb.Append("||");
                }
                else
                {
                    sb.Append(n.Text);
                }
            }
            return sb.ToString();
        }

        private static int NextNonSpace(List<Node> nodes, int i)
        {
            for (int j = i + 1; j < nodes.Count; j++)
                if (nodes[j].Kind != Kind.Space)
                    return j;
            return -1;
        }

        private static bool IsIota(List<Node> nodes, int system)
        {
            int dot = NextNonSpace(nodes, system);
            int iota = dot < 0 ? -1 : NextNonSpace(nodes, dot);
            return iota >= 0 && nodes[dot].Text == "." && nodes[iota].Is("Iota");
        }

        private static string Args(List<Node> items, AdsSchema schema, List<string> keys, out List<string> args)
        {
            args = Split(items, Kind.Comma).Select(a => Render(a, schema, keys).Trim()).ToList();
            return string.Join(", ", args);
        }

        private const string TimestampFormat = "'%Y-%m-%d %H:%M:%S'";

        private static string Function(string name, List<Node> items, AdsSchema schema, List<string> keys)
        {
            List<string> a;
            string all = Args(items, schema, keys, out a);
            switch (name.ToUpperInvariant())
            {
                case "ISNULL":
                    return "IFNULL(" + all + ")";
                case "NOW":
                case "CURRENT_TIMESTAMP":
                    return "strftime(" + TimestampFormat + ", 'now', 'localtime')";
                case "CURDATE":
                    return "strftime('%Y-%m-%d 00:00:00', 'now', 'localtime')";
                case "CURTIME":
                    return "strftime('%H:%M:%S', 'now', 'localtime')";
                // LASTAUTOINC's CONNECTION or STATEMENT argument is ignored in this stub, and
                // SQLite's last_insert_rowid gives the rowid of the last insert made on the
                // connection, unlike Advantage, where LASTAUTOINC(STATEMENT) gives the AutoInc
                // value that the current statement generated.
                case "LASTAUTOINC":
                    return "last_insert_rowid()";
                case "CONVERT":
                    return Convert(a[0], a[1]);
                case "CAST":
                    int at = IndexOfWord(items, "AS", 0);
                    return Convert(Render(items.GetRange(0, at), schema, keys).Trim(), NonSpace(items.GetRange(at + 1, items.Count - at - 1), 0).Text);
                case "TIMESTAMPADD":
                    return "strftime(" + TimestampFormat + ", " + a[2] + ", ((" + a[1] + ") * " + Unit(a[0]).Value + ") || ' " + Unit(a[0]).Key + "')";
                case "TIMESTAMPDIFF":
                    // SQL_TSI_WEEK also has the unit key "days", so this branch takes it too, and
                    // in this stub a TIMESTAMPDIFF in weeks returns a count of days. Advantage
                    // returns a count of weeks.
                    if (Unit(a[0]).Key == "days")
                        return "CAST(julianday(date(" + a[2] + ")) - julianday(date(" + a[1] + ")) AS INTEGER)";
                    return "CAST((julianday(" + a[2] + ") - julianday(" + a[1] + ")) * " + PerDay(a[0]) + " AS INTEGER)";
                case "DAYOFWEEK":
                    return "(CAST(strftime('%w', " + all + ") AS INTEGER) + 1)";
                case "DAYNAME":
                    return Names("%w", all, 0, CultureInfo.InvariantCulture.DateTimeFormat.DayNames);
                case "MONTHNAME":
                    return Names("%m", all, 1, CultureInfo.InvariantCulture.DateTimeFormat.MonthNames.Take(12).ToArray());
                case "YEAR":
                    return "CAST(strftime('%Y', " + all + ") AS INTEGER)";
                case "MONTH":
                    return "CAST(strftime('%m', " + all + ") AS INTEGER)";
                default:
                    return name + "(" + Render(items, schema, keys) + ")";
            }
        }

        /// <summary>CONVERT(x, SQL_type) and CAST(x AS SQL_type): dates and times keep the stored text form.</summary>
        private static string Convert(string value, string type)
        {
            switch (type.ToUpperInvariant())
            {
                case "SQL_DATE":
                    return "strftime('%Y-%m-%d 00:00:00', " + value + ")";
                case "SQL_TIME":
                    return "strftime('%H:%M:%S', " + value + ")";
                case "SQL_TIMESTAMP":
                    return "strftime(" + TimestampFormat + ", " + value + ")";
                case "SQL_INTEGER":
                case "SQL_SMALLINT":
                case "SQL_BIT":
                    return "CAST(" + value + " AS INTEGER)";
                case "SQL_DOUBLE":
                case "SQL_NUMERIC":
                case "SQL_MONEY":
                    return "CAST(" + value + " AS REAL)";
                case "SQL_CHAR":
                case "SQL_VARCHAR":
                case "SQL_WCHAR":
                    return "CAST(" + value + " AS TEXT)";
                default:
                    throw new AdsException("The conversion to " + type + " is not supported.");
            }
        }

        /// <summary>The SQLite date modifier unit and multiplier of an SQL_TSI_ interval.</summary>
        private static KeyValuePair<string, int> Unit(string interval)
        {
            switch (interval.ToUpperInvariant())
            {
                case "SQL_TSI_SECOND": return new KeyValuePair<string, int>("seconds", 1);
                case "SQL_TSI_MINUTE": return new KeyValuePair<string, int>("minutes", 1);
                case "SQL_TSI_HOUR": return new KeyValuePair<string, int>("hours", 1);
                case "SQL_TSI_DAY": return new KeyValuePair<string, int>("days", 1);
                case "SQL_TSI_WEEK": return new KeyValuePair<string, int>("days", 7);
                // Intervals other than second, minute, hour, day and week throw an AdsException in
                // this stub. Advantage's TIMESTAMPADD and TIMESTAMPDIFF also accept SQL_TSI_MONTH,
                // SQL_TSI_QUARTER and SQL_TSI_YEAR.
                default: throw new AdsException("The interval " + interval + " is not supported.");
            }
        }

        private static int PerDay(string interval)
        {
            switch (Unit(interval).Key)
            {
                case "seconds": return 86400;
                case "minutes": return 1440;
                case "hours": return 24;
                default: throw new AdsException("TIMESTAMPDIFF by " + interval + " is not supported.");
            }
        }

        private static string Names(string part, string value, int first, string[] names)
        {
            StringBuilder sb = new StringBuilder("(CASE CAST(strftime('" + part + "', " + value + ") AS INTEGER)");
            for (int i = 0; i < names.Length; i++)
                sb.Append(" WHEN ").Append(i + first).Append(" THEN '").Append(names[i]).Append('\'');
            return sb.Append(" END)").ToString();
        }

        // ---- + between strings ----

        private static readonly HashSet<string> StringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "TRIM", "RTRIM", "LTRIM", "UPPER", "LOWER", "SUBSTRING", "SUBSTR", "LEFT", "RIGHT", "REPLACE", "CHAR", "DAYNAME", "MONTHNAME"
        };

        /// <summary>
        /// The + operators of this level that join strings: in a chain a + b + c, every + becomes
        /// || when one of the operands is a string (a literal, a string function, a conversion to
        /// SQL_CHAR, or a column that is text in every table that has it).
        /// </summary>
        private static HashSet<Node> Concatenations(List<Node> nodes, AdsSchema schema)
        {
            HashSet<Node> result = new HashSet<Node>();
            List<List<Node>> operands = new List<List<Node>>();
            List<Node> pluses = new List<Node>();
            List<Node> operand = new List<Node>();
            Action close = () =>
            {
                operands.Add(operand);
                if (pluses.Count > 0 && operands.Any(o => IsString(o, schema)))
                    result.UnionWith(pluses);
                operands = new List<List<Node>>();
                pluses = new List<Node>();
            };
            for (int i = 0; i < nodes.Count; i++)
            {
                Node n = nodes[i];
                if (n.Kind == Kind.Space)
                    continue;
                if (n.Kind == Kind.Op && n.Text == "+")
                {
                    operands.Add(operand);
                    pluses.Add(n);
                    operand = new List<Node>();
                }
                else if (n.Kind == Kind.Op && n.Text != "." || n.Kind == Kind.Comma || n.Kind == Kind.Word && IsKeyword(n.Text))
                {
                    // An operand ends at any other operator or keyword; the chain ends with it.
                    close();
                    operand = new List<Node>();
                }
                else
                {
                    operand.Add(n);
                }
            }
            close();
            return result;
        }

        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "AS", "ON", "SET", "BY", "HAVING", "IS", "NULL", "IN",
            "BETWEEN", "LIKE", "THEN", "ELSE", "WHEN", "END", "CASE", "UNION", "ALL", "JOIN", "VALUES"
        };

        private static bool IsKeyword(string word)
        {
            return Keywords.Contains(word);
        }

        private static bool IsString(List<Node> operand, AdsSchema schema)
        {
            if (operand.Count == 0)
                return false;
            Node first = operand[0];
            if (operand.Count == 1 && first.Kind == Kind.Str)
                return true;
            if (operand.Count == 1 && first.Kind == Kind.Group)
                return Concatenations(first.Items, schema).Count > 0 || IsString(Trim(first.Items), schema);
            if (first.Kind == Kind.Word && operand.Count == 2 && operand[1].Kind == Kind.Group)
            {
                string name = first.Text.ToUpperInvariant();
                List<List<Node>> args = Split(operand[1].Items, Kind.Comma).Select(Trim).ToList();
                if (StringFunctions.Contains(name))
                    return true;
                if (name == "ISNULL" || name == "IFNULL" || name == "COALESCE")
                    return args.Any(x => IsString(x, schema));
                if (name == "IIF")
                    return args.Skip(1).Any(x => IsString(x, schema));
                if (name == "CONVERT")
                    return args.Count == 2 && args[1].Count == 1 && args[1][0].Text.ToUpperInvariant().Contains("CHAR");
                if (name == "CAST")
                    return operand[1].Items.Any(x => x.Kind == Kind.Word && x.Text.ToUpperInvariant().Contains("CHAR"));
                return false;
            }
            Node last = operand[operand.Count - 1];
            if ((last.Kind == Kind.Word || last.Kind == Kind.Quoted) && operand.All(x => x.Kind != Kind.Group))
                return schema.TextColumns.Contains(Unquote(last.Text));
            return false;
        }

        // ---- stored forms of dates ----

        public static string FormatTimestamp(DateTime d)
        {
            return d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        private static readonly Regex TimestampText = new Regex(@"^\d{4}-\d\d-\d\d( \d\d:\d\d:\d\d(\.\d+)?)?$|^\d\d:\d\d:\d\d$");

        /// <summary>A stored date, time or timestamp text as a DateTime, else null.</summary>
        public static DateTime? ParseTimestamp(string s)
        {
            DateTime d;
            if (TimestampText.IsMatch(s) && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return null;
        }
    }
}
