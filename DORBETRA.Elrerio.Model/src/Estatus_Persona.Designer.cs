using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Estatus_Persona")]
	public class Estatus_Persona : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_estatus;
		
		private string _estatus;
		
		private string _codigo;
		
		private EntitySet<Historia_Persona_Proceso> _Historia_Persona_Proceso;

		#pragma warning disable 0067

    public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
    public event PropertyChangedEventHandler PropertyChanged;

		#pragma warning restore 0067
		
		public Estatus_Persona()
		{
            this._Historia_Persona_Proceso = new EntitySet<Historia_Persona_Proceso>(new Action<Historia_Persona_Proceso>(this.attach_Historia_Persona_Proceso), new Action<Historia_Persona_Proceso>(this.detach_Historia_Persona_Proceso));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_estatus", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_estatus
		{
			get
			{
				return this._id_estatus;
			}
			set
			{
				if ((this._id_estatus != value))
				{
					this.SendPropertyChanging();
					this._id_estatus = value;
					this.SendPropertyChanged("id_estatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_estatus", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string estatus
		{
			get
			{
				return this._estatus;
			}
			set
			{
				if ((this._estatus != value))
				{
					this.SendPropertyChanging();
					this._estatus = value;
					this.SendPropertyChanged("estatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(5)")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Estatus_Persona_Historia_Persona_Proceso", Storage="_Historia_Persona_Proceso", ThisKey="id_estatus", OtherKey="id_estatus_persona")]
		public EntitySet<Historia_Persona_Proceso> Historia_Persona_Proceso
		{
			get
			{
				return this._Historia_Persona_Proceso;
			}
			set
			{
				this._Historia_Persona_Proceso.Assign(value);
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

            private void attach_Historia_Persona_Proceso(Historia_Persona_Proceso entity)
            {
                this.SendPropertyChanging();
                entity.Estatus_Persona = this;
            }

            private void detach_Historia_Persona_Proceso(Historia_Persona_Proceso entity)
            {
                this.SendPropertyChanging();
                entity.Estatus_Persona = null;
            }
	}
}
#pragma warning restore 1591
