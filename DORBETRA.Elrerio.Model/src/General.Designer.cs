using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Resultado_Examen_Persona_Proceso")]
	public partial class Resultado_Examen_Persona_Proceso : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_resultado_examen_persona;
		
		private long _id_examen_persona;
		
		private int _id_persona_proceso;
		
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
		
		private EntityRef<Cleaver_Tipo_Calculo> _Cleaver_Tipo_Calculo;
		
		private EntityRef<Examen_persona> _Examen_persona;
		
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
		private EntityRef<Persona_Proceso> _Persona_Proceso;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_resultado_examen_personaChanging(long value);
    partial void Onid_resultado_examen_personaChanged();
    partial void Onid_examen_personaChanging(long value);
    partial void Onid_examen_personaChanged();
    partial void Onid_persona_procesoChanging(int value);
    partial void Onid_persona_procesoChanged();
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
		
		public Resultado_Examen_Persona_Proceso()
		{
			this._Cleaver_Tipo_Calculo = default(EntityRef<Cleaver_Tipo_Calculo>);
			this._Examen_persona = default(EntityRef<Examen_persona>);
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
			this._Persona_Proceso = default(EntityRef<Persona_Proceso>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_resultado_examen_persona", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id_resultado_examen_persona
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
					if (this._Persona_Proceso.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_persona_procesoChanging(value);
					this.SendPropertyChanging();
					this._id_persona_proceso = value;
					this.SendPropertyChanged("id_persona_proceso");
					this.Onid_persona_procesoChanged();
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
					if (this._Cleaver_Tipo_Calculo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cleaver_Tipo_Calculo_Resultado_Examen_Persona_Proceso", Storage="_Cleaver_Tipo_Calculo", ThisKey="id_tipo_calculo_cleaver", OtherKey="id_tipo_calculo_cleaver", IsForeignKey=true)]
		public Cleaver_Tipo_Calculo Cleaver_Tipo_Calculo
		{
			get
			{
				return this._Cleaver_Tipo_Calculo.Entity;
			}
			set
			{
				Cleaver_Tipo_Calculo previousValue = this._Cleaver_Tipo_Calculo.Entity;
				if (((previousValue != value) 
							|| (this._Cleaver_Tipo_Calculo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Cleaver_Tipo_Calculo.Entity = null;
						previousValue.Resultado_Examen_Persona_Proceso.Remove(this);
					}
					this._Cleaver_Tipo_Calculo.Entity = value;
					if ((value != null))
					{
						value.Resultado_Examen_Persona_Proceso.Add(this);
						this._id_tipo_calculo_cleaver = value.id_tipo_calculo_cleaver;
					}
					else
					{
						this._id_tipo_calculo_cleaver = default(Nullable<int>);
					}
					this.SendPropertyChanged("Cleaver_Tipo_Calculo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Examen_persona_Resultado_Examen_Persona_Proceso", Storage="_Examen_persona", ThisKey="id_examen_persona", OtherKey="id_examen_persona", IsForeignKey=true)]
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
						previousValue.Resultado_Examen_Persona_Proceso.Remove(this);
					}
					this._Examen_persona.Entity = value;
					if ((value != null))
					{
						value.Resultado_Examen_Persona_Proceso.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Resultado_Examen_Persona_Proceso", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica", IsForeignKey=true)]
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
						previousValue.Resultado_Examen_Persona_Proceso.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null))
					{
						value.Resultado_Examen_Persona_Proceso.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Resultado_Examen_Persona_Proceso", Storage="_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsForeignKey=true)]
		public Persona_Proceso Persona_Proceso
		{
			get
			{
				return this._Persona_Proceso.Entity;
			}
			set
			{
				Persona_Proceso previousValue = this._Persona_Proceso.Entity;
				if (((previousValue != value) 
							|| (this._Persona_Proceso.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona_Proceso.Entity = null;
						previousValue.Resultado_Examen_Persona_Proceso.Remove(this);
					}
					this._Persona_Proceso.Entity = value;
					if ((value != null))
					{
						value.Resultado_Examen_Persona_Proceso.Add(this);
						this._id_persona_proceso = value.id_persona_proceso;
					}
					else
					{
						this._id_persona_proceso = default(int);
					}
					this.SendPropertyChanged("Persona_Proceso");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Apuntes_Entrevista")]
	public partial class Apuntes_Entrevista : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id_entrevista;
		
		private string _Apuntes;
		
		private System.DateTime _Fecha_Creacion;
		
		private int _Id_Apuntes_Entrevista;
		
		private System.Nullable<int> _Id_Entrevistador;
		
		private EntityRef<Entrevistador> _Entrevistador;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnId_entrevistaChanging(int value);
    partial void OnId_entrevistaChanged();
    partial void OnApuntesChanging(string value);
    partial void OnApuntesChanged();
    partial void OnFecha_CreacionChanging(System.DateTime value);
    partial void OnFecha_CreacionChanged();
    partial void OnId_Apuntes_EntrevistaChanging(int value);
    partial void OnId_Apuntes_EntrevistaChanged();
    partial void OnId_EntrevistadorChanging(System.Nullable<int> value);
    partial void OnId_EntrevistadorChanged();
    #endregion
		
		public Apuntes_Entrevista()
		{
			this._Entrevistador = default(EntityRef<Entrevistador>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id_entrevista", DbType="Int NOT NULL")]
		public int Id_entrevista
		{
			get
			{
				return this._Id_entrevista;
			}
			set
			{
				if ((this._Id_entrevista != value))
				{
					this.OnId_entrevistaChanging(value);
					this.SendPropertyChanging();
					this._Id_entrevista = value;
					this.SendPropertyChanged("Id_entrevista");
					this.OnId_entrevistaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Apuntes", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string Apuntes
		{
			get
			{
				return this._Apuntes;
			}
			set
			{
				if ((this._Apuntes != value))
				{
					this.OnApuntesChanging(value);
					this.SendPropertyChanging();
					this._Apuntes = value;
					this.SendPropertyChanged("Apuntes");
					this.OnApuntesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fecha_Creacion", DbType="DateTime NOT NULL")]
		public System.DateTime Fecha_Creacion
		{
			get
			{
				return this._Fecha_Creacion;
			}
			set
			{
				if ((this._Fecha_Creacion != value))
				{
					this.OnFecha_CreacionChanging(value);
					this.SendPropertyChanging();
					this._Fecha_Creacion = value;
					this.SendPropertyChanged("Fecha_Creacion");
					this.OnFecha_CreacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id_Apuntes_Entrevista", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id_Apuntes_Entrevista
		{
			get
			{
				return this._Id_Apuntes_Entrevista;
			}
			set
			{
				if ((this._Id_Apuntes_Entrevista != value))
				{
					this.OnId_Apuntes_EntrevistaChanging(value);
					this.SendPropertyChanging();
					this._Id_Apuntes_Entrevista = value;
					this.SendPropertyChanged("Id_Apuntes_Entrevista");
					this.OnId_Apuntes_EntrevistaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id_Entrevistador", DbType="Int")]
		public System.Nullable<int> Id_Entrevistador
		{
			get
			{
				return this._Id_Entrevistador;
			}
			set
			{
				if ((this._Id_Entrevistador != value))
				{
					if (this._Entrevistador.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnId_EntrevistadorChanging(value);
					this.SendPropertyChanging();
					this._Id_Entrevistador = value;
					this.SendPropertyChanged("Id_Entrevistador");
					this.OnId_EntrevistadorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Entrevistador_Apuntes_Entrevista", Storage="_Entrevistador", ThisKey="Id_Entrevistador", OtherKey="id_entrevistador", IsForeignKey=true)]
		public Entrevistador Entrevistador
		{
			get
			{
				return this._Entrevistador.Entity;
			}
			set
			{
				Entrevistador previousValue = this._Entrevistador.Entity;
				if (((previousValue != value) 
							|| (this._Entrevistador.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Entrevistador.Entity = null;
						previousValue.Apuntes_Entrevista.Remove(this);
					}
					this._Entrevistador.Entity = value;
					if ((value != null))
					{
						value.Apuntes_Entrevista.Add(this);
						this._Id_Entrevistador = value.id_entrevistador;
					}
					else
					{
						this._Id_Entrevistador = default(Nullable<int>);
					}
					this.SendPropertyChanged("Entrevistador");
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
