/*
 * Maps one row of ElrerioUser.Persona_Usuario_documentos, which ties a Persona_Usuario row to a
 * Documento_Vinculado row and records a registration date and a validity date. Both dates are
 * non-nullable and both foreign keys are ints. Column setters follow the same event and hook
 * sequence as the other entity classes. Two EntityRef associations keep id_persona_Usuario and
 * id_documento in step with the referenced objects and their Persona_Usuario_documentos
 * collections.
 */
namespace DORBETRA.Elrerio.Model {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Persona_Usuario_documentos")]
	public partial class Persona_Usuario_documentos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One empty-name args instance reused for all PropertyChanging events.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_persona_Usuario_documento;
		
		private int _id_persona_Usuario;
		
		private int _id_documento;
		
		private System.DateTime _fecha_registro;
		
		private System.DateTime _fecha_vigencia;
		
		private EntityRef<Persona_Usuario> _Persona_Usuario;
		
		/// <summary>
		/// The key column here is id_documento, but it matches id_documento_vinculado on the other
		/// side, not a column with the same name.
		/// </summary>
		private EntityRef<Documento_Vinculado> _Documento_Vinculado;

		public Persona_Usuario_documentos()
		{
			this._Persona_Usuario = default(EntityRef<Persona_Usuario>);
			this._Documento_Vinculado = default(EntityRef<Documento_Vinculado>);
			OnCreated();
		}
		
		/// <summary>
		/// Database identity key; its value is copied back into the object after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_Usuario_documento", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_persona_Usuario_documento
		{
			get
			{
				return this._id_persona_Usuario_documento;
			}
			set
			{
				if ((this._id_persona_Usuario_documento != value))
				{
					this.Onid_persona_Usuario_documentoChanging(value);
					this.SendPropertyChanging();
					this._id_persona_Usuario_documento = value;
					this.SendPropertyChanged("id_persona_Usuario_documento");
					this.Onid_persona_Usuario_documentoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_Usuario", DbType="Int NOT NULL")]
		public int id_persona_Usuario
		{
			get
			{
				return this._id_persona_Usuario;
			}
			set
			{
				if ((this._id_persona_Usuario != value))
				{
					// The raw id is locked once a Persona_Usuario object is loaded or assigned,
					// and this throws; set the Persona_Usuario property instead.
					if (this._Persona_Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_persona_UsuarioChanging(value);
					this.SendPropertyChanging();
					this._id_persona_Usuario = value;
					this.SendPropertyChanged("id_persona_Usuario");
					this.Onid_persona_UsuarioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_documento", DbType="Int NOT NULL")]
		public int id_documento
		{
			get
			{
				return this._id_documento;
			}
			set
			{
				if ((this._id_documento != value))
				{
					// Same lock, guarded by the Documento_Vinculado reference.
					if (this._Documento_Vinculado.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_documentoChanging(value);
					this.SendPropertyChanging();
					this._id_documento = value;
					this.SendPropertyChanged("id_documento");
					this.Onid_documentoChanged();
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
					this.Onfecha_registroChanging(value);
					this.SendPropertyChanging();
					this._fecha_registro = value;
					this.SendPropertyChanged("fecha_registro");
					this.Onfecha_registroChanged();
				}
			}
		}
		
		/// <summary>
		/// Non-nullable DateTime, so an unset value stays at DateTime.MinValue; the setter does not
		/// compare it with fecha_registro.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_vigencia", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_vigencia
		{
			get
			{
				return this._fecha_vigencia;
			}
			set
			{
				if ((this._fecha_vigencia != value))
				{
					this.Onfecha_vigenciaChanging(value);
					this.SendPropertyChanging();
					this._fecha_vigencia = value;
					this.SendPropertyChanged("fecha_vigencia");
					this.Onfecha_vigenciaChanged();
				}
			}
		}

		/// <summary>
		/// Assigning a Persona_Usuario moves this row between the two people's
		/// Persona_Usuario_documentos collections and copies id_persona_Usuario into the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Usuario_Persona_Usuario_documentos", Storage="_Persona_Usuario", ThisKey="id_persona_Usuario", OtherKey="id_persona_Usuario", IsForeignKey=true)]
		public Persona_Usuario Persona_Usuario
		{
			get
			{
				return this._Persona_Usuario.Entity;
			}
			set
			{
				Persona_Usuario previousValue = this._Persona_Usuario.Entity;
				// The second condition makes the body run on a fresh entity even when null is
				// assigned over null, which marks the reference assigned and zeroes the key.
				if (((previousValue != value) 
							|| (this._Persona_Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Nulling the reference before Remove lets a callback that assigns null
						// find nothing to change.
						this._Persona_Usuario.Entity = null;
						previousValue.Persona_Usuario_documentos.Remove(this);
					}
					this._Persona_Usuario.Entity = value;
					if ((value != null))
					{
						// The reference is already set to the new value, so a callback that
						// assigns it back is skipped by the guard.
						value.Persona_Usuario_documentos.Add(this);
						this._id_persona_Usuario = value.id_persona_Usuario;
					}
					else
					{
						// Clearing the person resets the key to 0 without raising the id
						// property's change events.
						this._id_persona_Usuario = default(int);
					}
					this.SendPropertyChanged("Persona_Usuario");
				}
			}
		}
		
		/// <summary>
		/// The key is taken from the linked object's id_documento_vinculado. For example, a
		/// Documento_Vinculado with id_documento_vinculado 12 sets id_documento to 12.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Documento_Vinculado_Persona_Usuario_documentos", Storage="_Documento_Vinculado", ThisKey="id_documento", OtherKey="id_documento_vinculado", IsForeignKey=true)]
		public Documento_Vinculado Documento_Vinculado
		{
			get
			{
				return this._Documento_Vinculado.Entity;
			}
			set
			{
				Documento_Vinculado previousValue = this._Documento_Vinculado.Entity;
				if (((previousValue != value) 
							|| (this._Documento_Vinculado.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Documento_Vinculado.Entity = null;
						previousValue.Persona_Usuario_documentos.Remove(this);
					}
					this._Documento_Vinculado.Entity = value;
					if ((value != null))
					{
						value.Persona_Usuario_documentos.Add(this);
						this._id_documento = value.id_documento_vinculado;
					}
					else
					{
						// Assigning null sets id_documento to 0.
						this._id_documento = default(int);
					}
					this.SendPropertyChanged("Documento_Vinculado");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every change notice carries an empty property name.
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
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_persona_Usuario_documentoChanging(int value);
		partial void Onid_persona_Usuario_documentoChanged();
		partial void Onid_persona_UsuarioChanging(int value);
		partial void Onid_persona_UsuarioChanged();
		partial void Onid_documentoChanging(int value);
		partial void Onid_documentoChanged();
		partial void Onfecha_registroChanging(System.DateTime value);
		partial void Onfecha_registroChanged();
		partial void Onfecha_vigenciaChanging(System.DateTime value);
		partial void Onfecha_vigenciaChanged();
		#endregion
	}
}
