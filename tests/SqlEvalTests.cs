/*
 * Tests the JEval expression evaluator and DinamicSQLGeneric. The JEval cases fix operator
 * precedence, left associativity, unary signs, a comma as decimal point, comparisons and logic.
 * They also check that bad input throws FormatException quoting the expression in brackets. The
 * SQL tests give DinamicSQLGeneric a fake connection whose commands record their text and
 * parameters and return canned results. That checks parameter binding, reading the identity and
 * the shape of result rows without a database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using CommonLib.Compiler;
using CommonLib.SQL;
using CommonLib.util;
using Xunit;

namespace Tests
{
	public class SqlEvalTests
	{
		/// <summary>
		/// Operators of one level apply from the left: 10-2-3 is (10-2)-3 = 5 and 8/4/2 is (8/4)/2
		/// = 1. In -2*-3+ +1 the signs bind to their numbers, giving 6+1, and ",25" reads as 0.25.
		/// </summary>
		[Theory]
		[InlineData("2+3*4", 14.0)]
		[InlineData("(2+3)*4", 20.0)]
		[InlineData("10-2-3", 5.0)]
		[InlineData("8/4/2", 1.0)]
		[InlineData("5-(-3)", 8.0)]
		[InlineData("-2*-3+ +1", 7.0)]
		[InlineData(" 1.5 + ,25 ", 1.75)]
		public void JEvalArithmetic(string expr, double expected)
		{
			// Results are compared to ten decimal places.
			Assert.Equal(expected, (double)JEval.Eval(expr), 10);
		}

		/// <summary>
		/// Comparisons bind before ==, so 1&lt;2 == true is (1&lt;2) == true. &amp;&amp; binds
		/// before ||, so true || false &amp;&amp; false is true. Both = and == mean equality, and
		/// &lt;&gt; and != mean inequality.
		/// </summary>
		[Theory]
		[InlineData("2015 == 2015", true)]
		[InlineData("3=3", true)]
		[InlineData("3<>4", true)]
		[InlineData("3 != 3", false)]
		[InlineData("2<=2 && 3>=4", false)]
		[InlineData("1<2 && 2>1", true)]
		[InlineData("true || false && false", true)]
		[InlineData("!(1+1 == 2) || false", false)]
		[InlineData("1<2 == true", true)]
		public void JEvalComparisonsAndLogic(string expr, bool expected)
		{
			Assert.Equal(expected, (bool)JEval.Eval(expr));
		}

		/// <summary>
		/// Covers a missing operand, an unclosed bracket, two values without an operator, an
		/// unknown operator, arithmetic on a boolean, logic on a number and empty input.
		/// </summary>
		[Theory]
		[InlineData("5+")]
		[InlineData("(1+2")]
		[InlineData("1 2")]
		[InlineData("2015<==2015")]
		[InlineData("true+1")]
		[InlineData("1 && true")]
		[InlineData("")]
		public void JEvalInvalidThrows(string expr)
		{
			var ex = Assert.Throws<FormatException>(() => JEval.Eval(expr));
			// The message quotes the expression in brackets, which for empty input is "[]".
			Assert.Contains("[" + expr + "]", ex.Message);
		}

		class FakeSql : DinamicSQLGeneric
		{
			public FakeConn Conn = new FakeConn();
			public override bool IsMSSQL => true;
			/// <summary>
			/// The same connection object is returned every time, so Opens counts every Open the
			/// class makes.
			/// </summary>
			protected override DbConnection createConnection() => Conn;
		}

		class FakeConn : DbConnection
		{
			/// <summary>
			/// State reports St, so after the first Open the class sees the connection as already
			/// open.
			/// </summary>
			public int Opens; public ConnectionState St;
			public List<string> Texts = new List<string>();
			public List<DbParameter> Pars;
			public DataTable Table; public object Scalar;
			public override string ConnectionString { get; set; }
			public override string Database => "";
			public override string DataSource => "";
			public override string ServerVersion => "";
			public override ConnectionState State => St;
			public override void ChangeDatabase(string n) { }
			public override void Close() => St = ConnectionState.Closed;
			public override void Open() { Opens++; St = ConnectionState.Open; }
			protected override DbTransaction BeginDbTransaction(IsolationLevel l) => throw new NotSupportedException();
			protected override DbCommand CreateDbCommand() => new FakeCmd { C = this };
		}

		class FakeCmd : DbCommand
		{
			public FakeConn C;
			/// <summary>
			/// The collection comes from a SqlCommand, so it accepts the SqlParameter objects that
			/// CreateDbParameter makes.
			/// </summary>
			readonly DbParameterCollection pars = new SqlCommand().Parameters;
			public override string CommandText { get; set; }
			public override int CommandTimeout { get; set; }
			public override CommandType CommandType { get; set; }
			public override bool DesignTimeVisible { get; set; }
			public override UpdateRowSource UpdatedRowSource { get; set; }
			protected override DbConnection DbConnection { get; set; }
			protected override DbTransaction DbTransaction { get; set; }
			protected override DbParameterCollection DbParameterCollection => pars;
			public override void Cancel() { }
			public override void Prepare() { }
			protected override DbParameter CreateDbParameter() => new SqlParameter();
			/// <summary>
			/// Table must be set before a query runs; the reader is made from it.
			/// </summary>
			protected override DbDataReader ExecuteDbDataReader(CommandBehavior b) { C.Texts.Add(CommandText); return C.Table.CreateDataReader(); }
			/// <summary>
			/// Parameters are copied at execution, so each call overwrites the previous call's
			/// record; 1 is returned as the count of affected rows.
			/// </summary>
			public override int ExecuteNonQuery() { C.Texts.Add(CommandText); C.Pars = pars.Cast<DbParameter>().ToList(); return 1; }
			public override object ExecuteScalar() { C.Texts.Add(CommandText); return C.Scalar; }
		}

		[Fact]
		public void DinamicSqlBindsParsAndReadsIdentityOnSameConnection()
		{
			var sql = new FakeSql();
			// Parameters are named @par1, @par2, … in argument order, and a null argument is bound
			// as DBNull.Value.
			Assert.Equal(1, sql.ExecuteNonQuery("insert into abonent values(@par1,@par2,@par3)", "a", null, "c"));
			Assert.Equal(new[] { "@par1", "@par2", "@par3" }, sql.Conn.Pars.Select(p => p.ParameterName));
			Assert.Equal(new object[] { "a", DBNull.Value, "c" }, sql.Conn.Pars.Select(p => p.Value));
			byte[] blob = { 1, 2, 3 };
			sql.ExecuteNonQuery("insert into filestore (fs_body, fs_size) values (@par1, @par2)", blob, blob.Length);
			// A byte array is bound as the same object, not a copy.
			Assert.Same(blob, sql.Conn.Pars[0].Value);
			Assert.Equal(3, sql.Conn.Pars[1].Value);

			// @@IDENTITY yields a decimal, hence 7m; DBNull then makes Identity null.
			sql.Conn.Scalar = 7m;
			Assert.Equal(7, Convert.ToInt32(sql.Identity));
			Assert.Equal("SELECT @@IDENTITY", sql.Conn.Texts.Last());
			sql.Conn.Scalar = DBNull.Value;
			Assert.Null(sql.Identity);
			// Three commands needed only one Open, so the identity query ran on the connection of
			// the insert, where the session-scoped @@IDENTITY holds its value.
			Assert.Equal(1, sql.Conn.Opens);
		}

		[Fact]
		public void DinamicSqlQueryKeysUpperCaseAndNullForDbNull()
		{
			var sql = new FakeSql();
			var t = new DataTable();
			t.Columns.Add("abn_id", typeof(int));
			t.Columns.Add("Abn_Deleted", typeof(DateTime));
			t.Rows.Add(5, DBNull.Value);
			sql.Conn.Table = t;
			var rows = sql.ExecuteQuery("select * from [abonent]");
			Assert.Single(rows);
			// Row keys are upper-cased whatever the column's case, and DBNull becomes null.
			Assert.Equal(5, (int)rows[0]["ABN_ID"]);
			Assert.Null((DateTime?)rows[0]["ABN_DELETED"]);
		}
	}
}
