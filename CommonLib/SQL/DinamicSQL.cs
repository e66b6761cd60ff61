using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;

namespace CommonLib.SQL
{
	/// <summary>
	/// SQL Server через System.Data.SqlClient или SQL Server Compact через его ADO.NET-провайдер,
	/// который берется во время работы по инвариантному имени (4.0, иначе 3.5).
	/// </summary>
	public class DinamicSQL : DinamicSQLGeneric
	{
		private readonly string connStr;
		private readonly MyDBType dbType;

		public DinamicSQL(string connStr, MyDBType dbType)
		{
			this.connStr = connStr;
			this.dbType = dbType;
		}

		public override bool IsMSSQL
		{
			get { return dbType == MyDBType.SqlServer; }
		}

		protected override DbConnection createConnection()
		{
			DbConnection con;
			if (dbType == MyDBType.SqlServer)
				con = new SqlConnection();
			else
			{
				DbProviderFactory f = getCeFactory();
				createCeFileIfMissing(f);
				con = f.CreateConnection();
			}
			con.ConnectionString = connStr;
			return con;
		}

		/// <summary>
		/// A new installation has no .sdf file yet: the provider's SqlCeEngine creates an empty one.
		/// </summary>
		private void createCeFileIfMissing(DbProviderFactory f)
		{
			var csb = new DbConnectionStringBuilder() { ConnectionString = connStr };
			object file;
			if (!csb.TryGetValue("Data Source", out file) || File.Exists((string)file))
				return;
			Type engine = f.GetType().Assembly.GetType("System.Data.SqlServerCe.SqlCeEngine", true);
			using (var e = (IDisposable)Activator.CreateInstance(engine, connStr))
				engine.GetMethod("CreateDatabase", Type.EmptyTypes).Invoke(e, null);
		}

		private static DbProviderFactory getCeFactory()
		{
			try
			{
				return DbProviderFactories.GetFactory("System.Data.SqlServerCe.4.0");
			}
			catch (ArgumentException)
			{
			}
			try
			{
				return DbProviderFactories.GetFactory("System.Data.SqlServerCe.3.5");
			}
			catch (ArgumentException ex)
			{
				throw new InvalidOperationException("Не найден провайдер SQL Server Compact (System.Data.SqlServerCe.4.0 или 3.5): установите SQL Server Compact, чтобы работать с файлом базы .sdf", ex);
			}
		}
	}
}
