namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Escolaridad")]
	public partial class Escolaridad : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_escolaridad;
		
		private string _id_texto;
		
		private System.Nullable<long> _id_texto_esc;
		
		private EntitySet<Historia_Persona> _Historia_Persona;
		
		private EntitySet<Persona> _Persona;
		
		private EntityRef<Texto> _Texto;

		public event PropertyChangingEventHandler PropertyChanging;
		
        public event PropertyChangedEventHandler PropertyChanged;

		public Escolaridad()
		{
			this._Historia_Persona = new EntitySet<Historia_Persona>(new Action<Historia_Persona>(this.attach_Historia_Persona), new Action<Historia_Persona>(this.detach_Historia_Persona));
			this._Persona = new EntitySet<Persona>(new Action<Persona>(this.attach_Persona), new Action<Persona>(this.detach_Persona));
			this._Texto = default(EntityRef<Texto>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_escolaridad", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_escolaridad
		{
			get
			{
				return this._id_escolaridad;
			}
			set
			{
				if ((this._id_escolaridad != value))
				{
					this.Onid_escolaridadChanging(value);
					this.SendPropertyChanging();
					this._id_escolaridad = value;
					this.SendPropertyChanged("id_escolaridad");
					this.Onid_escolaridadChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto", DbType="VarChar(50)")]
		public string id_texto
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_texto_esc", DbType="BigInt")]
		public System.Nullable<long> id_texto_esc
		{
			get
			{
				return this._id_texto_esc;
			}
			set
			{
				if ((this._id_texto_esc != value))
				{
					if (this._Texto.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_texto_escChanging(value);
					this.SendPropertyChanging();
					this._id_texto_esc = value;
					this.SendPropertyChanged("id_texto_esc");
					this.Onid_texto_escChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Escolaridad_Historia_Persona", Storage="_Historia_Persona", ThisKey="id_escolaridad", OtherKey="id_escolaridad")]
		public EntitySet<Historia_Persona> Historia_Persona
		{
			get
			{
				return this._Historia_Persona;
			}
			set
			{
				this._Historia_Persona.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Escolaridad_Persona", Storage="_Persona", ThisKey="id_escolaridad", OtherKey="id_escolaridad")]
		public EntitySet<Persona> Persona
		{
			get
			{
				return this._Persona;
			}
			set
			{
				this._Persona.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Texto_Escolaridad", Storage="_Texto", ThisKey="id_texto_esc", OtherKey="id_texto", IsForeignKey=true)]
		public Texto Texto
		{
			get
			{
				return this._Texto.Entity;
			}
			set
			{
				Texto previousValue = this._Texto.Entity;
				if (((previousValue != value) 
							|| (this._Texto.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Texto.Entity = null;
						previousValue.Escolaridad.Remove(this);
					}
					this._Texto.Entity = value;
					if ((value != null))
					{
						value.Escolaridad.Add(this);
						this._id_texto_esc = value.id_texto;
					}
					else
					{
						this._id_texto_esc = default(Nullable<long>);
					}
					this.SendPropertyChanged("Texto");
				}
			}
		}
		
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
		
		partial void OnCreated();
		
		partial void Onid_escolaridadChanging(int value);
		partial void Onid_escolaridadChanged();

		
		partial void Onid_textoChanging(string value);
		partial void Onid_textoChanged();

		
		partial void Onid_texto_escChanging(System.Nullable<long> value);
		partial void Onid_texto_escChanged();

		private void attach_Historia_Persona(Historia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Escolaridad = this;
		}
		
		private void detach_Historia_Persona(Historia_Persona entity)
		{
			this.SendPropertyChanging();
			entity.Escolaridad = null;
		}
		
		private void attach_Persona(Persona entity)
		{
			this.SendPropertyChanging();
			entity.Escolaridad = this;
		}
		
		private void detach_Persona(Persona entity)
		{
			this.SendPropertyChanging();
			entity.Escolaridad = null;
		}
	}
}
#pragma warning restore 1591
