/*
 * Builds a fixed collection of seventeen OpConstWojewodztwo entries keyed 1 to 17 and lets callers
 * look one up by key or read Count. The constructor runs LoadCollection, which fills
 * resourcesDictNazwa with the Wojewodztwa resource names under single-letter keys. It then creates
 * the entries in its own order, pairing each name with a code. The first entry has an empty code
 * and the rest run from "02" to "32" in steps of two, so Id and Kod rise together.
 */
using System;
using System.Collections.Generic;
using ResourceServer.Resources;
using Optima.ResourceService.OpConst;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
    [ComVisible(true)]
    [Guid("A51C8A70-6C02-4484-B9C1-09DC94AD40C6")]
    [ComDefaultInterface(typeof(IOpConstWojewodztwa))]
    [ProgId("Optima.ResourceService.OpConst.IOpConstWojewodztwa")]
    public class OpConstWojewodztwa : IOpConstWojewodztwa
    {
        /// <summary>
        /// Each key equals its entry's Id, because LoadCollection passes the same counter value as
        /// the key and as the Id.
        /// </summary>
        public Dictionary<int, IOpConstWojewodztwo> itemsDictionary = new Dictionary<int, IOpConstWojewodztwo>();
        private Dictionary<string, string> resourcesDictNazwa = new Dictionary<string, string>();

        public OpConstWojewodztwa()
            : base()
        {
            LoadCollection();
        }

        /// <summary>
        /// This is seventeen after construction, since LoadCollection adds one entry per letter
        /// key.
        /// </summary>
        public int Count { get { return this.itemsDictionary.Count; } }

        // Returns element by key (ID)
        public IOpConstWojewodztwo getItemByKey(int _itemKey)
        {
            // Returns null for any key outside 1 to 17 instead of throwing.
            if (itemsDictionary.TryGetValue(_itemKey, out IOpConstWojewodztwo element))
                return element;
            else
                return null;
        }

        private void LoadCurrentResources()
        {
            // Clearing first keeps a repeated call from failing on duplicate keys in Add.
            resourcesDictNazwa.Clear();
            // The order here does not matter, because LoadCollection reads by letter; E and S come
            // at other positions there than here, and their Ids follow LoadCollection's order.
            resourcesDictNazwa.Add("X", Wojewodztwa.puste);
            resourcesDictNazwa.Add("D", Wojewodztwa.dolnośląskie);
            resourcesDictNazwa.Add("C", Wojewodztwa.kujawsko_pomorskie);
            resourcesDictNazwa.Add("L", Wojewodztwa.lubelskie);
            resourcesDictNazwa.Add("F", Wojewodztwa.lubuskie);
            resourcesDictNazwa.Add("W", Wojewodztwa.mazowieckie);
            resourcesDictNazwa.Add("K", Wojewodztwa.małopolskie);
            resourcesDictNazwa.Add("O", Wojewodztwa.opolskie);
            resourcesDictNazwa.Add("R", Wojewodztwa.podkarpackie);
            resourcesDictNazwa.Add("B", Wojewodztwa.podlaskie);
            resourcesDictNazwa.Add("G", Wojewodztwa.pomorskie);
            resourcesDictNazwa.Add("N", Wojewodztwa.warmińsko_mazurskie);
            resourcesDictNazwa.Add("P", Wojewodztwa.wielkopolskie);
            resourcesDictNazwa.Add("Z", Wojewodztwa.zachodniopomorskie);
            resourcesDictNazwa.Add("E", Wojewodztwa.łódzkie);
            resourcesDictNazwa.Add("S", Wojewodztwa.śląskie);
            resourcesDictNazwa.Add("T", Wojewodztwa.świętokrzyskie);
        }

        private void LoadCollection()
        {
            this.LoadCurrentResources();

            this.itemsDictionary.Clear();

            // The counter starts at 1, so no entry has key 0.
            int innerNumber = 1;
            string key = "X";
            string resourceValue;
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            // C# evaluates arguments left to right, so the key reads innerNumber before
            // innerNumber++ returns the same value as the Id and then increments it. On this first
            // call both are 1 and the counter becomes 2. Swapping the arguments or using
            // ++innerNumber would make the key and the Id differ by one.
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, ""));
            key = "D";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            // The second entry gets key and Id 2 with code "02". Each later entry adds 1 to the Id
            // and 2 to the code, so Id n gets code 2*(n-1); for example, Id 6 gets "10".
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "02"));
            key = "C";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "04"));
            key = "L";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "06"));
            key = "F";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "08"));
            key = "E";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            // E is read here, after F, although LoadCurrentResources added it near the end; its
            // place in this sequence gives it Id 6 and code "10".
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "10"));
            key = "K";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "12"));
            key = "W";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "14"));
            key = "O";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "16"));
            key = "R";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "18"));
            key = "B";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "20"));
            key = "G";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "22"));
            key = "S";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            // S likewise takes Id 13 and code "24" from its place here.
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "24"));
            key = "T";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "26"));
            key = "N";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "28"));
            key = "P";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "30"));
            key = "Z";
            resourcesDictNazwa.TryGetValue(key, out resourceValue);
            // On this last call innerNumber is 17, and it becomes 18 afterwards; the code is "32".
            this.itemsDictionary.Add(innerNumber, new OpConstWojewodztwo(innerNumber++, resourceValue, "32"));
        }        
    }
}
