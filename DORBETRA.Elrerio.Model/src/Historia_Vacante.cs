/*
 * LINQ to SQL maps each instance to one row of ElrerioUser.Historia_Vacante, with plain columns
 * plus three foreign keys (id_estatus, id_vacante, id_puesto) that each have a matching
 * association property backed by an EntityRef. A raw key setter refuses to change once its
 * EntityRef has been loaded or assigned, so after that the key can only move by assigning the
 * related object. The association setters keep both ends consistent: they take this row out of the
 * old parent's Historia_Vacante collection, add it to the new parent's, and copy that parent's key
 * into the field. Every change goes through SendPropertyChanging before and SendPropertyChanged
 * after, as in the other entities.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Historia_Vacante")]
	public class Historia_Vacante : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_historia_vacante;
		
		private int _id_vacante;
		
		private System.Nullable<int> _id_puesto;
		
		private int _id_estatus;
		
		private System.Nullable<int> _id_responsable;
		
		private System.Nullable<int> _id_jefe_vacante;
		
		private System.DateTime _fecha_activacion;
		
		private System.Nullable<System.DateTime> _fecha_meta;
		
		private string _observacion;
		
		private bool _fast_tracking;
		
		private System.DateTime _inicio_historico;
		
		private System.Nullable<System.DateTime> _fin_historico;
		
		/// <summary>
		/// Each EntityRef holds the related object and records through HasLoadedOrAssignedValue
		/// whether it has been loaded or explicitly assigned, which the key setters and association
		/// setters both consult.
		/// </summary>
		private EntityRef<Estatus_Vacante> _Estatus_Vacante;
		
		private EntityRef<Vacante> _Vacante;
		
		private EntityRef<Puesto> _Puesto;
		
		public Historia_Vacante()
		{
			// These assignments give the same empty EntityRef the fields would hold anyway;
			// nothing is loaded or assigned at construction.
			this._Estatus_Vacante = default(EntityRef<Estatus_Vacante>);
			this._Vacante = default(EntityRef<Vacante>);
			this._Puesto = default(EntityRef<Puesto>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_historia_vacante", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_historia_vacante
		{
			get
			{
				return this._id_historia_vacante;
			}
			set
			{
				if ((this._id_historia_vacante != value))
				{
					this.SendPropertyChanging();
					this._id_historia_vacante = value;
					this.SendPropertyChanged("id_historia_vacante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_vacante", DbType="Int NOT NULL")]
		public int id_vacante
		{
			get
			{
				return this._id_vacante;
			}
			set
			{
				if ((this._id_vacante != value))
				{
					// Changing the raw key after Vacante is loaded or assigned would leave the key
					// and the object pointing at different rows, so it throws; assigning the same
					// key skips this check because of the guard above.
					if (this._Vacante.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_vacante = value;
					this.SendPropertyChanged("id_vacante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_puesto", DbType="Int")]
		public System.Nullable<int> id_puesto
		{
			get
			{
				return this._id_puesto;
			}
			set
			{
				if ((this._id_puesto != value))
				{
					// Same rule for Puesto; because id_puesto is nullable, a null key means no
					// related Puesto.
					if (this._Puesto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_puesto = value;
					this.SendPropertyChanged("id_puesto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estatus", DbType="Int NOT NULL")]
		public int id_estatus
		{
			get
			{
				return this._id_estatus;
			}
			set
			{
				if ((this._id_estatus != value))
				{
					if (this._Estatus_Vacante.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_estatus = value;
					this.SendPropertyChanged("id_estatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_responsable", DbType="Int")]
		public System.Nullable<int> id_responsable
		{
			get
			{
				return this._id_responsable;
			}
			set
			{
				if ((this._id_responsable != value))
				{
					this.SendPropertyChanging();
					this._id_responsable = value;
					this.SendPropertyChanged("id_responsable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_jefe_vacante", DbType="Int")]
		public System.Nullable<int> id_jefe_vacante
		{
			get
			{
				return this._id_jefe_vacante;
			}
			set
			{
				if ((this._id_jefe_vacante != value))
				{
					this.SendPropertyChanging();
					this._id_jefe_vacante = value;
					this.SendPropertyChanged("id_jefe_vacante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_activacion", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_activacion
		{
			get
			{
				return this._fecha_activacion;
			}
			set
			{
				if ((this._fecha_activacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_activacion = value;
					this.SendPropertyChanged("fecha_activacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_meta", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_meta
		{
			get
			{
				return this._fecha_meta;
			}
			set
			{
				if ((this._fecha_meta != value))
				{
					this.SendPropertyChanging();
					this._fecha_meta = value;
					this.SendPropertyChanged("fecha_meta");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_observacion", DbType="VarChar(200)")]
		public string observacion
		{
			get
			{
				return this._observacion;
			}
			set
			{
				if ((this._observacion != value))
				{
					this.SendPropertyChanging();
					this._observacion = value;
					this.SendPropertyChanged("observacion");
				}
			}
		}
		
		/// <summary>
		/// A non-nullable bool mapped to Bit NOT NULL, so an unset instance stores false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fast_tracking", DbType="Bit NOT NULL")]
		public bool fast_tracking
		{
			get
			{
				return this._fast_tracking;
			}
			set
			{
				if ((this._fast_tracking != value))
				{
					this.SendPropertyChanging();
					this._fast_tracking = value;
					this.SendPropertyChanged("fast_tracking");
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
					this.SendPropertyChanging();
					this._inicio_historico = value;
					this.SendPropertyChanged("inicio_historico");
				}
			}
		}
		
		/// <summary>
		/// Nullable here, so the end of the history period may stay null; null assigned over null
		/// raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fin_historico", DbType="DateTime")]
		public System.Nullable<System.DateTime> fin_historico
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
		
		/// <summary>
		/// ThisKey id_estatus is matched to id_estatus on Estatus_Vacante, and IsForeignKey marks
		/// this class as the side holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estatus_Vacante_Historia_Vacante", Storage="_Estatus_Vacante", ThisKey="id_estatus", OtherKey="id_estatus", IsForeignKey=true)]
		public Estatus_Vacante Estatus_Vacante
		{
			get
			{
				return this._Estatus_Vacante.Entity;
			}
			set
			{
				Estatus_Vacante previousValue = this._Estatus_Vacante.Entity;
				// The second condition lets the first assignment run even when the value equals
				// the current one (for example null on a fresh instance), so the reference becomes
				// assigned and the key is set.
				if (((previousValue != value) 
							|| (this._Estatus_Vacante.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is touched,
						// so any call back into this setter with null finds nothing to change and
						// the two sides cannot keep re-triggering each other.
						this._Estatus_Vacante.Entity = null;
						previousValue.Historia_Vacante.Remove(this);
					}
					this._Estatus_Vacante.Entity = value;
					if ((value != null))
					{
						// This row is added to the new parent's collection only after the
						// reference already holds value, so a call back into this setter with the
						// same parent is a no-op.
						value.Historia_Vacante.Add(this);
						// The key is written to the field directly, not through id_estatus, whose
						// setter would now throw; for example a parent with id_estatus 3 leaves
						// _id_estatus as 3.
						this._id_estatus = value.id_estatus;
					}
					else
					{
						// Clearing the association resets the key to 0, since this non-nullable
						// int has no null.
						this._id_estatus = default(int);
					}
					this.SendPropertyChanged("Estatus_Vacante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vacante_Historia_Vacante", Storage="_Vacante", ThisKey="id_vacante", OtherKey="id_vacante", IsForeignKey=true)]
		public Vacante Vacante
		{
			get
			{
				return this._Vacante.Entity;
			}
			set
			{
				Vacante previousValue = this._Vacante.Entity;
				if (((previousValue != value) 
							|| (this._Vacante.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Vacante.Entity = null;
						previousValue.Historia_Vacante.Remove(this);
					}
					this._Vacante.Entity = value;
					if ((value != null))
					{
						value.Historia_Vacante.Add(this);
						// As with the status, the key follows the assigned Vacante and bypasses
						// the throwing key setter.
						this._id_vacante = value.id_vacante;
					}
					else
					{
						this._id_vacante = default(int);
					}
					this.SendPropertyChanged("Vacante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Puesto_Historia_Vacante", Storage="_Puesto", ThisKey="id_puesto", OtherKey="id_puesto", IsForeignKey=true)]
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
						previousValue.Historia_Vacante.Remove(this);
					}
					this._Puesto.Entity = value;
					if ((value != null))
					{
						value.Historia_Vacante.Add(this);
						this._id_puesto = value.id_puesto;
					}
					else
					{
						// default(Nullable<int>) is null, so removing the Puesto leaves no key
						// rather than 0, matching the nullable column.
						this._id_puesto = default(Nullable<int>);
					}
					this.SendPropertyChanged("Puesto");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The shared static args object means the changing event never names the property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// PropertyChanged names the association or column that changed, such as "Puesto" or
		/// "id_puesto".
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
