/*
 * Holds a key and an optional reference number, and raises change events around each write of a
 * differing value.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Maps one row of ElrerioUser.Giro_Empresa. It has no associations, so nothing needs setting
	/// up when it is created.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Giro_Empresa")]
	public class Giro_Empresa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static instance with an empty name is reused for every PropertyChanging raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_giro;
		
		private System.Nullable<int> _id_texto_nombre;

		public Giro_Empresa()
		{
		}
		
		/// <summary>
		/// This key is not database generated, so the caller must set it before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_giro", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_giro
		{
			get
			{
				return this._id_giro;
			}
			set
			{
				if ((this._id_giro != value))
				{
					this.SendPropertyChanging();
					this._id_giro = value;
					this.SendPropertyChanged("id_giro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_nombre", DbType="Int")]
		public System.Nullable<int> id_texto_nombre
		{
			get
			{
				return this._id_texto_nombre;
			}
			set
			{
				// The comparison is lifted: null to null counts as equal and raises nothing, while
				// null to a number, or a number back to null, raises both events.
				if ((this._id_texto_nombre != value))
				{
					this.SendPropertyChanging();
					this._id_texto_nombre = value;
					this.SendPropertyChanged("id_texto_nombre");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no listener, such as a tracking data context, is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
