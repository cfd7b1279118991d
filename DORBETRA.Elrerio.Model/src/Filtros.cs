/*
 * Holds one saved filter that belongs to a Persona: an identity key, the owner's key, a name of up
 * to 50 characters, a text of up to 200, a flag and a registration time. Each column setter does
 * nothing when the value is equal. The Persona property keeps three things in step: the reference,
 * that person's Filtros collection and the raw id_persona key. For that reason id_persona can only
 * be written directly while no Persona is loaded or assigned.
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

	/// <summary>
	/// Maps one row of ElrerioUser.Filtros. Every setter raises PropertyChanging before the write
	/// and PropertyChanged after it, so the data context can record the old value and save the
	/// edit.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Filtros")]
	public class Filtros : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name is reused for every PropertyChanging
		/// raise, so writes allocate nothing here and listeners are not told which property
		/// changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_filtro;
		
		private int _id_persona;
		
		private string _nombre_filtro;
		
		private string _texto;
		
		private bool _bit_puesto;
		
		private System.DateTime _fecha_registro;
		
		private EntityRef<Persona> _Persona;

		public Filtros()
		{
			this._Persona = default(EntityRef<Persona>);
		}
		
		/// <summary>
		/// The database generates this key, and AutoSync.OnInsert copies it back after an insert,
		/// so a new unsaved instance still holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_filtro", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_filtro
		{
			get
			{
				return this._id_filtro;
			}
			set
			{
				if ((this._id_filtro != value))
				{
					this.SendPropertyChanging();
					this._id_filtro = value;
					this.SendPropertyChanged("id_filtro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona", DbType="Int NOT NULL")]
		public int id_persona
		{
			get
			{
				return this._id_persona;
			}
			set
			{
				if ((this._id_persona != value))
				{
					// Once a Persona is loaded or assigned, changing the raw key would leave it
					// out of step with the reference, so this throws; change the Persona property
					// instead.
					if (this._Persona.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_persona = value;
					this.SendPropertyChanged("id_persona");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre_filtro", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string nombre_filtro
		{
			get
			{
				return this._nombre_filtro;
			}
			set
			{
				if ((this._nombre_filtro != value))
				{
					this.SendPropertyChanging();
					this._nombre_filtro = value;
					this.SendPropertyChanged("nombre_filtro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_texto", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string texto
		{
			get
			{
				return this._texto;
			}
			set
			{
				if ((this._texto != value))
				{
					this.SendPropertyChanging();
					this._texto = value;
					this.SendPropertyChanged("texto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_puesto", DbType="Bit NOT NULL")]
		public bool bit_puesto
		{
			get
			{
				return this._bit_puesto;
			}
			set
			{
				if ((this._bit_puesto != value))
				{
					this.SendPropertyChanging();
					this._bit_puesto = value;
					this.SendPropertyChanged("bit_puesto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_registro", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_registro
		{
			get
			{
				return this._fecha_registro;
			}
			set
			{
				if ((this._fecha_registro != value))
				{
					this.SendPropertyChanging();
					this._fecha_registro = value;
					this.SendPropertyChanged("fecha_registro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Filtros", Storage="_Persona", ThisKey="id_persona", OtherKey="id_persona", IsForeignKey=true)]
		public Persona Persona
		{
			get
			{
				return this._Persona.Entity;
			}
			set
			{
				Persona previousValue = this._Persona.Entity;
				// Proceeds when the entity differs, or when the reference was never loaded or
				// assigned, so even assigning null to a fresh instance marks the reference
				// assigned and zeroes the key.
				if (((previousValue != value) 
							|| (this._Persona.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The old reference is cleared before this leaves the old owner's collection,
					// and the new one is set before this joins the new collection, so a call back
					// into this setter with the same value finds nothing to change.
					if ((previousValue != null))
					{
						this._Persona.Entity = null;
						previousValue.Filtros.Remove(this);
					}
					this._Persona.Entity = value;
					if ((value != null))
					{
						value.Filtros.Add(this);
						// Writes the field, not the property, because the property's check would
						// now throw. For example, moving from a person with id_persona 5 to one
						// with 9 leaves the key at 9, and assigning null leaves 0.
						this._id_persona = value.id_persona;
					}
					else
					{
						this._id_persona = default(int);
					}
					this.SendPropertyChanged("Persona");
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
