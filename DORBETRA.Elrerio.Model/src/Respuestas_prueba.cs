/*
 * Maps one row of ElrerioUser.Respuestas_prueba and keeps its links to other entities consistent
 * in memory. Scalar columns use the same hook, PropertyChanging, store, PropertyChanged, hook
 * setter sequence. The parent Preguntas_prueba is held in an EntityRef paired with the
 * id_preguntas_prueba key, and the three child collections are EntitySets. The constructor wires
 * each set to an attach and a detach method, so adding or removing a child sets or clears the
 * child's back-reference to this object. The Preguntas_prueba setter updates the parent's
 * collection and the key field together, which is why the key must change through the reference
 * once a reference is set.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System;
	using System.ComponentModel;
	using System.Linq.Expressions;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Respuestas_prueba")]
	public partial class Respuestas_prueba : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_respuestas_prueba;
		
		private int _id_preguntas_prueba;
		
		private System.Nullable<long> _id_texto;
		
		private System.Nullable<int> _posicionamiento;
		
		private System.Nullable<long> _id_texto_url_imagen;
		
		/// <summary>
		/// These child collections hold rows that share this object's id_respuestas_prueba. They
		/// are created once in the constructor, and the property setters below only refill them.
		/// </summary>
		private EntitySet<Respuesta_Variable_Allport> _Respuesta_Variable_Allport;
		
		private EntitySet<Respuesta_Variable_MMPI> _Respuesta_Variable_MMPI;
		
		private EntitySet<Respuestas_valores> _Respuestas_valores;
		
		/// <summary>
		/// Holds the parent Preguntas_prueba. The default value has no entity and reports no loaded
		/// or assigned value, which is what lets id_preguntas_prueba be set directly on a fresh
		/// object.
		/// </summary>
		private EntityRef<Preguntas_prueba> _Preguntas_prueba;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onid_respuestas_pruebaChanging(int value);
    partial void Onid_respuestas_pruebaChanged();
    partial void Onid_preguntas_pruebaChanging(int value);
    partial void Onid_preguntas_pruebaChanged();
    partial void Onid_textoChanging(System.Nullable<long> value);
    partial void Onid_textoChanged();
    partial void OnposicionamientoChanging(System.Nullable<int> value);
    partial void OnposicionamientoChanged();
    partial void Onid_texto_url_imagenChanging(System.Nullable<long> value);
    partial void Onid_texto_url_imagenChanged();
    #endregion
		
		public Respuestas_prueba()
		{
			// Each set gets the attach and detach methods below as callbacks. A child added to or
			// removed from a set therefore has its Respuestas_prueba property pointed at or away
			// from this object.
			this._Respuesta_Variable_Allport = new EntitySet<Respuesta_Variable_Allport>(new Action<Respuesta_Variable_Allport>(this.attach_Respuesta_Variable_Allport), new Action<Respuesta_Variable_Allport>(this.detach_Respuesta_Variable_Allport));
			this._Respuesta_Variable_MMPI = new EntitySet<Respuesta_Variable_MMPI>(new Action<Respuesta_Variable_MMPI>(this.attach_Respuesta_Variable_MMPI), new Action<Respuesta_Variable_MMPI>(this.detach_Respuesta_Variable_MMPI));
			this._Respuestas_valores = new EntitySet<Respuestas_valores>(new Action<Respuestas_valores>(this.attach_Respuestas_valores), new Action<Respuestas_valores>(this.detach_Respuestas_valores));
			this._Preguntas_prueba = default(EntityRef<Preguntas_prueba>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_respuestas_prueba", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.Onid_respuestas_pruebaChanging(value);
					this.SendPropertyChanging();
					this._id_respuestas_prueba = value;
					this.SendPropertyChanged("id_respuestas_prueba");
					this.Onid_respuestas_pruebaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_preguntas_prueba", DbType="Int NOT NULL")]
		public int id_preguntas_prueba
		{
			get
			{
				return this._id_preguntas_prueba;
			}
			set
			{
				if ((this._id_preguntas_prueba != value))
				{
					// Once the parent reference is loaded or assigned, the key may only change
					// through the Preguntas_prueba property. Changing the number alone would leave
					// the reference pointing at another row, so the setter throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._Preguntas_prueba.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_preguntas_pruebaChanging(value);
					this.SendPropertyChanging();
					this._id_preguntas_prueba = value;
					this.SendPropertyChanged("id_preguntas_prueba");
					this.Onid_preguntas_pruebaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="BigInt")]
		public System.Nullable<long> id_texto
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posicionamiento", DbType="Int")]
		public System.Nullable<int> posicionamiento
		{
			get
			{
				return this._posicionamiento;
			}
			set
			{
				if ((this._posicionamiento != value))
				{
					this.OnposicionamientoChanging(value);
					this.SendPropertyChanging();
					this._posicionamiento = value;
					this.SendPropertyChanged("posicionamiento");
					this.OnposicionamientoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_url_imagen", DbType="BigInt")]
		public System.Nullable<long> id_texto_url_imagen
		{
			get
			{
				return this._id_texto_url_imagen;
			}
			set
			{
				if ((this._id_texto_url_imagen != value))
				{
					this.Onid_texto_url_imagenChanging(value);
					this.SendPropertyChanging();
					this._id_texto_url_imagen = value;
					this.SendPropertyChanged("id_texto_url_imagen");
					this.Onid_texto_url_imagenChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Respuestas_prueba_Respuesta_Variable_Allport", Storage="_Respuesta_Variable_Allport", ThisKey="id_respuestas_prueba", OtherKey="id_respuestas_prueba")]
		public EntitySet<Respuesta_Variable_Allport> Respuesta_Variable_Allport
		{
			get
			{
				return this._Respuesta_Variable_Allport;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping the
				// instance, so the attach and detach callbacks stay wired.
				this._Respuesta_Variable_Allport.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Respuestas_prueba_Respuesta_Variable_MMPI", Storage="_Respuesta_Variable_MMPI", ThisKey="id_respuestas_prueba", OtherKey="id_respuestas_prueba")]
		public EntitySet<Respuesta_Variable_MMPI> Respuesta_Variable_MMPI
		{
			get
			{
				return this._Respuesta_Variable_MMPI;
			}
			set
			{
				this._Respuesta_Variable_MMPI.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Respuestas_prueba_Respuestas_valores", Storage="_Respuestas_valores", ThisKey="id_respuestas_prueba", OtherKey="id_respuestas_prueba")]
		public EntitySet<Respuestas_valores> Respuestas_valores
		{
			get
			{
				return this._Respuestas_valores;
			}
			set
			{
				this._Respuestas_valores.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Preguntas_prueba_Respuestas_prueba", Storage="_Preguntas_prueba", ThisKey="id_preguntas_prueba", OtherKey="id_preguntas_prueba", IsForeignKey=true)]
		public Preguntas_prueba Preguntas_prueba
		{
			get
			{
				return this._Preguntas_prueba.Entity;
			}
			set
			{
				Preguntas_prueba previousValue = this._Preguntas_prueba.Entity;
				// This runs when the parent differs or when no parent has been loaded or assigned
				// yet. For example, setting null on a fresh object still runs: it resets the key
				// to 0 and marks the reference as assigned, after which id_preguntas_prueba can no
				// longer be set directly.
				if (((previousValue != value) 
							|| (this._Preguntas_prueba.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before leaving the old parent's collection. If
						// that removal leads back into this setter with null, the comparison finds
						// no change and the call returns.
						this._Preguntas_prueba.Entity = null;
						previousValue.Respuestas_prueba.Remove(this);
					}
					// The new parent is stored before this object joins its collection, for the
					// same reason: a callback that sets this property to the same parent finds it
					// unchanged and stops.
					this._Preguntas_prueba.Entity = value;
					if ((value != null))
					{
						value.Respuestas_prueba.Add(this);
						// The key field is written directly because going through
						// id_preguntas_prueba would throw now that the reference has a value. As a
						// result only the Preguntas_prueba change event fires, not one for the
						// key.
						this._id_preguntas_prueba = value.id_preguntas_prueba;
					}
					else
					{
						// With no parent, the non-nullable key falls back to 0.
						this._id_preguntas_prueba = default(int);
					}
					this.SendPropertyChanged("Preguntas_prueba");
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
		
		/// <summary>
		/// The set calls this when a child is added. PropertyChanging marks this object as changing
		/// before the child's back-reference is pointed here.
		/// </summary>
		private void attach_Respuesta_Variable_Allport(Respuesta_Variable_Allport entity)
		{
			this.SendPropertyChanging();
			entity.Respuestas_prueba = this;
		}
		
		/// <summary>
		/// The set calls this when a child is removed; it clears the child's back-reference.
		/// </summary>
		private void detach_Respuesta_Variable_Allport(Respuesta_Variable_Allport entity)
		{
			this.SendPropertyChanging();
			entity.Respuestas_prueba = null;
		}
		
		private void attach_Respuesta_Variable_MMPI(Respuesta_Variable_MMPI entity)
		{
			this.SendPropertyChanging();
			entity.Respuestas_prueba = this;
		}
		
		private void detach_Respuesta_Variable_MMPI(Respuesta_Variable_MMPI entity)
		{
			this.SendPropertyChanging();
			entity.Respuestas_prueba = null;
		}
		
		/// <summary>
		/// Trace with Respuestas_valores: setting child.Respuestas_prueba = p adds the child to
		/// p.Respuestas_valores, which calls this method, which sets child.Respuestas_prueba = p
		/// again. That inner call finds the same parent already assigned and returns, so the cycle
		/// ends after one round.
		/// </summary>
		private void attach_Respuestas_valores(Respuestas_valores entity)
		{
			this.SendPropertyChanging();
			entity.Respuestas_prueba = this;
		}
		
		private void detach_Respuestas_valores(Respuestas_valores entity)
		{
			this.SendPropertyChanging();
			entity.Respuestas_prueba = null;
		}
	}
}
#pragma warning restore 1591
