namespace CommonLib.SQL
{
	/// <summary>
	/// Вид сервера БД: SQL Server (через System.Data.SqlClient) или SQL Server Compact (файл .sdf).
	/// </summary>
	public enum MyDBType
	{
		SqlServer = 0,
		SqlServerCe = 1
	}
}
