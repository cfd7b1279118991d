/*
 * Maps rows of the ElrerioUser.Interpretaciones_Gordon table to objects through LINQ to SQL
 * attributes. Each column property stores its value in a private field, and each setter runs the
 * same sequence: skip if the value is unchanged, call the partial Changing hook, raise
 * PropertyChanging, store the value, raise PropertyChanged, then call the Changed hook. Two
 * foreign-key associations, Var_Psicometricas and Prueba, are held in EntityRef fields. Assigning
 * either association also updates the matching key column and the other object's
 * Interpretaciones_Gordon collection. Once a reference has been loaded or assigned, setting its
 * raw key throws.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Interpretaciones_Gordon")]
	public partial class Interpretaciones_Gordon : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed for every property, so
		/// PropertyChanging listeners learn only that this object is about to change, not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_interpetaciones_gordon;
		
		private int _id_prueba;
		
		/// <summary>
		/// Nullable columns map null to database NULL.
		/// </summary>
		private System.Nullable<int> _id_var_psicometrica;
		
		private System.Nullable<int> _rango;
		
		private System.Nullable<long> _id_texto;
		
		/// <summary>
		/// Until it is loaded or assigned, Entity is null and HasLoadedOrAssignedValue is false;
		/// the key setters below test that flag.
		/// </summary>
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
		private EntityRef<Prueba> _Prueba;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_interpetaciones_gordonChanging(int value);
		partial void Onid_interpetaciones_gordonChanged();
		partial void Onid_pruebaChanging(int value);
		partial void Onid_pruebaChanged();
		partial void Onid_var_psicometricaChanging(System.Nullable<int> value);
		partial void Onid_var_psicometricaChanged();
		partial void OnrangoChanging(System.Nullable<int> value);
		partial void OnrangoChanged();
		partial void Onid_textoChanging(System.Nullable<long> value);
		partial void Onid_textoChanged();
		#endregion
		
		/// <summary>
		/// Both references start unloaded, and OnCreated runs last so a partial implementation sees
		/// the initialized fields; without an implementation, the compiler drops the call.
		/// </summary>
		public Interpretaciones_Gordon()
		{
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
			this._Prueba = default(EntityRef<Prueba>);
			OnCreated();
		}
		/// <summary>
		/// The key is not database-generated, so the caller must set it before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_interpetaciones_gordon", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_interpetaciones_gordon
		{
			get
			{
				return this._id_interpetaciones_gordon;
			}
			set
			{
				// Assigning the current value does nothing: no hooks and no events.
				if ((this._id_interpetaciones_gordon != value))
				{
					this.Onid_interpetaciones_gordonChanging(value);
					this.SendPropertyChanging();
					this._id_interpetaciones_gordon = value;
					this.SendPropertyChanged("id_interpetaciones_gordon");
					this.Onid_interpetaciones_gordonChanged();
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
                if ((this._id_prueba != value))
                {
                    // If Prueba is already loaded or assigned, a new key would disagree with that
                    // object, so the change has to be made through the Prueba property instead.
                    if (this._Prueba.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.Onid_pruebaChanging(value);
                    this.SendPropertyChanging();
                    this._id_prueba = value;
                    this.SendPropertyChanged("id_prueba");
                    this.Onid_pruebaChanged();
                }
            }
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int")]
		public System.Nullable<int> id_var_psicometrica
		{
			get
			{
				return this._id_var_psicometrica;
			}
			set
			{
				// Nullable comparison treats null and null as equal and null and 5 as different,
				// so only a real change goes on.
				if ((this._id_var_psicometrica != value))
				{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango", DbType="Int")]
		public System.Nullable<int> rango
		{
			get
			{
				return this._rango;
			}
			set
			{
				if ((this._rango != value))
				{
					this.OnrangoChanging(value);
					this.SendPropertyChanging();
					this._rango = value;
					this.SendPropertyChanged("rango");
					this.OnrangoChanged();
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Interpretaciones_Gordon", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica", IsForeignKey=true)]
		public Var_Psicometricas Var_Psicometricas
		{
			get
			{
				return this._Var_Psicometricas.Entity;
			}
			set
			{
                Var_Psicometricas previousValue = this._Var_Psicometricas.Entity;
                // The second test lets assignment run on a reference that was never loaded, even
                // when the value is null; afterwards the reference counts as assigned, and
                // id_var_psicometrica can no longer be set directly.
                if (((previousValue != value) 
                            || (this._Var_Psicometricas.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before leaving the old object's collection, so
                        // the two sides are switched in order: detach the old one, set the new
                        // one, then join the new one's collection.
                        this._Var_Psicometricas.Entity = null;
                        previousValue.Interpretaciones_Gordon.Remove(this);
                    }
                    this._Var_Psicometricas.Entity = value;
                    if ((value != null))
                    {
                        value.Interpretaciones_Gordon.Add(this);
                        // The key is copied into the field without id_var_psicometrica's hooks or
                        // events; for example, assigning an object whose id_var_psicometrica is 7
                        // stores 7 but announces only "Var_Psicometricas".
                        this._id_var_psicometrica = value.id_var_psicometrica;
                    }
                    else
                    {
                        this._id_var_psicometrica = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("Var_Psicometricas");
                }
            }
        }
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Prueba_Interpretaciones_Gordon", Storage="_Prueba", ThisKey="id_prueba", OtherKey="id_prueba", IsForeignKey=true)]
		public Prueba Prueba
		{
			get
			{
				return this._Prueba.Entity;
			}
			set
			{
                Prueba previousValue = this._Prueba.Entity;
                if (((previousValue != value) 
                            || (this._Prueba.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Prueba.Entity = null;
                        previousValue.Interpretaciones_Gordon.Remove(this);
                    }
                    this._Prueba.Entity = value;
                    if ((value != null))
                    {
                        value.Interpretaciones_Gordon.Add(this);
                        this._id_prueba = value.id_prueba;
                    }
                    else
                    {
                        // id_prueba is a non-null int, so clearing Prueba leaves the key at 0, not
                        // null.
                        this._id_prueba = default(int);
                    }
                    this.SendPropertyChanged("Prueba");
                }
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Called before every write, including the field writes made by the association
				// setters.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built on each call so that it carries the property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
