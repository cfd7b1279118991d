/*
 * Represents one Baremo_Equivalente row with an identity key, the optional text columns codigo and
 * descripcion, a one-to-one Baremo_Equivalente_Beta, and two child collections,
 * Baremo_Equivalente_Nivel and Baremo_Equivamente_Baremo. Column setters skip equal values and
 * raise PropertyChanging before the store and PropertyChanged after it. The Beta setter unlinks
 * the old row and links the new one on both sides. The two EntitySets run attach and detach
 * callbacks that set or clear each child's Baremo_Equivalente reference and raise PropertyChanging
 * on this parent.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Baremo_Equivalente")]
	public class Baremo_Equivalente : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name arguments, reused for every changing event this class raises.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The database assigns this identity value and it is read back on insert; the Beta row and
		/// both child collections join on it.
		/// </summary>
		private int _id_baremo_equivalente;
		
		private string _codigo;
		
		private string _descripcion;
		
		private EntityRef<Baremo_Equivalente_Beta> _Baremo_Equivalente_Beta;
		
		private EntitySet<Baremo_Equivalente_Nivel> _Baremo_Equivalente_Nivel;
		
		private EntitySet<Baremo_Equivamente_Baremo> _Baremo_Equivamente_Baremo;

		public Baremo_Equivalente()
		{this._Baremo_Equivalente_Beta = default(EntityRef<Baremo_Equivalente_Beta>);
			this._Baremo_Equivalente_Nivel = new EntitySet<Baremo_Equivalente_Nivel>(new Action<Baremo_Equivalente_Nivel>(this.attach_Baremo_Equivalente_Nivel), new Action<Baremo_Equivalente_Nivel>(this.detach_Baremo_Equivalente_Nivel));
			this._Baremo_Equivamente_Baremo = new EntitySet<Baremo_Equivamente_Baremo>(new Action<Baremo_Equivamente_Baremo>(this.attach_Baremo_Equivamente_Baremo), new Action<Baremo_Equivamente_Baremo>(this.detach_Baremo_Equivamente_Baremo));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_baremo_equivalente", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_baremo_equivalente
		{
			get
			{
				return this._id_baremo_equivalente;
			}
			set
			{
				if ((this._id_baremo_equivalente != value))
				{
					this.SendPropertyChanging();
					this._id_baremo_equivalente = value;
					this.SendPropertyChanged("id_baremo_equivalente");
				}
			}
		}
		
		/// <summary>
		/// Both text columns are nullable, and the setters do not enforce the VarChar lengths of
		/// 100 and 300.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(100)")]
		public string codigo
		{
			get
			{
				return this._codigo;
			}
			set
			{
				if ((this._codigo != value))
				{
					this.SendPropertyChanging();
					this._codigo = value;
					this.SendPropertyChanged("codigo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(300)")]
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
					this.SendPropertyChanging();
					this._descripcion = value;
					this.SendPropertyChanged("descripcion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Baremo_Equivalente_Baremo_Equivalente_Beta", Storage="_Baremo_Equivalente_Beta", ThisKey="id_baremo_equivalente", OtherKey="id_baremo_equivalente", IsUnique=true, IsForeignKey=false)]
		public Baremo_Equivalente_Beta Baremo_Equivalente_Beta
		{
			get
			{
				return this._Baremo_Equivalente_Beta.Entity;
			}
			set
			{
				Baremo_Equivalente_Beta previousValue = this._Baremo_Equivalente_Beta.Entity;
				// An unloaded reference passes this test even when the value matches, so the first
				// assignment marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Baremo_Equivalente_Beta.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Nulling this side before clearing the old Beta's back-reference means
						// that Beta's call back into this setter finds nothing left to change.
						this._Baremo_Equivalente_Beta.Entity = null;
						previousValue.Baremo_Equivalente = null;
					}
					this._Baremo_Equivalente_Beta.Entity = value;
					if ((value != null))
					{
						// The Beta setter copies id_baremo_equivalente into its own key and sets
						// this property back, which returns at once because the entity already
						// matches.
						value.Baremo_Equivalente = this;
					}
					this.SendPropertyChanged("Baremo_Equivalente_Beta");
				}
			}
		}
		
		/// <summary>
		/// Children are matched on their id_baremos_equivalente column, which is spelled
		/// differently from the id_baremo_equivalente column used by the Baremo_Equivamente_Baremo
		/// association.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Baremo_Equivalente_Baremo_Equivalente_Nivel", Storage="_Baremo_Equivalente_Nivel", ThisKey="id_baremo_equivalente", OtherKey="id_baremos_equivalente")]
		public EntitySet<Baremo_Equivalente_Nivel> Baremo_Equivalente_Nivel
		{
			get
			{
				return this._Baremo_Equivalente_Nivel;
			}
			set
			{
				// Assign swaps the contents of the existing set, so the attach and detach
				// callbacks from the constructor stay in place.
				this._Baremo_Equivalente_Nivel.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Baremo_Equivalente_Baremo_Equivamente_Baremo", Storage="_Baremo_Equivamente_Baremo", ThisKey="id_baremo_equivalente", OtherKey="id_baremo_equivalente")]
		public EntitySet<Baremo_Equivamente_Baremo> Baremo_Equivamente_Baremo
		{
			get
			{
				return this._Baremo_Equivamente_Baremo;
			}
			set
			{
				this._Baremo_Equivamente_Baremo.Assign(value);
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
		/// Called when a Nivel child is added; it raises PropertyChanging on this parent and then
		/// points the child back at it.
		/// </summary>
		private void attach_Baremo_Equivalente_Nivel(Baremo_Equivalente_Nivel entity)
		{
			this.SendPropertyChanging();
			entity.Baremo_Equivalente = this;
		}
		
		/// <summary>
		/// Called when a Nivel child is removed; it raises PropertyChanging and then clears the
		/// child's Baremo_Equivalente reference.
		/// </summary>
		private void detach_Baremo_Equivalente_Nivel(Baremo_Equivalente_Nivel entity)
		{
			this.SendPropertyChanging();
			entity.Baremo_Equivalente = null;
		}
		
		/// <summary>
		/// Follows the same pattern when a child is added to the Baremo_Equivamente_Baremo
		/// collection.
		/// </summary>
		private void attach_Baremo_Equivamente_Baremo(Baremo_Equivamente_Baremo entity)
		{
			this.SendPropertyChanging();
			entity.Baremo_Equivalente = this;
		}
		
		/// <summary>
		/// Follows the same pattern when a child is removed from the Baremo_Equivamente_Baremo
		/// collection, clearing its reference.
		/// </summary>
		private void detach_Baremo_Equivamente_Baremo(Baremo_Equivamente_Baremo entity)
		{
			this.SendPropertyChanging();
			entity.Baremo_Equivalente = null;
		}
	}
}
