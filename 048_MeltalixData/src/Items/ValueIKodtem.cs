/*
 * Extends ValueItem with a code string. The full constructor passes the id and value to the base
 * class and then stores the code.
 */
namespace Meltalix.Data.Items
{
    public class ValueIKodtem : ValueItem
    {
        public string Kod { get; set; } = string.Empty;

        public ValueIKodtem(object id, object v, string kod)
            : base(id, v)
        {
            this.Kod = kod;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ValueIKodtem()
        {
        }
    }
}
