/*
 * Maps one row of ElrerioUser.Tipo_Consejo_Entrevista for LINQ to SQL. It holds a caller-supplied
 * integer key, a required text of up to 300 characters and the collection of Consejos_Entrevista
 * rows whose id_tipo_consejo matches this key. Adding a child to the collection runs
 * attach_Consejos_Entrevista, which points the child's Tipo_Consejo_Entrevista at this object.
 * Removing one runs detach_Consejos_Entrevista, which sets it to null.
 */
#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Tipo_Consejo_Entrevista")]
	public partial class Tipo_Consejo_Entrevista : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_tipo_consejo;
		
		private string _tipo_consejo;
		
		private EntitySet<Consejos_Entrevista> _Consejos_Entrevista;
		
		public Tipo_Consejo_Entrevista()
		{
			this._Consejos_Entrevista = new EntitySet<Consejos_Entrevista>(new Action<Consejos_Entrevista>(this.attach_Consejos_Entrevista), new Action<Consejos_Entrevista>(this.detach_Consejos_Entrevista));
			OnCreated();
		}
		
		/// <summary>
		/// Without IsDbGenerated the key is not filled in on insert; the caller sets it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_consejo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_tipo_consejo
		{
			get
			{
				return this._id_tipo_consejo;
			}
			set
			{
				if ((this._id_tipo_consejo != value))
				{
					this.Onid_tipo_consejoChanging(value);
					this.SendPropertyChanging();
					this._id_tipo_consejo = value;
					this.SendPropertyChanged("id_tipo_consejo");
					this.Onid_tipo_consejoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipo_consejo", DbType="VarChar(300) NOT NULL", CanBeNull=false)]
		public string tipo_consejo
		{
			get
			{
				return this._tipo_consejo;
			}
			set
			{
				// Ordinal comparison: the same text in a different case still counts as a change
				// and raises both events.
				if ((this._tipo_consejo != value))
				{
					this.Ontipo_consejoChanging(value);
					this.SendPropertyChanging();
					this._tipo_consejo = value;
					this.SendPropertyChanged("tipo_consejo");
					this.Ontipo_consejoChanged();
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey pair this key with the child's id_tipo_consejo column when the set
		/// is loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_Consejo_Entrevista_Consejos_Entrevista", Storage="_Consejos_Entrevista", ThisKey="id_tipo_consejo", OtherKey="id_tipo_consejo")]
		public EntitySet<Consejos_Entrevista> Consejos_Entrevista
		{
			get
			{
				return this._Consejos_Entrevista;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of swapping the field,
				// so the attach and detach callbacks stay wired.
				this._Consejos_Entrevista.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		partial void OnCreated();
		
		partial void Onid_tipo_consejoChanging(int value);
		
		partial void Onid_tipo_consejoChanged();
		
		partial void Ontipo_consejoChanging(string value);
		
		partial void Ontipo_consejoChanged();
		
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
		
		private void attach_Consejos_Entrevista(Consejos_Entrevista entity)
		{
			// The parent announces a change before the child's back-reference moves, so listeners
			// on this object hear of collection edits as well as column edits.
			this.SendPropertyChanging();
			entity.Tipo_Consejo_Entrevista = this;
		}
		
		private void detach_Consejos_Entrevista(Consejos_Entrevista entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_Consejo_Entrevista = null;
		}
	}
}
#pragma warning restore 1591
