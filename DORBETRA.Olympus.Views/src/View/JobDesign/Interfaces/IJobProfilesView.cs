/*
 * Holds an internal class with no members; as a class, not an interface, it cannot be implemented.
 */
namespace View.JobDesign.Interfaces
{
    class IJobProfilesView
    {
    }
}
