namespace HLAPI2
{
	/// <summary>
	/// Módulos habilitados en el sistema
	/// </summary>
	public enum Modulo : byte
	{
		/// <summary>
		/// Todos los modulos habilitados
		/// </summary>
		Default,
		/// <summary>
		/// Modulo de Psicometria
		/// </summary>
		Psicometria,
		/// <summary>
		/// Modulo de Competencias
		/// </summary>
		Competencias,
		/// <summary>
		/// Modulo de Entrevista
		/// </summary>
		Entrevista,
		/// <summary>
		/// Módulo de Requisiciones
		/// </summary>
		Requisiciones,
		//Plugins
		/// <summary>
		/// Arhivos
		/// </summary>
		P3,
		/// <summary>
		/// Ascender Navegación
		/// </summary>
		P6,
		/// <summary>
		/// API
		/// </summary>
		P5,
		/// <summary>
		/// CostoMensual
		/// </summary>
		P1,
		/// <summary>
		/// Chat
		/// </summary>
		P2,
		/// <summary>
		/// Honorarios
		/// </summary>
		P4,
		/// <summary>
		/// Encuestas
		/// </summary>
		P7,
		/// <summary>
		/// Plugin values follow declaration order, not the number in the name. For example, P3 is
		/// 5, P1 is 8 and P10 is 12. Inserting or reordering members changes the feature ids that
		/// are checked.
		/// </summary>
		P10,
		P8,
		P11,
		/// <summary>
		/// P9 is 15. Each byte value must match a feature id defined on the key.
		/// </summary>
		P9,
		P12,
		P13,
		/// <summary>
		/// Sincronización con chis
		/// </summary>
		P14
	}

	/// <summary>
	/// Indica el número de usuarios permitidos por el sistema
	/// </summary>
	public enum Usuario : byte
	{
		/// <summary>
		/// Filtro de Aplicación
		/// </summary>
		FA,
		/// <summary>
		/// Servicio de Procesos
		/// </summary>
		SP,
		/// <summary>
		/// Total de Candidatos a Usuarios
		/// </summary>
		CN,
		/// <summary>
		/// Usuarios conectados (variable 3 of the key), as the tracking screens ask for them
		/// </summary>
		UsuariosConectados,
		/// <summary>
		/// Límite de usuarios (variable 4)
		/// </summary>
		LimiteUsuarios,
		/// <summary>
		/// Usuarios disponibles (variable 5)
		/// </summary>
		UsuariosDisponibles
	}
}
