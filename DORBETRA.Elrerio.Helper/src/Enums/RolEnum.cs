namespace DORBETRA.Elrerio.Helper
{
    /// <summary>
    /// Roles of the Helper's users (Rol.id_rol); the name is the role's code. Corrupto marks a
    /// user whose role was not recognised.
    /// </summary>
    public enum RolEnum
    {
        Corrupto = 0,
        SuperAdministrador = 6,
        Administrador = 7,
        Colaborador = 8,
        Consulta = 9,
        Candidato = 10
    }
}
