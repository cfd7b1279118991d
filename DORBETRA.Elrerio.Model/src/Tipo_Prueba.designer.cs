#pragma warning disable 1591

namespace DORBETRA.Elrerio.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Tipo_Prueba")]
	public class Tipo_Prueba : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _id_tipo_prueba;

		private string _tipo_prueba1;

		private EntitySet<Prueba> _Prueba;

		public Tipo_Prueba()
		{
			this._Prueba = new EntitySet<Prueba>(new Action<Prueba>(this.attach_Prueba), new Action<Prueba>(this.detach_Prueba));
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_tipo_prueba", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_tipo_prueba
		{
			get
			{
				return this._id_tipo_prueba;
			}
			set
			{
				if ((this._id_tipo_prueba != value))
				{
					this.SendPropertyChanging();
					this._id_tipo_prueba = value;
					this.SendPropertyChanged("id_tipo_prueba");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="tipo_prueba", Storage="_tipo_prueba1", DbType="NVarChar(50)")]
		public string tipo_prueba1
		{
			get
			{
				return this._tipo_prueba1;
			}
			set
			{
				if ((this._tipo_prueba1 != value))
				{
					this.SendPropertyChanging();
					this._tipo_prueba1 = value;
					this.SendPropertyChanged("tipo_prueba1");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "16.0.0.0")]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Tipo_Prueba_Prueba", Storage="_Prueba", ThisKey="id_tipo_prueba", OtherKey="id_tipo_prueba")]
		public EntitySet<Prueba> Prueba
		{
			get
			{
				return this._Prueba;
			}
			set
			{
				this._Prueba.Assign(value);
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

		private void attach_Prueba(Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_Prueba = this;
		}

		private void detach_Prueba(Prueba entity)
		{
			this.SendPropertyChanging();
			entity.Tipo_Prueba = null;
		}
	}
}
#pragma warning restore 1591
