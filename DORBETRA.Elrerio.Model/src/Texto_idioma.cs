/*
 * Maps one row of ElrerioUser.Texto_idioma for LINQ to SQL: a text, an optional language id and an
 * optional link to a Texto row. Every column setter acts only on a real change, in this order: the
 * partial Changing hook, PropertyChanging, the field write, PropertyChanged, then the partial
 * Changed hook. The Texto1 association keeps id_texto and the parent's Texto_idioma collection in
 * step. Once Texto1 holds a value, the raw id_texto setter refuses changes.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Texto_idioma")]
	public partial class Texto_idioma : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every changing notification, so
		/// listeners learn that the object is about to change but not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_texto_idioma;
		
		private System.Nullable<long> _id_texto;
		
		private System.Nullable<int> _id_idioma;
		
		private string _texto;
		
		private EntityRef<Texto> _Texto1;
		
		public Texto_idioma()
		{
			// Starts the reference unloaded and unassigned, so HasLoadedOrAssignedValue stays
			// false until a query loads it or Texto1 is set.
			this._Texto1 = default(EntityRef<Texto>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_idioma", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long id_texto_idioma
		{
			get
			{
				return this._id_texto_idioma;
			}
			set
			{
				if ((this._id_texto_idioma != value))
				{
					this.Onid_texto_idiomaChanging(value);
					this.SendPropertyChanging();
					this._id_texto_idioma = value;
					this.SendPropertyChanged("id_texto_idioma");
					this.Onid_texto_idiomaChanged();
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
					// Once Texto1 has been loaded or assigned, a direct key change could disagree
					// with the referenced entity, so it is refused; set Texto1 instead.
					if (this._Texto1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_textoChanging(value);
					this.SendPropertyChanging();
					this._id_texto = value;
					this.SendPropertyChanged("id_texto");
					this.Onid_textoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_idioma", DbType="Int")]
		public System.Nullable<int> id_idioma
		{
			get
			{
				return this._id_idioma;
			}
			set
			{
				if ((this._id_idioma != value))
				{
					this.Onid_idiomaChanging(value);
					this.SendPropertyChanging();
					this._id_idioma = value;
					this.SendPropertyChanged("id_idioma");
					this.Onid_idiomaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_texto", DbType="VarChar(MAX)")]
		public string texto
		{
			get
			{
				return this._texto;
			}
			set
			{
				if ((this._texto != value))
				{
					this.OntextoChanging(value);
					this.SendPropertyChanging();
					this._texto = value;
					this.SendPropertyChanged("texto");
					this.OntextoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Texto_idioma", Storage="_Texto1", ThisKey="id_texto", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto1
		{
			get
			{
				return this._Texto1.Entity;
			}
			set
			{
				Texto previousValue = this._Texto1.Entity;
				// Also runs when the reference was never loaded or assigned, so setting null on a
				// fresh object still marks the reference as assigned and clears id_texto.
				if (((previousValue != value) 
							|| (this._Texto1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means that if the old parent's
						// collection calls back to set Texto1 to null, that call finds it already
						// null and ends.
						this._Texto1.Entity = null;
						previousValue.Texto_idioma.Remove(this);
					}
					this._Texto1.Entity = value;
					if ((value != null))
					{
						value.Texto_idioma.Add(this);
						// Writes the field directly, bypassing the id_texto setter with its
						// exception, hooks and events. For a Texto whose id_texto is 7, the key
						// becomes 7 and only a "Texto1" change is raised.
						this._id_texto = value.id_texto;
					}
					else
					{
						this._id_texto = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		partial void OnCreated();
		
		partial void Onid_texto_idiomaChanging(long value);
		
		partial void Onid_texto_idiomaChanged();
		
		partial void Onid_textoChanging(System.Nullable<long> value);
		
		partial void Onid_textoChanged();
		
		partial void Onid_idiomaChanging(System.Nullable<int> value);
		
		partial void Onid_idiomaChanged();
		
		partial void OntextoChanging(string value);
		
		partial void OntextoChanged();
		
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
