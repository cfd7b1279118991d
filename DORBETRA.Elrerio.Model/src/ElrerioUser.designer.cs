namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Temporal_Resultado_examen_persona")]
	public partial class Temporal_Resultado_examen_persona : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_temporal_resultado;
		
		private System.Nullable<int> _id_usuario;
		
		private System.Nullable<long> _id_resultado_examen_persona;
		
		private long _id_examen_persona;
		
		private int _id_var_psicometrica;
		
		private System.Nullable<int> _valor;
		
		private System.Nullable<int> _rango_persona;
		
		private System.Nullable<int> _valor_tope;
		
		private System.Nullable<bool> _clave;
		
		private System.Nullable<int> _percentil;
		
		private System.Nullable<int> _id_perfil;
		
		private System.Nullable<int> _id_tipo_calculo_cleaver;
		
		private System.Nullable<int> _rango_perfil;
		
		private System.Nullable<int> _tope;
		
		private System.Nullable<int> _preguntas_contestadas;
		
		private System.Nullable<int> _aciertos;
		
		private System.Nullable<int> _id_nivel_organizacional;
		
		private System.Nullable<int> _id_baremo;
		
		private System.Nullable<int> _id_vacante;
		
		private System.Nullable<decimal> _aciertos_totales;
		
		private System.Nullable<int> _id_tipo_calculo_lifo;
		
		private EntityRef<Examen_persona> _Examen_persona;
		
		private EntityRef<Usuario> _Usuario;
		
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
    #region Definiciones de métodos de extensibilidad
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_temporal_resultadoChanging(long value);
    partial void Onid_temporal_resultadoChanged();
    partial void Onid_usuarioChanging(System.Nullable<int> value);
    partial void Onid_usuarioChanged();
    partial void Onid_resultado_examen_personaChanging(System.Nullable<long> value);
    partial void Onid_resultado_examen_personaChanged();
    partial void Onid_examen_personaChanging(long value);
    partial void Onid_examen_personaChanged();
    partial void Onid_var_psicometricaChanging(int value);
    partial void Onid_var_psicometricaChanged();
    partial void OnvalorChanging(System.Nullable<int> value);
    partial void OnvalorChanged();
    partial void Onrango_personaChanging(System.Nullable<int> value);
    partial void Onrango_personaChanged();
    partial void Onvalor_topeChanging(System.Nullable<int> value);
    partial void Onvalor_topeChanged();
    partial void OnclaveChanging(System.Nullable<bool> value);
    partial void OnclaveChanged();
    partial void OnpercentilChanging(System.Nullable<int> value);
    partial void OnpercentilChanged();
    partial void Onid_perfilChanging(System.Nullable<int> value);
    partial void Onid_perfilChanged();
    partial void Onid_tipo_calculo_cleaverChanging(System.Nullable<int> value);
    partial void Onid_tipo_calculo_cleaverChanged();
    partial void Onrango_perfilChanging(System.Nullable<int> value);
    partial void Onrango_perfilChanged();
    partial void OntopeChanging(System.Nullable<int> value);
    partial void OntopeChanged();
    partial void Onpreguntas_contestadasChanging(System.Nullable<int> value);
    partial void Onpreguntas_contestadasChanged();
    partial void OnaciertosChanging(System.Nullable<int> value);
    partial void OnaciertosChanged();
    partial void Onid_nivel_organizacionalChanging(System.Nullable<int> value);
    partial void Onid_nivel_organizacionalChanged();
    partial void Onid_baremoChanging(System.Nullable<int> value);
    partial void Onid_baremoChanged();
    partial void Onid_vacanteChanging(System.Nullable<int> value);
    partial void Onid_vacanteChanged();
    partial void Onaciertos_totalesChanging(System.Nullable<decimal> value);
    partial void Onaciertos_totalesChanged();
    partial void Onid_tipo_calculo_lifoChanging(System.Nullable<int> value);
    partial void Onid_tipo_calculo_lifoChanged();
    #endregion
		
		public Temporal_Resultado_examen_persona()
		{
			this._Examen_persona = default(EntityRef<Examen_persona>);
			this._Usuario = default(EntityRef<Usuario>);
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int")]
		public System.Nullable<int> id_usuario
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_resultado_examen_persona", DbType="BigInt")]
		public System.Nullable<long> id_resultado_examen_persona
		{
			get
			{
				return this._id_resultado_examen_persona;
			}
			set
			{
				if ((this._id_resultado_examen_persona != value))
				{
					this.Onid_resultado_examen_personaChanging(value);
					this.SendPropertyChanging();
					this._id_resultado_examen_persona = value;
					this.SendPropertyChanged("id_resultado_examen_persona");
					this.Onid_resultado_examen_personaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_examen_persona", DbType="BigInt NOT NULL")]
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
					if (this._Examen_persona.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_examen_personaChanging(value);
					this.SendPropertyChanging();
					this._id_examen_persona = value;
					this.SendPropertyChanged("id_examen_persona");
					this.Onid_examen_personaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int NOT NULL")]
		public int id_var_psicometrica
		{
			get
			{
				return this._id_var_psicometrica;
			}
			set
			{
				if ((this._id_var_psicometrica != value))
				{
					if (this._Var_Psicometricas.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_var_psicometricaChanging(value);
					this.SendPropertyChanging();
					this._id_var_psicometrica = value;
					this.SendPropertyChanged("id_var_psicometrica");
					this.Onid_var_psicometricaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor", DbType="Int")]
		public System.Nullable<int> valor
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_persona", DbType="Int")]
		public System.Nullable<int> rango_persona
		{
			get
			{
				return this._rango_persona;
			}
			set
			{
				if ((this._rango_persona != value))
				{
					this.Onrango_personaChanging(value);
					this.SendPropertyChanging();
					this._rango_persona = value;
					this.SendPropertyChanged("rango_persona");
					this.Onrango_personaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor_tope", DbType="Int")]
		public System.Nullable<int> valor_tope
		{
			get
			{
				return this._valor_tope;
			}
			set
			{
				if ((this._valor_tope != value))
				{
					this.Onvalor_topeChanging(value);
					this.SendPropertyChanging();
					this._valor_tope = value;
					this.SendPropertyChanged("valor_tope");
					this.Onvalor_topeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clave", DbType="Bit")]
		public System.Nullable<bool> clave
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_percentil", DbType="Int")]
		public System.Nullable<int> percentil
		{
			get
			{
				return this._percentil;
			}
			set
			{
				if ((this._percentil != value))
				{
					this.OnpercentilChanging(value);
					this.SendPropertyChanging();
					this._percentil = value;
					this.SendPropertyChanged("percentil");
					this.OnpercentilChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_calculo_cleaver", DbType="Int")]
		public System.Nullable<int> id_tipo_calculo_cleaver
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango_perfil", DbType="Int")]
		public System.Nullable<int> rango_perfil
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tope", DbType="Int")]
		public System.Nullable<int> tope
		{
			get
			{
				return this._tope;
			}
			set
			{
				if ((this._tope != value))
				{
					this.OntopeChanging(value);
					this.SendPropertyChanging();
					this._tope = value;
					this.SendPropertyChanged("tope");
					this.OntopeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preguntas_contestadas", DbType="Int")]
		public System.Nullable<int> preguntas_contestadas
		{
			get
			{
				return this._preguntas_contestadas;
			}
			set
			{
				if ((this._preguntas_contestadas != value))
				{
					this.Onpreguntas_contestadasChanging(value);
					this.SendPropertyChanging();
					this._preguntas_contestadas = value;
					this.SendPropertyChanged("preguntas_contestadas");
					this.Onpreguntas_contestadasChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aciertos", DbType="Int")]
		public System.Nullable<int> aciertos
		{
			get
			{
				return this._aciertos;
			}
			set
			{
				if ((this._aciertos != value))
				{
					this.OnaciertosChanging(value);
					this.SendPropertyChanging();
					this._aciertos = value;
					this.SendPropertyChanged("aciertos");
					this.OnaciertosChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_nivel_organizacional", DbType="Int")]
		public System.Nullable<int> id_nivel_organizacional
		{
			get
			{
				return this._id_nivel_organizacional;
			}
			set
			{
				if ((this._id_nivel_organizacional != value))
				{
					this.Onid_nivel_organizacionalChanging(value);
					this.SendPropertyChanging();
					this._id_nivel_organizacional = value;
					this.SendPropertyChanged("id_nivel_organizacional");
					this.Onid_nivel_organizacionalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_baremo", DbType="Int")]
		public System.Nullable<int> id_baremo
		{
			get
			{
				return this._id_baremo;
			}
			set
			{
				if ((this._id_baremo != value))
				{
					this.Onid_baremoChanging(value);
					this.SendPropertyChanging();
					this._id_baremo = value;
					this.SendPropertyChanged("id_baremo");
					this.Onid_baremoChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aciertos_totales", DbType="Decimal(18,4)")]
		public System.Nullable<decimal> aciertos_totales
		{
			get
			{
				return this._aciertos_totales;
			}
			set
			{
				if ((this._aciertos_totales != value))
				{
					this.Onaciertos_totalesChanging(value);
					this.SendPropertyChanging();
					this._aciertos_totales = value;
					this.SendPropertyChanged("aciertos_totales");
					this.Onaciertos_totalesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_calculo_lifo", DbType="Int")]
		public System.Nullable<int> id_tipo_calculo_lifo
		{
			get
			{
				return this._id_tipo_calculo_lifo;
			}
			set
			{
				if ((this._id_tipo_calculo_lifo != value))
				{
					this.Onid_tipo_calculo_lifoChanging(value);
					this.SendPropertyChanging();
					this._id_tipo_calculo_lifo = value;
					this.SendPropertyChanged("id_tipo_calculo_lifo");
					this.Onid_tipo_calculo_lifoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Examen_persona_Temporal_Resultado_examen_persona", Storage="_Examen_persona", ThisKey="id_examen_persona", OtherKey="id_examen_persona", IsForeignKey=true)]
		public Examen_persona Examen_persona
		{
			get
			{
				return this._Examen_persona.Entity;
			}
			set
			{
				Examen_persona previousValue = this._Examen_persona.Entity;
				if (((previousValue != value) 
							|| (this._Examen_persona.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Examen_persona.Entity = null;
						previousValue.Temporal_Resultado_examen_persona.Remove(this);
					}
					this._Examen_persona.Entity = value;
					if ((value != null))
					{
						value.Temporal_Resultado_examen_persona.Add(this);
						this._id_examen_persona = value.id_examen_persona;
					}
					else
					{
						this._id_examen_persona = default(long);
					}
					this.SendPropertyChanged("Examen_persona");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Temporal_Resultado_examen_persona", Storage="_Usuario", ThisKey="id_usuario", OtherKey="id_usuario", IsForeignKey=true)]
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
						previousValue.Temporal_Resultado_examen_persona.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Temporal_Resultado_examen_persona.Add(this);
						this._id_usuario = value.id_usuario;
					}
					else
					{
						this._id_usuario = default(Nullable<int>);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Temporal_Resultado_examen_persona", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica", IsForeignKey=true)]
		public Var_Psicometricas Var_Psicometricas
		{
			get
			{
				return this._Var_Psicometricas.Entity;
			}
			set
			{
				Var_Psicometricas previousValue = this._Var_Psicometricas.Entity;
				if (((previousValue != value) 
							|| (this._Var_Psicometricas.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Var_Psicometricas.Entity = null;
						previousValue.Temporal_Resultado_examen_persona.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null))
					{
						value.Temporal_Resultado_examen_persona.Add(this);
						this._id_var_psicometrica = value.id_var_psicometrica;
					}
					else
					{
						this._id_var_psicometrica = default(int);
					}
					this.SendPropertyChanged("Var_Psicometricas");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Proceso_Reporte_Estatus")]
	public partial class Proceso_Reporte_Estatus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_estatus;
		
		private string _estatus;
		
		private EntitySet<Proceso_Reporte> _Proceso_Reporte;
		
    #region Definiciones de métodos de extensibilidad
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_estatusChanging(int value);
    partial void Onid_estatusChanged();
    partial void OnestatusChanging(string value);
    partial void OnestatusChanged();
    #endregion
		
		public Proceso_Reporte_Estatus()
		{
			this._Proceso_Reporte = new EntitySet<Proceso_Reporte>(new Action<Proceso_Reporte>(this.attach_Proceso_Reporte), new Action<Proceso_Reporte>(this.detach_Proceso_Reporte));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estatus", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_estatus
		{
			get
			{
				return this._id_estatus;
			}
			set
			{
				if ((this._id_estatus != value))
				{
					this.Onid_estatusChanging(value);
					this.SendPropertyChanging();
					this._id_estatus = value;
					this.SendPropertyChanged("id_estatus");
					this.Onid_estatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estatus", DbType="VarChar(10)")]
		public string estatus
		{
			get
			{
				return this._estatus;
			}
			set
			{
				if ((this._estatus != value))
				{
					this.OnestatusChanging(value);
					this.SendPropertyChanging();
					this._estatus = value;
					this.SendPropertyChanged("estatus");
					this.OnestatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Proceso_Reporte_Estatus_Proceso_Reporte", Storage="_Proceso_Reporte", ThisKey="id_estatus", OtherKey="id_estatus")]
		public EntitySet<Proceso_Reporte> Proceso_Reporte
		{
			get
			{
				return this._Proceso_Reporte;
			}
			set
			{
				this._Proceso_Reporte.Assign(value);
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
		
		private void attach_Proceso_Reporte(Proceso_Reporte entity)
		{
			this.SendPropertyChanging();
			entity.Proceso_Reporte_Estatus = this;
		}
		
		private void detach_Proceso_Reporte(Proceso_Reporte entity)
		{
			this.SendPropertyChanging();
			entity.Proceso_Reporte_Estatus = null;
		}
	}
}
#pragma warning restore 1591
