// Stand-in for the native part of System.Data.SQLite, whose SQLite.Interop is not served for Arm:
// an Entity Framework 6 provider that takes its SQL and provider manifest from System.Data.SQLite.EF6
// and runs that SQL through Microsoft.Data.Sqlite.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqliteEF6
{
    /// <summary>
    /// The provider that the entityFramework config section names under the invariant name SqliteEF6.
    /// </summary>
    public sealed class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        static readonly DbProviderServices Sqlite = (DbProviderServices)System.Data.SQLite.EF6.SQLiteProviderFactory.Instance
            .GetService(typeof(DbProviderServices));

        /// <summary>
        /// .NET reads no DbProviderFactories config section, so the invariant name is registered here;
        /// |DataDirectory| stands for the application's folder unless the caller has set it.
        /// </summary>
        static SqliteProviderServices()
        {
            if (AppDomain.CurrentDomain.GetData("DataDirectory") == null)
                AppDomain.CurrentDomain.SetData("DataDirectory", AppContext.BaseDirectory);
            DbProviderFactories.RegisterFactory("SqliteEF6", SqliteFactory.Instance);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "ISO8601";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return Sqlite.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var rows = commandTree is DbQueryCommandTree query ? ((CollectionType)query.Query.ResultType.EdmType).TypeUsage
                : commandTree is DbInsertCommandTree insert ? insert.Returning?.ResultType
                : (commandTree as DbUpdateCommandTree)?.Returning?.ResultType;
            return new Definition
            {
                Sql = Sqlite.CreateCommandDefinition(providerManifest, commandTree),
                Types = (rows?.EdmType as RowType)?.Properties.Select(p => ((PrimitiveType)p.TypeUsage.EdmType).ClrEquivalentType).ToArray()
            };
        }

        class Definition : DbCommandDefinition
        {
            public DbCommandDefinition Sql;
            public Type[] Types;

            /// <summary>
            /// Copies the SQL and parameter values; a parameter's Size is left out, as
            /// Microsoft.Data.Sqlite would cut text to it.
            /// </summary>
            public override DbCommand CreateCommand()
            {
                var prototype = Sql.CreateCommand();
                var command = new Command { Types = Types, CommandText = prototype.CommandText.Replace("last_rows_affected()", "changes()") };
                foreach (DbParameter p in prototype.Parameters)
                    command.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value));
                return command;
            }
        }

        /// <summary>
        /// Returns each column as the type that Entity Framework expects, where SQLite gives Int64,
        /// Double or String: the typed columns of a DataTable convert the values.
        /// </summary>
        class Command : SqliteCommand
        {
            public Type[] Types;

            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
            {
                var table = new DataTable();
                using (var reader = ExecuteReader(behavior))
                {
                    for (var i = 0; i < reader.FieldCount; i++)
                        table.Columns.Add(reader.GetName(i), Types[i]);
                    var values = new object[reader.FieldCount];
                    while (reader.Read() && reader.GetValues(values) > 0)
                        table.Rows.Add(values);
                }
                return table.CreateDataReader();
            }
        }
    }
}
