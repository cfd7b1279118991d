/*
 * Roles a user can hold on a vacancy; Both's value 3 is the sum of the other two.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    public enum VacantRole
    {
        Recruiter = 1,
        Responsible = 2,
        Both = 3
    }
}
