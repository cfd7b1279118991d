/*
 * Maps one row of the ElrerioUser.Detalle_Competencias table to an object that LINQ to SQL can
 * track, keyed by the pair id_perfil and id_var_competencia. Each column setter compares the new
 * value, raises PropertyChanging, stores the field and then raises PropertyChanged with the
 * property name, so listeners only hear about real changes. The Perfil and Var_Competencias
 * references keep the two key columns in step with the parents' Detalle_Competencias collections.
 * Once a reference is loaded or assigned, its key column can only change by assigning a different
 * reference.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Detalle_Competencias")]
	public partial class Detalle_Competencias : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// no allocation happens per change; listeners learn that something will change but not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_perfil;
		
		private int _id_var_competencia;
		
		private decimal _valor;
		
		private System.Nullable<bool> _clave;
		
		private System.Nullable<bool> _excluyente;
		
		private bool _basica;
		
		/// <summary>
		/// Starts empty through the constructor; HasLoadedOrAssignedValue stays false until a
		/// Perfil is loaded or assigned, and that flag decides whether id_perfil may still be set
		/// directly.
		/// </summary>
		private EntityRef<Perfil> _Perfil;
		
		private EntityRef<Var_Competencias> _Var_Competencias;
		
		public Detalle_Competencias()
		{
			this._Perfil = default(EntityRef<Perfil>);
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
		}
		
		/// <summary>
		/// Both key columns are marked IsPrimaryKey, so a row is identified by the (id_perfil,
		/// id_var_competencia) pair and each pair can appear at most once.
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
				if ((this._id_perfil != value))
				{
					// Changing the key while a Perfil is attached would make the two disagree, so
					// the setter throws instead; assign a different Perfil, which rewrites this
					// field itself.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_competencia", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_competencia
		{
			get
			{
				return this._id_var_competencia;
			}
			set
			{
				if ((this._id_var_competencia != value))
				{
					if (this._Var_Competencias.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_competencia = value;
					this.SendPropertyChanged("id_var_competencia");
				}
			}
		}
		
		/// <summary>
		/// Decimal(5,1) keeps five digits with one after the point, so the largest storable
		/// magnitude is 9999.9.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valor", DbType="Decimal(5,1) NOT NULL")]
		public decimal valor
		{
			get
			{
				return this._valor;
			}
			set
			{
				if ((this._valor != value))
				{
					this.SendPropertyChanging();
					this._valor = value;
					this.SendPropertyChanged("valor");
				}
			}
		}
		
		/// <summary>
		/// Nullable because the Bit column allows NULL; the lifted != treats null and null as
		/// equal, so setting null twice raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clave", DbType="Bit")]
		public System.Nullable<bool> clave
		{
			get
			{
				return this._clave;
			}
			set
			{
				if ((this._clave != value))
				{
					this.SendPropertyChanging();
					this._clave = value;
					this.SendPropertyChanged("clave");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_excluyente", DbType="Bit")]
		public System.Nullable<bool> excluyente
		{
			get
			{
				return this._excluyente;
			}
			set
			{
				if ((this._excluyente != value))
				{
					this.SendPropertyChanging();
					this._excluyente = value;
					this.SendPropertyChanged("excluyente");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_basica", DbType="Bit NOT NULL")]
		public bool basica
		{
			get
			{
				return this._basica;
			}
			set
			{
				if ((this._basica != value))
				{
					this.SendPropertyChanging();
					this._basica = value;
					this.SendPropertyChanged("basica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Perfil_Detalle_Competencias", Storage="_Perfil", ThisKey="id_perfil", OtherKey="id_perfil", IsForeignKey=true)]
		public Perfil Perfil
		{
			get
			{
				return this._Perfil.Entity;
			}
			set
			{
				Perfil previousValue = this._Perfil.Entity;
				// The second test lets a first assignment through even when it equals the current
				// null entity, so assigning null to a never-loaded reference still marks it
				// assigned and zeroes the key.
				if (((previousValue != value) 
							|| (this._Perfil.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is touched,
						// so the row no longer points at that parent while it is being removed
						// from it.
						this._Perfil.Entity = null;
						previousValue.Detalle_Competencias.Remove(this);
					}
					this._Perfil.Entity = value;
					if ((value != null))
					{
						value.Detalle_Competencias.Add(this);
						// The key field is written directly, bypassing the id_perfil setter that
						// would now throw; assigning a Perfil whose id_perfil is 7 makes this
						// row's id_perfil 7.
						this._id_perfil = value.id_perfil;
					}
					else
					{
						// Detaching resets the key to 0.
						this._id_perfil = default(int);
					}
					this.SendPropertyChanged("Perfil");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Detalle_Competencias", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
		public Var_Competencias Var_Competencias
		{
			get
			{
				return this._Var_Competencias.Entity;
			}
			set
			{
				Var_Competencias previousValue = this._Var_Competencias.Entity;
				if (((previousValue != value) 
							|| (this._Var_Competencias.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Var_Competencias.Entity = null;
						previousValue.Detalle_Competencias.Remove(this);
					}
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						value.Detalle_Competencias.Add(this);
						// Same pattern as Perfil: the key follows the assigned Var_Competencias
						// and is reset to 0 when the reference is set to null.
						this._id_var_competencia = value.id_var_competencia;
					}
					else
					{
						this._id_var_competencia = default(int);
					}
					this.SendPropertyChanged("Var_Competencias");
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
		
		/// <summary>
		/// A new PropertyChangedEventArgs is created on each call because, unlike the changing
		/// event, it carries the property name.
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
