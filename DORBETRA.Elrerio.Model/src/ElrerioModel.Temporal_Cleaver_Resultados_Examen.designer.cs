using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DORBETRA.Elrerio.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Temporal_Cleaver_Resultados_Examen")]
	public partial class Temporal_Cleaver_Resultados_Examen : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _id_temporal_resultado;
		
		private int _id_usuario;
		
		private int _id_perfil;
		
		private double _percentil_valor;
		
		private double _porcentaje_valor;
		
		#region Definiciones de métodos de extensibilidad
		partial void OnCreated();
		partial void Onid_temporal_resultadoChanging(long value);
		partial void Onid_temporal_resultadoChanged();
		partial void Onid_usuarioChanging(int value);
		partial void Onid_usuarioChanged();
		partial void Onid_perfilChanging(int value);
		partial void Onid_perfilChanged();
		partial void Onpercentil_valorChanging(double value);
		partial void Onpercentil_valorChanged();
		partial void Onporcentaje_valorChanging(double value);
		partial void Onporcentaje_valorChanged();
    #endregion
		
		
		public Temporal_Cleaver_Resultados_Examen()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_temporal_resultado", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long id_temporal_resultado
		{
			get
			{
				return this._id_temporal_resultado;
			}
			set
			{
				if ((this._id_temporal_resultado != value))
				{
					this.Onid_temporal_resultadoChanging(value);
					this.SendPropertyChanging();
					this._id_temporal_resultado = value;
					this.SendPropertyChanged("id_temporal_resultado");
					this.Onid_temporal_resultadoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_usuario", DbType="Int NOT NULL")]
		public int id_usuario
		{
			get
			{
				return this._id_usuario;
			}
			set
			{
				if ((this._id_usuario != value))
				{
					this.Onid_usuarioChanging(value);
					this.SendPropertyChanging();
					this._id_usuario = value;
					this.SendPropertyChanged("id_usuario");
					this.Onid_usuarioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_perfil", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_perfil
		{
			get
			{
				return this._id_perfil;
			}
			set
			{
				if ((this._id_perfil != value))
				{
					this.Onid_perfilChanging(value);
					this.SendPropertyChanging();
					this._id_perfil = value;
					this.SendPropertyChanged("id_perfil");
					this.Onid_perfilChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_percentil_valor", DbType="Float NOT NULL")]
		public double percentil_valor
		{
			get
			{
				return this._percentil_valor;
			}
			set
			{
				if ((this._percentil_valor != value))
				{
					this.Onpercentil_valorChanging(value);
					this.SendPropertyChanging();
					this._percentil_valor = value;
					this.SendPropertyChanged("percentil_valor");
					this.Onpercentil_valorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_porcentaje_valor", DbType="Float NOT NULL")]
		public double porcentaje_valor
		{
			get
			{
				return this._porcentaje_valor;
			}
			set
			{
				if ((this._porcentaje_valor != value))
				{
					this.Onporcentaje_valorChanging(value);
					this.SendPropertyChanging();
					this._porcentaje_valor = value;
					this.SendPropertyChanged("porcentaje_valor");
					this.Onporcentaje_valorChanged();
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
