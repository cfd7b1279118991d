namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Persona_Proceso_Bilingue")]
	public partial class Persona_Proceso_Bilingue : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_persona_proceso_bilingue;
		
		private int _id_persona_proceso;
		
		private System.Nullable<bool> _bilingue;
		
		private EntityRef<Persona_Proceso> _Persona_Proceso;

		public event PropertyChangingEventHandler PropertyChanging;
		
        public event PropertyChangedEventHandler PropertyChanged;

		public Persona_Proceso_Bilingue()
		{
			this._Persona_Proceso = default(EntityRef<Persona_Proceso>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_proceso_bilingue", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_persona_proceso_bilingue
		{
			get
			{
				return this._id_persona_proceso_bilingue;
			}
			set
			{
				if ((this._id_persona_proceso_bilingue != value))
				{
					this.Onid_persona_proceso_bilingueChanging(value);
					this.SendPropertyChanging();
					this._id_persona_proceso_bilingue = value;
					this.SendPropertyChanged("id_persona_proceso_bilingue");
					this.Onid_persona_proceso_bilingueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona_proceso", DbType="Int NOT NULL")]
		public int id_persona_proceso
		{
			get
			{
				return this._id_persona_proceso;
			}
			set
			{
				if ((this._id_persona_proceso != value))
				{
					if (this._Persona_Proceso.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onid_persona_procesoChanging(value);
					this.SendPropertyChanging();
					this._id_persona_proceso = value;
					this.SendPropertyChanged("id_persona_proceso");
					this.Onid_persona_procesoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bilingue", DbType="Bit")]
		public System.Nullable<bool> bilingue
		{
			get
			{
				return this._bilingue;
			}
			set
			{
				if ((this._bilingue != value))
				{
					this.OnbilingueChanging(value);
					this.SendPropertyChanging();
					this._bilingue = value;
					this.SendPropertyChanged("bilingue");
					this.OnbilingueChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Proceso_Persona_Proceso_Bilingue", Storage="_Persona_Proceso", ThisKey="id_persona_proceso", OtherKey="id_persona_proceso", IsForeignKey=true)]
		public Persona_Proceso Persona_Proceso
		{
			get
			{
				return this._Persona_Proceso.Entity;
			}
			set
			{
				Persona_Proceso previousValue = this._Persona_Proceso.Entity;
				if (((previousValue != value) 
							|| (this._Persona_Proceso.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona_Proceso.Entity = null;
						previousValue.Persona_Proceso_Bilingue.Remove(this);
					}
					this._Persona_Proceso.Entity = value;
					if ((value != null))
					{
						value.Persona_Proceso_Bilingue.Add(this);
						this._id_persona_proceso = value.id_persona_proceso;
					}
					else
					{
						this._id_persona_proceso = default(int);
					}
					this.SendPropertyChanged("Persona_Proceso");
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
		
		partial void Onid_persona_proceso_bilingueChanging(int value);
		partial void Onid_persona_proceso_bilingueChanged();

		
		partial void Onid_persona_procesoChanging(int value);
		partial void Onid_persona_procesoChanged();
		
		partial void OnbilingueChanging(System.Nullable<bool> value);
		partial void OnbilingueChanged();
	}
}
#pragma warning restore 1591
