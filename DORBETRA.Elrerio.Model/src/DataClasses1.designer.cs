namespace DORBETRA.Elrerio.Model
{
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Temporal_Indicadores")]
	public partial class Temporal_Indicadores : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_examen_persona;
		
		private int _id_usuario;
		
		private int _id_perfil;
		
		private System.Nullable<decimal> _rendimiento;
		
		private string _rgb;
		
		private System.Nullable<decimal> _excedente;
		
		private string _color;
		
		private string _clasificacion;
		
		private System.Nullable<int> _discrepancia;
		
	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void Onid_examen_personaChanging(long value);
	partial void Onid_examen_personaChanged();
	partial void Onid_usuarioChanging(int value);
	partial void Onid_usuarioChanged();
	partial void Onid_perfilChanging(int value);
	partial void Onid_perfilChanged();
	partial void OnrendimientoChanging(System.Nullable<decimal> value);
	partial void OnrendimientoChanged();
	partial void OnrgbChanging(string value);
	partial void OnrgbChanged();
	partial void OnexcedenteChanging(System.Nullable<decimal> value);
	partial void OnexcedenteChanged();
	partial void OncolorChanging(string value);
	partial void OncolorChanged();
	partial void OnclasificacionChanging(string value);
	partial void OnclasificacionChanged();
	partial void OndiscrepanciaChanging(System.Nullable<int> value);
	partial void OndiscrepanciaChanged();
	#endregion
		
		public Temporal_Indicadores()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_examen_persona", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long id_examen_persona
		{
			get
			{
				return this._id_examen_persona;
			}
			set
			{
				if ((this._id_examen_persona != value))
				{
					this.Onid_examen_personaChanging(value);
					this.SendPropertyChanging();
					this._id_examen_persona = value;
					this.SendPropertyChanged("id_examen_persona");
					this.Onid_examen_personaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				if ((this._id_usuario != value))
				{
					this.Onid_usuarioChanging(value);
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
					this.Onid_usuarioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_perfil", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_perfil
		{
			get
			{
				return this._id_perfil;
			}
			set
			{
				if ((this._id_perfil != value))
				{
					this.Onid_perfilChanging(value);
					this.SendPropertyChanging();
					this._id_perfil = value;
					this.SendPropertyChanged("id_perfil");
					this.Onid_perfilChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rendimiento", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> rendimiento
		{
			get
			{
				return this._rendimiento;
			}
			set
			{
				if ((this._rendimiento != value))
				{
					this.OnrendimientoChanging(value);
					this.SendPropertyChanging();
					this._rendimiento = value;
					this.SendPropertyChanged("rendimiento");
					this.OnrendimientoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rgb", DbType="VarChar(50)")]
		public string rgb
		{
			get
			{
				return this._rgb;
			}
			set
			{
				if ((this._rgb != value))
				{
					this.OnrgbChanging(value);
					this.SendPropertyChanging();
					this._rgb = value;
					this.SendPropertyChanged("rgb");
					this.OnrgbChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_excedente", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> excedente
		{
			get
			{
				return this._excedente;
			}
			set
			{
				if ((this._excedente != value))
				{
					this.OnexcedenteChanging(value);
					this.SendPropertyChanging();
					this._excedente = value;
					this.SendPropertyChanged("excedente");
					this.OnexcedenteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_color", DbType="VarChar(50)")]
		public string color
		{
			get
			{
				return this._color;
			}
			set
			{
				if ((this._color != value))
				{
					this.OncolorChanging(value);
					this.SendPropertyChanging();
					this._color = value;
					this.SendPropertyChanged("color");
					this.OncolorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clasificacion", DbType="VarChar(50)")]
		public string clasificacion
		{
			get
			{
				return this._clasificacion;
			}
			set
			{
				if ((this._clasificacion != value))
				{
					this.OnclasificacionChanging(value);
					this.SendPropertyChanging();
					this._clasificacion = value;
					this.SendPropertyChanged("clasificacion");
					this.OnclasificacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discrepancia", DbType="Int")]
		public System.Nullable<int> discrepancia
		{
			get
			{
				return this._discrepancia;
			}
			set
			{
				if ((this._discrepancia != value))
				{
					this.OndiscrepanciaChanging(value);
					this.SendPropertyChanging();
					this._discrepancia = value;
					this.SendPropertyChanged("discrepancia");
					this.OndiscrepanciaChanged();
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Temporal_Procesos_sin_Resultados")]
	public partial class Temporal_Procesos_sin_Resultados : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_temporal;
		
		private int _id_usuario;
		
		private int _id_persona_proceso;
		
		private System.Nullable<int> _id_perfil;
		
	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void Onid_temporalChanging(int value);
	partial void Onid_temporalChanged();
	partial void Onid_usuarioChanging(int value);
	partial void Onid_usuarioChanged();
	partial void Onid_persona_procesoChanging(int value);
	partial void Onid_persona_procesoChanged();
	partial void Onid_perfilChanging(System.Nullable<int> value);
	partial void Onid_perfilChanged();
	#endregion
		
		public Temporal_Procesos_sin_Resultados()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_temporal", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_temporal
		{
			get
			{
				return this._id_temporal;
			}
			set
			{
				if ((this._id_temporal != value))
				{
					this.Onid_temporalChanging(value);
					this.SendPropertyChanging();
					this._id_temporal = value;
					this.SendPropertyChanged("id_temporal");
					this.Onid_temporalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int NOT NULL")]
		public int id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				if ((this._id_usuario != value))
				{
					this.Onid_usuarioChanging(value);
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
					this.Onid_usuarioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_proceso", DbType="Int NOT NULL")]
		public int id_persona_proceso
		{
			get
			{
				return this._id_persona_proceso;
			}
			set
			{
				if ((this._id_persona_proceso != value))
				{
					this.Onid_persona_procesoChanging(value);
					this.SendPropertyChanging();
					this._id_persona_proceso = value;
					this.SendPropertyChanged("id_persona_proceso");
					this.Onid_persona_procesoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_perfil", DbType="Int")]
		public System.Nullable<int> id_perfil
		{
			get
			{
				return this._id_perfil;
			}
			set
			{
				if ((this._id_perfil != value))
				{
					this.Onid_perfilChanging(value);
					this.SendPropertyChanging();
					this._id_perfil = value;
					this.SendPropertyChanged("id_perfil");
					this.Onid_perfilChanged();
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Temporal_Resultado_Competencia_Persona")]
	public partial class Temporal_Resultado_Competencia_Persona : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_temporal_resultado;
		
		private int _id_usuario;
		
		private int _id_persona_proceso;
		
		private int _id_var_competencia;
		
		private bool _clave;
		
		private decimal _valor;
		
		private decimal _rango_perfil;
		
		private System.Nullable<int> _id_vacante;
		
		private System.Nullable<int> _id_perfil;
		
		private System.Nullable<decimal> _rendimiento;
		
		private EntityRef<Usuario> _Usuario;
		
		private EntityRef<Var_Competencias> _Var_Competencias;
		
	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void Onid_temporal_resultadoChanging(long value);
	partial void Onid_temporal_resultadoChanged();
	partial void Onid_usuarioChanging(int value);
	partial void Onid_usuarioChanged();
	partial void Onid_persona_procesoChanging(int value);
	partial void Onid_persona_procesoChanged();
	partial void Onid_var_competenciaChanging(int value);
	partial void Onid_var_competenciaChanged();
	partial void OnclaveChanging(bool value);
	partial void OnclaveChanged();
	partial void OnvalorChanging(decimal value);
	partial void OnvalorChanged();
	partial void Onrango_perfilChanging(decimal value);
	partial void Onrango_perfilChanged();
	partial void Onid_vacanteChanging(System.Nullable<int> value);
	partial void Onid_vacanteChanged();
	partial void Onid_perfilChanging(System.Nullable<int> value);
	partial void Onid_perfilChanged();
	partial void OnrendimientoChanging(System.Nullable<decimal> value);
	partial void OnrendimientoChanged();
	#endregion
		
		public Temporal_Resultado_Competencia_Persona()
		{
			this._Usuario = default(EntityRef<Usuario>);
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_temporal_resultado", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id_temporal_resultado
		{
			get
			{
				return this._id_temporal_resultado;
			}
			set
			{
				if ((this._id_temporal_resultado != value))
				{
					this.Onid_temporal_resultadoChanging(value);
					this.SendPropertyChanging();
					this._id_temporal_resultado = value;
					this.SendPropertyChanged("id_temporal_resultado");
					this.Onid_temporal_resultadoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int NOT NULL")]
		public int id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				if ((this._id_usuario != value))
				{
					if (this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_usuarioChanging(value);
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
					this.Onid_usuarioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_proceso", DbType="Int NOT NULL")]
		public int id_persona_proceso
		{
			get
			{
				return this._id_persona_proceso;
			}
			set
			{
				if ((this._id_persona_proceso != value))
				{
					this.Onid_persona_procesoChanging(value);
					this.SendPropertyChanging();
					this._id_persona_proceso = value;
					this.SendPropertyChanged("id_persona_proceso");
					this.Onid_persona_procesoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_competencia", DbType="Int NOT NULL")]
		public int id_var_competencia
		{
			get
			{
				return this._id_var_competencia;
			}
			set
			{
				if ((this._id_var_competencia != value))
				{
					if (this._Var_Competencias.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_var_competenciaChanging(value);
					this.SendPropertyChanging();
					this._id_var_competencia = value;
					this.SendPropertyChanged("id_var_competencia");
					this.Onid_var_competenciaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clave", DbType="Bit NOT NULL")]
		public bool clave
		{
			get
			{
				return this._clave;
			}
			set
			{
				if ((this._clave != value))
				{
					this.OnclaveChanging(value);
					this.SendPropertyChanging();
					this._clave = value;
					this.SendPropertyChanged("clave");
					this.OnclaveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor", DbType="Decimal(18,2) NOT NULL")]
		public decimal valor
		{
			get
			{
				return this._valor;
			}
			set
			{
				if ((this._valor != value))
				{
					this.OnvalorChanging(value);
					this.SendPropertyChanging();
					this._valor = value;
					this.SendPropertyChanged("valor");
					this.OnvalorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_perfil", DbType="Decimal(5,1) NOT NULL")]
		public decimal rango_perfil
		{
			get
			{
				return this._rango_perfil;
			}
			set
			{
				if ((this._rango_perfil != value))
				{
					this.Onrango_perfilChanging(value);
					this.SendPropertyChanging();
					this._rango_perfil = value;
					this.SendPropertyChanged("rango_perfil");
					this.Onrango_perfilChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_vacante", DbType="Int")]
		public System.Nullable<int> id_vacante
		{
			get
			{
				return this._id_vacante;
			}
			set
			{
				if ((this._id_vacante != value))
				{
					this.Onid_vacanteChanging(value);
					this.SendPropertyChanging();
					this._id_vacante = value;
					this.SendPropertyChanged("id_vacante");
					this.Onid_vacanteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_perfil", DbType="Int")]
		public System.Nullable<int> id_perfil
		{
			get
			{
				return this._id_perfil;
			}
			set
			{
				if ((this._id_perfil != value))
				{
					this.Onid_perfilChanging(value);
					this.SendPropertyChanging();
					this._id_perfil = value;
					this.SendPropertyChanged("id_perfil");
					this.Onid_perfilChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rendimiento", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> rendimiento
		{
			get
			{
				return this._rendimiento;
			}
			set
			{
				if ((this._rendimiento != value))
				{
					this.OnrendimientoChanging(value);
					this.SendPropertyChanging();
					this._rendimiento = value;
					this.SendPropertyChanged("rendimiento");
					this.OnrendimientoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Temporal_Resultado_Competencia_Persona", Storage="_Usuario", ThisKey="id_usuario", OtherKey="id_usuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usuario.Entity = null;
						previousValue.Temporal_Resultado_Competencia_Persona.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Temporal_Resultado_Competencia_Persona.Add(this);
						this._id_usuario = value.id_usuario;
					}
					else
					{
						this._id_usuario = default(int);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Temporal_Resultado_Competencia_Persona", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
		public Var_Competencias Var_Competencias
		{
			get
			{
				return this._Var_Competencias.Entity;
			}
			set
			{
				Var_Competencias previousValue = this._Var_Competencias.Entity;
				if (((previousValue != value) 
							|| (this._Var_Competencias.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Var_Competencias.Entity = null;
						previousValue.Temporal_Resultado_Competencia_Persona.Remove(this);
					}
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						value.Temporal_Resultado_Competencia_Persona.Add(this);
						this._id_var_competencia = value.id_var_competencia;
					}
					else
					{
						this._id_var_competencia = default(int);
					}
					this.SendPropertyChanged("Var_Competencias");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
