// Stand-in for the maker's library cz.belletix.db, which can't be had here:
// only the members that SubjebelleTixService calls, handing on to MySqlConnector
// (MariaDB in Oracle mode stands in for the Oracle server).
using System;
using System.Data;

using MySqlConnector;

namespace cz.belletix.db
{
	/// <summary>
	/// Přístup k databázi: každý dotaz běží na vlastním spojení
	/// </summary>
	public class DBLib
	{
		private string mConnectionString;

		private DBLib(string aConnectionString)
		{
			mConnectionString = aConnectionString;
		}

		/// <summary>
		/// Vytvoří přístup k databázi daného typu; stand-in obslouží každý typ přes MySqlConnector
		/// </summary>
		public static DBLib CreateDBLib(string aDBType, string aSchema, string aConnectionString)
		{
			return new DBLib(aConnectionString);
		}

		/// <summary>
		/// Naplní tabulku výsledkem dotazu
		/// </summary>
		public void FillDataTable(DataTable aTable, string aSql, ParameterCollection aParams)
		{
			using (MySqlConnection conn = new MySqlConnection(mConnectionString))
			using (MySqlCommand cmd = CreateCommand(conn, aSql, aParams))
			using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
				da.Fill(aTable);
		}

		/// <summary>
		/// Vrací první sloupec prvního řádku výsledku dotazu
		/// </summary>
		public string GetResult(string aSql, ParameterCollection aParams)
		{
			using (MySqlConnection conn = new MySqlConnection(mConnectionString))
			using (MySqlCommand cmd = CreateCommand(conn, aSql, aParams))
			{
				conn.Open();
				return Convert.ToString(cmd.ExecuteScalar());
			}
		}

		private static MySqlCommand CreateCommand(MySqlConnection aConnection, string aSql, ParameterCollection aParams)
		{
			MySqlCommand cmd = new MySqlCommand(aSql, aConnection);
			foreach (MySqlParameter p in aParams.Items)
				cmd.Parameters.Add(p);
			return cmd;
		}
	}
}
