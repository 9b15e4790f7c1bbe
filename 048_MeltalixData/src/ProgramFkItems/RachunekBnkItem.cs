/*
 * A bank account record whose number is stored as given but read back with spaces and hyphens
 * removed.
 */
using System;

namespace Meltalix.Data.ProgramFkItems
{
    public class RachunekBnkItem
    {

        public int Id { get; set; }

        public string NazwaBanku { get; set; } = string.Empty;

        private string nrRachunku = string.Empty;

        public string NrRachunku { 
            // Example: "12 34-56" is returned as "123456".
            get { return nrRachunku.Replace(" ", "").Replace("-", ""); } 
            set { nrRachunku = value; } 
        }
    }
}
