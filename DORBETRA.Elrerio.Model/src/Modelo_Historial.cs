/*
 * Maps one row of the ElrerioUser.Modelo_Historial table for LINQ to SQL: a database-generated
 * identity key plus four nullable columns, id_modelo, fecha, id_persona and bit_activar. None of
 * them is bound to an association, so id_modelo and id_persona are plain numbers that can be set
 * freely with no foreign-key lock. Each setter compares against the stored value and, only on a
 * real change, runs its Changing hook, raises PropertyChanging, writes, raises PropertyChanged
 * with the property's name and runs its Changed hook.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Modelo_Historial")]
	public partial class Modelo_Historial : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, empty-named args: PropertyChanging listeners learn that the row is changing, not
		/// which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_modelo_historial;
		
		private System.Nullable<int> _id_modelo;
		
		private System.Nullable<System.DateTime> _fecha;
		
		private System.Nullable<int> _id_persona;
		
		private System.Nullable<bool> _bit_activar;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_modelo_historialChanging(int value);
		partial void Onid_modelo_historialChanged();
		partial void Onid_modeloChanging(System.Nullable<int> value);
		partial void Onid_modeloChanged();
		partial void OnfechaChanging(System.Nullable<System.DateTime> value);
		partial void OnfechaChanged();
		partial void Onid_personaChanging(System.Nullable<int> value);
		partial void Onid_personaChanged();
		partial void Onbit_activarChanging(System.Nullable<bool> value);
		partial void Onbit_activarChanged();
		#endregion

		/// <summary>
		/// OnCreated is a partial hook; with no implementing declaration the call does nothing.
		/// </summary>
		public Modelo_Historial()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns this value on insert and
		/// LINQ to SQL reads it back into the object afterwards.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_modelo_historial", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_modelo_historial
		{
			get
			{
				return this._id_modelo_historial;
			}
			set
			{
				if ((this._id_modelo_historial != value))
				{
					this.Onid_modelo_historialChanging(value);
					this.SendPropertyChanging();
					this._id_modelo_historial = value;
					this.SendPropertyChanged("id_modelo_historial");
					this.Onid_modelo_historialChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_modelo", DbType="Int")]
		public System.Nullable<int> id_modelo
		{
			get
			{
				return this._id_modelo;
			}
			set
			{
				// The nullable comparison is lifted: null against null counts as equal and does
				// nothing, while null against 4, or 4 against null, counts as a change.
				if ((this._id_modelo != value))
				{
					this.Onid_modeloChanging(value);
					this.SendPropertyChanging();
					this._id_modelo = value;
					this.SendPropertyChanged("id_modelo");
					this.Onid_modeloChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha
		{
			get
			{
				return this._fecha;
			}
			set
			{
				if ((this._fecha != value))
				{
					this.OnfechaChanging(value);
					this.SendPropertyChanging();
					this._fecha = value;
					this.SendPropertyChanged("fecha");
					this.OnfechaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona", DbType="Int")]
		public System.Nullable<int> id_persona
		{
			get
			{
				return this._id_persona;
			}
			set
			{
				if ((this._id_persona != value))
				{
					this.Onid_personaChanging(value);
					this.SendPropertyChanging();
					this._id_persona = value;
					this.SendPropertyChanged("id_persona");
					this.Onid_personaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activar", DbType="Bit")]
		public System.Nullable<bool> bit_activar
		{
			get
			{
				return this._bit_activar;
			}
			set
			{
				if ((this._bit_activar != value))
				{
					this.Onbit_activarChanging(value);
					this.SendPropertyChanging();
					this._bit_activar = value;
					this.SendPropertyChanged("bit_activar");
					this.Onbit_activarChanged();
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
		
		/// <summary>
		/// Each change allocates fresh PropertyChangedEventArgs carrying the property name, unlike
		/// the shared changing args.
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
