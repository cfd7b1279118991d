#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Perfil")]
	public class Perfil : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);

		private int _id_perfil;
		private int _id_persona_crea;
		private System.DateTime _fecha_creacion;
		private global::System.Nullable<bool> _bit_Clasico;
		private string _nombre_clasico;
		private global::System.Nullable<int> _id_perfil_padre;
		private global::System.Nullable<bool> _bit_activo;
		
		private global::System.Nullable<bool> _isDefault;

		private global::System.Data.Linq.EntitySet<Detalle_Psicometria> _Detalle_Psicometria;

		private global::System.Data.Linq.EntitySet<Historia_Puesto> _Historia_Puesto;
		
		private global::System.Data.Linq.EntitySet<Detalle_Cuestionario> _Detalle_Cuestionario;
		
		private global::System.Data.Linq.EntitySet<Detalle_Competencias> _Detalle_Competencias;
		
		private global::System.Data.Linq.EntitySet<Puesto> _Puesto;

		public Perfil()
		{
			this._Detalle_Psicometria = new global::System.Data.Linq.EntitySet<Detalle_Psicometria>(new global::System.Action<Detalle_Psicometria>(this.attach_Detalle_Psicometria), new global::System.Action<Detalle_Psicometria>(this.detach_Detalle_Psicometria));
			this._Historia_Puesto = new global::System.Data.Linq.EntitySet<Historia_Puesto>(new global::System.Action<Historia_Puesto>(this.attach_Historia_Puesto), new global::System.Action<Historia_Puesto>(this.detach_Historia_Puesto));
			this._Detalle_Cuestionario = new global::System.Data.Linq.EntitySet<Detalle_Cuestionario>(new global::System.Action<Detalle_Cuestionario>(this.attach_Detalle_Cuestionario), new global::System.Action<Detalle_Cuestionario>(this.detach_Detalle_Cuestionario));
            this._Detalle_Competencias = new global::System.Data.Linq.EntitySet<Detalle_Competencias>(new global::System.Action<Detalle_Competencias>(this.attach_Detalle_Competencias), new global::System.Action<Detalle_Competencias>(this.detach_Detalle_Competencias));
            this._Puesto = new global::System.Data.Linq.EntitySet<Puesto>(new global::System.Action<Puesto>(this.attach_Puesto), new global::System.Action<Puesto>(this.detach_Puesto));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_perfil", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._id_perfil = value;
					this.SendPropertyChanged("id_perfil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_crea", DbType="Int NOT NULL")]
		public int id_persona_crea
		{
			get
			{
				return this._id_persona_crea;
			}
			set
			{
				if ((this._id_persona_crea != value))
				{
					this.SendPropertyChanging();
					this._id_persona_crea = value;
					this.SendPropertyChanged("id_persona_crea");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_creacion", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_creacion
		{
			get
			{
				return this._fecha_creacion;
			}
			set
			{
				if ((this._fecha_creacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_creacion = value;
					this.SendPropertyChanged("fecha_creacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_Clasico", DbType="Bit")]
		public global::System.Nullable<bool> bit_Clasico
		{
			get
			{
				return this._bit_Clasico;
			}
			set
			{
				if ((this._bit_Clasico != value))
				{
					this.SendPropertyChanging();
					this._bit_Clasico = value;
					this.SendPropertyChanged("bit_Clasico");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_clasico", DbType="VarChar(50)")]
		public string nombre_clasico
		{
			get
			{
				return this._nombre_clasico;
			}
			set
			{
				if ((this._nombre_clasico != value))
				{
					this.SendPropertyChanging();
					this._nombre_clasico = value;
					this.SendPropertyChanged("nombre_clasico");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_perfil_padre", DbType="Int")]
		public global::System.Nullable<int> id_perfil_padre
		{
			get
			{
				return this._id_perfil_padre;
			}
			set
			{
				if ((this._id_perfil_padre != value))
				{
					this.SendPropertyChanging();
					this._id_perfil_padre = value;
					this.SendPropertyChanged("id_perfil_padre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit")]
		public global::System.Nullable<bool> bit_activo
		{
			get
			{
				return this._bit_activo;
			}
			set
			{
				if ((this._bit_activo != value))
				{
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDefault", DbType="Bit")]
		public global::System.Nullable<bool> isDefault
		{
			get
			{
				return this._isDefault;
			}
			set
			{
				if ((this._isDefault != value))
				{
					this.SendPropertyChanging();
					this._isDefault = value;
					this.SendPropertyChanged("isDefault");
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Perfil_Detalle_Psicometria", Storage="_Detalle_Psicometria", ThisKey="id_perfil", OtherKey="id_perfil")]
		public global::System.Data.Linq.EntitySet<Detalle_Psicometria> Detalle_Psicometria
		{
			get
			{
				return this._Detalle_Psicometria;
			}
			set
			{
				this._Detalle_Psicometria.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Perfil_Historia_Puesto", Storage="_Historia_Puesto", ThisKey="id_perfil", OtherKey="id_perfil")]
		public global::System.Data.Linq.EntitySet<Historia_Puesto> Historia_Puesto
		{
			get
			{
				return this._Historia_Puesto;
			}
			set
			{
				this._Historia_Puesto.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Perfil_Detalle_Cuestionario", Storage="_Detalle_Cuestionario", ThisKey="id_perfil", OtherKey="id_perfil")]
		public global::System.Data.Linq.EntitySet<Detalle_Cuestionario> Detalle_Cuestionario
		{
			get
			{
				return this._Detalle_Cuestionario;
			}
			set
			{
				this._Detalle_Cuestionario.Assign(value);
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Perfil_Detalle_Competencias", Storage = "_Detalle_Competencias", ThisKey = "id_perfil", OtherKey = "id_perfil")]
        public global::System.Data.Linq.EntitySet<Detalle_Competencias> Detalle_Competencias
        {
            get
            {
                return this._Detalle_Competencias;
            }
            set
            {
                this._Detalle_Competencias.Assign(value);
            }
        }
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Perfil_Puesto", Storage="_Puesto", ThisKey="id_perfil", OtherKey="id_perfil")]
		public global::System.Data.Linq.EntitySet<Puesto> Puesto
		{
			get
			{
				return this._Puesto;
			}
			set
			{
				this._Puesto.Assign(value);
			}
		}

		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Detalle_Psicometria(Detalle_Psicometria entity)
		{
			this.SendPropertyChanging();
			entity.Perfil = this;
		}
		
		private void detach_Detalle_Psicometria(Detalle_Psicometria entity)
		{
			this.SendPropertyChanging();
			entity.Perfil = null;
		}
		
		private void attach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Perfil = this;
		}
		
		private void detach_Historia_Puesto(Historia_Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Perfil = null;
		}
		
		private void attach_Detalle_Cuestionario(Detalle_Cuestionario entity)
		{
			this.SendPropertyChanging();
			entity.Perfil = this;
		}
		
		private void detach_Detalle_Cuestionario(Detalle_Cuestionario entity)
		{
			this.SendPropertyChanging();
			entity.Perfil = null;
		}

        private void attach_Detalle_Competencias(Detalle_Competencias entity)
        {
            this.SendPropertyChanging();
            entity.Perfil = this;
        }

        private void detach_Detalle_Competencias(Detalle_Competencias entity)
        {
            this.SendPropertyChanging();
            entity.Perfil = null;
        }
		
		private void attach_Puesto(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Perfil = this;
		}
		
		private void detach_Puesto(Puesto entity)
		{
			this.SendPropertyChanging();
			entity.Perfil = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Perfil_Puesto")]
	public class Perfil_Puesto : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _id_puesto;
		
		private int _id_perfil;
		
		private global::System.Nullable<bool> _bit_activo;
		
		private global::System.Nullable<System.DateTime> _fecha_creacion;
		
		public Perfil_Puesto()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_puesto", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_puesto
		{
			get
			{
				return this._id_puesto;
			}
			set
			{
				if ((this._id_puesto != value))
				{
					this.SendPropertyChanging();
					this._id_puesto = value;
					this.SendPropertyChanged("id_puesto");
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
					this.SendPropertyChanging();
					this._id_perfil = value;
					this.SendPropertyChanged("id_perfil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit")]
		public global::System.Nullable<bool> bit_activo
		{
			get
			{
				return this._bit_activo;
			}
			set
			{
				if ((this._bit_activo != value))
				{
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_creacion", DbType="DateTime")]
		public global::System.Nullable<System.DateTime> fecha_creacion
		{
			get
			{
				return this._fecha_creacion;
			}
			set
			{
				if ((this._fecha_creacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_creacion = value;
					this.SendPropertyChanged("fecha_creacion");
				}
			}
		}

		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Permisos")]
	public class Permisos : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _id_rol;
		
		private global::System.Nullable<bool> _visualizar;
		
		private global::System.Nullable<bool> _crear;
		
		private global::System.Nullable<bool> _actualizar;
		
		private global::System.Nullable<bool> _eliminar;
		
		private System.DateTime _fecha_actualizacion;
		
		private int _id_pagina;
		
		private global::System.Nullable<int> _accesible;
		
		private global::System.Data.Linq.EntityRef<Paginas_Web> _Paginas_Web;
		
		public Permisos()
		{
			this._Paginas_Web = default(global::System.Data.Linq.EntityRef<Paginas_Web>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rol", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_rol
		{
			get
			{
				return this._id_rol;
			}
			set
			{
				if ((this._id_rol != value))
				{
					this.SendPropertyChanging();
					this._id_rol = value;
					this.SendPropertyChanged("id_rol");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_visualizar", DbType="Bit")]
		public global::System.Nullable<bool> visualizar
		{
			get
			{
				return this._visualizar;
			}
			set
			{
				if ((this._visualizar != value))
				{
					this.SendPropertyChanging();
					this._visualizar = value;
					this.SendPropertyChanged("visualizar");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_crear", DbType="Bit")]
		public global::System.Nullable<bool> crear
		{
			get
			{
				return this._crear;
			}
			set
			{
				if ((this._crear != value))
				{
					this.SendPropertyChanging();
					this._crear = value;
					this.SendPropertyChanged("crear");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_actualizar", DbType="Bit")]
		public global::System.Nullable<bool> actualizar
		{
			get
			{
				return this._actualizar;
			}
			set
			{
				if ((this._actualizar != value))
				{
					this.SendPropertyChanging();
					this._actualizar = value;
					this.SendPropertyChanged("actualizar");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eliminar", DbType="Bit")]
		public global::System.Nullable<bool> eliminar
		{
			get
			{
				return this._eliminar;
			}
			set
			{
				if ((this._eliminar != value))
				{
					this.SendPropertyChanging();
					this._eliminar = value;
					this.SendPropertyChanged("eliminar");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_actualizacion", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_actualizacion
		{
			get
			{
				return this._fecha_actualizacion;
			}
			set
			{
				if ((this._fecha_actualizacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_actualizacion = value;
					this.SendPropertyChanged("fecha_actualizacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_pagina", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_pagina
		{
			get
			{
				return this._id_pagina;
			}
			set
			{
				if ((this._id_pagina != value))
				{
					if (this._Paginas_Web.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_pagina = value;
					this.SendPropertyChanged("id_pagina");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accesible", DbType="Int")]
		public global::System.Nullable<int> accesible
		{
			get
			{
				return this._accesible;
			}
			set
			{
				if ((this._accesible != value))
				{
					this.SendPropertyChanging();
					this._accesible = value;
					this.SendPropertyChanged("accesible");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Paginas_Web_Permisos", Storage="_Paginas_Web", ThisKey="id_pagina", OtherKey="id_pagina", IsForeignKey=true)]
		public Paginas_Web Paginas_Web
		{
			get
			{
				return this._Paginas_Web.Entity;
			}
			set
			{
				Paginas_Web previousValue = this._Paginas_Web.Entity;
				if (((previousValue != value) 
							|| (this._Paginas_Web.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Paginas_Web.Entity = null;
						previousValue.Permisos.Remove(this);
					}
					this._Paginas_Web.Entity = value;
					if ((value != null))
					{
						value.Permisos.Add(this);
						this._id_pagina = value.id_pagina;
					}
					else
					{
						this._id_pagina = default(int);
					}
					this.SendPropertyChanged("Paginas_Web");
				}
			}
		}

		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
