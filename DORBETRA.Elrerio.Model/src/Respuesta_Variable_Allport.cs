/*
 * Maps one row of ElrerioUser.Respuesta_Variable_Allport, which links a Respuestas_prueba row to a
 * Var_Psicometricas row under a baremo id. The three ints together form the primary key. Scalar
 * setters use the same order: skip an equal value, run the hook, notify, store, notify, run the
 * hook. The two association setters keep the key fields and the parents'
 * Respuesta_Variable_Allport collections consistent. id_baremo has no reference object, so it can
 * always be set directly.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Respuesta_Variable_Allport")]
	public partial class Respuesta_Variable_Allport : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances, so PropertyChanging events never name the column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_respuestas_prueba;
		
		private int _id_var_psicometrica;

        /// <summary>
        /// Third part of the composite key; no EntityRef guards it.
        /// </summary>
        private int _id_baremo;
		
		private EntityRef<Respuestas_prueba> _Respuestas_prueba;
		
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
    #region Definiciones del método de extensibilidad
    partial void OnCreated();
    partial void Onid_respuestas_pruebaChanging(int value);
    partial void Onid_respuestas_pruebaChanged();
    partial void Onid_var_psicometricaChanging(int value);
    partial void Onid_var_psicometricaChanged();
    partial void Onid_baremoChanging(int value);
    partial void Onid_baremoChanged();
    #endregion

		/// <summary>
		/// Both references start unloaded, and OnCreated runs after them.
		/// </summary>
		public Respuesta_Variable_Allport()
		{
			this._Respuestas_prueba = default(EntityRef<Respuestas_prueba>);
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
			OnCreated();
		}
		
		/// <summary>
		/// Part of the composite key; a row is identified only by all three key values together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_respuestas_prueba", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_respuestas_prueba
		{
			get
			{
				return this._id_respuestas_prueba;
			}
			set
			{
				if ((this._id_respuestas_prueba != value))
				{
					// Once Respuestas_prueba is loaded or assigned, this key can change only
					// through that property. For example, after linking a parent with id 3,
					// setting 4 here throws.
					if (this._Respuestas_prueba.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_respuestas_pruebaChanging(value);
					this.SendPropertyChanging();
					this._id_respuestas_prueba = value;
					this.SendPropertyChanged("id_respuestas_prueba");
					this.Onid_respuestas_pruebaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_psicometrica
		{
			get
			{
				return this._id_var_psicometrica;
			}
			set
			{
				if ((this._id_var_psicometrica != value))
				{
					// Same guard, tied to Var_Psicometricas.
					if (this._Var_Psicometricas.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_var_psicometricaChanging(value);
					this.SendPropertyChanging();
					this._id_var_psicometrica = value;
					this.SendPropertyChanged("id_var_psicometrica");
					this.Onid_var_psicometricaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_baremo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_baremo
		{
			get
			{
				return this._id_baremo;
			}
			set
			{
				if ((this._id_baremo != value))
				{
					this.Onid_baremoChanging(value);
					this.SendPropertyChanging();
					this._id_baremo = value;
					this.SendPropertyChanged("id_baremo");
					this.Onid_baremoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Respuestas_prueba_Respuesta_Variable_Allport", Storage="_Respuestas_prueba", ThisKey="id_respuestas_prueba", OtherKey="id_respuestas_prueba", IsForeignKey=true)]
		public Respuestas_prueba Respuestas_prueba
		{
			get
			{
				return this._Respuestas_prueba.Entity;
			}
			set
			{
				Respuestas_prueba previousValue = this._Respuestas_prueba.Entity;
				// The body also runs when the value is unchanged but the reference was never
				// loaded or assigned, so a first assignment of null still marks it assigned.
				if (((previousValue != value) 
							|| (this._Respuestas_prueba.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before removing this row from the old parent's
						// collection makes any re-entrant set from that collection a no-op.
						this._Respuestas_prueba.Entity = null;
						previousValue.Respuesta_Variable_Allport.Remove(this);
					}
					this._Respuestas_prueba.Entity = value;
					if ((value != null))
					{
						value.Respuesta_Variable_Allport.Add(this);
						// The field is written directly, which bypasses the guard and raises no
						// id_respuestas_prueba event. For example, linking a parent whose
						// id_respuestas_prueba is 9 makes this key 9.
						this._id_respuestas_prueba = value.id_respuestas_prueba;
					}
					else
					{
						this._id_respuestas_prueba = default(int);
					}
					this.SendPropertyChanged("Respuestas_prueba");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Respuesta_Variable_Allport", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica", IsForeignKey=true)]
		public Var_Psicometricas Var_Psicometricas
		{
			get
			{
				return this._Var_Psicometricas.Entity;
			}
			set
			{
				Var_Psicometricas previousValue = this._Var_Psicometricas.Entity;
				if (((previousValue != value) 
							|| (this._Var_Psicometricas.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Var_Psicometricas.Entity = null;
						previousValue.Respuesta_Variable_Allport.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null))
					{
						value.Respuesta_Variable_Allport.Add(this);
						this._id_var_psicometrica = value.id_var_psicometrica;
					}
					else
					{
						// Detaching sets the key to 0, and the reference stays marked as assigned.
						this._id_var_psicometrica = default(int);
					}

					this.SendPropertyChanged("Var_Psicometricas");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called before every field change, including association changes, so listeners can
		/// capture old values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Association setters pass the association name here, not the key column's.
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
