/*
 * Maps one row of ElrerioUser.Tipo_Grupo_Documento, a code, a description and an active flag under
 * a database-generated id, and exposes the Documento_Vinculado rows that point to it. Column
 * setters skip unchanged values and otherwise wrap the store with partial hooks and change events.
 * The EntitySet is built with attach and detach callbacks, so adding a Documento_Vinculado to the
 * set or removing one from it also sets or clears that item's Tipo_Grupo_Documento reference.
 */
namespace DORBETRA.Elrerio.Model {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Tipo_Grupo_Documento")]
	public partial class Tipo_Grupo_Documento : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_tipo_grupo;
		
		private string _codigo;
		
		private string _descripcion;
		
		private bool _bit_activo;
		
		/// <summary>
		/// Child side of the association; it is matched on the children's id_tipo_documento, not on
		/// a column named after this type.
		/// </summary>
		private EntitySet<Documento_Vinculado> _Documento_Vinculado;

		public Tipo_Grupo_Documento()
		{
			// The set must be created here with both callbacks, because LINQ to SQL calls them
			// whenever items enter or leave the collection.
			this._Documento_Vinculado = new EntitySet<Documento_Vinculado>(new Action<Documento_Vinculado>(this.attach_Documento_Vinculado), new Action<Documento_Vinculado>(this.detach_Documento_Vinculado));
			OnCreated();
		}
		
		/// <summary>
		/// Identity key, copied back into the object after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_grupo", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_tipo_grupo
		{
			get
			{
				return this._id_tipo_grupo;
			}
			set
			{
				if ((this._id_tipo_grupo != value))
				{
					this.Onid_tipo_grupoChanging(value);
					this.SendPropertyChanging();
					this._id_tipo_grupo = value;
					this.SendPropertyChanged("id_tipo_grupo");
					this.Onid_tipo_grupoChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is declared VarChar(5), but the setter does no length check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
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
					this.OncodigoChanging(value);
					this.SendPropertyChanging();
					this._codigo = value;
					this.SendPropertyChanged("codigo");
					this.OncodigoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_activo", DbType="Bit NOT NULL")]
		public bool bit_activo
		{
			get
			{
				return this._bit_activo;
			}
			set
			{
				if ((this._bit_activo != value))
				{
					this.Onbit_activoChanging(value);
					this.SendPropertyChanging();
					this._bit_activo = value;
					this.SendPropertyChanged("bit_activo");
					this.Onbit_activoChanged();
				}
			}
		}

		/// <summary>
		/// This side has no IsForeignKey, so the foreign key value lives on each
		/// Documento_Vinculado, not on this row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_Grupo_Documento_Documento_Vinculado", Storage="_Documento_Vinculado", ThisKey="id_tipo_grupo", OtherKey="id_tipo_documento")]
		public EntitySet<Documento_Vinculado> Documento_Vinculado
		{
			get
			{
				return this._Documento_Vinculado;
			}
			set
			{
				// Assign replaces the set's contents with the given items, so the detach and
				// attach callbacks run for the items that leave and enter.
				this._Documento_Vinculado.Assign(value);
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
		/// Raises PropertyChanging on this parent, then points the added child back at this group.
		/// </summary>
		private void attach_Documento_Vinculado(Documento_Vinculado entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_Grupo_Documento = this;
		}
		
		/// <summary>
		/// Clearing the child's back reference is how removal from the set reaches the child's own
		/// key.
		/// </summary>
		private void detach_Documento_Vinculado(Documento_Vinculado entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_Grupo_Documento = null;
		}
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onid_tipo_grupoChanging(int value);
		partial void Onid_tipo_grupoChanged();
		partial void OncodigoChanging(string value);
		partial void OncodigoChanged();
		partial void OndescripcionChanging(string value);
		partial void OndescripcionChanged();
		partial void Onbit_activoChanging(bool value);
		partial void Onbit_activoChanged();
		#endregion
	}
}
