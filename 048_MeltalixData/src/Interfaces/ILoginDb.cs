/*
 * Holds SQL connection settings that can be loaded from and read back as JSON text, plus a bool
 * connection check.
 */
using Meltalix.Data.Items;
namespace Meltalix.Data.Interfaces
{
    public interface ILoginDb
    {
        SqlConnectionVars SqlConnection { get; }
        void LoadJsonConfig(string v);
        string GetJsonConfig();
        bool CheckConnection();
    }
}
