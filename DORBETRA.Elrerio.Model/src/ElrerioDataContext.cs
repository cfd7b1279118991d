namespace DORBETRA.Elrerio.Model
{
	using System.Data;
	using System.Data.Common;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Reflection;

	/// <summary>
	/// The LINQ to SQL context of the Elrerio database. It maps the same tables as
	/// <see cref="PyxoomDataContext"/> (whose table properties it inherits) and adds the names
	/// and stored procedures the model calls through it. The default constructor reads the
	/// connection string from the CONNECTION_STRING_KEY application setting.
	/// </summary>
	public partial class ElrerioDataContext : PyxoomDataContext
	{
		public ElrerioDataContext()
		{
		}

		public ElrerioDataContext(string connection) :
				base(connection)
		{
		}

		public Table<ConfiguracionCompetencias> ConfiguracionCompetencias
		{
			get
			{
				return this.GetTable<ConfiguracionCompetencias>();
			}
		}

		/// <summary>
		/// Runs a stored procedure of the database (name with its schema) with the given parameters,
		/// passed as name and value pairs, and returns its first result set.
		/// </summary>
		public DataTable ExecuteProcedure(string procedure, params object[] nameValuePairs)
		{
			using (DbCommand command = this.Connection.CreateCommand())
			{
				command.CommandText = procedure;
				command.CommandType = CommandType.StoredProcedure;
				for (int i = 0; i + 1 < nameValuePairs.Length; i += 2)
				{
					DbParameter parameter = command.CreateParameter();
					parameter.ParameterName = "@" + nameValuePairs[i];
					parameter.Value = nameValuePairs[i + 1] ?? System.DBNull.Value;
					command.Parameters.Add(parameter);
				}
				bool close = this.Connection.State != ConnectionState.Open;
				if (close)
					this.Connection.Open();
				try
				{
					DataTable table = new DataTable();
					using (DbDataReader reader = command.ExecuteReader())
						table.Load(reader);
					return table;
				}
				finally
				{
					if (close)
						this.Connection.Close();
				}
			}
		}
	}
}
