namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Historia_Elemento_Unidad_Administrativa")]
	public partial class Historia_Elemento_Unidad_Administrativa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _historia_id_elemento_ua;
		
		private int _id_elemento_ua;
		
		private System.Nullable<int> _id_unidad_adm;
		
		private string _nombre;
		
		private System.Nullable<int> _id_elemento_ua_padre;
		
		private System.Nullable<int> _consecutivo;
		
		private System.Nullable<int> _id_persona_crea;
		
		private System.Nullable<System.DateTime> _fecha_creacion;
		
		private System.Nullable<int> _id_persona_modifica;
		
		private System.Nullable<System.DateTime> _fecha_modificacion;
		
		private System.Nullable<bool> _bit_Generico;
		
		private System.Nullable<bool> _bit_activa;
		
		private System.DateTime _inicio_historico;
		
		private System.DateTime _fin_historico;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onhistoria_id_elemento_uaChanging(int value);
		partial void Onhistoria_id_elemento_uaChanged();
		partial void Onid_elemento_uaChanging(int value);
		partial void Onid_elemento_uaChanged();
		partial void Onid_unidad_admChanging(System.Nullable<int> value);
		partial void Onid_unidad_admChanged();
		partial void OnnombreChanging(string value);
		partial void OnnombreChanged();
		partial void Onid_elemento_ua_padreChanging(System.Nullable<int> value);
		partial void Onid_elemento_ua_padreChanged();
		partial void OnconsecutivoChanging(System.Nullable<int> value);
		partial void OnconsecutivoChanged();
		partial void Onid_persona_creaChanging(System.Nullable<int> value);
		partial void Onid_persona_creaChanged();
		partial void Onfecha_creacionChanging(System.Nullable<System.DateTime> value);
		partial void Onfecha_creacionChanged();
		partial void Onid_persona_modificaChanging(System.Nullable<int> value);
		partial void Onid_persona_modificaChanged();
		partial void Onfecha_modificacionChanging(System.Nullable<System.DateTime> value);
		partial void Onfecha_modificacionChanged();
		partial void Onbit_GenericoChanging(System.Nullable<bool> value);
		partial void Onbit_GenericoChanged();
		partial void Onbit_activaChanging(System.Nullable<bool> value);
		partial void Onbit_activaChanged();
		partial void Oninicio_historicoChanging(System.DateTime value);
		partial void Oninicio_historicoChanged();
		partial void Onfin_historicoChanging(System.DateTime value);
		partial void Onfin_historicoChanged();
		#endregion


		public Historia_Elemento_Unidad_Administrativa()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_historia_id_elemento_ua", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int historia_id_elemento_ua
		{
			get
			{
				return this._historia_id_elemento_ua;
			}
			set
			{
				if ((this._historia_id_elemento_ua != value))
				{
					this.Onhistoria_id_elemento_uaChanging(value);
					this.SendPropertyChanging();
					this._historia_id_elemento_ua = value;
					this.SendPropertyChanged("historia_id_elemento_ua");
					this.Onhistoria_id_elemento_uaChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_elemento_ua", DbType="Int NOT NULL")]
		public int id_elemento_ua
		{
			get
			{
				return this._id_elemento_ua;
			}
			set
			{
				if ((this._id_elemento_ua != value))
				{
					this.Onid_elemento_uaChanging(value);
					this.SendPropertyChanging();
					this._id_elemento_ua = value;
					this.SendPropertyChanged("id_elemento_ua");
					this.Onid_elemento_uaChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_unidad_adm", DbType="Int")]
		public System.Nullable<int> id_unidad_adm
		{
			get
			{
				return this._id_unidad_adm;
			}
			set
			{
				if ((this._id_unidad_adm != value))
				{
					this.Onid_unidad_admChanging(value);
					this.SendPropertyChanging();
					this._id_unidad_adm = value;
					this.SendPropertyChanged("id_unidad_adm");
					this.Onid_unidad_admChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_elemento_ua_padre", DbType="Int")]
		public System.Nullable<int> id_elemento_ua_padre
		{
			get
			{
				return this._id_elemento_ua_padre;
			}
			set
			{
				if ((this._id_elemento_ua_padre != value))
				{
					this.Onid_elemento_ua_padreChanging(value);
					this.SendPropertyChanging();
					this._id_elemento_ua_padre = value;
					this.SendPropertyChanged("id_elemento_ua_padre");
					this.Onid_elemento_ua_padreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_consecutivo", DbType="Int")]
		public System.Nullable<int> consecutivo
		{
			get
			{
				return this._consecutivo;
			}
			set
			{
				if ((this._consecutivo != value))
				{
					this.OnconsecutivoChanging(value);
					this.SendPropertyChanging();
					this._consecutivo = value;
					this.SendPropertyChanged("consecutivo");
					this.OnconsecutivoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_crea", DbType="Int")]
		public System.Nullable<int> id_persona_crea
		{
			get
			{
				return this._id_persona_crea;
			}
			set
			{
				if ((this._id_persona_crea != value))
				{
					this.Onid_persona_creaChanging(value);
					this.SendPropertyChanging();
					this._id_persona_crea = value;
					this.SendPropertyChanged("id_persona_crea");
					this.Onid_persona_creaChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_creacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_creacion
		{
			get
			{
				return this._fecha_creacion;
			}
			set
			{
				if ((this._fecha_creacion != value))
				{
					this.Onfecha_creacionChanging(value);
					this.SendPropertyChanging();
					this._fecha_creacion = value;
					this.SendPropertyChanged("fecha_creacion");
					this.Onfecha_creacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_modifica", DbType="Int")]
		public System.Nullable<int> id_persona_modifica
		{
			get
			{
				return this._id_persona_modifica;
			}
			set
			{
				if ((this._id_persona_modifica != value))
				{
					this.Onid_persona_modificaChanging(value);
					this.SendPropertyChanging();
					this._id_persona_modifica = value;
					this.SendPropertyChanged("id_persona_modifica");
					this.Onid_persona_modificaChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_modificacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_modificacion
		{
			get
			{
				return this._fecha_modificacion;
			}
			set
			{
				if ((this._fecha_modificacion != value))
				{
					this.Onfecha_modificacionChanging(value);
					this.SendPropertyChanging();
					this._fecha_modificacion = value;
					this.SendPropertyChanged("fecha_modificacion");
					this.Onfecha_modificacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_Generico", DbType="Bit")]
		public System.Nullable<bool> bit_Generico
		{
			get
			{
				return this._bit_Generico;
			}
			set
			{
				if ((this._bit_Generico != value))
				{
					this.Onbit_GenericoChanging(value);
					this.SendPropertyChanging();
					this._bit_Generico = value;
					this.SendPropertyChanged("bit_Generico");
					this.Onbit_GenericoChanged();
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
					this.Onbit_activaChanging(value);
					this.SendPropertyChanging();
					this._bit_activa = value;
					this.SendPropertyChanged("bit_activa");
					this.Onbit_activaChanged();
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
