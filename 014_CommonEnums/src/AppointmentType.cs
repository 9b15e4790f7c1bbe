/*
 * Appointment kinds: Normal is 0 and Windykacja takes 1 implicitly.
 */
namespace Common.Enums
{
    public enum AppointmentType
    {
        Normal = 0,
        Windykacja
    }
}
