/*
 * Maps one row of ElrerioUser.Interpretaciones_Valores for LINQ to SQL as a flat record: a key
 * id_interpretacion, three nullable integers id_var1 to id_var3 and a nullable id_texto. No
 * association is mapped, so these numbers are stored as they are. No parent objects or collections
 * are kept in step, and nothing checks that the numbers refer to anything. Each setter runs its
 * partial Changing hook, raises PropertyChanging, writes the field, raises PropertyChanged and
 * runs its Changed hook, in that order.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Interpretaciones_Valores")]
	public partial class Interpretaciones_Valores : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by all instances; its empty property name means PropertyChanging does not say
		/// which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_interpretacion;
		
		private System.Nullable<int> _id_var1;
		
		private System.Nullable<int> _id_var2;
		
		private System.Nullable<int> _id_var3;
		
		private System.Nullable<int> _id_texto;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_interpretacionChanging(int value);
		partial void Onid_interpretacionChanged();
		partial void Onid_var1Changing(System.Nullable<int> value);
		partial void Onid_var1Changed();
		partial void Onid_var2Changing(System.Nullable<int> value);
		partial void Onid_var2Changed();
		partial void Onid_var3Changing(System.Nullable<int> value);
		partial void Onid_var3Changed();
		partial void Onid_textoChanging(System.Nullable<int> value);
		partial void Onid_textoChanged();
		#endregion
		
		/// <summary>
		/// With no EntityRef fields, construction only runs the OnCreated hook, which does nothing
		/// unless another part of the partial class implements it.
		/// </summary>
		public Interpretaciones_Valores()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Not marked IsDbGenerated, so a new object is inserted with key 0 unless one is assigned
		/// first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_interpretacion", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_interpretacion
		{
			get
			{
				return this._id_interpretacion;
			}
			set
			{
				if ((this._id_interpretacion != value))
				{
					this.Onid_interpretacionChanging(value);
					this.SendPropertyChanging();
					this._id_interpretacion = value;
					this.SendPropertyChanged("id_interpretacion");
					this.Onid_interpretacionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var1", DbType="Int")]
		public System.Nullable<int> id_var1
		{
			get
			{
				return this._id_var1;
			}
			set
			{
				// Lifted comparison on int?: setting null when already null, or 2 when already 2,
				// raises no events.
				if ((this._id_var1 != value))
				{
					this.Onid_var1Changing(value);
					this.SendPropertyChanging();
					this._id_var1 = value;
					this.SendPropertyChanged("id_var1");
					this.Onid_var1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var2", DbType="Int")]
		public System.Nullable<int> id_var2
		{
			get
			{
				return this._id_var2;
			}
			set
			{
				if ((this._id_var2 != value))
				{
					this.Onid_var2Changing(value);
					this.SendPropertyChanging();
					this._id_var2 = value;
					this.SendPropertyChanged("id_var2");
					this.Onid_var2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var3", DbType="Int")]
		public System.Nullable<int> id_var3
		{
			get
			{
				return this._id_var3;
			}
			set
			{
				if ((this._id_var3 != value))
				{
					this.Onid_var3Changing(value);
					this.SendPropertyChanging();
					this._id_var3 = value;
					this.SendPropertyChanged("id_var3");
					this.Onid_var3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="Int")]
		public System.Nullable<int> id_texto
		{
			get
			{
				return this._id_texto;
			}
			set
			{
				if ((this._id_texto != value))
				{
					this.Onid_textoChanging(value);
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
					this.Onid_textoChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// Nothing is raised when no handler is attached; otherwise the shared empty-name args
			// go to every subscriber.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates fresh args per call so each PropertyChanged carries the name of the property
		/// that changed.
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
