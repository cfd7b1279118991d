/*
 * Maps one row of the ElrerioUser.Examen_Seccion_Contestada table to an object that LINQ to SQL
 * can track for changes. Each column setter ignores a value equal to the current one. Otherwise it
 * calls the partial Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged, and then calls the Changed hook. Two foreign-key references are held in
 * EntityRef fields, and their setters keep both sides in step. They move this object between the
 * parents' Examen_Seccion_Contestada collections and copy the parent's key into the raw key field.
 * Once a reference is loaded or assigned, its key can only change through that reference.
 */
namespace DORBETRA.Elrerio.Model
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Examen_Seccion_Contestada")]
	public partial class Examen_Seccion_Contestada : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise, so handlers cannot tell from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_examen_seccion_contestada;
		
		private long _id_examen_persona;
		
		private int _id_seccion_cuestionario;
		
		private int _id_prueba;
		
		private int _tiempo_utilizado_segundos;
		
		/// <summary>
		/// Its HasLoadedOrAssignedValue flag is what makes the id_examen_persona setter throw.
		/// </summary>
		private EntityRef<Examen_persona> _Examen_persona;

        private EntityRef<Seccion_Cuestionario> _Seccion_Cuestionario;

		#region Extensibility Method Definitions
		partial void Onid_examen_seccion_contestadaChanging(long value);
		partial void Onid_examen_seccion_contestadaChanged();
		partial void Onid_examen_personaChanging(long value);
		partial void Onid_examen_personaChanged();
		partial void Onid_seccion_cuestionarioChanging(int value);
		partial void Onid_seccion_cuestionarioChanged();
		partial void Onid_pruebaChanging(int value);
		partial void Onid_pruebaChanged();
		partial void Ontiempo_utilizado_segundosChanging(int value);
		partial void Ontiempo_utilizado_segundosChanged();
		#endregion
		
		/// <summary>
		/// Starting both references at their default leaves them unloaded and unassigned, so the
		/// key setters accept raw values until a parent is loaded or assigned.
		/// </summary>
		public Examen_Seccion_Contestada()
		{
			this._Examen_persona = default(EntityRef<Examen_persona>);
			this._Seccion_Cuestionario = default(EntityRef<Seccion_Cuestionario>);
		}
		
		/// <summary>
		/// The database generates this identity value, and AutoSync.OnInsert reads it back after
		/// insert, so a value set here before inserting is replaced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_examen_seccion_contestada", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long id_examen_seccion_contestada
		{
			get
			{
				return this._id_examen_seccion_contestada;
			}
			set
			{
				// An equal value raises no events and calls no hooks, which avoids marking the
				// object as changed for nothing.
				if ((this._id_examen_seccion_contestada != value))
				{
					this.Onid_examen_seccion_contestadaChanging(value);
					this.SendPropertyChanging();
					this._id_examen_seccion_contestada = value;
					this.SendPropertyChanged("id_examen_seccion_contestada");
					this.Onid_examen_seccion_contestadaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_examen_persona", DbType="BigInt NOT NULL")]
		public long id_examen_persona
		{
			get
			{
				return this._id_examen_persona;
			}
			set
			{
				if ((this._id_examen_persona != value))
				{
					// A loaded or assigned parent locks the key so that the key and Examen_persona
					// cannot disagree; to change the parent, assign Examen_persona instead.
					if (this._Examen_persona.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_examen_personaChanging(value);
					this.SendPropertyChanging();
					this._id_examen_persona = value;
					this.SendPropertyChanged("id_examen_persona");
					this.Onid_examen_personaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_seccion_cuestionario", DbType="Int NOT NULL")]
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
					// This follows the same lock as id_examen_persona, tied here to the
					// Seccion_Cuestionario reference.
					if (this._Seccion_Cuestionario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_seccion_cuestionarioChanging(value);
					this.SendPropertyChanging();
					this._id_seccion_cuestionario = value;
					this.SendPropertyChanged("id_seccion_cuestionario");
					this.Onid_seccion_cuestionarioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prueba", DbType="Int NOT NULL")]
		public int id_prueba
		{
			get
			{
				return this._id_prueba;
			}
			set
			{
				// id_prueba has no reference in this class, so nothing locks it.
				if ((this._id_prueba != value))
				{
					this.Onid_pruebaChanging(value);
					this.SendPropertyChanging();
					this._id_prueba = value;
					this.SendPropertyChanged("id_prueba");
					this.Onid_pruebaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tiempo_utilizado_segundos", DbType="Int NOT NULL")]
		public int tiempo_utilizado_segundos
		{
			get
			{
				return this._tiempo_utilizado_segundos;
			}
			set
			{
				if ((this._tiempo_utilizado_segundos != value))
				{
					this.Ontiempo_utilizado_segundosChanging(value);
					this.SendPropertyChanging();
					this._tiempo_utilizado_segundos = value;
					this.SendPropertyChanged("tiempo_utilizado_segundos");
					this.Ontiempo_utilizado_segundosChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Examen_persona_Examen_Seccion_Contestada", Storage="_Examen_persona", ThisKey="id_examen_persona", OtherKey="id_examen_persona", IsForeignKey=true)]
		public Examen_persona Examen_persona
		{
			get
			{
				return this._Examen_persona.Entity;
			}
			set
			{
				Examen_persona previousValue = this._Examen_persona.Entity;
				// The second condition lets an assignment proceed even when the value matches, as
				// long as the reference was never loaded or assigned. For example, assigning null
				// to a new object still marks the reference as assigned and sets the key to 0.
				if (((previousValue != value) 
							|| (this._Examen_persona.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before the removal so that any re-entry into this
						// setter with null finds the reference already cleared and changes
						// nothing.
						this._Examen_persona.Entity = null;
						previousValue.Examen_Seccion_Contestada.Remove(this);
					}
					this._Examen_persona.Entity = value;
					if ((value != null))
					{
						value.Examen_Seccion_Contestada.Add(this);
						// The backing field is written directly because the key setter would now
						// throw. No change events for id_examen_persona are raised. For example, a
						// parent whose id_examen_persona is 42 sets this key to 42.
						this._id_examen_persona = value.id_examen_persona;
					}
					else
					{
						// With no parent assigned, the key falls back to 0.
						this._id_examen_persona = default(long);
					}
					this.SendPropertyChanged("Examen_persona");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Seccion_Cuestionario_Examen_Seccion_Contestada", Storage="_Seccion_Cuestionario", ThisKey="id_seccion_cuestionario", OtherKey="id_seccion_cuestionario", IsForeignKey=true)]
		public Seccion_Cuestionario Seccion_Cuestionario
		{
			get
			{
				return this._Seccion_Cuestionario.Entity;
			}
			set
			{
				Seccion_Cuestionario previousValue = this._Seccion_Cuestionario.Entity;
				// This works like the Examen_persona setter, copying the parent's
				// id_seccion_cuestionario into the backing field, or 0 when the value is null.
				if (((previousValue != value) 
							|| (this._Seccion_Cuestionario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Seccion_Cuestionario.Entity = null;
						previousValue.Examen_Seccion_Contestada.Remove(this);
					}
					this._Seccion_Cuestionario.Entity = value;
					if ((value != null))
					{
						value.Examen_Seccion_Contestada.Add(this);
						this._id_seccion_cuestionario = value.id_seccion_cuestionario;
					}
					else
					{
						this._id_seccion_cuestionario = default(int);
					}
					this.SendPropertyChanged("Seccion_Cuestionario");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This runs before each change, and only the shared empty-name arguments are sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call builds new arguments that carry the property name, and it does nothing when no
		/// handler is subscribed.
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
