namespace DORBETRA.Elrerio.Model {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Cuestionario")]
	public class Cuestionario : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_cuestionario;
		
		private int _id_prueba;
		
		private string _descripcion;
		
		private System.Nullable<System.DateTime> _fecha_creado;
		
		private System.Nullable<System.DateTime> _fecha_modificado;
		
		private System.Nullable<int> _id_creado_por;
		
		private System.Nullable<int> _id_modificado_por;
		
		private System.Nullable<bool> _useCleaverOperario;
		
		private EntitySet<Examen_persona> _Examen_persona;
		
		private EntitySet<Preguntas_prueba> _Preguntas_prueba;
		
		private EntitySet<Seccion_Cuestionario> _Seccion_Cuestionario;

		private EntityRef<Prueba> _Prueba;
		
		public Cuestionario() {
			this._Examen_persona = new EntitySet<Examen_persona>(new Action<Examen_persona>(this.attach_Examen_persona), new Action<Examen_persona>(this.detach_Examen_persona));
			this._Preguntas_prueba = new EntitySet<Preguntas_prueba>(new Action<Preguntas_prueba>(this.attach_Preguntas_prueba), new Action<Preguntas_prueba>(this.detach_Preguntas_prueba));
			this._Seccion_Cuestionario = new EntitySet<Seccion_Cuestionario>(new Action<Seccion_Cuestionario>(this.attach_Seccion_Cuestionario), new Action<Seccion_Cuestionario>(this.detach_Seccion_Cuestionario));
			this._Prueba = default(EntityRef<Prueba>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_cuestionario", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_cuestionario {
			get {
				return this._id_cuestionario;
			}
			set {
				if ((this._id_cuestionario != value)) {
					this.SendPropertyChanging();
					this._id_cuestionario = value;
					this.SendPropertyChanged("id_cuestionario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_prueba", DbType="Int NOT NULL")]
		public int id_prueba {
			get {
				return this._id_prueba;
			}
			set {
				if ((this._id_prueba != value)) {
					if (this._Prueba.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_prueba = value;
					this.SendPropertyChanged("id_prueba");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descripcion", DbType="VarChar(500)")]
		public string descripcion {
			get {
				return this._descripcion;
			}
			set {
				if ((this._descripcion != value)) {
					this.SendPropertyChanging();
					this._descripcion = value;
					this.SendPropertyChanged("descripcion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_creado", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_creado {
			get {
				return this._fecha_creado;
			}
			set {
				if ((this._fecha_creado != value)) {
					this.SendPropertyChanging();
					this._fecha_creado = value;
					this.SendPropertyChanged("fecha_creado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_modificado", DbType="DateTime")]
		public System.Nullable<System.DateTime> fecha_modificado {
			get {
				return this._fecha_modificado;
			}
			set {
				if ((this._fecha_modificado != value)) {
					this.SendPropertyChanging();
					this._fecha_modificado = value;
					this.SendPropertyChanged("fecha_modificado");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_creado_por", DbType="Int")]
		public System.Nullable<int> id_creado_por {
			get {
				return this._id_creado_por;
			}
			set {
				if ((this._id_creado_por != value)) {
					this.SendPropertyChanging();
					this._id_creado_por = value;
					this.SendPropertyChanged("id_creado_por");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_modificado_por", DbType="Int")]
		public System.Nullable<int> id_modificado_por {
			get {
				return this._id_modificado_por;
			}
			set {
				if ((this._id_modificado_por != value)) {
					this.SendPropertyChanging();
					this._id_modificado_por = value;
					this.SendPropertyChanged("id_modificado_por");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_useCleaverOperario", DbType="Bit")]
		public System.Nullable<bool> useCleaverOperario {
			get {
				return this._useCleaverOperario;
			}
			set {
				if ((this._useCleaverOperario != value)) {
					this.SendPropertyChanging();
					this._useCleaverOperario = value;
					this.SendPropertyChanged("useCleaverOperario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cuestionario_Examen_persona", Storage="_Examen_persona", ThisKey="id_cuestionario", OtherKey="id_cuestionario")]
		public EntitySet<Examen_persona> Examen_persona {
			get {
				return this._Examen_persona;
			}
			set {
				this._Examen_persona.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cuestionario_Preguntas_prueba", Storage="_Preguntas_prueba", ThisKey="id_cuestionario", OtherKey="id_cuestionario")]
		public EntitySet<Preguntas_prueba> Preguntas_prueba {
			get {
				return this._Preguntas_prueba;
			}
			set {
				this._Preguntas_prueba.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cuestionario_Seccion_Cuestionario", Storage="_Seccion_Cuestionario", ThisKey="id_cuestionario", OtherKey="id_cuestionario")]
		public EntitySet<Seccion_Cuestionario> Seccion_Cuestionario {
			get {
				return this._Seccion_Cuestionario;
			}
			set {
				this._Seccion_Cuestionario.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Prueba_Cuestionario", Storage="_Prueba", ThisKey="id_prueba", OtherKey="id_prueba", IsForeignKey=true)]
		public Prueba Prueba {
			get {
				return this._Prueba.Entity;
			}
			set {
				Prueba previousValue = this._Prueba.Entity;
				if (((previousValue != value) 
							|| (this._Prueba.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Prueba.Entity = null;
						previousValue.Cuestionario.Remove(this);
					}
					this._Prueba.Entity = value;
					if ((value != null)) {
						value.Cuestionario.Add(this);
						this._id_prueba = value.id_prueba;
					}
					else {
						this._id_prueba = default(int);
					}
					this.SendPropertyChanged("Prueba");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Examen_persona(Examen_persona entity) {
			this.SendPropertyChanging();
			entity.Cuestionario = this;
		}
		
		private void detach_Examen_persona(Examen_persona entity) {
			this.SendPropertyChanging();
			entity.Cuestionario = null;
		}
		
		private void attach_Preguntas_prueba(Preguntas_prueba entity) {
			this.SendPropertyChanging();
			entity.Cuestionario = this;
		}
		
		private void detach_Preguntas_prueba(Preguntas_prueba entity) {
			this.SendPropertyChanging();
			entity.Cuestionario = null;
		}
		
		private void attach_Seccion_Cuestionario(Seccion_Cuestionario entity) {
			this.SendPropertyChanging();
			entity.Cuestionario = this;
		}
		
		private void detach_Seccion_Cuestionario(Seccion_Cuestionario entity) {
			this.SendPropertyChanging();
			entity.Cuestionario = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Cuestionario_Prueba")]
	public class Cuestionario_Prueba : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_pregunta;
		
		private int _id_var_psicometrica;
		
		private string _pregunta;
		
		private EntitySet<Detalle_Cuestionario> _Detalle_Cuestionario;

		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
		public Cuestionario_Prueba() {
			this._Detalle_Cuestionario = new EntitySet<Detalle_Cuestionario>(new Action<Detalle_Cuestionario>(this.attach_Detalle_Cuestionario), new Action<Detalle_Cuestionario>(this.detach_Detalle_Cuestionario));
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_pregunta", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_pregunta {
			get {
				return this._id_pregunta;
			}
			set {
				if ((this._id_pregunta != value)) {
					this.SendPropertyChanging();
					this._id_pregunta = value;
					this.SendPropertyChanged("id_pregunta");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int NOT NULL")]
		public int id_var_psicometrica {
			get {
				return this._id_var_psicometrica;
			}
			set {
				if ((this._id_var_psicometrica != value)) {
					if (this._Var_Psicometricas.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_psicometrica = value;
					this.SendPropertyChanged("id_var_psicometrica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pregunta", DbType="VarChar(200)")]
		public string pregunta {
			get {
				return this._pregunta;
			}
			set {
				if ((this._pregunta != value)) {
					this.SendPropertyChanging();
					this._pregunta = value;
					this.SendPropertyChanged("pregunta");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cuestionario_Prueba_Detalle_Cuestionario", Storage="_Detalle_Cuestionario", ThisKey="id_pregunta", OtherKey="id_pregunta")]
		public EntitySet<Detalle_Cuestionario> Detalle_Cuestionario {
			get {
				return this._Detalle_Cuestionario;
			}
			set {
				this._Detalle_Cuestionario.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Cuestionario_Prueba", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica", IsForeignKey=true)]
		public Var_Psicometricas Var_Psicometricas {
			get {
				return this._Var_Psicometricas.Entity;
			}
			set {
				Var_Psicometricas previousValue = this._Var_Psicometricas.Entity;
				if (((previousValue != value) 
							|| (this._Var_Psicometricas.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Var_Psicometricas.Entity = null;
						previousValue.Cuestionario_Prueba.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null)) {
						value.Cuestionario_Prueba.Add(this);
						this._id_var_psicometrica = value.id_var_psicometrica;
					}
					else {
						this._id_var_psicometrica = default(int);
					}
					this.SendPropertyChanged("Var_Psicometricas");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Detalle_Cuestionario(Detalle_Cuestionario entity) {
			this.SendPropertyChanging();
			entity.Cuestionario_Prueba = this;
		}
		
		private void detach_Detalle_Cuestionario(Detalle_Cuestionario entity) {
			this.SendPropertyChanging();
			entity.Cuestionario_Prueba = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Descriptor_Psicometricas")]
	public class Descriptor_Psicometricas : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_var_psicometrica;
		
		private int _rango;
		
		private string _descriptor;

		private EntityRef<Var_Psicometricas> _Var_Psicometricas;
		
		public Descriptor_Psicometricas() {
			this._Var_Psicometricas = default(EntityRef<Var_Psicometricas>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_var_psicometrica", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_var_psicometrica {
			get {
				return this._id_var_psicometrica;
			}
			set {
				if ((this._id_var_psicometrica != value)) {
					if (this._Var_Psicometricas.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._id_var_psicometrica = value;
					this.SendPropertyChanged("id_var_psicometrica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rango", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int rango {
			get {
				return this._rango;
			}
			set {
				if ((this._rango != value)) {
					this.SendPropertyChanging();
					this._rango = value;
					this.SendPropertyChanged("rango");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descriptor", DbType="VarChar(200)")]
		public string descriptor {
			get {
				return this._descriptor;
			}
			set {
				if ((this._descriptor != value)) {
					this.SendPropertyChanging();
					this._descriptor = value;
					this.SendPropertyChanged("descriptor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Var_Psicometricas_Descriptor_Psicometricas", Storage="_Var_Psicometricas", ThisKey="id_var_psicometrica", OtherKey="id_var_psicometrica", IsForeignKey=true)]
		public Var_Psicometricas Var_Psicometricas {
			get {
				return this._Var_Psicometricas.Entity;
			}
			set {
				Var_Psicometricas previousValue = this._Var_Psicometricas.Entity;
				if (((previousValue != value) 
							|| (this._Var_Psicometricas.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Var_Psicometricas.Entity = null;
						previousValue.Descriptor_Psicometricas.Remove(this);
					}
					this._Var_Psicometricas.Entity = value;
					if ((value != null)) {
						value.Descriptor_Psicometricas.Add(this);
						this._id_var_psicometrica = value.id_var_psicometrica;
					}
					else {
						this._id_var_psicometrica = default(int);
					}
					this.SendPropertyChanged("Var_Psicometricas");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ElrerioUser.Detalle_Contrato_Pagos")]
	public class Detalle_Contrato_Pagos : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_detalle;
		
		private int _id_contrato;
		
		private System.DateTime _fecha_pago;
		
		private System.Nullable<bool> _bit_pagado;
		
		public Detalle_Contrato_Pagos() {
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_detalle", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id_detalle {
			get {
				return this._id_detalle;
			}
			set {
				if ((this._id_detalle != value)) {
					this.SendPropertyChanging();
					this._id_detalle = value;
					this.SendPropertyChanged("id_detalle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_contrato", DbType="Int NOT NULL")]
		public int id_contrato {
			get {
				return this._id_contrato;
			}
			set {
				if ((this._id_contrato != value)) {
					this.SendPropertyChanging();
					this._id_contrato = value;
					this.SendPropertyChanged("id_contrato");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fecha_pago", DbType="Date NOT NULL")]
		public System.DateTime fecha_pago {
			get {
				return this._fecha_pago;
			}
			set {
				if ((this._fecha_pago != value)) {
					this.SendPropertyChanging();
					this._fecha_pago = value;
					this.SendPropertyChanged("fecha_pago");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bit_pagado", DbType="Bit")]
		public System.Nullable<bool> bit_pagado {
			get {
				return this._bit_pagado;
			}
			set {
				if ((this._bit_pagado != value)) {
					this.SendPropertyChanging();
					this._bit_pagado = value;
					this.SendPropertyChanged("bit_pagado");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
