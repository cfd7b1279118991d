namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Historia_Color_Detalle")]
	public partial class Historia_Color_Detalle : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_historia_color_detalle;
		
		private System.Nullable<int> _id_color;
		
		private System.Nullable<int> _id_rango_color;
		
		private System.Nullable<int> _rango;
		
		private string _nombre;
		
		private string _descripcion;
		
		private string _color;
		
		private string _nombre_color;
		
		private System.Nullable<int> _lim_inf;
		
		private System.Nullable<int> _lim_sup;
		
		private System.Nullable<int> _excedente;
		
		private System.Nullable<bool> _bit_excluido;
		
		private System.Nullable<bool> _bit_excedido;
		
		private System.DateTime _inicio_historico;
		
		private System.DateTime _fin_historico;
		
		private EntityRef<Rango_Color> _Rango_Color;
		
		private EntityRef<Color_Detalle> _Color_Detalle;

		#region Extensibility Method Definitions
		partial void Onid_historia_color_detalleChanging(int value);
		partial void Onid_historia_color_detalleChanged();
		partial void Onid_colorChanging(System.Nullable<int> value);
		partial void Onid_colorChanged();
		partial void Onid_rango_colorChanging(System.Nullable<int> value);
		partial void Onid_rango_colorChanged();
		partial void OnrangoChanging(System.Nullable<int> value);
		partial void OnrangoChanged();
		partial void OnnombreChanging(string value);
		partial void OnnombreChanged();
		partial void OndescripcionChanging(string value);
		partial void OndescripcionChanged();
		partial void OncolorChanging(string value);
		partial void OncolorChanged();
		partial void Onnombre_colorChanging(string value);
		partial void Onnombre_colorChanged();
		partial void Onlim_infChanging(System.Nullable<int> value);
		partial void Onlim_infChanged();
		partial void Onlim_supChanging(System.Nullable<int> value);
		partial void Onlim_supChanged();
		partial void OnexcedenteChanging(System.Nullable<int> value);
		partial void OnexcedenteChanged();
		partial void Onbit_excluidoChanging(System.Nullable<bool> value);
		partial void Onbit_excluidoChanged();
		partial void Onbit_excedidoChanging(System.Nullable<bool> value);
		partial void Onbit_excedidoChanged();
		partial void Oninicio_historicoChanging(System.DateTime value);
		partial void Oninicio_historicoChanged();
		partial void Onfin_historicoChanging(System.DateTime value);
		partial void Onfin_historicoChanged();
		#endregion


		public Historia_Color_Detalle()
		{
			this._Rango_Color = default(EntityRef<Rango_Color>);
			this._Color_Detalle = default(EntityRef<Color_Detalle>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_historia_color_detalle", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_historia_color_detalle
		{
			get
			{
				return this._id_historia_color_detalle;
			}
			set
			{
				if ((this._id_historia_color_detalle != value))
				{
					this.Onid_historia_color_detalleChanging(value);
					this.SendPropertyChanging();
					this._id_historia_color_detalle = value;
					this.SendPropertyChanged("id_historia_color_detalle");
					this.Onid_historia_color_detalleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_color", DbType="Int")]
		public System.Nullable<int> id_color
		{
			get
			{
				return this._id_color;
			}
			set
			{
				if ((this._id_color != value))
				{
					if (this._Color_Detalle.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_colorChanging(value);
					this.SendPropertyChanging();
					this._id_color = value;
					this.SendPropertyChanged("id_color");
					this.Onid_colorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_rango_color", DbType="Int")]
		public System.Nullable<int> id_rango_color
		{
			get
			{
				return this._id_rango_color;
			}
			set
			{
				if ((this._id_rango_color != value))
				{
					if (this._Rango_Color.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_rango_colorChanging(value);
					this.SendPropertyChanging();
					this._id_rango_color = value;
					this.SendPropertyChanged("id_rango_color");
					this.Onid_rango_colorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango", DbType="Int")]
		public System.Nullable<int> rango
		{
			get
			{
				return this._rango;
			}
			set
			{
				if ((this._rango != value))
				{
					this.OnrangoChanging(value);
					this.SendPropertyChanging();
					this._rango = value;
					this.SendPropertyChanged("rango");
					this.OnrangoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(50)")]
		public string nombre
		{
			get
			{
				return this._nombre;
			}
			set
			{
				if ((this._nombre != value))
				{
					this.OnnombreChanging(value);
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
					this.OnnombreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(50)")]
		public string descripcion
		{
			get
			{
				return this._descripcion;
			}
			set
			{
				if ((this._descripcion != value))
				{
					this.OndescripcionChanging(value);
					this.SendPropertyChanging();
					this._descripcion = value;
					this.SendPropertyChanged("descripcion");
					this.OndescripcionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_color", DbType="VarChar(6)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_color", DbType="VarChar(50)")]
		public string nombre_color
		{
			get
			{
				return this._nombre_color;
			}
			set
			{
				if ((this._nombre_color != value))
				{
					this.Onnombre_colorChanging(value);
					this.SendPropertyChanging();
					this._nombre_color = value;
					this.SendPropertyChanged("nombre_color");
					this.Onnombre_colorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lim_inf", DbType="Int")]
		public System.Nullable<int> lim_inf
		{
			get
			{
				return this._lim_inf;
			}
			set
			{
				if ((this._lim_inf != value))
				{
					this.Onlim_infChanging(value);
					this.SendPropertyChanging();
					this._lim_inf = value;
					this.SendPropertyChanged("lim_inf");
					this.Onlim_infChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lim_sup", DbType="Int")]
		public System.Nullable<int> lim_sup
		{
			get
			{
				return this._lim_sup;
			}
			set
			{
				if ((this._lim_sup != value))
				{
					this.Onlim_supChanging(value);
					this.SendPropertyChanging();
					this._lim_sup = value;
					this.SendPropertyChanged("lim_sup");
					this.Onlim_supChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_excedente", DbType="Int")]
		public System.Nullable<int> excedente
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_excluido", DbType="Bit")]
		public System.Nullable<bool> bit_excluido
		{
			get
			{
				return this._bit_excluido;
			}
			set
			{
				if ((this._bit_excluido != value))
				{
					this.Onbit_excluidoChanging(value);
					this.SendPropertyChanging();
					this._bit_excluido = value;
					this.SendPropertyChanged("bit_excluido");
					this.Onbit_excluidoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_excedido", DbType="Bit")]
		public System.Nullable<bool> bit_excedido
		{
			get
			{
				return this._bit_excedido;
			}
			set
			{
				if ((this._bit_excedido != value))
				{
					this.Onbit_excedidoChanging(value);
					this.SendPropertyChanging();
					this._bit_excedido = value;
					this.SendPropertyChanged("bit_excedido");
					this.Onbit_excedidoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inicio_historico", DbType="DateTime NOT NULL")]
		public System.DateTime inicio_historico
		{
			get
			{
				return this._inicio_historico;
			}
			set
			{
				if ((this._inicio_historico != value))
				{
					this.Oninicio_historicoChanging(value);
					this.SendPropertyChanging();
					this._inicio_historico = value;
					this.SendPropertyChanged("inicio_historico");
					this.Oninicio_historicoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fin_historico", DbType="DateTime NOT NULL")]
		public System.DateTime fin_historico
		{
			get
			{
				return this._fin_historico;
			}
			set
			{
				if ((this._fin_historico != value))
				{
					this.Onfin_historicoChanging(value);
					this.SendPropertyChanging();
					this._fin_historico = value;
					this.SendPropertyChanged("fin_historico");
					this.Onfin_historicoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rango_Color_Historia_Color_Detalle", Storage="_Rango_Color", ThisKey="id_rango_color", OtherKey="id_rango_color", IsForeignKey=true)]
		public Rango_Color Rango_Color
		{
			get
			{
				return this._Rango_Color.Entity;
			}
			set
			{
				Rango_Color previousValue = this._Rango_Color.Entity;
				if (((previousValue != value) 
							|| (this._Rango_Color.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Rango_Color.Entity = null;
						previousValue.Historia_Color_Detalle.Remove(this);
					}
					this._Rango_Color.Entity = value;
					if ((value != null))
					{
						value.Historia_Color_Detalle.Add(this);
						this._id_rango_color = value.id_rango_color;
					}
					else
					{
						this._id_rango_color = default(Nullable<int>);
					}
					this.SendPropertyChanged("Rango_Color");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Color_Detalle_Historia_Color_Detalle", Storage="_Color_Detalle", ThisKey="id_color", OtherKey="id_color", IsForeignKey=true)]
		public Color_Detalle Color_Detalle
		{
			get
			{
				return this._Color_Detalle.Entity;
			}
			set
			{
				Color_Detalle previousValue = this._Color_Detalle.Entity;
				if (((previousValue != value) 
							|| (this._Color_Detalle.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Color_Detalle.Entity = null;
						previousValue.Historia_Color_Detalle.Remove(this);
					}
					this._Color_Detalle.Entity = value;
					if ((value != null))
					{
						value.Historia_Color_Detalle.Add(this);
						this._id_color = value.id_color;
					}
					else
					{
						this._id_color = default(Nullable<int>);
					}
					this.SendPropertyChanged("Color_Detalle");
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
