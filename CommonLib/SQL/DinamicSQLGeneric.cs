using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace CommonLib.SQL
{
	/// <summary>
	/// Выполнение SQL через ADO.NET без привязки к конкретному провайдеру. Соединение одно на объект:
	/// открывается при первом запросе и остается открытым, чтобы Identity видел вставку, сделанную
	/// предыдущим ExecuteNonQuery. Параметры в тексте запроса называются @par1..@parN по порядку значений.
	/// </summary>
	public abstract class DinamicSQLGeneric
	{
		private DbConnection con;

		/// <summary>
		/// true для SQL Server, false для SQL Server Compact.
		/// </summary>
		public abstract bool IsMSSQL { get; }

		/// <summary>
		/// Новое, еще не открытое соединение со строкой подключения этого объекта.
		/// </summary>
		protected abstract DbConnection createConnection();

		/// <summary>
		/// Значение счетчика (identity) последней вставки на этом соединении; null, если вставок не было.
		/// </summary>
		public object Identity
		{
			get
			{
				using (DbCommand cmd = createCommand(getConnection(), "SELECT @@IDENTITY"))
				{
					object o = cmd.ExecuteScalar();
					return o is DBNull ? null : o;
				}
			}
		}

		public int ExecuteNonQuery(string sql)
		{
			return execute(sql);
		}

		/// <summary>
		/// Запрос с двоичными данными: blob идет как @par1, p2 (обычно его длина) как @par2.
		/// </summary>
		public int ExecuteNonQuery(string sql, byte[] blob, int p2)
		{
			return execute(sql, blob, p2);
		}

		/// <summary>
		/// Значения подставляются по порядку в @par1..@parN; null записывается как NULL.
		/// </summary>
		public int ExecuteNonQuery(string sql, params string[] paramNamesAndValues)
		{
			return execute(sql, paramNamesAndValues);
		}

		/// <summary>
		/// Строки результата; ключи - имена колонок в верхнем регистре, NULL из базы дает null.
		/// </summary>
		public List<Dictionary<string, object>> ExecuteQuery(string sql)
		{
			List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
			using (DbCommand cmd = createCommand(getConnection(), sql))
			using (DbDataReader r = cmd.ExecuteReader())
			{
				while (r.Read())
				{
					Dictionary<string, object> dic = new Dictionary<string, object>();
					for (int i = 0; i < r.FieldCount; i++)
					{
						object v = r.GetValue(i);
						dic[r.GetName(i).ToUpperInvariant()] = v is DBNull ? null : v;
					}
					list.Add(dic);
				}
			}
			return list;
		}

		private int execute(string sql, params object[] pars)
		{
			using (DbCommand cmd = createCommand(getConnection(), sql, pars))
			{
				return cmd.ExecuteNonQuery();
			}
		}

		private DbConnection getConnection()
		{
			if (con == null)
				con = createConnection();
			if (con.State == ConnectionState.Broken)
				con.Close();
			if (con.State == ConnectionState.Closed)
				con.Open();
			return con;
		}

		/// <summary>
		/// Команда на соединении con с текстом sql и параметрами @par1..@parN из pars (null -> DBNull).
		/// </summary>
		protected static DbCommand createCommand(DbConnection con, string sql, params object[] pars)
		{
			DbCommand cmd = con.CreateCommand();
			cmd.CommandText = sql;
			for (int i = 0; i < pars.Length; i++)
			{
				DbParameter p = cmd.CreateParameter();
				p.ParameterName = "@par" + (i + 1);
				p.Value = pars[i] ?? DBNull.Value;
				cmd.Parameters.Add(p);
			}
			return cmd;
		}
	}
}
