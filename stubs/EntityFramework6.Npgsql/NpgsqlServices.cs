// Stand-in for EntityFramework6.Npgsql, not served here: writes this program's PostgreSQL SQL.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;

namespace Npgsql
{
    public class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        /// <summary>
        /// The token is fixed and the connection is ignored in this stub, whereas the real provider
        /// reads the token from the connection's server version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) => "15";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => new NpgsqlProviderManifest();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var generator = new SqlGenerator();
            foreach (var parameter in commandTree.Parameters)
                generator.command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.Key });
            generator.command.CommandText = generator.Generate(commandTree);
            return CreateCommandDefinition(generator.command);
        }
    }

    class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>
        /// Only int4 and text are declared in this stub, whereas the real manifest describes many
        /// PostgreSQL types.
        /// </summary>
        public NpgsqlProviderManifest()
            : base(XmlReader.Create(new StringReader(@"<ProviderManifest Namespace=""Npgsql"" xmlns=""http://schemas.microsoft.com/ado/2006/04/edm/providermanifest""><Types>
<Type Name=""int4"" PrimitiveTypeKind=""Int32"" /><Type Name=""text"" PrimitiveTypeKind=""String""><FacetDescriptions>
<MaxLength Constant=""true"" DefaultValue=""1073741823"" /><Unicode Constant=""true"" DefaultValue=""true"" /><FixedLength Constant=""true"" DefaultValue=""false"" />
</FacetDescriptions></Type></Types></ProviderManifest>")))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType) => TypeUsage.CreateDefaultTypeUsage(storeType.EdmType.BaseType);

        /// <summary>
        /// Throws in this stub, whereas the real provider maps EDM primitive types to PostgreSQL
        /// store types.
        /// </summary>
        public override TypeUsage GetStoreType(TypeUsage edmType) => throw new NotSupportedException();

        protected override XmlReader GetDbInformation(string informationType) => throw new NotSupportedException();
    }

    class SqlGenerator
    {
        internal readonly NpgsqlCommand command = new NpgsqlCommand();

        internal string Generate(DbCommandTree tree)
        {
            if (tree is DbQueryCommandTree query)
                return Sql(query.Query);
            if (tree is DbDeleteCommandTree delete)
                return "DELETE FROM " + From(delete.Target) + " WHERE " + Sql(delete.Predicate);
            // Update commands throw here, unlike the real generator, which also writes UPDATE
            // statements.
            if (!(tree is DbInsertCommandTree insert))
                throw new NotSupportedException(tree.CommandTreeKind.ToString());
            var clauses = insert.SetClauses.Cast<DbSetClause>();
            return "INSERT INTO " + From(insert.Target) + " (" + string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name)))
                + ") VALUES (" + string.Join(", ", clauses.Select(c => Sql(c.Value))) + ") RETURNING " + Sql(insert.Returning);
        }

        string Sql(DbExpression expression)
        {
            var binary = expression as DbBinaryExpression;
            switch (expression)
            {
                case DbProjectExpression project:
                    return "SELECT " + Sql(project.Projection) + " FROM " + From(project.Input);
                case DbNewInstanceExpression row:
                    return string.Join(", ", row.Arguments.Select(Sql));
                case DbFilterExpression filter:
                    return "SELECT * FROM " + From(filter.Input) + " WHERE " + Sql(filter.Predicate);
                case DbLimitExpression limit:
                    return Sql(limit.Argument) + " LIMIT " + Sql(limit.Limit);
                case DbPropertyExpression property:
                    return Sql(property.Instance) + "." + Quote(property.Property.Name);
                case DbVariableReferenceExpression variable:
                    return Quote(variable.VariableName);
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbConstantExpression constant:
                    return "@" + command.Parameters.AddWithValue("constant" + command.Parameters.Count, constant.Value).ParameterName;
                case DbIsNullExpression isNull:
                    return "(" + Sql(isNull.Argument) + " IS NULL)";
                case DbComparisonExpression _ when expression.ExpressionKind == DbExpressionKind.Equals:
                case DbAndExpression _:
                case DbOrExpression _:
                    return "(" + Sql(binary.Left) + " " + expression.ExpressionKind.ToString().ToUpper().Replace("EQUALS", "=") + " " + Sql(binary.Right) + ")";
            }
            throw new NotSupportedException(expression.ExpressionKind.ToString());
        }

        string From(DbExpressionBinding binding)
        {
            var scan = binding.Expression as DbScanExpression;
            return (scan == null ? "(" + Sql(binding.Expression) + ")" : Quote(scan.Target.Name)) + " AS " + Quote(binding.VariableName);
        }

        static string Quote(string name) => "\"" + name + "\"";
    }
}
