/*
 * Builds a display name from the wrapped Users entity, recomputed on each read of UserName.
 */
using Meltalix.DB.Model;

namespace Meltalix.DB.Extensions
{
    public class UserExt
    {
        public Users User { get; set; }

        public string UserName => GetUserName();

        private string GetUserName()
        {
            if (this.User == null)
            {
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(this.User.ImieNazwisko))
            {
                // For ImieNazwisko "X Y" and Name "xy" this yields "X Y (xy)"; a null User has
                // already returned an empty string above.
                return this.User.ImieNazwisko + " (" + this.User.Name + ")";
            }

            return this.User.Name;
        }
    }
}
