using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Resumen_Profesional_Sub_Logros")]
	public partial class Resumen_Profesional_Sub_Logros : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_subseccion;
		
		private int _id_caracteristica;
		
		private string _descripcion_logro;
		
		private string _indicador;
		
		private string _periodo;
		
		private string _lugar;
		
		private bool _bit_activo;
		
		private EntityRef<Resumen_Profesional_Seccion_Caracteristica> _Resumen_Profesional_Seccion_Caracteristica;
		
		#region Constructores de extensibilidad
		partial void OnCreated();
		partial void Onid_subseccionChanging(int value);
		partial void Onid_subseccionChanged();
		partial void Onid_caracteristicaChanging(int value);
		partial void Onid_caracteristicaChanged();
		partial void Ondescripcion_logroChanging(string value);
		partial void Ondescripcion_logroChanged();
		partial void OnindicadorChanging(string value);
		partial void OnindicadorChanged();
		partial void OnperiodoChanging(string value);
		partial void OnperiodoChanged();
		partial void OnlugarChanging(string value);
		partial void OnlugarChanged();
		partial void Onbit_activoChanging(bool value);
		partial void Onbit_activoChanged();
    #endregion
		
		
		public Resumen_Profesional_Sub_Logros()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion_logro", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string descripcion_logro
		{
			get
			{
				return this._descripcion_logro;
			}
			set
			{
				if ((this._descripcion_logro != value))
				{
					this.Ondescripcion_logroChanging(value);
					this.SendPropertyChanging();
					this._descripcion_logro = value;
					this.SendPropertyChanged("descripcion_logro");
					this.Ondescripcion_logroChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_indicador", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string indicador
		{
			get
			{
				return this._indicador;
			}
			set
			{
				if ((this._indicador != value))
				{
					this.OnindicadorChanging(value);
					this.SendPropertyChanging();
					this._indicador = value;
					this.SendPropertyChanged("indicador");
					this.OnindicadorChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lugar", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string lugar
		{
			get
			{
				return this._lugar;
			}
			set
			{
				if ((this._lugar != value))
				{
					this.OnlugarChanging(value);
					this.SendPropertyChanging();
					this._lugar = value;
					this.SendPropertyChanged("lugar");
					this.OnlugarChanged();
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resumen_Profesional_Seccion_Caracteristica_Resumen_Profesional_Sub_Logros", Storage="_Resumen_Profesional_Seccion_Caracteristica", ThisKey="id_caracteristica", OtherKey="id_caracteristica", IsForeignKey=true)]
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
						previousValue.Resumen_Profesional_Sub_Logros.Remove(this);
					}
					this._Resumen_Profesional_Seccion_Caracteristica.Entity = value;
					if ((value != null))
					{
						value.Resumen_Profesional_Sub_Logros.Add(this);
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
