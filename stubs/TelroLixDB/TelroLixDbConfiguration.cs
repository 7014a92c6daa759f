// Stand-in for the SQL Server database TelroLixDB, which can't be had here: a DbConfiguration that
// points the name "TelroLixDB" at a SQLite file, made from TelroLixDB.sql when it is missing.
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;

namespace TelroLixDB
{
    /// <summary>
    /// Set once per process, before any context is made:
    /// DbConfiguration.SetConfiguration(new TelroLixDbConfiguration("TelroLixDB.db")).
    /// </summary>
    public class TelroLixDbConfiguration : DbConfiguration
    {
        public TelroLixDbConfiguration(string databaseFile)
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SQLite", new SQLiteServices());
            SetDefaultConnectionFactory(new SQLiteFileConnectionFactory(databaseFile));
        }
    }

    /// <summary>
    /// Opens the database file whatever name the context asks for, first making it from
    /// TelroLixDB.sql when it is missing.
    /// </summary>
    public class SQLiteFileConnectionFactory : IDbConnectionFactory
    {
        private readonly string _databaseFile;

        public SQLiteFileConnectionFactory(string databaseFile)
        {
            _databaseFile = databaseFile;
        }

        public DbConnection CreateConnection(string nameOrConnectionString)
        {
            if (!File.Exists(_databaseFile))
                CreateDatabase();
            var connection = new SQLiteConnection("Data Source=" + _databaseFile);
            connection.StateChange += (sender, e) =>
            {
                if (e.CurrentState == System.Data.ConnectionState.Open)
                    connection.BindFunction(new SQLiteFunctionAttribute("last_rows_affected", 0, FunctionType.Scalar), new LastRowsAffected(connection));
            };
            return connection;
        }

        private void CreateDatabase()
        {
            string schema;
            using (var reader = new StreamReader(typeof(SQLiteFileConnectionFactory).Assembly.GetManifestResourceStream("TelroLixDB.sql")))
                schema = reader.ReadToEnd();
            using (var connection = new SQLiteConnection("Data Source=" + _databaseFile))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = schema;
                    command.ExecuteNonQuery();
                }
            }
        }
    }

    /// <summary>
    /// last_rows_affected(), which the provider's INSERT and UPDATE SQL call: the rows that the
    /// connection's last statement changed.
    /// </summary>
    internal class LastRowsAffected : SQLiteFunction
    {
        private readonly SQLiteConnection _connection;

        public LastRowsAffected(SQLiteConnection connection)
        {
            _connection = connection;
        }

        public override object Invoke(object[] args)
        {
            return _connection.Changes;
        }
    }

    /// <summary>
    /// The EF6 provider's own services for SQL and manifest token, with a provider manifest built
    /// here: the provider's own way of building it calls a method that this System.Data.SQLite
    /// lacks.
    /// </summary>
    internal class SQLiteServices : DbProviderServices
    {
        // Made on first use: making them uses Entity Framework, which must not start before the
        // configuration is set.
        private readonly Lazy<DbProviderServices> _services = new Lazy<DbProviderServices>(() => (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
        private readonly Lazy<DbProviderManifest> _manifest = new Lazy<DbProviderManifest>(CreateManifest);

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return _services.Value.CreateCommandDefinition(providerManifest, commandTree);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return _services.Value.GetProviderManifestToken(connection);
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return _manifest.Value;
        }

        private static DbProviderManifest CreateManifest()
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            var type = typeof(SQLiteProviderFactory).Assembly.GetType("System.Data.SQLite.EF6.SQLiteProviderManifest");
            var manifest = RuntimeHelpers.GetUninitializedObject(type);
            var xml = (XmlReader)type.GetMethod("GetProviderManifest", flags).Invoke(null, null);
            typeof(DbXmlEnabledProviderManifest).GetConstructor(flags, null, new[] { typeof(XmlReader) }, null).Invoke(manifest, new object[] { xml });
            var format = type.GetField("_dateTimeFormat", flags);
            format.SetValue(manifest, Enum.Parse(format.FieldType, "ISO8601"));
            type.GetField("_dateTimeKind", flags).SetValue(manifest, DateTimeKind.Unspecified);
            return (DbProviderManifest)manifest;
        }
    }
}
