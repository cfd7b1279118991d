/*
 * Maps a row of ElrerioUser.Segmento: a named segment owned by one Empresa, with a collection of
 * Puesto_Segmento rows pointing back at it. The constructor wires that collection to attach and
 * detach callbacks, so adding or removing a child also sets or clears that child's Segmento. The
 * Empresa setter adds or removes this segment in the company's Segmento collection. All setters
 * raise PropertyChanging before a write and PropertyChanged after it.
 */
namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq.Mapping;
	using System.Data.Linq;
	using System.ComponentModel;
	using System;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Segmento")]
	public class Segmento : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_segmento;
		
		private int _id_empresa;
		
		private string _nombre;
		
		private EntitySet<Puesto_Segmento> _Puesto_Segmento;
		
		private EntityRef<Empresa> _Empresa;
		
    #region Constructors
		
		public Segmento()
		{
			// The EntitySet must be created here with both callbacks; without them, changing the
			// collection would leave each child's Segmento reference pointing at the wrong
			// segment.
			this._Puesto_Segmento = new EntitySet<Puesto_Segmento>(new Action<Puesto_Segmento>(this.attach_Puesto_Segmento), new Action<Puesto_Segmento>(this.detach_Puesto_Segmento));
			this._Empresa = default(EntityRef<Empresa>);
		}
    #endregion		
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_segmento", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_segmento
		{
			get
			{
				return this._id_segmento;
			}
			set
			{
				if ((this._id_segmento != value))
				{
					this.SendPropertyChanging();
					this._id_segmento = value;
					this.SendPropertyChanged("id_segmento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_empresa", DbType="Int NOT NULL")]
		public int id_empresa
		{
			get
			{
				return this._id_empresa;
			}
			set
			{
				// Once Empresa is loaded or assigned, a differing key is refused with
				// ForeignKeyReferenceAlreadyHasValueException, so the owner has to be changed
				// through the Empresa property instead.
				if ((this._id_empresa != value))
				{
					if (this._Empresa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_empresa = value;
					this.SendPropertyChanged("id_empresa");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false declares the column non-null to LINQ to SQL, but the setter itself
		/// stores whatever it is given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string nombre
		{
			get
			{
				return this._nombre;
			}
			set
			{
				if ((this._nombre != value))
				{
					this.SendPropertyChanging();
					this._nombre = value;
					this.SendPropertyChanged("nombre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Segmento_Puesto_Segmento", Storage="_Puesto_Segmento", ThisKey="id_segmento", OtherKey="id_segmento")]
		public EntitySet<Puesto_Segmento> Puesto_Segmento
		{
			get
			{
				return this._Puesto_Segmento;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping in a new
				// EntitySet instance, so the callbacks wired in the constructor stay attached.
				this._Puesto_Segmento.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Segmento", Storage="_Empresa", ThisKey="id_empresa", OtherKey="id_empresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Empresa.Entity = null;
						// Nulling the reference first means a reentrant call into this setter with
						// null sees no previous value and returns without doing anything.
						previousValue.Segmento.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Segmento.Add(this);
						// The key is copied from the new Empresa straight into the field, because
						// the id_empresa setter would throw now that the reference is assigned.
						this._id_empresa = value.id_empresa;
					}
					else
					{
						this._id_empresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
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
		
		private void attach_Puesto_Segmento(Puesto_Segmento entity)
		{
			this.SendPropertyChanging();
			// Raising PropertyChanging first signals that this segment is changing, and setting
			// the child's Segmento keeps its side of the link in step with the set.
			entity.Segmento = this;
		}
		
		private void detach_Puesto_Segmento(Puesto_Segmento entity)
		{
			this.SendPropertyChanging();
			entity.Segmento = null;
		}
	}
}
