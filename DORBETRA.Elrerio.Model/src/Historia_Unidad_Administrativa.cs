/*
 * LINQ to SQL maps each instance to one row of ElrerioUser.Historia_Unidad_Administrativa, storing
 * each column in the private field named by its Storage setting. Every column setter first
 * compares the new value with the stored one and does nothing when they are equal. Otherwise it
 * raises PropertyChanging, writes the field and then raises PropertyChanged with the property's
 * name, which is how a tracking DataContext learns the entity was modified. The class has no
 * associations, so parent and person ids are plain values that load or check no other rows.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;
using System;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Historia_Unidad_Administrativa")]
	public class Historia_Unidad_Administrativa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single static args object with an empty property name is reused for every
		/// PropertyChanging call, so raising it allocates nothing, but listeners cannot tell from
		/// it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_historia_unidad_adm;
		
		private int _id_unidad_adm;
		
		private int _id_empresa;
		
		private string _nombre;
		
		private System.Nullable<int> _prioridad_jerarquica;
		
		private System.Nullable<int> _id_unidad_adm_padre;
		
		private System.Nullable<int> _id_persona_crea;
		
		private System.Nullable<System.DateTime> _fecha_creacion;
		
		private System.Nullable<int> _id_persona_modifica;
		
		private System.Nullable<System.DateTime> _fecha_modificacion;
		
		private System.Nullable<bool> _bit_Generico;
		
		private System.Nullable<bool> _bit_activa;
		
		private System.DateTime _inicio_historico;
		
		private System.DateTime _fin_historico;
		
		public Historia_Unidad_Administrativa()
		{
		}
		
		/// <summary>
		/// The key is an identity column filled by the database; AutoSync.OnInsert copies the
		/// generated value back into _id_historia_unidad_adm after an insert, so a new instance
		/// holds 0 until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_historia_unidad_adm", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_historia_unidad_adm
		{
			get
			{
				return this._id_historia_unidad_adm;
			}
			set
			{
				// Because of this equality guard, assigning the current value raises no events and
				// does not mark the entity as modified.
				if ((this._id_historia_unidad_adm != value))
				{
					// Changing is raised before the field is written so a tracking context can
					// capture the original value first; writing before notifying would leave it
					// seeing only the new value.
					this.SendPropertyChanging();
					this._id_historia_unidad_adm = value;
					this.SendPropertyChanged("id_historia_unidad_adm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_unidad_adm", DbType="Int NOT NULL")]
		public int id_unidad_adm
		{
			get
			{
				return this._id_unidad_adm;
			}
			set
			{
				if ((this._id_unidad_adm != value))
				{
					this.SendPropertyChanging();
					this._id_unidad_adm = value;
					this.SendPropertyChanged("id_unidad_adm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int NOT NULL")]
		public int id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				if ((this._id_empresa != value))
				{
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
				}
			}
		}
		
		/// <summary>
		/// VarChar(50) without NOT NULL, so null is accepted; the setter does no length check, and
		/// a longer string goes to the database as is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(50)")]
		public string nombre
		{
			get
			{
				return this._nombre;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string held in a
				// different object is a no-op.
				if ((this._nombre != value))
				{
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prioridad_jerarquica", DbType="Int")]
		public System.Nullable<int> prioridad_jerarquica
		{
			get
			{
				return this._prioridad_jerarquica;
			}
			set
			{
				// Nullable comparison treats null and null as equal (no events), while null and 5
				// are unequal and do raise them.
				if ((this._prioridad_jerarquica != value))
				{
					this.SendPropertyChanging();
					this._prioridad_jerarquica = value;
					this.SendPropertyChanged("prioridad_jerarquica");
				}
			}
		}
		
		/// <summary>
		/// Only the parent's id is stored; there is no association property, so setting it neither
		/// loads nor validates a parent row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_unidad_adm_padre", DbType="Int")]
		public System.Nullable<int> id_unidad_adm_padre
		{
			get
			{
				return this._id_unidad_adm_padre;
			}
			set
			{
				if ((this._id_unidad_adm_padre != value))
				{
					this.SendPropertyChanging();
					this._id_unidad_adm_padre = value;
					this.SendPropertyChanged("id_unidad_adm_padre");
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
					this.SendPropertyChanging();
					this._id_persona_crea = value;
					this.SendPropertyChanged("id_persona_crea");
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
					this.SendPropertyChanging();
					this._fecha_creacion = value;
					this.SendPropertyChanged("fecha_creacion");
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
					this.SendPropertyChanging();
					this._id_persona_modifica = value;
					this.SendPropertyChanged("id_persona_modifica");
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
					this.SendPropertyChanging();
					this._fecha_modificacion = value;
					this.SendPropertyChanged("fecha_modificacion");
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
					this.SendPropertyChanging();
					this._bit_Generico = value;
					this.SendPropertyChanged("bit_Generico");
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
		
		/// <summary>
		/// Both history bounds are NOT NULL DateTime values, so a new instance left unset holds
		/// DateTime.MinValue, which is below the range of a SQL Server datetime column (starting in
		/// 1753).
		/// </summary>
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
					this.SendPropertyChanging();
					this._inicio_historico = value;
					this.SendPropertyChanged("inicio_historico");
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
					this.SendPropertyChanging();
					this._fin_historico = value;
					this.SendPropertyChanged("fin_historico");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check skips raising the event when nothing has subscribed; the method is
		/// virtual so a subclass can intercept every change notice.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, a new args object is built per call so it can carry the
		/// property's name.
		/// </summary>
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
