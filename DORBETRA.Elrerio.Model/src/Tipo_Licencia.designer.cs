#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Tipo_Licencia")]
	public class Tipo_Licencia : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_tipo_licencia;

		private string _licencia;

		private string _codigo;

		private EntitySet<Contratos> _Contratos;

		public Tipo_Licencia()
		{
			this._Contratos = new EntitySet<Contratos>(new Action<Contratos>(this.attach_Contratos), new Action<Contratos>(this.detach_Contratos));
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_licencia", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_tipo_licencia
		{
			get
			{
				return this._id_tipo_licencia;
			}
			set
			{
				if ((this._id_tipo_licencia != value))
				{
					this.SendPropertyChanging();
					this._id_tipo_licencia = value;
					this.SendPropertyChanged("id_tipo_licencia");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_licencia", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string licencia
		{
			get
			{
				return this._licencia;
			}
			set
			{
				if ((this._licencia != value))
				{
					this.SendPropertyChanging();
					this._licencia = value;
					this.SendPropertyChanged("licencia");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codigo", DbType="VarChar(10)")]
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

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_Licencia_Contratos", Storage="_Contratos", ThisKey="id_tipo_licencia", OtherKey="id_tipo_licencia")]
		public EntitySet<Contratos> Contratos
		{
			get
			{
				return this._Contratos;
			}
			set
			{
				this._Contratos.Assign(value);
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

		private void attach_Contratos(Contratos entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_Licencia = this;
		}

		private void detach_Contratos(Contratos entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_Licencia = null;
		}
	}
}
#pragma warning restore 1591
