/*
 * Approval scheme with an id, a name and a list of users. UzytkownicyStr joins the users' names
 * with newlines on every read and gives an empty string for an empty list.
 */
using Meltalix.DB.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace Common.CRM.Items
{
    public class EodSchematAkceptacjiItem
    {
        public int Id { get; set; }
        public string Nazwa { get; set; } = string.Empty;

        public string UzytkownicyStr => string.Join("\n", this.Uzytkownicy.Select(a => a.Name));

        public List<Users> Uzytkownicy { get; set; } = new List<Users>();
    }
}
