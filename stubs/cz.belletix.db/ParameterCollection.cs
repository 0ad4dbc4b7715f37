// Stand-in for the maker's library cz.belletix.db, which can't be had here:
// only the members that SubjebelleTixService calls, handing on to MySqlConnector.
using System;
using System.Collections.Generic;

using MySqlConnector;

namespace cz.belletix.db
{
	/// <summary>
	/// Parametry dotazu, pojmenované jako v SQL za @
	/// </summary>
	public class ParameterCollection
	{
		private List<MySqlParameter> mItems = new List<MySqlParameter>();

		public ParameterCollection(DBLib aDB)
		{
		}

		internal IEnumerable<MySqlParameter> Items
		{
			get
			{
				return mItems;
			}
		}

		public void AddLong(string aName, object aValue)
		{
			mItems.Add(new MySqlParameter("@" + aName, Convert.ToInt64(aValue)));
		}

		public void AddString(string aName, string aValue)
		{
			mItems.Add(new MySqlParameter("@" + aName, aValue));
		}
	}
}
