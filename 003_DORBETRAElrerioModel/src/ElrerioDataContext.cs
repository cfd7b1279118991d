namespace DORBETRA.Elrerio.Model
{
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
	}
}
