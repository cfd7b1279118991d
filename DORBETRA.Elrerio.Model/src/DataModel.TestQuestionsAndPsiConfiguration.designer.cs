namespace DORBETRA.Elrerio.Model {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Preguntas_prueba")]
	public class Preguntas_prueba : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_preguntas_prueba;
		
		private int _id_cuestionario;
		
		private System.Nullable<long> _id_texto;
		
		private System.Nullable<int> _id_tipo_pregunta;
		
		private System.Nullable<int> _posicionamiento;
		
		private System.Nullable<bool> _isDemo;
		
		private System.Nullable<long> _id_texto_url_imagen;
		
		private System.Nullable<int> _id_seccion_cuestionario;
		
		private System.Data.Linq.Binary _imagen;
		
		private EntitySet<Respuestas_prueba> _Respuestas_prueba;
		
		private EntityRef<Cuestionario> _Cuestionario;
		
		private EntityRef<Seccion_Cuestionario> _Seccion_Cuestionario;
		
		private EntityRef<Texto> _Texto;
		
		private EntityRef<Tipo_pregunta> _Tipo_pregunta;

		public Preguntas_prueba()
		{
			this._Respuestas_prueba = new EntitySet<Respuestas_prueba>(new Action<Respuestas_prueba>(this.attach_Respuestas_prueba), new Action<Respuestas_prueba>(this.detach_Respuestas_prueba));
			this._Cuestionario = default(EntityRef<Cuestionario>);
			this._Seccion_Cuestionario = default(EntityRef<Seccion_Cuestionario>);
			this._Texto = default(EntityRef<Texto>);
			this._Tipo_pregunta = default(EntityRef<Tipo_pregunta>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_preguntas_prueba", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_preguntas_prueba
		{
			get
			{
				return this._id_preguntas_prueba;
			}
			set
			{
				if ((this._id_preguntas_prueba != value))
				{
					this.SendPropertyChanging();
					this._id_preguntas_prueba = value;
					this.SendPropertyChanged("id_preguntas_prueba");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_cuestionario", DbType="Int NOT NULL")]
		public int id_cuestionario
		{
			get
			{
				return this._id_cuestionario;
			}
			set
			{
				if ((this._id_cuestionario != value))
				{
					if (this._Cuestionario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_cuestionario = value;
					this.SendPropertyChanged("id_cuestionario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="BigInt")]
		public System.Nullable<long> id_texto
		{
			get
			{
				return this._id_texto;
			}
			set
			{
				if ((this._id_texto != value))
				{
					if (this._Texto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_pregunta", DbType="Int")]
		public System.Nullable<int> id_tipo_pregunta
		{
			get
			{
				return this._id_tipo_pregunta;
			}
			set
			{
				if ((this._id_tipo_pregunta != value))
				{
					if (this._Tipo_pregunta.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_tipo_pregunta = value;
					this.SendPropertyChanged("id_tipo_pregunta");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posicionamiento", DbType="Int")]
		public System.Nullable<int> posicionamiento
		{
			get
			{
				return this._posicionamiento;
			}
			set
			{
				if ((this._posicionamiento != value))
				{
					this.SendPropertyChanging();
					this._posicionamiento = value;
					this.SendPropertyChanged("posicionamiento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDemo", DbType="Bit")]
		public System.Nullable<bool> isDemo
		{
			get
			{
				return this._isDemo;
			}
			set
			{
				if ((this._isDemo != value))
				{
					this.SendPropertyChanging();
					this._isDemo = value;
					this.SendPropertyChanged("isDemo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_url_imagen", DbType="BigInt")]
		public System.Nullable<long> id_texto_url_imagen
		{
			get
			{
				return this._id_texto_url_imagen;
			}
			set
			{
				if ((this._id_texto_url_imagen != value))
				{
					this.SendPropertyChanging();
					this._id_texto_url_imagen = value;
					this.SendPropertyChanged("id_texto_url_imagen");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_seccion_cuestionario", DbType="Int")]
		public System.Nullable<int> id_seccion_cuestionario
		{
			get
			{
				return this._id_seccion_cuestionario;
			}
			set
			{
				if ((this._id_seccion_cuestionario != value))
				{
					if (this._Seccion_Cuestionario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_seccion_cuestionario = value;
					this.SendPropertyChanged("id_seccion_cuestionario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_imagen", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary imagen
		{
			get
			{
				return this._imagen;
			}
			set
			{
				if ((this._imagen != value))
				{
					this.SendPropertyChanging();
					this._imagen = value;
					this.SendPropertyChanged("imagen");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Preguntas_prueba_Respuestas_prueba", Storage="_Respuestas_prueba", ThisKey="id_preguntas_prueba", OtherKey="id_preguntas_prueba")]
		public EntitySet<Respuestas_prueba> Respuestas_prueba
		{
			get
			{
				return this._Respuestas_prueba;
			}
			set
			{
				this._Respuestas_prueba.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cuestionario_Preguntas_prueba", Storage="_Cuestionario", ThisKey="id_cuestionario", OtherKey="id_cuestionario", IsForeignKey=true)]
		public Cuestionario Cuestionario
		{
			get
			{
				return this._Cuestionario.Entity;
			}
			set
			{
				Cuestionario previousValue = this._Cuestionario.Entity;
				if (((previousValue != value) 
							|| (this._Cuestionario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Cuestionario.Entity = null;
						previousValue.Preguntas_prueba.Remove(this);
					}
					this._Cuestionario.Entity = value;
					if ((value != null))
					{
						value.Preguntas_prueba.Add(this);
						this._id_cuestionario = value.id_cuestionario;
					}
					else
					{
						this._id_cuestionario = default(int);
					}
					this.SendPropertyChanged("Cuestionario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Seccion_Cuestionario_Preguntas_prueba", Storage="_Seccion_Cuestionario", ThisKey="id_seccion_cuestionario", OtherKey="id_seccion_cuestionario", IsForeignKey=true)]
		public Seccion_Cuestionario Seccion_Cuestionario
		{
			get
			{
				return this._Seccion_Cuestionario.Entity;
			}
			set
			{
				Seccion_Cuestionario previousValue = this._Seccion_Cuestionario.Entity;
				if (((previousValue != value) 
							|| (this._Seccion_Cuestionario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Seccion_Cuestionario.Entity = null;
						previousValue.Preguntas_prueba.Remove(this);
					}
					this._Seccion_Cuestionario.Entity = value;
					if ((value != null))
					{
						value.Preguntas_prueba.Add(this);
						this._id_seccion_cuestionario = value.id_seccion_cuestionario;
					}
					else
					{
						this._id_seccion_cuestionario = default(Nullable<int>);
					}
					this.SendPropertyChanged("Seccion_Cuestionario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Preguntas_prueba", Storage="_Texto", ThisKey="id_texto", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto
		{
			get
			{
				return this._Texto.Entity;
			}
			set
			{
				Texto previousValue = this._Texto.Entity;
				if (((previousValue != value) 
							|| (this._Texto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Texto.Entity = null;
						previousValue.Preguntas_prueba.Remove(this);
					}
					this._Texto.Entity = value;
					if ((value != null))
					{
						value.Preguntas_prueba.Add(this);
						this._id_texto = value.id_texto;
					}
					else
					{
						this._id_texto = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_pregunta_Preguntas_prueba", Storage="_Tipo_pregunta", ThisKey="id_tipo_pregunta", OtherKey="id_tipo_pregunta", IsForeignKey=true)]
		public Tipo_pregunta Tipo_pregunta
		{
			get
			{
				return this._Tipo_pregunta.Entity;
			}
			set
			{
				Tipo_pregunta previousValue = this._Tipo_pregunta.Entity;
				if (((previousValue != value) 
							|| (this._Tipo_pregunta.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Tipo_pregunta.Entity = null;
						previousValue.Preguntas_prueba.Remove(this);
					}
					this._Tipo_pregunta.Entity = value;
					if ((value != null))
					{
						value.Preguntas_prueba.Add(this);
						this._id_tipo_pregunta = value.id_tipo_pregunta;
					}
					else
					{
						this._id_tipo_pregunta = default(Nullable<int>);
					}
					this.SendPropertyChanged("Tipo_pregunta");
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Respuestas_prueba(Respuestas_prueba entity)
		{
			this.SendPropertyChanging();
			entity.Preguntas_prueba = this;
		}
		
		private void detach_Respuestas_prueba(Respuestas_prueba entity)
		{
			this.SendPropertyChanging();
			entity.Preguntas_prueba = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Prueba_Configuracion_Psi")]
	public class Prueba_Configuracion_Psi : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_configuracion_psi;
		
		private int _id_prueba;
		
		private System.Nullable<decimal> _peso;
		
		private EntityRef<Configuracion_Psi> _Configuracion_Psi;
		
		private EntityRef<Prueba> _Prueba;
		
		public Prueba_Configuracion_Psi()
		{
			this._Configuracion_Psi = default(EntityRef<Configuracion_Psi>);
			this._Prueba = default(EntityRef<Prueba>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_configuracion_psi", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_configuracion_psi
		{
			get
			{
				return this._id_configuracion_psi;
			}
			set
			{
				if ((this._id_configuracion_psi != value))
				{
					if (this._Configuracion_Psi.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_configuracion_psi = value;
					this.SendPropertyChanged("id_configuracion_psi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prueba", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_prueba
		{
			get
			{
				return this._id_prueba;
			}
			set
			{
				if ((this._id_prueba != value))
				{
					if (this._Prueba.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_prueba = value;
					this.SendPropertyChanged("id_prueba");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_peso", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> peso
		{
			get
			{
				return this._peso;
			}
			set
			{
				if ((this._peso != value))
				{
					this.SendPropertyChanging();
					this._peso = value;
					this.SendPropertyChanged("peso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Psi_Prueba_Configuracion_Psi", Storage="_Configuracion_Psi", ThisKey="id_configuracion_psi", OtherKey="id_configuracion_psi", IsForeignKey=true)]
		public Configuracion_Psi Configuracion_Psi
		{
			get
			{
				return this._Configuracion_Psi.Entity;
			}
			set
			{
				Configuracion_Psi previousValue = this._Configuracion_Psi.Entity;
				if (((previousValue != value) 
							|| (this._Configuracion_Psi.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Configuracion_Psi.Entity = null;
						previousValue.Prueba_Configuracion_Psi.Remove(this);
					}
					this._Configuracion_Psi.Entity = value;
					if ((value != null))
					{
						value.Prueba_Configuracion_Psi.Add(this);
						this._id_configuracion_psi = value.id_configuracion_psi;
					}
					else
					{
						this._id_configuracion_psi = default(int);
					}
					this.SendPropertyChanged("Configuracion_Psi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Prueba_Prueba_Configuracion_Psi", Storage="_Prueba", ThisKey="id_prueba", OtherKey="id_prueba", IsForeignKey=true)]
		public Prueba Prueba
		{
			get
			{
				return this._Prueba.Entity;
			}
			set
			{
				Prueba previousValue = this._Prueba.Entity;
				if (((previousValue != value) 
							|| (this._Prueba.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Prueba.Entity = null;
						previousValue.Prueba_Configuracion_Psi.Remove(this);
					}
					this._Prueba.Entity = value;
					if ((value != null))
					{
						value.Prueba_Configuracion_Psi.Add(this);
						this._id_prueba = value.id_prueba;
					}
					else
					{
						this._id_prueba = default(int);
					}
					this.SendPropertyChanged("Prueba");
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Puesto_Configuracion_Psi")]
	public class Puesto_Configuracion_Psi : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_Puesto;
		
		private int _id_configuracion_psi;
		
		private System.Nullable<bool> _bit_activa;
		
		private EntityRef<Configuracion_Psi> _Configuracion_Psi;
		
		private EntityRef<Puesto> _Puesto;
		
		public Puesto_Configuracion_Psi()
		{
			this._Configuracion_Psi = default(EntityRef<Configuracion_Psi>);
			this._Puesto = default(EntityRef<Puesto>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_Puesto", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_Puesto
		{
			get
			{
				return this._id_Puesto;
			}
			set
			{
				if ((this._id_Puesto != value))
				{
					if (this._Puesto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_Puesto = value;
					this.SendPropertyChanged("id_Puesto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_configuracion_psi", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_configuracion_psi
		{
			get
			{
				return this._id_configuracion_psi;
			}
			set
			{
				if ((this._id_configuracion_psi != value))
				{
					if (this._Configuracion_Psi.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_configuracion_psi = value;
					this.SendPropertyChanged("id_configuracion_psi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activa", DbType="Bit")]
		public System.Nullable<bool> bit_activa
		{
			get
			{
				return this._bit_activa;
			}
			set
			{
				if ((this._bit_activa != value))
				{
					this.SendPropertyChanging();
					this._bit_activa = value;
					this.SendPropertyChanged("bit_activa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Configuracion_Psi_Puesto_Configuracion_Psi", Storage="_Configuracion_Psi", ThisKey="id_configuracion_psi", OtherKey="id_configuracion_psi", IsForeignKey=true)]
		public Configuracion_Psi Configuracion_Psi
		{
			get
			{
				return this._Configuracion_Psi.Entity;
			}
			set
			{
				Configuracion_Psi previousValue = this._Configuracion_Psi.Entity;
				if (((previousValue != value) 
							|| (this._Configuracion_Psi.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Configuracion_Psi.Entity = null;
						previousValue.Puesto_Configuracion_Psi.Remove(this);
					}
					this._Configuracion_Psi.Entity = value;
					if ((value != null))
					{
						value.Puesto_Configuracion_Psi.Add(this);
						this._id_configuracion_psi = value.id_configuracion_psi;
					}
					else
					{
						this._id_configuracion_psi = default(int);
					}
					this.SendPropertyChanged("Configuracion_Psi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Puesto_Configuracion_Psi", Storage="_Puesto", ThisKey="id_Puesto", OtherKey="id_puesto", IsForeignKey=true)]
		public Puesto Puesto
		{
			get
			{
				return this._Puesto.Entity;
			}
			set
			{
				Puesto previousValue = this._Puesto.Entity;
				if (((previousValue != value) 
							|| (this._Puesto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Puesto.Entity = null;
						previousValue.Puesto_Configuracion_Psi.Remove(this);
					}
					this._Puesto.Entity = value;
					if ((value != null))
					{
						value.Puesto_Configuracion_Psi.Add(this);
						this._id_Puesto = value.id_puesto;
					}
					else
					{
						this._id_Puesto = default(int);
					}
					this.SendPropertyChanged("Puesto");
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
