namespace Meltalix.DB
{
    /// <summary>
    /// Marks a class of the database model (Meltalix.DB.Model).
    /// </summary>
    public interface IEntity
    {
    }
}
