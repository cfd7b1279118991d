#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Vacante_Persona_Estatus")]
	public class Vacante_Persona_Estatus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _Estatus_Id;

		private string _Estatus_Persona;

	    public Vacante_Persona_Estatus()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Estatus_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Estatus_Id
		{
			get
			{
				return this._Estatus_Id;
			}
			set
			{
				if ((this._Estatus_Id != value))
				{
					this.SendPropertyChanging();
					this._Estatus_Id = value;
					this.SendPropertyChanged("Estatus_Id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Estatus_Persona", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Estatus_Persona
		{
			get
			{
				return this._Estatus_Persona;
			}
			set
			{
				if ((this._Estatus_Persona != value))
				{
					this.SendPropertyChanging();
					this._Estatus_Persona = value;
					this.SendPropertyChanged("Estatus_Persona");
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Valores_Preguntas_Variables")]
	public class Valores_Preguntas_Variables : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_respuestas_prueba;

		private int _id_var_psicometrica;

	    public Valores_Preguntas_Variables()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_respuestas_prueba", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_respuestas_prueba
		{
			get
			{
				return this._id_respuestas_prueba;
			}
			set
			{
				if ((this._id_respuestas_prueba != value))
				{
					this.SendPropertyChanging();
					this._id_respuestas_prueba = value;
					this.SendPropertyChanged("id_respuestas_prueba");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_psicometrica
		{
			get
			{
				return this._id_var_psicometrica;
			}
			set
			{
				if ((this._id_var_psicometrica != value))
				{
					this.SendPropertyChanging();
					this._id_var_psicometrica = value;
					this.SendPropertyChanged("id_var_psicometrica");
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
	}
}
#pragma warning restore 1591
