#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Tipo_pregunta")]
	public class Tipo_pregunta : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_tipo_pregunta;

		private string _nombre;

		private string _descripcion;

		private System.Nullable<int> _respuestas_requeridas;

		private System.Nullable<bool> _IsBinary;

		private EntitySet<Preguntas_prueba> _Preguntas_prueba;

		public Tipo_pregunta()
		{
			this._Preguntas_prueba = new EntitySet<Preguntas_prueba>(new Action<Preguntas_prueba>(this.attach_Preguntas_prueba), new Action<Preguntas_prueba>(this.detach_Preguntas_prueba));
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_pregunta", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_tipo_pregunta
		{
			get
			{
				return this._id_tipo_pregunta;
			}
			set
			{
				if ((this._id_tipo_pregunta != value))
				{
					this.SendPropertyChanging();
					this._id_tipo_pregunta = value;
					this.SendPropertyChanged("id_tipo_pregunta");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nombre", DbType="NChar(50)")]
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

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="NChar(500)")]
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
					this.SendPropertyChanging();
					this._descripcion = value;
					this.SendPropertyChanged("descripcion");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_respuestas_requeridas", DbType="Int")]
		public System.Nullable<int> respuestas_requeridas
		{
			get
			{
				return this._respuestas_requeridas;
			}
			set
			{
				if ((this._respuestas_requeridas != value))
				{
					this.SendPropertyChanging();
					this._respuestas_requeridas = value;
					this.SendPropertyChanged("respuestas_requeridas");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsBinary", DbType="Bit")]
		public System.Nullable<bool> IsBinary
		{
			get
			{
				return this._IsBinary;
			}
			set
			{
				if ((this._IsBinary != value))
				{
					this.SendPropertyChanging();
					this._IsBinary = value;
					this.SendPropertyChanged("IsBinary");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_pregunta_Preguntas_prueba", Storage="_Preguntas_prueba", ThisKey="id_tipo_pregunta", OtherKey="id_tipo_pregunta")]
		public EntitySet<Preguntas_prueba> Preguntas_prueba
		{
			get
			{
				return this._Preguntas_prueba;
			}
			set
			{
				this._Preguntas_prueba.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_Preguntas_prueba(Preguntas_prueba entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_pregunta = this;
		}

		private void detach_Preguntas_prueba(Preguntas_prueba entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_pregunta = null;
		}
	}
}
#pragma warning restore 1591
