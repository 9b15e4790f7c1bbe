/*
 * Username, password and sender name for an SMS API, each defaulting to an empty string.
 */
namespace Meltalix.Data.Items
{
    public class SmsApiParams
    {

        public string Username { get; set; } = string.Empty;

        public string Password { get; set; } = string.Empty;


        public string From { get; set; } = string.Empty;

    }
}
