// Part of the stand-in for the EntityFramework6.Npgsql package (see NpgsqlServices.cs): writes
// PostgreSQL text for EF6 command trees. Every relational node becomes a SELECT over its input;
// identifiers are lower-cased and quoted, since the schema creates them unquoted; constants
// become parameters.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;

namespace Npgsql
{
    /// <summary>
    /// Turns one EF command tree into PostgreSQL text, using Select for relational nodes and Scalar
    /// for values. Each constant's parameter is appended to the command it was given, so parameter
    /// names depend on how many parameters that command already holds. It covers fewer node kinds
    /// and functions than the package's generator and throws NotSupportedException on the rest.
    /// </summary>
    internal sealed class SqlGenerator
    {
        private readonly NpgsqlCommand _command;
        private readonly DbProviderManifest _manifest;
        private readonly Dictionary<string, string> _groupVariables = new Dictionary<string, string>();
        private int _aliasCount;

        public SqlGenerator(NpgsqlCommand command, DbProviderManifest manifest)
        {
            _command = command;
            _manifest = manifest;
        }

        public string Generate(DbCommandTree tree)
        {
            switch (tree)
            {
                case DbQueryCommandTree query:
                    return Select(query.Query);
                case DbFunctionCommandTree function:
                    string arguments = string.Join(", ", function.EdmFunction.Parameters
                        .Where(p => p.Mode != ParameterMode.Out && p.Mode != ParameterMode.ReturnValue).Select(p => "@" + p.Name));
                    // PostgreSQL takes at most 100 arguments: a function with more takes them as
                    // one row of the composite type named after it with "_args".
                    if (function.EdmFunction.Parameters.Count > 100)
                        arguments = $"CAST(ROW({arguments}) AS {FunctionName(function.EdmFunction, "_args")})";
                    return "SELECT * FROM " + FunctionName(function.EdmFunction) + "(" + arguments + ")";
                case DbDeleteCommandTree delete:
                    return $"DELETE FROM {Target(delete.Target)} WHERE {Scalar(delete.Predicate)}";
                case DbInsertCommandTree insert:
                    return $"INSERT INTO {Target(insert.Target)} ("
                        + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Column(c.Property)))
                        + ") VALUES ("
                        + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Scalar(c.Value)))
                        + ")" + Returning(insert.Returning);
                case DbUpdateCommandTree update:
                    return $"UPDATE {Target(update.Target)} SET "
                        + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Column(c.Property) + " = " + Scalar(c.Value)))
                        + $" WHERE {Scalar(update.Predicate)}" + Returning(update.Returning);
                default:
                    throw new NotSupportedException(tree.GetType().Name);
            }
        }

        private string Target(DbExpressionBinding target)
        {
            return Table(((DbScanExpression)target.Expression).Target) + " AS " + Quote(target.VariableName);
        }

        private string Returning(DbExpression returning)
        {
            if (returning == null)
                return string.Empty;
            return " RETURNING " + string.Join(", ", ((DbNewInstanceExpression)returning).Arguments.Select(Scalar));
        }

        private static string Column(DbExpression property)
        {
            return Quote(((DbPropertyExpression)property).Property.Name);
        }

        /// <summary>A complete SELECT statement for a relational (collection) expression.</summary>
        private string Select(DbExpression expression)
        {
            switch (expression)
            {
                case DbScanExpression scan:
                    return "SELECT * FROM " + Table(scan.Target);
                case DbFilterExpression filter:
                    return $"SELECT * FROM {From(filter.Input)} WHERE {Scalar(filter.Predicate)}";
                case DbProjectExpression project:
                    return $"SELECT {Columns(project.Projection)} FROM {From(project.Input)}";
                case DbSortExpression sort:
                    return $"SELECT * FROM {From(sort.Input)} ORDER BY {SortKeys(sort.SortOrder)}";
                case DbSkipExpression skip:
                    return $"SELECT * FROM {From(skip.Input)} ORDER BY {SortKeys(skip.SortOrder)} OFFSET {Scalar(skip.Count)}";
                case DbLimitExpression limit:
                    return (limit.Argument is DbSortExpression || limit.Argument is DbScanExpression
                        ? Select(limit.Argument)
                        : $"SELECT * FROM ({Select(limit.Argument)}) AS {NewAlias()}") + $" LIMIT {Scalar(limit.Limit)}";
                case DbDistinctExpression distinct:
                    return $"SELECT DISTINCT * FROM ({Select(distinct.Argument)}) AS {NewAlias()}";
                case DbGroupByExpression groupBy:
                    return GroupBy(groupBy);
                case DbNewInstanceExpression collection:
                    return string.Join(" UNION ALL ", collection.Arguments.Select(a => $"SELECT {Scalar(a)} AS \"x\""));
                case DbFunctionExpression function:
                    return $"SELECT * FROM {FunctionName(function.Function)}({string.Join(", ", function.Arguments.Select(Scalar))})";
                // Joins, applies, cross joins and set operations such as UNION ALL, INTERSECT and
                // EXCEPT end here, though the package translates them.
                default:
                    throw new NotSupportedException("The PostgreSQL provider does not support " + expression.ExpressionKind + " here.");
            }
        }

        private string From(DbExpressionBinding binding)
        {
            return From(binding.Expression, binding.VariableName);
        }

        private string From(DbExpression expression, string alias)
        {
            return expression is DbScanExpression scan
                ? Table(scan.Target) + " AS " + Quote(alias)
                : "(" + Select(expression) + ") AS " + Quote(alias);
        }

        private string GroupBy(DbGroupByExpression groupBy)
        {
            _groupVariables[groupBy.Input.GroupVariableName] = groupBy.Input.VariableName;
            var names = ((RowType)((CollectionType)groupBy.ResultType.EdmType).TypeUsage.EdmType).Properties.Select(p => p.Name).ToList();
            var columns = groupBy.Keys.Select(Scalar).Concat(groupBy.Aggregates.Select(Aggregate))
                .Select((sql, i) => sql + " AS " + Quote(names[i]));
            string text = $"SELECT {string.Join(", ", columns)} FROM {From(groupBy.Input.Expression, groupBy.Input.VariableName)}";
            if (groupBy.Keys.Count > 0)
                text += " GROUP BY " + string.Join(", ", groupBy.Keys.Select(Scalar));
            return text;
        }

        private string Aggregate(DbAggregate aggregate)
        {
            var function = (DbFunctionAggregate)aggregate;
            string argument = function.Arguments.Count == 0 || function.Function.Name == "Count" && function.Arguments[0] is DbConstantExpression
                ? "1"
                : Scalar(function.Arguments[0]);
            string name = function.Function.Name.ToUpperInvariant() == "BIGCOUNT" ? "COUNT" : function.Function.Name.ToUpperInvariant();
            string text = $"{name}({(function.Distinct ? "DISTINCT " : "")}{argument})";
            return $"CAST({text} AS {StoreType(aggregate.ResultType)})";
        }

        private string Columns(DbExpression projection)
        {
            if (projection is DbNewInstanceExpression row && row.ResultType.EdmType is RowType rowType)
                return string.Join(", ", row.Arguments.Select((a, i) => Scalar(a) + " AS " + Quote(rowType.Properties[i].Name)));
            return Scalar(projection) + " AS \"c1\"";
        }

        private string SortKeys(IEnumerable<DbSortClause> keys)
        {
            return string.Join(", ", keys.Select(k => Scalar(k.Expression) + (k.Ascending ? " ASC" : " DESC")));
        }

        /// <summary>A scalar (value) expression.</summary>
        private string Scalar(DbExpression expression)
        {
            switch (expression)
            {
                case DbPropertyExpression property:
                    return Scalar(property.Instance) + "." + Quote(property.Property.Name);
                case DbVariableReferenceExpression variable:
                    return Quote(_groupVariables.TryGetValue(variable.VariableName, out string name) ? name : variable.VariableName);
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbConstantExpression constant:
                    // The package writes constants into the text as literals. Here each becomes a
                    // parameter named after the count already on the command, so on an empty
                    // command the first is @p0 and the next @p1.
                    return AddParameter(constant.Value, constant.ResultType);
                case DbNullExpression _:
                    return "CAST(NULL AS " + StoreType(expression.ResultType) + ")";
                case DbComparisonExpression comparison:
                    return $"({Scalar(comparison.Left)} {ComparisonOperator(comparison.ExpressionKind)} {Scalar(comparison.Right)})";
                case DbAndExpression and:
                    return $"({Scalar(and.Left)} AND {Scalar(and.Right)})";
                case DbOrExpression or:
                    return $"({Scalar(or.Left)} OR {Scalar(or.Right)})";
                case DbNotExpression not:
                    return $"(NOT {Scalar(not.Argument)})";
                case DbIsNullExpression isNull:
                    return $"({Scalar(isNull.Argument)} IS NULL)";
                case DbLikeExpression like:
                    return $"({Scalar(like.Argument)} LIKE {Scalar(like.Pattern)}"
                        + (like.Escape is DbNullExpression ? ")" : $" ESCAPE {Scalar(like.Escape)})");
                case DbArithmeticExpression arithmetic:
                    return Arithmetic(arithmetic);
                case DbCaseExpression @case:
                    return "(CASE " + string.Concat(@case.When.Select((w, i) => $"WHEN {Scalar(w)} THEN {Scalar(@case.Then[i])} "))
                        + $"ELSE {Scalar(@case.Else)} END)";
                case DbCastExpression cast:
                    return $"CAST({Scalar(cast.Argument)} AS {StoreType(cast.ResultType)})";
                case DbIsEmptyExpression isEmpty:
                    return $"(NOT EXISTS ({Select(isEmpty.Argument)}))";
                case DbElementExpression element:
                    return $"({Select(element.Argument)})";
                case DbFunctionExpression function:
                    return Function(function);
                default:
                    // Expression kinds missing from this switch throw here, even where the
                    // package's generator writes SQL for them.
                    throw new NotSupportedException("The PostgreSQL provider does not support " + expression.ExpressionKind + " here.");
            }
        }

        private static string ComparisonOperator(DbExpressionKind kind)
        {
            switch (kind)
            {
                case DbExpressionKind.Equals: return "=";
                case DbExpressionKind.NotEquals: return "<>";
                case DbExpressionKind.LessThan: return "<";
                case DbExpressionKind.LessThanOrEquals: return "<=";
                case DbExpressionKind.GreaterThan: return ">";
                default: return ">=";
            }
        }

        private string Arithmetic(DbArithmeticExpression arithmetic)
        {
            var arguments = arithmetic.Arguments.Select(Scalar).ToList();
            switch (arithmetic.ExpressionKind)
            {
                case DbExpressionKind.UnaryMinus: return $"(-{arguments[0]})";
                case DbExpressionKind.Plus: return $"({arguments[0]} + {arguments[1]})";
                case DbExpressionKind.Minus: return $"({arguments[0]} - {arguments[1]})";
                case DbExpressionKind.Multiply: return $"({arguments[0]} * {arguments[1]})";
                case DbExpressionKind.Divide: return $"({arguments[0]} / {arguments[1]})";
                default: return $"({arguments[0]} % {arguments[1]})";
            }
        }

        /// <summary>EF's canonical functions, and store functions called by name.</summary>
        private string Function(DbFunctionExpression function)
        {
            var a = function.Arguments.Select(Scalar).ToList();
            if (function.Function.NamespaceName != "Edm")
                return $"{FunctionName(function.Function)}({string.Join(", ", a)})";

            switch (function.Function.Name)
            {
                case "Trim": return $"btrim({a[0]})";
                case "LTrim": return $"ltrim({a[0]})";
                case "RTrim": return $"rtrim({a[0]})";
                case "ToUpper": return $"upper({a[0]})";
                case "ToLower": return $"lower({a[0]})";
                case "Length": return $"char_length({a[0]})";
                case "Concat": return $"({a[0]} || {a[1]})";
                case "Substring": return $"substr({a[0]}, {a[1]}, {a[2]})";
                case "Left": return $"left({a[0]}, {a[1]})";
                case "Right": return $"right({a[0]}, {a[1]})";
                case "Replace": return $"replace({a[0]}, {a[1]}, {a[2]})";
                case "Reverse": return $"reverse({a[0]})";
                case "IndexOf": return $"strpos({a[1]}, {a[0]})";
                case "Contains": return $"(strpos({a[0]}, {a[1]}) > 0)";
                case "StartsWith": return $"(strpos({a[0]}, {a[1]}) = 1)";
                case "EndsWith": return $"(right({a[0]}, char_length({a[1]})) = {a[1]})";
                case "Year":
                case "Month":
                case "Day":
                case "Hour":
                case "Minute":
                    return $"CAST(EXTRACT({function.Function.Name.ToUpperInvariant()} FROM {a[0]}) AS int4)";
                case "Second": return $"CAST(floor(EXTRACT(SECOND FROM {a[0]})) AS int4)";
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                case "CurrentUtcDateTime": return "CAST(now() AT TIME ZONE 'UTC' AS timestamp)";
                case "Abs": return $"abs({a[0]})";
                case "Floor": return $"floor({a[0]})";
                case "Ceiling": return $"ceiling({a[0]})";
                case "Round": return a.Count == 1 ? $"round({a[0]})" : $"round({a[0]}, {a[1]})";
                default:
                    // Canonical functions beyond this list throw here, among them date arithmetic
                    // such as AddDays and DiffDays and also Power, which the package maps to
                    // PostgreSQL.
                    throw new NotSupportedException("The PostgreSQL provider does not support the function " + function.Function.Name + ".");
            }
        }

        private string AddParameter(object value, TypeUsage type)
        {
            string name = "p" + _command.Parameters.Count.ToString(CultureInfo.InvariantCulture);
            var parameter = NpgsqlServices.CreateParameter(name, type);
            parameter.Value = value ?? DBNull.Value;
            _command.Parameters.Add(parameter);
            return "@" + name;
        }

        private string StoreType(TypeUsage type)
        {
            string name = _manifest.GetStoreType(type).EdmType.Name;
            return name == "byte" ? "int2" : name;
        }

        private string NewAlias()
        {
            return Quote("t" + (++_aliasCount).ToString(CultureInfo.InvariantCulture));
        }

        private static string Table(EntitySetBase set)
        {
            string table = set.MetadataProperties.Contains("Table") && set.MetadataProperties["Table"].Value is string t ? t : set.Name;
            string schema = set.MetadataProperties.Contains("Schema") ? set.MetadataProperties["Schema"].Value as string : null;
            return string.IsNullOrEmpty(schema) ? Quote(table) : Quote(schema) + "." + Quote(table);
        }

        private static string FunctionName(EdmFunction function, string suffix = "")
        {
            string name = function.MetadataProperties.Contains("StoreFunctionNameAttribute")
                ? function.MetadataProperties["StoreFunctionNameAttribute"].Value as string
                : null;
            string schema = function.MetadataProperties.Contains("Schema") ? function.MetadataProperties["Schema"].Value as string : null;
            name = (string.IsNullOrEmpty(name) ? function.Name : name) + suffix;
            return string.IsNullOrEmpty(schema) ? Quote(name) : Quote(schema) + "." + Quote(name);
        }

        private static string Quote(string name)
        {
            // The package quotes identifiers with their case kept. Lower-casing here means a model
            // name such as FooBar is written as "foobar", and an embedded double quote is doubled.
            return "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
        }
    }
}
