namespace DORBETRA.Elrerio.Model
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Resumen_Profesional_Sub_Conocimientos")]
	public partial class Resumen_Profesional_Sub_Conocimientos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_subseccion;
		
		private int _id_caracteristica;
		
		private string _tema;
		
		private string _institucion;
		
		private string _grado_dominio;
		
		private bool _bit_activo;
		
		private EntityRef<Resumen_Profesional_Seccion_Caracteristica> _Resumen_Profesional_Seccion_Caracteristica;

		partial void OnCreated();
		partial void Onid_subseccionChanging(int value);
		partial void Onid_subseccionChanged();
		partial void Onid_caracteristicaChanging(int value);
		partial void Onid_caracteristicaChanged();
		partial void OntemaChanging(string value);
		partial void OntemaChanged();
		partial void OninstitucionChanging(string value);
		partial void OninstitucionChanged();
		partial void Ongrado_dominioChanging(string value);
		partial void Ongrado_dominioChanged();
		partial void Onbit_activoChanging(bool value);
		partial void Onbit_activoChanged();

		public Resumen_Profesional_Sub_Conocimientos()
		{
			this._Resumen_Profesional_Seccion_Caracteristica = default(EntityRef<Resumen_Profesional_Seccion_Caracteristica>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_subseccion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_subseccion
		{
			get
			{
				return this._id_subseccion;
			}
			set
			{
				if ((this._id_subseccion != value))
				{
					this.Onid_subseccionChanging(value);
					this.SendPropertyChanging();
					this._id_subseccion = value;
					this.SendPropertyChanged("id_subseccion");
					this.Onid_subseccionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_caracteristica", DbType="Int NOT NULL")]
		public int id_caracteristica
		{
			get
			{
				return this._id_caracteristica;
			}
			set
			{
				if ((this._id_caracteristica != value))
				{
					if (this._Resumen_Profesional_Seccion_Caracteristica.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_caracteristicaChanging(value);
					this.SendPropertyChanging();
					this._id_caracteristica = value;
					this.SendPropertyChanged("id_caracteristica");
					this.Onid_caracteristicaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tema", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string tema
		{
			get
			{
				return this._tema;
			}
			set
			{
				if ((this._tema != value))
				{
					this.OntemaChanging(value);
					this.SendPropertyChanging();
					this._tema = value;
					this.SendPropertyChanged("tema");
					this.OntemaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_institucion", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string institucion
		{
			get
			{
				return this._institucion;
			}
			set
			{
				if ((this._institucion != value))
				{
					this.OninstitucionChanging(value);
					this.SendPropertyChanging();
					this._institucion = value;
					this.SendPropertyChanged("institucion");
					this.OninstitucionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_grado_dominio", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string grado_dominio
		{
			get
			{
				return this._grado_dominio;
			}
			set
			{
				if ((this._grado_dominio != value))
				{
					this.Ongrado_dominioChanging(value);
					this.SendPropertyChanging();
					this._grado_dominio = value;
					this.SendPropertyChanged("grado_dominio");
					this.Ongrado_dominioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit NOT NULL")]
		public bool bit_activo
		{
			get
			{
				return this._bit_activo;
			}
			set
			{
				if ((this._bit_activo != value))
				{
					this.Onbit_activoChanging(value);
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
					this.Onbit_activoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Seccion_Caracteristica_Resumen_Profesional_Sub_Conocimie" +
			"ntos", Storage="_Resumen_Profesional_Seccion_Caracteristica", ThisKey="id_caracteristica", OtherKey="id_caracteristica", IsForeignKey=true)]
		public Resumen_Profesional_Seccion_Caracteristica Resumen_Profesional_Seccion_Caracteristica
		{
			get
			{
				return this._Resumen_Profesional_Seccion_Caracteristica.Entity;
			}
			set
			{
				Resumen_Profesional_Seccion_Caracteristica previousValue = this._Resumen_Profesional_Seccion_Caracteristica.Entity;
				if (((previousValue != value) 
							|| (this._Resumen_Profesional_Seccion_Caracteristica.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Resumen_Profesional_Seccion_Caracteristica.Entity = null;
						previousValue.Resumen_Profesional_Sub_Conocimientos.Remove(this);
					}
					this._Resumen_Profesional_Seccion_Caracteristica.Entity = value;
					if ((value != null))
					{
						value.Resumen_Profesional_Sub_Conocimientos.Add(this);
						this._id_caracteristica = value.id_caracteristica;
					}
					else
					{
						this._id_caracteristica = default(int);
					}
					this.SendPropertyChanged("Resumen_Profesional_Seccion_Caracteristica");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Resumen_Profesional_Sub_Experiencia")]
	public partial class Resumen_Profesional_Sub_Experiencia : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_subseccion;
		
		private int _id_caracteristica;
		
		private string _area;
		
		private string _posicion;
		
		private string _años;
		
		private string _responsabilidades;
		
		private bool _bit_activo;
		
		private EntityRef<Resumen_Profesional_Seccion_Caracteristica> _Resumen_Profesional_Seccion_Caracteristica;

		partial void OnCreated();
		partial void Onid_subseccionChanging(int value);
		partial void Onid_subseccionChanged();
		partial void Onid_caracteristicaChanging(int value);
		partial void Onid_caracteristicaChanged();
		partial void OnareaChanging(string value);
		partial void OnareaChanged();
		partial void OnposicionChanging(string value);
		partial void OnposicionChanged();
		partial void OnañosChanging(string value);
		partial void OnañosChanged();
		partial void OnresponsabilidadesChanging(string value);
		partial void OnresponsabilidadesChanged();
		partial void Onbit_activoChanging(bool value);
		partial void Onbit_activoChanged();

		public Resumen_Profesional_Sub_Experiencia()
		{
			this._Resumen_Profesional_Seccion_Caracteristica = default(EntityRef<Resumen_Profesional_Seccion_Caracteristica>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_subseccion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_subseccion
		{
			get
			{
				return this._id_subseccion;
			}
			set
			{
				if ((this._id_subseccion != value))
				{
					this.Onid_subseccionChanging(value);
					this.SendPropertyChanging();
					this._id_subseccion = value;
					this.SendPropertyChanged("id_subseccion");
					this.Onid_subseccionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_caracteristica", DbType="Int NOT NULL")]
		public int id_caracteristica
		{
			get
			{
				return this._id_caracteristica;
			}
			set
			{
				if ((this._id_caracteristica != value))
				{
					if (this._Resumen_Profesional_Seccion_Caracteristica.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_caracteristicaChanging(value);
					this.SendPropertyChanging();
					this._id_caracteristica = value;
					this.SendPropertyChanged("id_caracteristica");
					this.Onid_caracteristicaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_area", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string area
		{
			get
			{
				return this._area;
			}
			set
			{
				if ((this._area != value))
				{
					this.OnareaChanging(value);
					this.SendPropertyChanging();
					this._area = value;
					this.SendPropertyChanged("area");
					this.OnareaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posicion", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string posicion
		{
			get
			{
				return this._posicion;
			}
			set
			{
				if ((this._posicion != value))
				{
					this.OnposicionChanging(value);
					this.SendPropertyChanging();
					this._posicion = value;
					this.SendPropertyChanged("posicion");
					this.OnposicionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_años", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string años
		{
			get
			{
				return this._años;
			}
			set
			{
				if ((this._años != value))
				{
					this.OnañosChanging(value);
					this.SendPropertyChanging();
					this._años = value;
					this.SendPropertyChanged("años");
					this.OnañosChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_responsabilidades", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string responsabilidades
		{
			get
			{
				return this._responsabilidades;
			}
			set
			{
				if ((this._responsabilidades != value))
				{
					this.OnresponsabilidadesChanging(value);
					this.SendPropertyChanging();
					this._responsabilidades = value;
					this.SendPropertyChanged("responsabilidades");
					this.OnresponsabilidadesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit NOT NULL")]
		public bool bit_activo
		{
			get
			{
				return this._bit_activo;
			}
			set
			{
				if ((this._bit_activo != value))
				{
					this.Onbit_activoChanging(value);
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
					this.Onbit_activoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Seccion_Caracteristica_Resumen_Profesional_Sub_Experienc" +
			"ia", Storage="_Resumen_Profesional_Seccion_Caracteristica", ThisKey="id_caracteristica", OtherKey="id_caracteristica", IsForeignKey=true)]
		public Resumen_Profesional_Seccion_Caracteristica Resumen_Profesional_Seccion_Caracteristica
		{
			get
			{
				return this._Resumen_Profesional_Seccion_Caracteristica.Entity;
			}
			set
			{
				Resumen_Profesional_Seccion_Caracteristica previousValue = this._Resumen_Profesional_Seccion_Caracteristica.Entity;
				if (((previousValue != value) 
							|| (this._Resumen_Profesional_Seccion_Caracteristica.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Resumen_Profesional_Seccion_Caracteristica.Entity = null;
						previousValue.Resumen_Profesional_Sub_Experiencia.Remove(this);
					}
					this._Resumen_Profesional_Seccion_Caracteristica.Entity = value;
					if ((value != null))
					{
						value.Resumen_Profesional_Sub_Experiencia.Add(this);
						this._id_caracteristica = value.id_caracteristica;
					}
					else
					{
						this._id_caracteristica = default(int);
					}
					this.SendPropertyChanged("Resumen_Profesional_Seccion_Caracteristica");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Resumen_Profesional_Sub_Formacion")]
	public partial class Resumen_Profesional_Sub_Formacion : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_subseccion;
		
		private int _id_caracteristica;
		
		private string _especialidad;
		
		private string _institucion;
		
		private string _periodo;
		
		private string _titulo;
		
		private bool _bit_activo;
		
		private EntityRef<Resumen_Profesional_Seccion_Caracteristica> _Resumen_Profesional_Seccion_Caracteristica;

		partial void OnCreated();
		partial void Onid_subseccionChanging(int value);
		partial void Onid_subseccionChanged();
		partial void Onid_caracteristicaChanging(int value);
		partial void Onid_caracteristicaChanged();
		partial void OnespecialidadChanging(string value);
		partial void OnespecialidadChanged();
		partial void OninstitucionChanging(string value);
		partial void OninstitucionChanged();
		partial void OnperiodoChanging(string value);
		partial void OnperiodoChanged();
		partial void OntituloChanging(string value);
		partial void OntituloChanged();
		partial void Onbit_activoChanging(bool value);
		partial void Onbit_activoChanged();

		public Resumen_Profesional_Sub_Formacion()
		{
			this._Resumen_Profesional_Seccion_Caracteristica = default(EntityRef<Resumen_Profesional_Seccion_Caracteristica>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_subseccion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_subseccion
		{
			get
			{
				return this._id_subseccion;
			}
			set
			{
				if ((this._id_subseccion != value))
				{
					this.Onid_subseccionChanging(value);
					this.SendPropertyChanging();
					this._id_subseccion = value;
					this.SendPropertyChanged("id_subseccion");
					this.Onid_subseccionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_caracteristica", DbType="Int NOT NULL")]
		public int id_caracteristica
		{
			get
			{
				return this._id_caracteristica;
			}
			set
			{
				if ((this._id_caracteristica != value))
				{
					if (this._Resumen_Profesional_Seccion_Caracteristica.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_caracteristicaChanging(value);
					this.SendPropertyChanging();
					this._id_caracteristica = value;
					this.SendPropertyChanged("id_caracteristica");
					this.Onid_caracteristicaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_especialidad", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string especialidad
		{
			get
			{
				return this._especialidad;
			}
			set
			{
				if ((this._especialidad != value))
				{
					this.OnespecialidadChanging(value);
					this.SendPropertyChanging();
					this._especialidad = value;
					this.SendPropertyChanged("especialidad");
					this.OnespecialidadChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_institucion", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string institucion
		{
			get
			{
				return this._institucion;
			}
			set
			{
				if ((this._institucion != value))
				{
					this.OninstitucionChanging(value);
					this.SendPropertyChanging();
					this._institucion = value;
					this.SendPropertyChanged("institucion");
					this.OninstitucionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_periodo", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string periodo
		{
			get
			{
				return this._periodo;
			}
			set
			{
				if ((this._periodo != value))
				{
					this.OnperiodoChanging(value);
					this.SendPropertyChanging();
					this._periodo = value;
					this.SendPropertyChanged("periodo");
					this.OnperiodoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_titulo", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string titulo
		{
			get
			{
				return this._titulo;
			}
			set
			{
				if ((this._titulo != value))
				{
					this.OntituloChanging(value);
					this.SendPropertyChanging();
					this._titulo = value;
					this.SendPropertyChanged("titulo");
					this.OntituloChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit NOT NULL")]
		public bool bit_activo
		{
			get
			{
				return this._bit_activo;
			}
			set
			{
				if ((this._bit_activo != value))
				{
					this.Onbit_activoChanging(value);
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
					this.Onbit_activoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Seccion_Caracteristica_Resumen_Profesional_Sub_Formacio" +
			"n", Storage="_Resumen_Profesional_Seccion_Caracteristica", ThisKey="id_caracteristica", OtherKey="id_caracteristica", IsForeignKey=true)]
		public Resumen_Profesional_Seccion_Caracteristica Resumen_Profesional_Seccion_Caracteristica
		{
			get
			{
				return this._Resumen_Profesional_Seccion_Caracteristica.Entity;
			}
			set
			{
				Resumen_Profesional_Seccion_Caracteristica previousValue = this._Resumen_Profesional_Seccion_Caracteristica.Entity;
				if (((previousValue != value) 
							|| (this._Resumen_Profesional_Seccion_Caracteristica.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Resumen_Profesional_Seccion_Caracteristica.Entity = null;
						previousValue.Resumen_Profesional_Sub_Formacion.Remove(this);
					}
					this._Resumen_Profesional_Seccion_Caracteristica.Entity = value;
					if ((value != null))
					{
						value.Resumen_Profesional_Sub_Formacion.Add(this);
						this._id_caracteristica = value.id_caracteristica;
					}
					else
					{
						this._id_caracteristica = default(int);
					}
					this.SendPropertyChanged("Resumen_Profesional_Seccion_Caracteristica");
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
#pragma warning restore 1591
