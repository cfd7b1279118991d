#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Resumen_Profesional_Seccion_Caracteristica")]
	public partial class Resumen_Profesional_Seccion_Caracteristica : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_caracteristica;
		
		private int _id_persona_proceso;
		
		private int _id_persona;
		
		private int _id_seccion;
		
		private string _texto;
		
		private bool _bit_activo;
		
		private System.Nullable<System.DateTime> _Fecha_actualizacion;
		
		private EntitySet<Resumen_Profesional_Resultado_Candidato> _Resumen_Profesional_Resultado_Candidato;
		
		private EntitySet<Resumen_Profesional_Sub_Conocimientos> _Resumen_Profesional_Sub_Conocimientos;
		
		private EntitySet<Resumen_Profesional_Sub_Experiencia> _Resumen_Profesional_Sub_Experiencia;
		
		private EntitySet<Resumen_Profesional_Sub_Formacion> _Resumen_Profesional_Sub_Formacion;
		
		private EntitySet<Resumen_Profesional_Sub_Logros> _Resumen_Profesional_Sub_Logros;
		
		private EntityRef<Resumen_Profesional_Secciones_Areas> _Resumen_Profesional_Secciones_Areas;
		
		private EntityRef<Persona> _Persona;

		private EntityRef<Persona_Proceso> _Persona_Proceso;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onid_caracteristicaChanging(int value);
    partial void Onid_caracteristicaChanged();
    partial void Onid_persona_procesoChanging(int value);
    partial void Onid_persona_procesoChanged();
    partial void Onid_personaChanging(int value);
    partial void Onid_personaChanged();
    partial void Onid_seccionChanging(int value);
    partial void Onid_seccionChanged();
    partial void OntextoChanging(string value);
    partial void OntextoChanged();
    partial void Onbit_activoChanging(bool value);
    partial void Onbit_activoChanged();
    partial void OnFecha_actualizacionChanging(System.Nullable<System.DateTime> value);
    partial void OnFecha_actualizacionChanged();
    #endregion

		public Resumen_Profesional_Seccion_Caracteristica()
		{
			this._Resumen_Profesional_Resultado_Candidato = new EntitySet<Resumen_Profesional_Resultado_Candidato>(new Action<Resumen_Profesional_Resultado_Candidato>(this.attach_Resumen_Profesional_Resultado_Candidato), new Action<Resumen_Profesional_Resultado_Candidato>(this.detach_Resumen_Profesional_Resultado_Candidato));
			this._Resumen_Profesional_Sub_Conocimientos = new EntitySet<Resumen_Profesional_Sub_Conocimientos>(new Action<Resumen_Profesional_Sub_Conocimientos>(this.attach_Resumen_Profesional_Sub_Conocimientos), new Action<Resumen_Profesional_Sub_Conocimientos>(this.detach_Resumen_Profesional_Sub_Conocimientos));
			this._Resumen_Profesional_Sub_Experiencia = new EntitySet<Resumen_Profesional_Sub_Experiencia>(new Action<Resumen_Profesional_Sub_Experiencia>(this.attach_Resumen_Profesional_Sub_Experiencia), new Action<Resumen_Profesional_Sub_Experiencia>(this.detach_Resumen_Profesional_Sub_Experiencia));
			this._Resumen_Profesional_Sub_Formacion = new EntitySet<Resumen_Profesional_Sub_Formacion>(new Action<Resumen_Profesional_Sub_Formacion>(this.attach_Resumen_Profesional_Sub_Formacion), new Action<Resumen_Profesional_Sub_Formacion>(this.detach_Resumen_Profesional_Sub_Formacion));
			this._Resumen_Profesional_Sub_Logros = new EntitySet<Resumen_Profesional_Sub_Logros>(new Action<Resumen_Profesional_Sub_Logros>(this.attach_Resumen_Profesional_Sub_Logros), new Action<Resumen_Profesional_Sub_Logros>(this.detach_Resumen_Profesional_Sub_Logros));
			this._Resumen_Profesional_Secciones_Areas = default(EntityRef<Resumen_Profesional_Secciones_Areas>);
			this._Persona = default(EntityRef<Persona>);
			this._Persona_Proceso = default(EntityRef<Persona_Proceso>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_caracteristica", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.Onid_caracteristicaChanging(value);
					this.SendPropertyChanging();
					this._id_caracteristica = value;
					this.SendPropertyChanged("id_caracteristica");
					this.Onid_caracteristicaChanged();
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_persona_proceso", DbType = "Int NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona", DbType="Int NOT NULL")]
		public int id_persona
		{
			get
			{
				return this._id_persona;
			}
			set
			{
				if ((this._id_persona != value))
				{
					if (this._Persona.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_personaChanging(value);
					this.SendPropertyChanging();
					this._id_persona = value;
					this.SendPropertyChanged("id_persona");
					this.Onid_personaChanged();
				}
			}
		}

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_seccion", DbType="Int NOT NULL")]
		public int id_seccion
		{
			get
			{
				return this._id_seccion;
			}
			set
			{
				if ((this._id_seccion != value))
				{
					if (this._Resumen_Profesional_Secciones_Areas.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_seccionChanging(value);
					this.SendPropertyChanging();
					this._id_seccion = value;
					this.SendPropertyChanged("id_seccion");
					this.Onid_seccionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_texto", DbType="VarChar(1000)")]
		public string texto
		{
			get
			{
				return this._texto;
			}
			set
			{
				if ((this._texto != value))
				{
					this.OntextoChanging(value);
					this.SendPropertyChanging();
					this._texto = value;
					this.SendPropertyChanged("texto");
					this.OntextoChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fecha_actualizacion", DbType="Date")]
		public System.Nullable<System.DateTime> Fecha_actualizacion
		{
			get
			{
				return this._Fecha_actualizacion;
			}
			set
			{
				if ((this._Fecha_actualizacion != value))
				{
					this.OnFecha_actualizacionChanging(value);
					this.SendPropertyChanging();
					this._Fecha_actualizacion = value;
					this.SendPropertyChanged("Fecha_actualizacion");
					this.OnFecha_actualizacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Seccion_Caracteristica_Resumen_Profesional_Resultado_C" +
			"andidato", Storage="_Resumen_Profesional_Resultado_Candidato", ThisKey="id_caracteristica", OtherKey="id_caracteristica")]
		public EntitySet<Resumen_Profesional_Resultado_Candidato> Resumen_Profesional_Resultado_Candidato
		{
			get
			{
				return this._Resumen_Profesional_Resultado_Candidato;
			}
			set
			{
				this._Resumen_Profesional_Resultado_Candidato.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Seccion_Caracteristica_Resumen_Profesional_Sub_Conoc" +
			"imientos", Storage="_Resumen_Profesional_Sub_Conocimientos", ThisKey="id_caracteristica", OtherKey="id_caracteristica")]
		public EntitySet<Resumen_Profesional_Sub_Conocimientos> Resumen_Profesional_Sub_Conocimientos
		{
			get
			{
				return this._Resumen_Profesional_Sub_Conocimientos;
			}
			set
			{
				this._Resumen_Profesional_Sub_Conocimientos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Seccion_Caracteristica_Resumen_Profesional_Sub_Exper" +
			"iencia", Storage="_Resumen_Profesional_Sub_Experiencia", ThisKey="id_caracteristica", OtherKey="id_caracteristica")]
		public EntitySet<Resumen_Profesional_Sub_Experiencia> Resumen_Profesional_Sub_Experiencia
		{
			get
			{
				return this._Resumen_Profesional_Sub_Experiencia;
			}
			set
			{
				this._Resumen_Profesional_Sub_Experiencia.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Seccion_Caracteristica_Resumen_Profesional_Sub_Forma" +
			"cion", Storage="_Resumen_Profesional_Sub_Formacion", ThisKey="id_caracteristica", OtherKey="id_caracteristica")]
		public EntitySet<Resumen_Profesional_Sub_Formacion> Resumen_Profesional_Sub_Formacion
		{
			get
			{
				return this._Resumen_Profesional_Sub_Formacion;
			}
			set
			{
				this._Resumen_Profesional_Sub_Formacion.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Seccion_Caracteristica_Resumen_Profesional_Sub_Logro" +
			"s", Storage="_Resumen_Profesional_Sub_Logros", ThisKey="id_caracteristica", OtherKey="id_caracteristica")]
		public EntitySet<Resumen_Profesional_Sub_Logros> Resumen_Profesional_Sub_Logros
		{
			get
			{
				return this._Resumen_Profesional_Sub_Logros;
			}
			set
			{
				this._Resumen_Profesional_Sub_Logros.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Secciones_Areas_Resumen_Profesional_Seccion_Caracter" +
			"istica", Storage="_Resumen_Profesional_Secciones_Areas", ThisKey="id_seccion", OtherKey="id_seccion", IsForeignKey=true)]
		public Resumen_Profesional_Secciones_Areas Resumen_Profesional_Secciones_Areas
		{
			get
			{
				return this._Resumen_Profesional_Secciones_Areas.Entity;
			}
			set
			{
				Resumen_Profesional_Secciones_Areas previousValue = this._Resumen_Profesional_Secciones_Areas.Entity;
				if (((previousValue != value) 
							|| (this._Resumen_Profesional_Secciones_Areas.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Resumen_Profesional_Secciones_Areas.Entity = null;
						previousValue.Resumen_Profesional_Seccion_Caracteristica.Remove(this);
					}
					this._Resumen_Profesional_Secciones_Areas.Entity = value;
					if ((value != null))
					{
						value.Resumen_Profesional_Seccion_Caracteristica.Add(this);
						this._id_seccion = value.id_seccion;
					}
					else
					{
						this._id_seccion = default(int);
					}
					this.SendPropertyChanged("Resumen_Profesional_Secciones_Areas");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Resumen_Profesional_Seccion_Caracteristica", Storage="_Persona", ThisKey="id_persona", OtherKey="id_persona", IsForeignKey=true)]
		public Persona Persona
		{
			get
			{
				return this._Persona.Entity;
			}
			set
			{
				Persona previousValue = this._Persona.Entity;
				if (((previousValue != value) 
							|| (this._Persona.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona.Entity = null;
						previousValue.Resumen_Profesional_Seccion_Caracteristica.Remove(this);
					}
					this._Persona.Entity = value;
					if ((value != null))
					{
						value.Resumen_Profesional_Seccion_Caracteristica.Add(this);
						this._id_persona = value.id_persona;
					}
					else
					{
						this._id_persona = default(int);
					}
					this.SendPropertyChanged("Persona");
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Persona_Proceso_Resumen_Profesional_Seccion_Caracteristica", Storage = "_Persona_Proceso", ThisKey = "id_persona_proceso", OtherKey = "id_persona_proceso", IsForeignKey = true)]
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
                        previousValue.Resumen_Profesional_Seccion_Caracteristica.Remove(this);
                    }
                    this._Persona_Proceso.Entity = value;
                    if ((value != null))
                    {
                        value.Resumen_Profesional_Seccion_Caracteristica.Add(this);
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





        #region INotifyPropertyChanging and INotifyPropertyChanged implementation

        public event PropertyChangingEventHandler PropertyChanging;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        #endregion
		
		private void attach_Resumen_Profesional_Resultado_Candidato(Resumen_Profesional_Resultado_Candidato entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Seccion_Caracteristica = this;
		}
		
		private void detach_Resumen_Profesional_Resultado_Candidato(Resumen_Profesional_Resultado_Candidato entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Seccion_Caracteristica = null;
		}
		
		private void attach_Resumen_Profesional_Sub_Conocimientos(Resumen_Profesional_Sub_Conocimientos entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Seccion_Caracteristica = this;
		}
		
		private void detach_Resumen_Profesional_Sub_Conocimientos(Resumen_Profesional_Sub_Conocimientos entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Seccion_Caracteristica = null;
		}
		
		private void attach_Resumen_Profesional_Sub_Experiencia(Resumen_Profesional_Sub_Experiencia entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Seccion_Caracteristica = this;
		}
		
		private void detach_Resumen_Profesional_Sub_Experiencia(Resumen_Profesional_Sub_Experiencia entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Seccion_Caracteristica = null;
		}
		
		private void attach_Resumen_Profesional_Sub_Formacion(Resumen_Profesional_Sub_Formacion entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Seccion_Caracteristica = this;
		}
		
		private void detach_Resumen_Profesional_Sub_Formacion(Resumen_Profesional_Sub_Formacion entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Seccion_Caracteristica = null;
		}
		
		private void attach_Resumen_Profesional_Sub_Logros(Resumen_Profesional_Sub_Logros entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Seccion_Caracteristica = this;
		}
		
		private void detach_Resumen_Profesional_Sub_Logros(Resumen_Profesional_Sub_Logros entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Seccion_Caracteristica = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Resumen_Profesional_Secciones_Areas")]
	public partial class Resumen_Profesional_Secciones_Areas : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_seccion;
		
		private string _nombre_seccion;
		
		private System.Nullable<int> _id_area;
		
		private bool _bit_activo;
		
		private string _codigo;
		
		private EntitySet<Resumen_Profesional_Seccion_Caracteristica> _Resumen_Profesional_Seccion_Caracteristica;
		
		private EntityRef<Resumen_Profesional_Areas> _Resumen_Profesional_Areas;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onid_seccionChanging(int value);
    partial void Onid_seccionChanged();
    partial void Onnombre_seccionChanging(string value);
    partial void Onnombre_seccionChanged();
    partial void Onid_areaChanging(System.Nullable<int> value);
    partial void Onid_areaChanged();
    partial void Onbit_activoChanging(bool value);
    partial void Onbit_activoChanged();
    partial void OncodigoChanging(string value);
    partial void OncodigoChanged();
    #endregion
		
		public Resumen_Profesional_Secciones_Areas()
		{
			this._Resumen_Profesional_Seccion_Caracteristica = new EntitySet<Resumen_Profesional_Seccion_Caracteristica>(new Action<Resumen_Profesional_Seccion_Caracteristica>(this.attach_Resumen_Profesional_Seccion_Caracteristica), new Action<Resumen_Profesional_Seccion_Caracteristica>(this.detach_Resumen_Profesional_Seccion_Caracteristica));
			this._Resumen_Profesional_Areas = default(EntityRef<Resumen_Profesional_Areas>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_seccion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_seccion
		{
			get
			{
				return this._id_seccion;
			}
			set
			{
				if ((this._id_seccion != value))
				{
					this.Onid_seccionChanging(value);
					this.SendPropertyChanging();
					this._id_seccion = value;
					this.SendPropertyChanged("id_seccion");
					this.Onid_seccionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_seccion", DbType="VarChar(250) NOT NULL", CanBeNull=false)]
		public string nombre_seccion
		{
			get
			{
				return this._nombre_seccion;
			}
			set
			{
				if ((this._nombre_seccion != value))
				{
					this.Onnombre_seccionChanging(value);
					this.SendPropertyChanging();
					this._nombre_seccion = value;
					this.SendPropertyChanged("nombre_seccion");
					this.Onnombre_seccionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_area", DbType="Int")]
		public System.Nullable<int> id_area
		{
			get
			{
				return this._id_area;
			}
			set
			{
				if ((this._id_area != value))
				{
					if (this._Resumen_Profesional_Areas.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_areaChanging(value);
					this.SendPropertyChanging();
					this._id_area = value;
					this.SendPropertyChanged("id_area");
					this.Onid_areaChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(10)")]
		public string codigo
		{
			get
			{
				return this._codigo;
			}
			set
			{
				if ((this._codigo != value))
				{
					this.OncodigoChanging(value);
					this.SendPropertyChanging();
					this._codigo = value;
					this.SendPropertyChanged("codigo");
					this.OncodigoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Secciones_Areas_Resumen_Profesional_Seccion_Caracter" +
			"istica", Storage="_Resumen_Profesional_Seccion_Caracteristica", ThisKey="id_seccion", OtherKey="id_seccion")]
		public EntitySet<Resumen_Profesional_Seccion_Caracteristica> Resumen_Profesional_Seccion_Caracteristica
		{
			get
			{
				return this._Resumen_Profesional_Seccion_Caracteristica;
			}
			set
			{
				this._Resumen_Profesional_Seccion_Caracteristica.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Areas_Resumen_Profesional_Secciones_Areas", Storage="_Resumen_Profesional_Areas", ThisKey="id_area", OtherKey="id_area", IsForeignKey=true)]
		public Resumen_Profesional_Areas Resumen_Profesional_Areas
		{
			get
			{
				return this._Resumen_Profesional_Areas.Entity;
			}
			set
			{
				Resumen_Profesional_Areas previousValue = this._Resumen_Profesional_Areas.Entity;
				if (((previousValue != value) 
							|| (this._Resumen_Profesional_Areas.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Resumen_Profesional_Areas.Entity = null;
						previousValue.Resumen_Profesional_Secciones_Areas.Remove(this);
					}
					this._Resumen_Profesional_Areas.Entity = value;
					if ((value != null))
					{
						value.Resumen_Profesional_Secciones_Areas.Add(this);
						this._id_area = value.id_area;
					}
					else
					{
						this._id_area = default(System.Nullable<int>);
					}
					this.SendPropertyChanged("Resumen_Profesional_Areas");
				}
			}
		}
		
		#region INotifyPropertyChanging and INotifyPropertyChanged implementation

		public event PropertyChangingEventHandler PropertyChanging;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion
		
		private void attach_Resumen_Profesional_Seccion_Caracteristica(Resumen_Profesional_Seccion_Caracteristica entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Secciones_Areas = this;
		}
		
		private void detach_Resumen_Profesional_Seccion_Caracteristica(Resumen_Profesional_Seccion_Caracteristica entity)
		{
			this.SendPropertyChanging();
			entity.Resumen_Profesional_Secciones_Areas = null;
		}
	}
}
#pragma warning restore 1591
