namespace Meltalix.Data.Interfaces
{
    /// <summary>
    /// The program modules (licences) to log in with; each program passes its own module set
    /// through IProgramFKClass.Zaloguj(user, pass, modules).
    /// </summary>
    public interface IModuleClass
    {
    }
}
