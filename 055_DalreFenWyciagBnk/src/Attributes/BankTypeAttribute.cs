using Common.Enums;
using System;

namespace DalreFen.WyciagBnk.Attributes
{
    /// <summary>
    /// Banki, których wyciągi czyta oznaczona klasa czytnika pozycji.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class BankTypeAttribute : Attribute
    {
        public BankEnum[] BankTyp { get; private set; }

        public BankTypeAttribute(params BankEnum[] bankTyp)
        {
            BankTyp = bankTyp;
        }
    }
}
