/*
 * Holds one country as an ID, a code and a name, all set by the constructor and writable later
 * through the properties.
 */
using Meltalix.Data;

namespace Meltalix.Data.Items
{
    public class CountryItem 
    {

        private int id;
        /// <summary>
        /// The constructor overwrites these empty defaults, so a null argument stays null.
        /// </summary>
        private string code = string.Empty, name = string.Empty;

        public int ID { get { return id; } set { id = value; } }

        public string Code { get { return code; } set { code = value; } }

        public string Name { get { return name; } set { name = value; } }

        public CountryItem(int id, string code, string name)
        {
            this.id = id;
            this.code = code; 
            this.name = name;
        }


    }
}
