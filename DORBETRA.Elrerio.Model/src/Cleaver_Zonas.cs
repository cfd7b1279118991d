/*
 * Maps a row of ElrerioUser.Cleaver_Zonas for LINQ to SQL. The row holds a database-generated key,
 * an integer zone number, an optional Unicode name, two required floating-point percentile bounds
 * and a required calculation-type id. Every setter compares the old and new values and then runs
 * five steps in order: the Changing hook, PropertyChanging, the field write, PropertyChanged and
 * the Changed hook. Here id_tipo_calculo_cleaver is a plain column with no association property,
 * so it is read and written as a bare number with no link to a Cleaver_Tipo_Calculo object.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Cleaver_Zonas")]
	public partial class Cleaver_Zonas : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_cleaver_zona;
		
		private int _zona;
		
		private string _nombre_zona;
		
		private double _percentil_desde;
		
		private double _percentil_hasta;
		
		private int _id_tipo_calculo_cleaver;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_cleaver_zonaChanging(int value);
    partial void Onid_cleaver_zonaChanged();
    partial void OnzonaChanging(int value);
    partial void OnzonaChanged();
    partial void Onnombre_zonaChanging(string value);
    partial void Onnombre_zonaChanged();
    partial void Onpercentil_desdeChanging(double value);
    partial void Onpercentil_desdeChanged();
    partial void Onpercentil_hastaChanging(double value);
    partial void Onpercentil_hastaChanged();
    partial void Onid_tipo_calculo_cleaverChanging(int value);
    partial void Onid_tipo_calculo_cleaverChanged();
    #endregion
		
		public Cleaver_Zonas()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The key comes from the IDENTITY column and is synced back after insert, so a new zone
		/// reads 0 before SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_cleaver_zona", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_cleaver_zona
		{
			get
			{
				return this._id_cleaver_zona;
			}
			set
			{
				if ((this._id_cleaver_zona != value))
				{
					this.Onid_cleaver_zonaChanging(value);
					this.SendPropertyChanging();
					this._id_cleaver_zona = value;
					this.SendPropertyChanged("id_cleaver_zona");
					this.Onid_cleaver_zonaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zona", DbType="Int NOT NULL")]
		public int zona
		{
			get
			{
				return this._zona;
			}
			set
			{
				if ((this._zona != value))
				{
					this.OnzonaChanging(value);
					this.SendPropertyChanging();
					this._zona = value;
					this.SendPropertyChanged("zona");
					this.OnzonaChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar lets the name hold Unicode text. The setter does not enforce the 250-character
		/// length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_zona", DbType="NVarChar(250)")]
		public string nombre_zona
		{
			get
			{
				return this._nombre_zona;
			}
			set
			{
				if ((this._nombre_zona != value))
				{
					this.Onnombre_zonaChanging(value);
					this.SendPropertyChanging();
					this._nombre_zona = value;
					this.SendPropertyChanged("nombre_zona");
					this.Onnombre_zonaChanged();
				}
			}
		}
		
		/// <summary>
		/// No check ties percentil_desde to percentil_hasta. The two setters run independently and
		/// can be called in either order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_percentil_desde", DbType="Float NOT NULL")]
		public double percentil_desde
		{
			get
			{
				return this._percentil_desde;
			}
			set
			{
				// NaN compares unequal to itself, so assigning NaN over NaN still raises both
				// events.
				if ((this._percentil_desde != value))
				{
					this.Onpercentil_desdeChanging(value);
					this.SendPropertyChanging();
					this._percentil_desde = value;
					this.SendPropertyChanged("percentil_desde");
					this.Onpercentil_desdeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_percentil_hasta", DbType="Float NOT NULL")]
		public double percentil_hasta
		{
			get
			{
				return this._percentil_hasta;
			}
			set
			{
				if ((this._percentil_hasta != value))
				{
					this.Onpercentil_hastaChanging(value);
					this.SendPropertyChanging();
					this._percentil_hasta = value;
					this.SendPropertyChanged("percentil_hasta");
					this.Onpercentil_hastaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_calculo_cleaver", DbType="Int NOT NULL")]
		public int id_tipo_calculo_cleaver
		{
			get
			{
				return this._id_tipo_calculo_cleaver;
			}
			set
			{
				if ((this._id_tipo_calculo_cleaver != value))
				{
					this.Onid_tipo_calculo_cleaverChanging(value);
					this.SendPropertyChanging();
					this._id_tipo_calculo_cleaver = value;
					this.SendPropertyChanged("id_tipo_calculo_cleaver");
					this.Onid_tipo_calculo_cleaverChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Listeners receive the shared static args object, so a handler learns only that this
		/// object is changing, not which property.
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
