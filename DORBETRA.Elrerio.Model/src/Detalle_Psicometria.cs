/*
 * Maps one row of ElrerioUser.Detalle_Psicometria for LINQ to SQL: a decimal value and an optional
 * bit for one Perfil and Var_Psicometricas pair. The keys can be set directly or through the
 * association setters, which keep the parent's Detalle_Psicometria collection and the key in step.
 * Once an association is loaded or assigned, its key can change only through that association.
 * Setters raise PropertyChanging before writing and PropertyChanged after, and only when the value
 * differs.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Detalle_Psicometria")]
	public class Detalle_Psicometria : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances, so the changing notification carries an empty name and says
		/// only that this row is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_perfil;
		
		private int _id_var_psicometria;
		
		private decimal _valor;
		
		private System.Nullable<bool> _clave;
		
		private EntityRef<Perfil> _Perfil;
		
		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
		#region Constructors
		public Detalle_Psicometria()
		{
			this._Perfil = default(EntityRef<Perfil>);
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
		}
		#endregion
		
		/// <summary>
		/// Half of a composite key with id_var_psicometria, so the table holds at most one row per
		/// profile and variable pair.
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
					// Once Perfil is loaded or assigned, the key must come from that entity, so a
					// direct change throws rather than let the two disagree.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometria", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_psicometria
		{
			get
			{
				return this._id_var_psicometria;
			}
			set
			{
				if ((this._id_var_psicometria != value))
				{
					if (this._Var_Psicometricas.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_psicometria = value;
					this.SendPropertyChanged("id_var_psicometria");
				}
			}
		}
		
		/// <summary>
		/// Decimal(5,1) keeps one digit after the point and at most 9999.9 in magnitude, though the
		/// setter itself does no range check.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clave", DbType="Bit")]
		public System.Nullable<bool> clave
		{
			get
			{
				return this._clave;
			}
			set
			{
				// Lifted comparison: null and false count as different, so moving between them
				// raises both events, while null to null raises none.
				if ((this._clave != value))
				{
					this.SendPropertyChanging();
					this._clave = value;
					this.SendPropertyChanged("clave");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Perfil_Detalle_Psicometria", Storage="_Perfil", ThisKey="id_perfil", OtherKey="id_perfil", IsForeignKey=true)]
		public Perfil Perfil
		{
			get
			{
				return this._Perfil.Entity;
			}
			set
			{
				Perfil previousValue = this._Perfil.Entity;
				// The second test lets an unchanged value, such as null on a fresh row, through
				// once, which marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Perfil.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove runs, so during that call this row no longer
						// points at the old parent.
						this._Perfil.Entity = null;
						previousValue.Detalle_Psicometria.Remove(this);
					}
					this._Perfil.Entity = value;
					if ((value != null))
					{
						value.Detalle_Psicometria.Add(this);
						// For example, a Perfil whose id_perfil is 7 sets _id_perfil to 7,
						// bypassing the id_perfil setter and its check.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Detalle_Psicometria", Storage="_Var_Psicometricas", ThisKey="id_var_psicometria", OtherKey="id_var_psicometrica", IsForeignKey=true)]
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
						previousValue.Detalle_Psicometria.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null))
					{
						value.Detalle_Psicometria.Add(this);
						this._id_var_psicometria = value.id_var_psicometrica;
					}
					else
					{
						this._id_var_psicometria = default(int);
					}
					this.SendPropertyChanged("Var_Psicometricas");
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
#pragma warning restore 1591
