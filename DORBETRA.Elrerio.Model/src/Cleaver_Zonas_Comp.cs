/*
 * Maps a row of ElrerioUser.Cleaver_Zonas_Comp for LINQ to SQL: an integer key and two optional
 * integer bounds. The key is not database-generated, so the caller must assign id_zona before the
 * row is inserted. Each setter returns early on an equal value; otherwise it raises Changing
 * before writing the field and Changed after.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Cleaver_Zonas_Comp")]
	public partial class Cleaver_Zonas_Comp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_zona;
		
		private System.Nullable<int> _rango_inf;
		
		private System.Nullable<int> _rango_sup;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_zonaChanging(int value);
    partial void Onid_zonaChanged();
    partial void Onrango_infChanging(System.Nullable<int> value);
    partial void Onrango_infChanged();
    partial void Onrango_supChanging(System.Nullable<int> value);
    partial void Onrango_supChanged();
    #endregion
		
		public Cleaver_Zonas_Comp()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The key is marked IsPrimaryKey without IsDbGenerated, so the value set here is the one
		/// inserted. Two new objects left at 0 would carry the same key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_zona", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_zona
		{
			get
			{
				return this._id_zona;
			}
			set
			{
				if ((this._id_zona != value))
				{
					this.Onid_zonaChanging(value);
					this.SendPropertyChanging();
					this._id_zona = value;
					this.SendPropertyChanged("id_zona");
					this.Onid_zonaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_inf", DbType="Int")]
		public System.Nullable<int> rango_inf
		{
			get
			{
				return this._rango_inf;
			}
			set
			{
				// Comparison on int? is lifted: null against 5 counts as different, and null
				// against null counts as equal. Clearing a bound that is already null therefore
				// raises no events.
				if ((this._rango_inf != value))
				{
					this.Onrango_infChanging(value);
					this.SendPropertyChanging();
					this._rango_inf = value;
					this.SendPropertyChanged("rango_inf");
					this.Onrango_infChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_sup", DbType="Int")]
		public System.Nullable<int> rango_sup
		{
			get
			{
				return this._rango_sup;
			}
			set
			{
				// A setter does not compare rango_sup with rango_inf, so either bound may be set
				// first or left null.
				if ((this._rango_sup != value))
				{
					this.Onrango_supChanging(value);
					this.SendPropertyChanging();
					this._rango_sup = value;
					this.SendPropertyChanged("rango_sup");
					this.Onrango_supChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
