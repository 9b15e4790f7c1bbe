/*
 * Builds SMS and e-mail text for a PlikKedu: it picks a template and fills its placeholders from
 * the set's template parameters through PrepareMessage.
 */
using Common.Enums;
using Common.Functions;
using Meltalix.Business.Items;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate;
using SMSApi;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Zeus.Utils.Items;
using Meltalix.Business;
using Zeus.Logic.Items;

namespace Zeus.Utils.Helpers
{
    public static class MessageCreator
    {
        /// <summary>
        /// Replaces each {PropertyName} in baseMsg with that property's value, formatting decimals
        /// through DecimalToString, and then swaps newlines for lineSeparator. Placeholders with no
        /// matching property stay as written. Example: with Nazwa = "ABC" and a template holding
        /// "Zestaw {Nazwa}", a newline, then "Koniec", a separator of "&lt;br/&gt;" gives "Zestaw
        /// ABC&lt;br/&gt;Koniec". Every property must be non-null, since ToString is called on its
        /// value.
        /// </summary>
        public static string PrepareMessage(this object t, string baseMsg, string lineSeparator = "\n")
        {
            var fields = ClassExt.ReadProperties(t.GetType());

            string msg = baseMsg;

            foreach (var v in fields)
            {
                var name = v.Name;
                var val = v.GetValue(t, null);

                string valText = string.Empty;

                if (v.PropertyType == typeof(decimal))
                {
                    valText = ((decimal)val).DecimalToString();
                }
                else
                {
                    valText = val.ToString();
                }

                msg = msg.Replace("{" + name + "}", valText);
            }

            return msg.Replace("\n", lineSeparator);
        }
    }

    public class MessageHelper
    {
        public static MessageItems GetMessageTextFromSzablonSms(ISession session, PlikKedu pk)
        {
            // The client's own SMS template wins. Otherwise the first template of type SMS flagged
            // GlownySzablon is used, and if there is none at all an exception is thrown.
            var szablon = pk.Klient.SzablonSMS ?? session.Query<ZeusSzablonWiadomosci>().FirstOrDefault(x => x.TypSzablonu == TypSzablonu.SMS && x.GlownySzablon);

            if (szablon == null)
                throw new Exception("Brak szablonu SMS");

            var msg = new MessageItems()
            {
                Tresc = pk.ToSzablonParams().PrepareMessage(szablon.Tresc)
            };

            return msg;
        }

        public static MessageItems GetMessageTextFromSzablonEmail(ISession session, PlikKedu pk)
        {
            var szablon = pk.Klient.SzablonEmail ?? session.Query<ZeusSzablonWiadomosci>().FirstOrDefault(x => x.TypSzablonu == TypSzablonu.Email && x.GlownySzablon);

            if (szablon == null)
                throw new Exception("Brak szablonu e-mail");

            // The subject is copied from the template as is, without placeholder replacement.
            var msg = new MessageItems()
            {
                Tresc = pk.ToSzablonParams().PrepareMessage(szablon.Tresc),
                Temat = szablon.Temat
            };

            return msg;

        }        
    }
}
