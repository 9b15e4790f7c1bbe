/*
 * Letter-index bucket with a label and a count. Group maps text to a bucket key and Match compares
 * that key with Index. Two shared instances, "ALL" and "0-9", are created on first access.
 */
using System;
using System.Xml.Serialization;



namespace Common.CRM.Items
{
    public class AlphaIndex
    {

        #region Static
        /// <summary>
        /// Lazily filled by the All and AlphaNumber getters, so one instance and its Count are
        /// shared by every caller.
        /// </summary>
        private static AlphaIndex all;

        private static AlphaIndex alphaNumber;
        #endregion Static

        #region Propertis
        public string Index { get; set; }

        public int Count { get; set; }
        #endregion Propertis

        #region Overrides
        public override string ToString()
        {
            return $"{Index}: {Count}";
        }
        #endregion Overrides

        #region Methods
        public bool Match(string text)
        {
            if (Group(text) == Index) return true;

            return false;

        }


        #endregion Methods


        #region Static Methods

        /// <summary>
        /// For example, "7" gives "0-9", "ab" gives "AB", and "12" gives "12", because only a
        /// single character collapses to the digit bucket; null text throws.
        /// </summary>
        public static string Group(string text)
        {
            if (text.Length == 1 && char.IsNumber(text[0])) return "0-9";
            return text.ToUpper();
        }
        #endregion Static Methods


        #region Fabric
        public static AlphaIndex All
        {
            get
            {
                if (all == null) all = new AlphaIndex { Count = 0, Index = "ALL" };
                return all;
            }
        }

        public static AlphaIndex AlphaNumber
        {
            get
            {
                if (alphaNumber == null) alphaNumber = new AlphaIndex { Count = 0, Index = "0-9" };
                return alphaNumber;
            }
        }
        #endregion Fabric
    }
}
