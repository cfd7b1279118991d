/*
 * Maps a row keyed by id_entrevista_competencia plus id_elemento_clave that also carries
 * valor_grado_evidencia, bit_evaluado and fecha_actualizadion. The two key columns are foreign
 * keys to Entrevista_VarCompetencias and Elemento_Clave. Each key can be set directly only while
 * its association is neither loaded nor assigned. Setting the association instead copies the
 * entity's key into the field and moves this row between the Entrevista_Competencia_ElementoClave
 * collections of the old and new entities. The three data columns are plain values with change
 * notification and no checks. Every real change raises PropertyChanging before the write and
 * PropertyChanged after it, with the shared empty-name arguments for the first.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DORBETRA.Elrerio.Model
{
	[Table(Name="PyxoomUser.Entrevista_Competencia_ElementoClave")]
	public class Entrevista_Competencia_ElementoClave : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused by all instances; PropertyChanging listeners cannot tell which property is about
		/// to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_entrevista_competencia;
		
		private int _id_elemento_clave;
		
		private int _valor_grado_evidencia;
		
		private bool _bit_evaluado;
		
		private System.DateTime _fecha_actualizadion;
		
		private EntityRef<Elemento_Clave> _Elemento_Clave;
		
		private EntityRef<Entrevista_VarCompetencias> _Entrevista_VarCompetencias;
			
		public Entrevista_Competencia_ElementoClave()
		{
			this._Elemento_Clave = default(EntityRef<Elemento_Clave>);
			this._Entrevista_VarCompetencias = default(EntityRef<Entrevista_VarCompetencias>);
		}
		
		[Column(Storage="_id_entrevista_competencia", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_entrevista_competencia
		{
			get
			{
				return this._id_entrevista_competencia;
			}
			set
			{
				// Same-value writes are ignored; otherwise an attached Entrevista_VarCompetencias
				// makes any new key throw rather than split from the entity.
				if ((this._id_entrevista_competencia != value))
				{
					if (this._Entrevista_VarCompetencias.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_entrevista_competencia = value;
					this.SendPropertyChanged("id_entrevista_competencia");
				}
			}
		}
		
		[Column(Storage="_id_elemento_clave", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_elemento_clave
		{
			get
			{
				return this._id_elemento_clave;
			}
			set
			{
				if ((this._id_elemento_clave != value))
				{
					if (this._Elemento_Clave.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_elemento_clave = value;
					this.SendPropertyChanged("id_elemento_clave");
				}
			}
		}
		
		[Column(Storage="_valor_grado_evidencia", DbType="Int NOT NULL")]
		public int valor_grado_evidencia
		{
			get
			{
				return this._valor_grado_evidencia;
			}
			set
			{
				// Any int is accepted, including negatives and 0; no range is enforced here.
				if ((this._valor_grado_evidencia != value))
				{
					this.SendPropertyChanging();
					this._valor_grado_evidencia = value;
					this.SendPropertyChanged("valor_grado_evidencia");
				}
			}
		}
		
		[Column(Storage="_bit_evaluado", DbType="Bit NOT NULL")]
		public bool bit_evaluado
		{
			get
			{
				return this._bit_evaluado;
			}
			set
			{
				// A false-to-true flip, or the reverse, fires both events; writing the current
				// value fires none.
				if ((this._bit_evaluado != value))
				{
					this.SendPropertyChanging();
					this._bit_evaluado = value;
					this.SendPropertyChanged("bit_evaluado");
				}
			}
		}
		
		[Column(Storage="_fecha_actualizadion", DbType="DateTime NOT NULL")]
		public System.DateTime fecha_actualizadion
		{
			get
			{
				return this._fecha_actualizadion;
			}
			set
			{
				// Compared with DateTime inequality, so a later time raises events while the same
				// instant does not. An unset row holds DateTime.MinValue.
				if ((this._fecha_actualizadion != value))
				{
					this.SendPropertyChanging();
					this._fecha_actualizadion = value;
					this.SendPropertyChanged("fecha_actualizadion");
				}
			}
		}
		
		[Association(Name="Elemento_Clave_Entrevista_Competencia_ElementoClave", Storage="_Elemento_Clave", ThisKey="id_elemento_clave", OtherKey="id_elemento_clave", IsForeignKey=true)]
		public Elemento_Clave Elemento_Clave
		{
			get
			{
				return this._Elemento_Clave.Entity;
			}
			set
			{
				Elemento_Clave previousValue = this._Elemento_Clave.Entity;
				// Proceeds when the entity differs, or when the reference has never been loaded or
				// assigned, so a first assignment of null still runs.
				if (((previousValue != value) 
							|| (this._Elemento_Clave.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before calling Remove, so code reached through the old entity's
						// collection already reads this property as null.
						this._Elemento_Clave.Entity = null;
						previousValue.Entrevista_Competencia_ElementoClave.Remove(this);
					}
					this._Elemento_Clave.Entity = value;
					if ((value != null))
					{
						value.Entrevista_Competencia_ElementoClave.Add(this);
						// Set through the field, bypassing the id_elemento_clave guard and event.
						// An Elemento_Clave with id_elemento_clave 4 makes the key 4; null makes
						// it 0.
						this._id_elemento_clave = value.id_elemento_clave;
					}
					else
					{
						this._id_elemento_clave = default(int);
					}
					this.SendPropertyChanged("Elemento_Clave");
				}
			}
		}
		
		[Association(Name="Entrevista_VarCompetencias_Entrevista_Competencia_ElementoClave", Storage="_Entrevista_VarCompetencias", ThisKey="id_entrevista_competencia", OtherKey="id_entrevista_competencia", IsForeignKey=true)]
		public Entrevista_VarCompetencias Entrevista_VarCompetencias
		{
			get
			{
				return this._Entrevista_VarCompetencias.Entity;
			}
			set
			{
				Entrevista_VarCompetencias previousValue = this._Entrevista_VarCompetencias.Entity;
				if (((previousValue != value) 
							|| (this._Entrevista_VarCompetencias.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Entrevista_VarCompetencias.Entity = null;
						previousValue.Entrevista_Competencia_ElementoClave.Remove(this);
					}
					this._Entrevista_VarCompetencias.Entity = value;
					if ((value != null))
					{
						value.Entrevista_Competencia_ElementoClave.Add(this);
						// As with the other association, the copied key makes
						// id_entrevista_competencia agree with the attached entity, which the raw
						// setter's guard then protects.
						this._id_entrevista_competencia = value.id_entrevista_competencia;
					}
					else
					{
						this._id_entrevista_competencia = default(int);
					}
					this.SendPropertyChanged("Entrevista_VarCompetencias");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before each field write, so the old value is still readable when listeners run.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the write with the property's own name; association setters report the
		/// association name, not the key column they also changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
