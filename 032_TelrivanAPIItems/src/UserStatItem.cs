/*
 * UserStatItem pairs a DataSprawdzania date with a Poprawione count. UserStatModel holds a
 * UserEmail that starts empty and a DataOd to DataDo range kept as strings.
 */
using System;

namespace Telrivan.API.Items
{
    public class UserStatItem
    {
        public DateTime DataSprawdzania { get; set; }
        public int Poprawione { get; set; }
    }
    public class UserStatModel
    {
        public string UserEmail { get; set; } = string.Empty;
        public string DataOd { get; set; }
        public string DataDo { get; set; }
    }
}
