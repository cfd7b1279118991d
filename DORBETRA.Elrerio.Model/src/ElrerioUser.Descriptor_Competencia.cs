/*
 * Maps one row of the ElrerioUser.Descriptor_Competencia table for LINQ to SQL. The row is keyed
 * by four columns taken together: id_empresa, id_nivel_organizacional, id_var_competencia and
 * rango. Three columns are foreign keys, and each is paired with an EntityRef to a parent object
 * whose setter keeps that parent's Descriptor_Competencia collection and the key column in step.
 * Every setter that changes a value raises PropertyChanging before writing the field and
 * PropertyChanged after, which is how a DataContext watching these events learns of edits. Once a
 * parent reference has been loaded or assigned, its key column can only change through that
 * reference.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Descriptor_Competencia")]
	public class Descriptor_Competencia : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every property, so a changing notification carries an empty
		/// property name: listeners learn that the object is about to change, but not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_empresa;
		
		private int _id_nivel_organizacional;
		
		private int _id_var_competencia;
		
		private int _rango;
		
		private string _titulo_rango;
		
		private string _descriptor;
		
		private System.Nullable<long> _id_texto;
		
		private EntityRef<Texto> _Texto;
		
		private EntityRef<Var_Competencias> _Var_Competencias;
		
		private EntityRef<Nivel_Organizacional> _Nivel_Organizacional;

		public Descriptor_Competencia()
		{
			// A default EntityRef has nothing loaded or assigned, so the three key setters accept
			// direct values until a parent is first read or attached.
			this._Texto = default(EntityRef<Texto>);
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
			this._Nivel_Organizacional = default(EntityRef<Nivel_Organizacional>);
		}
		
		/// <summary>
		/// This part of the four-column primary key has no parent reference, so its setter has no
		/// guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				// The equality check means assigning the current value raises no events and leaves
				// change tracking untouched.
				if ((this._id_empresa != value))
				{
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_nivel_organizacional", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_nivel_organizacional
		{
			get
			{
				return this._id_nivel_organizacional;
			}
			set
			{
				if ((this._id_nivel_organizacional != value))
				{
					// Once Nivel_Organizacional has been read or assigned, the key must follow
					// that object, so a direct write throws instead of letting the number and the
					// object disagree.
					if (this._Nivel_Organizacional.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_nivel_organizacional = value;
					this.SendPropertyChanged("id_nivel_organizacional");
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
		/// rango is a key column too, so descriptors for the same company, level and competency
		/// differ only by this number; for example, rows (1, 2, 3, 1) and (1, 2, 3, 2) can both
		/// exist.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int rango
		{
			get
			{
				return this._rango;
			}
			set
			{
				if ((this._rango != value))
				{
					this.SendPropertyChanging();
					this._rango = value;
					this.SendPropertyChanged("rango");
				}
			}
		}
		
		/// <summary>
		/// The setter does not check length; the 50-character limit belongs to the column
		/// declaration.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_titulo_rango", DbType="VarChar(50)")]
		public string titulo_rango
		{
			get
			{
				return this._titulo_rango;
			}
			set
			{
				if ((this._titulo_rango != value))
				{
					this.SendPropertyChanging();
					this._titulo_rango = value;
					this.SendPropertyChanged("titulo_rango");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descriptor", DbType="VarChar(200)")]
		public string descriptor
		{
			get
			{
				return this._descriptor;
			}
			set
			{
				if ((this._descriptor != value))
				{
					this.SendPropertyChanging();
					this._descriptor = value;
					this.SendPropertyChanged("descriptor");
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
				// The nullable comparison is lifted: null over null counts as equal and raises
				// nothing, while null over 5 or 5 over null counts as a change.
				if ((this._id_texto != value))
				{
					if (this._Texto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Descriptor_Competencia", Storage="_Texto", ThisKey="id_texto", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto
		{
			get
			{
				return this._Texto.Entity;
			}
			set
			{
				Texto previousValue = this._Texto.Entity;
				// The second test lets the body run even when the same object, or null, is
				// assigned to a reference never yet loaded or assigned, so the reference becomes
				// assigned and the key is rewritten from it.
				if (((previousValue != value) 
							|| (this._Texto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this object is removed from the old
						// parent's collection, and stored before it is added to the new one. If
						// the parent's collection handler sets this property back, the check above
						// then finds nothing to do, so the calls do not recurse.
						this._Texto.Entity = null;
						previousValue.Descriptor_Competencia.Remove(this);
					}
					this._Texto.Entity = value;
					if ((value != null))
					{
						value.Descriptor_Competencia.Add(this);
						// The key is copied from the parent, so the stored id_texto matches the
						// attached Texto.
						this._id_texto = value.id_texto;
					}
					else
					{
						// Detaching sets the foreign key to null, so the row then refers to no
						// text.
						this._id_texto = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Descriptor_Competencia", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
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
						previousValue.Descriptor_Competencia.Remove(this);
					}
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						value.Descriptor_Competencia.Add(this);
						this._id_var_competencia = value.id_var_competencia;
					}
					else
					{
						// int has no null, so detaching writes 0; for example, id_var_competencia
						// 7 becomes 0 after Var_Competencias = null. Because this column is part
						// of the primary key, detaching changes a key column as well.
						this._id_var_competencia = default(int);
					}
					this.SendPropertyChanged("Var_Competencias");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Nivel_Organizacional_Descriptor_Competencia", Storage="_Nivel_Organizacional", ThisKey="id_nivel_organizacional", OtherKey="id_nivel_organizacional", IsForeignKey=true)]
		public Nivel_Organizacional Nivel_Organizacional
		{
			get
			{
				return this._Nivel_Organizacional.Entity;
			}
			set
			{
				Nivel_Organizacional previousValue = this._Nivel_Organizacional.Entity;
				if (((previousValue != value) 
							|| (this._Nivel_Organizacional.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Nivel_Organizacional.Entity = null;
						previousValue.Descriptor_Competencia.Remove(this);
					}
					this._Nivel_Organizacional.Entity = value;
					if ((value != null))
					{
						value.Descriptor_Competencia.Add(this);
						this._id_nivel_organizacional = value.id_nivel_organizacional;
					}
					else
					{
						// As with Var_Competencias, clearing this reference writes 0 into a
						// primary key column.
						this._id_nivel_organizacional = default(int);
					}
					this.SendPropertyChanged("Nivel_Organizacional");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field changes, so a subscriber can record the old state first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, Descriptor_Competencia.emptyChangingEventArgs);
			}
		}
		

		/// <summary>
		/// Raised after the field is written, and names the property; a new args object is made on
		/// each call, unlike the shared changing args.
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
