using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Seccion_Cuestionario")]
	public partial class Seccion_Cuestionario : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_seccion_cuestionario;
		
		private int _id_cuestionario;
		
		private System.Nullable<int> _id_pagina;
		
		private System.Nullable<long> _nombre_texto_id;
		
		private System.Nullable<long> _instrucciones_cortas_texto_id;
		
		private System.Nullable<long> _instrucciones_largas_texto_id;
		
		private System.Nullable<decimal> _tiempo_minutos;
		
		private System.Nullable<int> _columnas_por_renglon;
		
		private int _posicionamiento;
		
		private System.Nullable<bool> _desplegar_instrucciones;
		
		private System.Nullable<long> _instrucciones_captura_texto_id;
		
		private EntitySet<Examen_Seccion_Contestada> _Examen_Seccion_Contestada;
		
		private EntitySet<Preguntas_prueba> _Preguntas_prueba;
		
		private EntityRef<Cuestionario> _Cuestionario;
		
		private EntityRef<Paginas_Web> _Paginas_Web;
		
		#region Constructores de extensibilidad
		partial void OnCreated();
		partial void Onid_seccion_cuestionarioChanging(int value);
		partial void Onid_seccion_cuestionarioChanged();
		partial void Onid_cuestionarioChanging(int value);
		partial void Onid_cuestionarioChanged();
		partial void Onid_paginaChanging(System.Nullable<int> value);
		partial void Onid_paginaChanged();
		partial void Onnombre_texto_idChanging(System.Nullable<long> value);
		partial void Onnombre_texto_idChanged();
		partial void Oninstrucciones_cortas_texto_idChanging(System.Nullable<long> value);
		partial void Oninstrucciones_cortas_texto_idChanged();
		partial void Oninstrucciones_largas_texto_idChanging(System.Nullable<long> value);
		partial void Oninstrucciones_largas_texto_idChanged();
		partial void Ontiempo_minutosChanging(System.Nullable<decimal> value);
		partial void Ontiempo_minutosChanged();
		partial void Oncolumnas_por_renglonChanging(System.Nullable<int> value);
		partial void Oncolumnas_por_renglonChanged();
		partial void OnposicionamientoChanging(int value);
		partial void OnposicionamientoChanged();
		partial void Ondesplegar_instruccionesChanging(System.Nullable<bool> value);
		partial void Ondesplegar_instruccionesChanged();
		partial void Oninstrucciones_captura_texto_idChanging(System.Nullable<long> value);
		partial void Oninstrucciones_captura_texto_idChanged();
    #endregion
		
		
		public Seccion_Cuestionario()
		{
			this._Examen_Seccion_Contestada = new EntitySet<Examen_Seccion_Contestada>(new Action<Examen_Seccion_Contestada>(this.attach_Examen_Seccion_Contestada), new Action<Examen_Seccion_Contestada>(this.detach_Examen_Seccion_Contestada));
			this._Preguntas_prueba = new EntitySet<Preguntas_prueba>(new Action<Preguntas_prueba>(this.attach_Preguntas_prueba), new Action<Preguntas_prueba>(this.detach_Preguntas_prueba));
			this._Cuestionario = default(EntityRef<Cuestionario>);
			this._Paginas_Web = default(EntityRef<Paginas_Web>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_seccion_cuestionario", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_seccion_cuestionario
		{
			get
			{
				return this._id_seccion_cuestionario;
			}
			set
			{
				if ((this._id_seccion_cuestionario != value))
				{
					this.Onid_seccion_cuestionarioChanging(value);
					this.SendPropertyChanging();
					this._id_seccion_cuestionario = value;
					this.SendPropertyChanged("id_seccion_cuestionario");
					this.Onid_seccion_cuestionarioChanged();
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
					this.Onid_cuestionarioChanging(value);
					this.SendPropertyChanging();
					this._id_cuestionario = value;
					this.SendPropertyChanged("id_cuestionario");
					this.Onid_cuestionarioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_pagina", DbType="Int")]
		public System.Nullable<int> id_pagina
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
					this.Onid_paginaChanging(value);
					this.SendPropertyChanging();
					this._id_pagina = value;
					this.SendPropertyChanged("id_pagina");
					this.Onid_paginaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_texto_id", DbType="BigInt")]
		public System.Nullable<long> nombre_texto_id
		{
			get
			{
				return this._nombre_texto_id;
			}
			set
			{
				if ((this._nombre_texto_id != value))
				{
					this.Onnombre_texto_idChanging(value);
					this.SendPropertyChanging();
					this._nombre_texto_id = value;
					this.SendPropertyChanged("nombre_texto_id");
					this.Onnombre_texto_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instrucciones_cortas_texto_id", DbType="BigInt")]
		public System.Nullable<long> instrucciones_cortas_texto_id
		{
			get
			{
				return this._instrucciones_cortas_texto_id;
			}
			set
			{
				if ((this._instrucciones_cortas_texto_id != value))
				{
					this.Oninstrucciones_cortas_texto_idChanging(value);
					this.SendPropertyChanging();
					this._instrucciones_cortas_texto_id = value;
					this.SendPropertyChanged("instrucciones_cortas_texto_id");
					this.Oninstrucciones_cortas_texto_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instrucciones_largas_texto_id", DbType="BigInt")]
		public System.Nullable<long> instrucciones_largas_texto_id
		{
			get
			{
				return this._instrucciones_largas_texto_id;
			}
			set
			{
				if ((this._instrucciones_largas_texto_id != value))
				{
					this.Oninstrucciones_largas_texto_idChanging(value);
					this.SendPropertyChanging();
					this._instrucciones_largas_texto_id = value;
					this.SendPropertyChanged("instrucciones_largas_texto_id");
					this.Oninstrucciones_largas_texto_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tiempo_minutos", DbType="Decimal(18,5)")]
		public System.Nullable<decimal> tiempo_minutos
		{
			get
			{
				return this._tiempo_minutos;
			}
			set
			{
				if ((this._tiempo_minutos != value))
				{
					this.Ontiempo_minutosChanging(value);
					this.SendPropertyChanging();
					this._tiempo_minutos = value;
					this.SendPropertyChanged("tiempo_minutos");
					this.Ontiempo_minutosChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_columnas_por_renglon", DbType="Int")]
		public System.Nullable<int> columnas_por_renglon
		{
			get
			{
				return this._columnas_por_renglon;
			}
			set
			{
				if ((this._columnas_por_renglon != value))
				{
					this.Oncolumnas_por_renglonChanging(value);
					this.SendPropertyChanging();
					this._columnas_por_renglon = value;
					this.SendPropertyChanged("columnas_por_renglon");
					this.Oncolumnas_por_renglonChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posicionamiento", DbType="Int NOT NULL")]
		public int posicionamiento
		{
			get
			{
				return this._posicionamiento;
			}
			set
			{
				if ((this._posicionamiento != value))
				{
					this.OnposicionamientoChanging(value);
					this.SendPropertyChanging();
					this._posicionamiento = value;
					this.SendPropertyChanged("posicionamiento");
					this.OnposicionamientoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_desplegar_instrucciones", DbType="Bit")]
		public System.Nullable<bool> desplegar_instrucciones
		{
			get
			{
				return this._desplegar_instrucciones;
			}
			set
			{
				if ((this._desplegar_instrucciones != value))
				{
					this.Ondesplegar_instruccionesChanging(value);
					this.SendPropertyChanging();
					this._desplegar_instrucciones = value;
					this.SendPropertyChanged("desplegar_instrucciones");
					this.Ondesplegar_instruccionesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instrucciones_captura_texto_id", DbType="BigInt")]
		public System.Nullable<long> instrucciones_captura_texto_id
		{
			get
			{
				return this._instrucciones_captura_texto_id;
			}
			set
			{
				if ((this._instrucciones_captura_texto_id != value))
				{
					this.Oninstrucciones_captura_texto_idChanging(value);
					this.SendPropertyChanging();
					this._instrucciones_captura_texto_id = value;
					this.SendPropertyChanged("instrucciones_captura_texto_id");
					this.Oninstrucciones_captura_texto_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Seccion_Cuestionario_Examen_Seccion_Contestada", Storage="_Examen_Seccion_Contestada", ThisKey="id_seccion_cuestionario", OtherKey="id_seccion_cuestionario")]
		public EntitySet<Examen_Seccion_Contestada> Examen_Seccion_Contestada
		{
			get
			{
				return this._Examen_Seccion_Contestada;
			}
			set
			{
				this._Examen_Seccion_Contestada.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Seccion_Cuestionario_Preguntas_prueba", Storage="_Preguntas_prueba", ThisKey="id_seccion_cuestionario", OtherKey="id_seccion_cuestionario")]
		public EntitySet<Preguntas_prueba> Preguntas_prueba
		{
			get
			{
				return this._Preguntas_prueba;
			}
			set
			{
				this._Preguntas_prueba.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cuestionario_Seccion_Cuestionario", Storage="_Cuestionario", ThisKey="id_cuestionario", OtherKey="id_cuestionario", IsForeignKey=true)]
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
						previousValue.Seccion_Cuestionario.Remove(this);
					}
					this._Cuestionario.Entity = value;
					if ((value != null))
					{
						value.Seccion_Cuestionario.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Paginas_Web_Seccion_Cuestionario", Storage="_Paginas_Web", ThisKey="id_pagina", OtherKey="id_pagina", IsForeignKey=true)]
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
						previousValue.Seccion_Cuestionario.Remove(this);
					}
					this._Paginas_Web.Entity = value;
					if ((value != null))
					{
						value.Seccion_Cuestionario.Add(this);
						this._id_pagina = value.id_pagina;
					}
					else
					{
						this._id_pagina = default(Nullable<int>);
					}
					this.SendPropertyChanged("Paginas_Web");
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
		
		private void attach_Examen_Seccion_Contestada(Examen_Seccion_Contestada entity)
		{
			this.SendPropertyChanging();
			entity.Seccion_Cuestionario = this;
		}
		
		private void detach_Examen_Seccion_Contestada(Examen_Seccion_Contestada entity)
		{
			this.SendPropertyChanging();
			entity.Seccion_Cuestionario = null;
		}
		
		private void attach_Preguntas_prueba(Preguntas_prueba entity)
		{
			this.SendPropertyChanging();
			entity.Seccion_Cuestionario = this;
		}
		
		private void detach_Preguntas_prueba(Preguntas_prueba entity)
		{
			this.SendPropertyChanging();
			entity.Seccion_Cuestionario = null;
		}
	}
}
#pragma warning restore 1591
