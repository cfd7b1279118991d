using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Entrevista_VarCompetencias")]
	public class Entrevista_VarCompetencias : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_entrevista_competencia;
		
		private int _id_var_competencia;
		
		private System.Nullable<int> _id_entrevista;
		
		private System.Nullable<bool> _bit_evaluada;
		
		private System.Nullable<System.DateTime> _fecha_actualizacion;
		
		private EntitySet<Entrevista_Competencia_ElementoClave> _Entrevista_Competencia_ElementoClave;
		
		private EntityRef<Resultados_Entrevista_Competencia> _Resultados_Entrevista_Competencia;
		
		private EntityRef<Entrevista> _Entrevista;
		
		private EntityRef<Var_Competencias> _Var_Competencias;

		#pragma warning disable 0067

    public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
    public event PropertyChangedEventHandler PropertyChanged;

		#pragma warning restore 0067
		
		public Entrevista_VarCompetencias()
		{
            this._Entrevista_Competencia_ElementoClave = new EntitySet<Entrevista_Competencia_ElementoClave>(new Action<Entrevista_Competencia_ElementoClave>(this.attach_Entrevista_Competencia_ElementoClave), new Action<Entrevista_Competencia_ElementoClave>(this.detach_Entrevista_Competencia_ElementoClave));
			this._Resultados_Entrevista_Competencia = default(EntityRef<Resultados_Entrevista_Competencia>);
			this._Entrevista = default(EntityRef<Entrevista>);
			this._Var_Competencias = default(EntityRef<Var_Competencias>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_entrevista_competencia", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_entrevista_competencia
		{
			get
			{
				return this._id_entrevista_competencia;
			}
			set
			{
				if ((this._id_entrevista_competencia != value))
				{
                    if (this._Resultados_Entrevista_Competencia.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_entrevista_competencia = value;
					this.SendPropertyChanged("id_entrevista_competencia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_competencia", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_entrevista", DbType="Int")]
		public System.Nullable<int> id_entrevista
		{
			get
			{
				return this._id_entrevista;
			}
			set
			{
				if ((this._id_entrevista != value))
				{
                    if (this._Entrevista.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_entrevista = value;
					this.SendPropertyChanged("id_entrevista");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_evaluada", DbType="Bit")]
		public System.Nullable<bool> bit_evaluada
		{
			get
			{
				return this._bit_evaluada;
			}
			set
			{
				if ((this._bit_evaluada != value))
				{
					this.SendPropertyChanging();
					this._bit_evaluada = value;
					this.SendPropertyChanged("bit_evaluada");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_actualizacion", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_actualizacion
		{
			get
			{
				return this._fecha_actualizacion;
			}
			set
			{
				if ((this._fecha_actualizacion != value))
				{
					this.SendPropertyChanging();
					this._fecha_actualizacion = value;
					this.SendPropertyChanged("fecha_actualizacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Entrevista_VarCompetencias_Entrevista_Competencia_ElementoClave", Storage="_Entrevista_Competencia_ElementoClave", ThisKey="id_entrevista_competencia", OtherKey="id_entrevista_competencia")]
		public EntitySet<Entrevista_Competencia_ElementoClave> Entrevista_Competencia_ElementoClave
		{
			get
			{
				return this._Entrevista_Competencia_ElementoClave;
			}
			set
			{
				this._Entrevista_Competencia_ElementoClave.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Resultados_Entrevista_Competencia_Entrevista_VarCompetencias", Storage="_Resultados_Entrevista_Competencia", ThisKey="id_entrevista_competencia", OtherKey="id_entrevista_competencia", IsForeignKey=true)]
		public Resultados_Entrevista_Competencia Resultados_Entrevista_Competencia
		{
			get
			{
				return this._Resultados_Entrevista_Competencia.Entity;
			}
			set
			{
                Resultados_Entrevista_Competencia previousValue = this._Resultados_Entrevista_Competencia.Entity;
                if (((previousValue != value)
                            || (this._Resultados_Entrevista_Competencia.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
                        this._Resultados_Entrevista_Competencia.Entity = null;
                        previousValue.Entrevista_VarCompetencias = null;
					}
					this._Resultados_Entrevista_Competencia.Entity = value;
					if ((value != null))
					{
						value.Entrevista_VarCompetencias = this;
                        this._id_entrevista_competencia = value.id_entrevista_competencia;
					}
                    else
                    {
                        this._id_entrevista_competencia = default(int);
                    }
					this.SendPropertyChanged("Resultados_Entrevista_Competencia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Entrevista_Entrevista_VarCompetencias", Storage="_Entrevista", ThisKey="id_entrevista", OtherKey="id_entrevista", IsForeignKey=true)]
		public Entrevista Entrevista
		{
			get
			{
				return this._Entrevista.Entity;
			}
			set
			{
				Entrevista previousValue = this._Entrevista.Entity;
				if (((previousValue != value) 
							|| (this._Entrevista.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Entrevista.Entity = null;
						previousValue.Entrevista_VarCompetencias.Remove(this);
					}
					this._Entrevista.Entity = value;
					if ((value != null))
					{
						value.Entrevista_VarCompetencias.Add(this);
						this._id_entrevista = value.id_entrevista;
					}
					else
					{
						this._id_entrevista = default(Nullable<int>);
					}
					this.SendPropertyChanged("Entrevista");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Competencias_Entrevista_VarCompetencias", Storage="_Var_Competencias", ThisKey="id_var_competencia", OtherKey="id_var_competencia", IsForeignKey=true)]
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
						previousValue.Entrevista_VarCompetencias.Remove(this);
					}
					this._Var_Competencias.Entity = value;
					if ((value != null))
					{
						value.Entrevista_VarCompetencias.Add(this);
						this._id_var_competencia = value.id_var_competencia;
					}
					else
					{
						this._id_var_competencia = default(int);
					}
					this.SendPropertyChanged("Var_Competencias");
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

            private void attach_Entrevista_Competencia_ElementoClave(Entrevista_Competencia_ElementoClave entity)
            {
                this.SendPropertyChanging();
                entity.Entrevista_VarCompetencias = this;
            }

            private void detach_Entrevista_Competencia_ElementoClave(Entrevista_Competencia_ElementoClave entity)
            {
                this.SendPropertyChanging();
                entity.Entrevista_VarCompetencias = null;
            }
	}
}
#pragma warning restore 1591
