/*
 * Maps one row of ElrerioUser.Consejos_Entrevista to a LINQ to SQL entity that holds two foreign
 * keys, each backed by an EntityRef to the parent object. The column setters follow the usual
 * order: the Changing hook, PropertyChanging, the write, PropertyChanged and the Changed hook. A
 * foreign-key id can no longer be changed once its parent reference has been loaded or assigned;
 * the setter throws instead, so the number and the reference cannot disagree. The reference
 * setters keep both sides in step. They take this object out of the old parent's
 * Consejos_Entrevista collection, add it to the new parent's collection and copy the parent's key
 * into the id field.
 */
namespace DORBETRA.Elrerio.Model
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;

	[Table(Name="ElrerioUser.Consejos_Entrevista")]
	public partial class Consejos_Entrevista : INotifyPropertyChanging, 
		INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = 
            new PropertyChangingEventArgs(String.Empty);

		private int _id_consejo_entrevista;

		private int _id_modelo;

		private int _id_tipo_consejo;
		
		private string _descripcion;
		
		/// <summary>
		/// A default EntityRef holds no loaded or assigned value, which the id_modelo setter
		/// checks.
		/// </summary>
		private EntityRef<Modelo> _Modelo;
		
		private EntityRef<Tipo_Consejo_Entrevista> _Tipo_Consejo_Entrevista;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_consejo_entrevistaChanging(int value);
		partial void Onid_consejo_entrevistaChanged();
		partial void Onid_modeloChanging(int value);
		partial void Onid_modeloChanged();
		partial void Onid_tipo_consejoChanging(int value);
		partial void Onid_tipo_consejoChanged();
		partial void OndescripcionChanging(string value);
		partial void OndescripcionChanged();
		#endregion
		
		public Consejos_Entrevista()
		{
			// Starts both references empty, so the id setters may be used freely until a parent is
			// loaded or assigned.
			this._Modelo = default(EntityRef<Modelo>);
			this._Tipo_Consejo_Entrevista = default(EntityRef<Tipo_Consejo_Entrevista>);
			OnCreated();
		}

		/// <summary>
		/// Identity key, filled in from the database on insert; a new object holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_consejo_entrevista", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_consejo_entrevista
		{
			get
			{
				return this._id_consejo_entrevista;
			}
			set
			{
				if ((this._id_consejo_entrevista != value))
				{
					this.Onid_consejo_entrevistaChanging(value);
					this.SendPropertyChanging();
					this._id_consejo_entrevista = value;
					this.SendPropertyChanged("id_consejo_entrevista");
					this.Onid_consejo_entrevistaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_modelo", DbType="Int NOT NULL")]
		public int id_modelo
		{
			get
			{
				return this._id_modelo;
			}
			set
			{
				if ((this._id_modelo != value))
				{
					// For example, after Modelo is assigned, setting id_modelo to a different
					// number throws, while setting the same number is stopped earlier by the
					// equality check.
					if (this._Modelo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_modeloChanging(value);
					this.SendPropertyChanging();
					this._id_modelo = value;
					this.SendPropertyChanged("id_modelo");
					this.Onid_modeloChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_consejo", DbType="Int NOT NULL")]
		public int id_tipo_consejo
		{
			get
			{
				return this._id_tipo_consejo;
			}
			set
			{
				if ((this._id_tipo_consejo != value))
				{
					if (this._Tipo_Consejo_Entrevista.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_tipo_consejoChanging(value);
					this.SendPropertyChanging();
					this._id_tipo_consejo = value;
					this.SendPropertyChanged("id_tipo_consejo");
					this.Onid_tipo_consejoChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as not nullable; this setter itself accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Modelo_Consejos_Entrevista", Storage="_Modelo", ThisKey="id_modelo", OtherKey="id_modelo", IsForeignKey=true)]
		public Modelo Modelo
		{
			get
			{
				return this._Modelo.Entity;
			}
			set
			{
				Modelo previousValue = this._Modelo.Entity;
				// Runs also when the reference was never loaded or assigned, so assigning null to
				// a fresh object marks the reference assigned and sets the key to 0.
				if (((previousValue != value) 
							|| (this._Modelo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so any call back into this
						// setter during Remove finds it already null.
						this._Modelo.Entity = null;
						previousValue.Consejos_Entrevista.Remove(this);
					}
					this._Modelo.Entity = value;
					if ((value != null))
					{
						value.Consejos_Entrevista.Add(this);
						// Writes the field directly because the id_modelo setter would throw now
						// that the reference holds a value.
						this._id_modelo = value.id_modelo;
					}
					else
					{
						// With no parent the key falls back to 0.
						this._id_modelo = default(int);
					}
					this.SendPropertyChanged("Modelo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_Consejo_Entrevista_Consejos_Entrevista", Storage="_Tipo_Consejo_Entrevista", ThisKey="id_tipo_consejo", OtherKey="id_tipo_consejo", IsForeignKey=true)]
		public Tipo_Consejo_Entrevista Tipo_Consejo_Entrevista
		{
			get
			{
				return this._Tipo_Consejo_Entrevista.Entity;
			}
			set
			{
				// Same steps as the Modelo setter, keeping id_tipo_consejo and the parent's
				// Consejos_Entrevista collection in step.
				Tipo_Consejo_Entrevista previousValue = this._Tipo_Consejo_Entrevista.Entity;
				if (((previousValue != value) 
							|| (this._Tipo_Consejo_Entrevista.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Tipo_Consejo_Entrevista.Entity = null;
						previousValue.Consejos_Entrevista.Remove(this);
					}
					this._Tipo_Consejo_Entrevista.Entity = value;
					if ((value != null))
					{
						value.Consejos_Entrevista.Add(this);
						// Bypasses the id_tipo_consejo setter for the same reason as id_modelo:
						// the reference is already assigned.
						this._id_tipo_consejo = value.id_tipo_consejo;
					}
					else
					{
						this._id_tipo_consejo = default(int);
					}
					this.SendPropertyChanged("Tipo_Consejo_Entrevista");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Shared empty-name args, so the event names no single property and allocates nothing per
		/// change.
		/// </summary>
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
