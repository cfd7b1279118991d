/*
 * Maps one row of a table that has a database-generated identity key and a nullable link to a
 * Baremo. The row holds four nullable integer columns: puntuacion_inf, puntuacion_sup, percentil
 * and id_var_psicometrica. Assigning Baremo moves the row between parents' Baremo_puntuacion
 * collections and copies the parent's id_baremo into the row; clearing it sets the column to null
 * rather than 0. Every setter compares with the lifted nullable inequality, so writing null over
 * null, or 5 over 5, raises no events.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PyxoomUser.Baremo_puntuacion")]
	public class Baremo_puntuacion : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_baremo_puntuacion;
		
		private System.Nullable<int> _id_baremo;
		
		private System.Nullable<int> _puntuacion_inf;
		
		private System.Nullable<int> _puntuacion_sup;
		
		private System.Nullable<int> _percentil;
		
		private System.Nullable<int> _id_var_psicometrica;
		
		private EntityRef<Baremo> _Baremo;
		
		public Baremo_puntuacion()
		{
			this._Baremo = default(EntityRef<Baremo>);
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns this value on insert and
		/// it is read back into the object then, replacing any value set here beforehand.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_baremo_puntuacion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_baremo_puntuacion
		{
			get
			{
				return this._id_baremo_puntuacion;
			}
			set
			{
				if ((this._id_baremo_puntuacion != value))
				{
					this.SendPropertyChanging();
					this._id_baremo_puntuacion = value;
					this.SendPropertyChanged("id_baremo_puntuacion");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a row may exist with no Baremo at all; while a Baremo reference is loaded
		/// or assigned, changing this number directly throws.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_baremo", DbType="Int")]
		public System.Nullable<int> id_baremo
		{
			get
			{
				return this._id_baremo;
			}
			set
			{
				if ((this._id_baremo != value))
				{
					if (this._Baremo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_baremo = value;
					this.SendPropertyChanged("id_baremo");
				}
			}
		}
		
		/// <summary>
		/// The two bounds are stored independently; nothing here requires puntuacion_inf to be at
		/// most puntuacion_sup, or either of them to be set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_puntuacion_inf", DbType="Int")]
		public System.Nullable<int> puntuacion_inf
		{
			get
			{
				return this._puntuacion_inf;
			}
			set
			{
				if ((this._puntuacion_inf != value))
				{
					this.SendPropertyChanging();
					this._puntuacion_inf = value;
					this.SendPropertyChanged("puntuacion_inf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_puntuacion_sup", DbType="Int")]
		public System.Nullable<int> puntuacion_sup
		{
			get
			{
				return this._puntuacion_sup;
			}
			set
			{
				if ((this._puntuacion_sup != value))
				{
					this.SendPropertyChanging();
					this._puntuacion_sup = value;
					this.SendPropertyChanged("puntuacion_sup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_percentil", DbType="Int")]
		public System.Nullable<int> percentil
		{
			get
			{
				return this._percentil;
			}
			set
			{
				if ((this._percentil != value))
				{
					this.SendPropertyChanging();
					this._percentil = value;
					this.SendPropertyChanged("percentil");
				}
			}
		}
		
		/// <summary>
		/// A plain column with no association in this class, so nothing here checks it against
		/// another entity or keeps it in step with one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int")]
		public System.Nullable<int> id_var_psicometrica
		{
			get
			{
				return this._id_var_psicometrica;
			}
			set
			{
				if ((this._id_var_psicometrica != value))
				{
					this.SendPropertyChanging();
					this._id_var_psicometrica = value;
					this.SendPropertyChanged("id_var_psicometrica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Baremo_Baremo_puntuacion", Storage="_Baremo", ThisKey="id_baremo", OtherKey="id_baremo", IsForeignKey=true)]
		public Baremo Baremo
		{
			get
			{
				return this._Baremo.Entity;
			}
			set
			{
				Baremo previousValue = this._Baremo.Entity;
				// Runs on a real change or on the first assignment, even when null is assigned to
				// an unloaded reference.
				if (((previousValue != value) 
							|| (this._Baremo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Baremo.Entity = null;
						// The reference is cleared before Remove, so a call back into this setter
						// from the collection finds null already stored and stops.
						previousValue.Baremo_puntuacion.Remove(this);
					}
					this._Baremo.Entity = value;
					if ((value != null))
					{
						value.Baremo_puntuacion.Add(this);
						this._id_baremo = value.id_baremo;
					}
					else
					{
						// Unlike the int keys in the other mapped rows, the column becomes null
						// here, not 0; a Baremo with id_baremo 9 would instead set it to 9.
						this._id_baremo = default(Nullable<int>);
					}
					this.SendPropertyChanged("Baremo");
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
