using System;

namespace DalreFen.DaneFaktury.Attributes
{
    /// <summary>
    /// Na klasie analizatora: jakie dane szuka. Na właściwości Faktura: jakie dane trzyma i w
    /// jakiej kolejności (OrderIndex rosnąco) je szukać, bo późniejsze analizatory czytają to, co
    /// wpisały wcześniejsze.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class AnalizeAttribute : Attribute
    {
        public AnalizeDataType DataType { get; private set; }

        public int OrderIndex { get; private set; }

        public AnalizeAttribute(AnalizeDataType dataType, int orderIndex = 0)
        {
            DataType = dataType;
            OrderIndex = orderIndex;
        }
    }
}
