using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Entrevistador")]
	public class Entrevistador : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_entrevistador;
		
		private int _id_persona;
		
		private int _id_vacante;
		
		private EntitySet<Historia_Entrevistador> _Historia_Entrevistador;
		
		private EntitySet<Apuntes_Entrevista> _Apuntes_Entrevista;
		
		private EntityRef<Vacante> _Vacante;
		
		private EntityRef<Persona> _Persona;

		#pragma warning disable 0067

    public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
    public event PropertyChangedEventHandler PropertyChanged;

		#pragma warning restore 0067
		
		public Entrevistador()
		{
            this._Historia_Entrevistador = new EntitySet<Historia_Entrevistador>(new Action<Historia_Entrevistador>(this.attach_Historia_Entrevistador), new Action<Historia_Entrevistador>(this.detach_Historia_Entrevistador));
            this._Apuntes_Entrevista = new EntitySet<Apuntes_Entrevista>(new Action<Apuntes_Entrevista>(this.attach_Apuntes_Entrevista), new Action<Apuntes_Entrevista>(this.detach_Apuntes_Entrevista));
			this._Vacante = default(EntityRef<Vacante>);
			this._Persona = default(EntityRef<Persona>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_entrevistador", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_entrevistador
		{
			get
			{
				return this._id_entrevistador;
			}
			set
			{
				if ((this._id_entrevistador != value))
				{
					this.SendPropertyChanging();
					this._id_entrevistador = value;
					this.SendPropertyChanged("id_entrevistador");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_persona", DbType="Int NOT NULL")]
		public int id_persona
		{
			get
			{
				return this._id_persona;
			}
			set
			{
				if ((this._id_persona != value))
				{
                    if (this._Persona.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_persona = value;
					this.SendPropertyChanged("id_persona");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_vacante", DbType="Int NOT NULL")]
		public int id_vacante
		{
			get
			{
				return this._id_vacante;
			}
			set
			{
				if ((this._id_vacante != value))
				{
                    if (this._Vacante.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_vacante = value;
					this.SendPropertyChanged("id_vacante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Entrevistador_Historia_Entrevistador", Storage="_Historia_Entrevistador", ThisKey="id_entrevistador", OtherKey="id_entrevistador")]
		public EntitySet<Historia_Entrevistador> Historia_Entrevistador
		{
			get
			{
				return this._Historia_Entrevistador;
			}
			set
			{
				this._Historia_Entrevistador.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Entrevistador_Apuntes_Entrevista", Storage="_Apuntes_Entrevista", ThisKey="id_entrevistador", OtherKey="Id_Entrevistador")]
		public EntitySet<Apuntes_Entrevista> Apuntes_Entrevista
		{
			get
			{
				return this._Apuntes_Entrevista;
			}
			set
			{
				this._Apuntes_Entrevista.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vacante_Entrevistador", Storage="_Vacante", ThisKey="id_vacante", OtherKey="id_vacante", IsForeignKey=true)]
		public Vacante Vacante
		{
			get
			{
				return this._Vacante.Entity;
			}
			set
			{
				Vacante previousValue = this._Vacante.Entity;
				if (((previousValue != value) 
							|| (this._Vacante.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Vacante.Entity = null;
						previousValue.Entrevistador.Remove(this);
					}
					this._Vacante.Entity = value;
					if ((value != null))
					{
						value.Entrevistador.Add(this);
						this._id_vacante = value.id_vacante;
					}
					else
					{
						this._id_vacante = default(int);
					}
					this.SendPropertyChanged("Vacante");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Persona_Entrevistador", Storage="_Persona", ThisKey="id_persona", OtherKey="id_persona", IsForeignKey=true)]
		public Persona Persona
		{
			get
			{
				return this._Persona.Entity;
			}
			set
			{
				Persona previousValue = this._Persona.Entity;
				if (((previousValue != value) 
							|| (this._Persona.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Persona.Entity = null;
						previousValue.Entrevistador.Remove(this);
					}
					this._Persona.Entity = value;
					if ((value != null))
					{
						value.Entrevistador.Add(this);
						this._id_persona = value.id_persona;
					}
					else
					{
						this._id_persona = default(int);
					}
					this.SendPropertyChanged("Persona");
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

            private void attach_Historia_Entrevistador(Historia_Entrevistador entity)
            {
                this.SendPropertyChanging();
                entity.Entrevistador = this;
            }

            private void detach_Historia_Entrevistador(Historia_Entrevistador entity)
            {
                this.SendPropertyChanging();
                entity.Entrevistador = null;
            }

            private void attach_Apuntes_Entrevista(Apuntes_Entrevista entity)
            {
                this.SendPropertyChanging();
                entity.Entrevistador = this;
            }

            private void detach_Apuntes_Entrevista(Apuntes_Entrevista entity)
            {
                this.SendPropertyChanging();
                entity.Entrevistador = null;
            }
	}
}
#pragma warning restore 1591
