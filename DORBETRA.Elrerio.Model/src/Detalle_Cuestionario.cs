/*
 * Maps one row of the ElrerioUser.Detalle_Cuestionario table for LINQ to SQL. The row is keyed by
 * the pair id_perfil and id_pregunta, and each of them is also a foreign key to a Perfil and a
 * Cuestionario_Prueba. Every setter calls SendPropertyChanging before it writes and
 * SendPropertyChanged after, so a change tracker subscribed to the two events sees each edit. The
 * two reference setters keep the key fields in step with the parent object and keep the parent's
 * Detalle_Cuestionario collection in step with this row. Once a parent is set, the raw key can
 * only change through the reference property.
 */
#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Detalle_Cuestionario")]
	public class Detalle_Cuestionario : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every raise of PropertyChanging. Its empty name tells listeners only that some
		/// property of this object is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_perfil;
		
		private int _id_pregunta;
		
		private System.Nullable<int> _valor;
		
		private string _valorchar_lifo;
		
		/// <summary>
		/// Holds the Cuestionario_Prueba parent. HasLoadedOrAssignedValue stays false until the
		/// reference is loaded or assigned, and the id_pregunta guard depends on that flag.
		/// </summary>
		private EntityRef<Cuestionario_Prueba> _Cuestionario_Prueba;
		
		private EntityRef<Perfil> _Perfil;

    #region Constructores
		
		/// <summary>
		/// Starts both references unassigned, so id_perfil and id_pregunta can be set directly
		/// until a parent object is loaded or assigned.
		/// </summary>
		public Detalle_Cuestionario()
		{
			this._Cuestionario_Prueba = default(EntityRef<Cuestionario_Prueba>);
			this._Perfil = default(EntityRef<Perfil>);
		}
		
    #endregion

    #region Entidades

        /// <summary>
        /// First half of the composite primary key and also the foreign key to Perfil.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_perfil", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int id_perfil
        {
            get
            {
                return this._id_perfil;
            }
            set
            {
                // Only a real change is processed. Writing the current value raises no events and
                // never throws, even when a Perfil is set.
                if ((this._id_perfil != value))
                {
                    // Once a Perfil is loaded or assigned, the key must follow it, so a direct
                    // change throws. Change the Perfil property instead; it rewrites this field.
                    if (this._Perfil.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_perfil = value;
                    this.SendPropertyChanged("id_perfil");
                }
            }
        }

        /// <summary>
        /// Second half of the composite key. It is guarded against the Cuestionario_Prueba
        /// reference in the same way that id_perfil is guarded against Perfil.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_pregunta", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int id_pregunta
        {
            get
            {
                return this._id_pregunta;
            }
            set
            {
                if ((this._id_pregunta != value))
                {
                    if (this._Cuestionario_Prueba.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_pregunta = value;
                    this.SendPropertyChanged("id_pregunta");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor", DbType="Int")]
        public System.Nullable<int> valor
        {
            get
            {
                return this._valor;
            }
            set
            {
                // Uses the lifted comparison on the nullable: going from null to 5 counts as a
                // change, but null to null does not.
                if ((this._valor != value))
                {
                    this.SendPropertyChanging();
                    this._valor = value;
                    this.SendPropertyChanged("valor");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valorchar_lifo", DbType="VarChar(20)")]
        public string valorchar_lifo
        {
            get
            {
                return this._valorchar_lifo;
            }
            set
            {
                // String != compares contents, so assigning an equal string from another instance
                // raises no events.
                if ((this._valorchar_lifo != value))
                {
                    this.SendPropertyChanging();
                    this._valorchar_lifo = value;
                    this.SendPropertyChanged("valorchar_lifo");
                }
            }
        }

    #region REFERENCIAS A ENTIDADES

        #region Entity: Cuestionario_Prueba
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cuestionario_Prueba_Detalle_Cuestionario", Storage="_Cuestionario_Prueba", ThisKey="id_pregunta", OtherKey = "id_pregunta", IsForeignKey=true)]
        public Cuestionario_Prueba Cuestionario_Prueba
        {
            get
            {
                return this._Cuestionario_Prueba.Entity;
            }
            set
            {
                Cuestionario_Prueba previousValue = this._Cuestionario_Prueba.Entity;
                // Runs when the parent differs, or when the reference was never loaded or
                // assigned. So even assigning null to a fresh row marks the reference as assigned
                // and resets the key.
                if (((previousValue != value) 
                            || (this._Cuestionario_Prueba.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The field is cleared before the old parent's collection is touched, so
                        // during Remove this row already reports no parent.
                        this._Cuestionario_Prueba.Entity = null;
                        previousValue.Detalle_Cuestionario.Remove(this);
                    }
                    this._Cuestionario_Prueba.Entity = value;
                    if ((value != null))
                    {
                        value.Detalle_Cuestionario.Add(this);
                        // Copies the parent's key straight into the field, bypassing the guarded
                        // id_pregunta setter. For example, a parent with id_pregunta 12 sets this
                        // row's key to 12, and only a Cuestionario_Prueba change event is raised.
                        this._id_pregunta = value.id_pregunta;
                    }
                    else
                    {
                        // With no parent, the key falls back to 0.
                        this._id_pregunta = default(int);
                    }
                    this.SendPropertyChanged("Cuestionario_Prueba");
                }
            }
        }
        #endregion

        #region Entity: Perfil
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Perfil_Detalle_Cuestionario", Storage="_Perfil", ThisKey="id_perfil", OtherKey = "id_perfil", IsForeignKey=true)]
        public Perfil Perfil
        {
            get
            {
                return this._Perfil.Entity;
            }
            set
            {
                Perfil previousValue = this._Perfil.Entity;
                // Mirrors the Cuestionario_Prueba setter: it detaches from the old Perfil's
                // collection, attaches to the new one, and copies its id_perfil, or 0 when the
                // value is null.
                if (((previousValue != value) 
                            || (this._Perfil.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Perfil.Entity = null;
                        previousValue.Detalle_Cuestionario.Remove(this);
                    }
                    this._Perfil.Entity = value;
                    if ((value != null))
                    {
                        value.Detalle_Cuestionario.Add(this);
                        this._id_perfil = value.id_perfil;
                    }
                    else
                    {
                        this._id_perfil = default(int);
                    }
                    this.SendPropertyChanged("Perfil");
                }
            }
        }
        #endregion


    #endregion

    #endregion
		
    #region Events Handlers
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any field is written, so subscribers observe the object while it still
		/// holds its old values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the write, with the property's name. No event object is created when nobody
		/// subscribes.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
    #endregion
}
}
#pragma warning restore 1591
