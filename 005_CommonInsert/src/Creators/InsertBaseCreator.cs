using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

namespace Common.Insert.Creators
{
    /// <summary>
    /// Klasa bazowa do wszelkich tworzen obiektow w Insecie
    /// </summary>
    public class InsertBaseCreator : CreatorBaseItem
    {
        /// <summary>
        /// Zwracany obiekt wie jakiego typu
        /// </summary>
        public object ReturnObject { get; protected set; }

        /// <summary>
        /// Id obiektu w fk 
        /// </summary>
        public string IdFk { get; set; }

        /// <summary>
        /// Pole pomocnicze. Zwraca program Insert
        /// </summary>
        protected InsertClass Insert { get { return (InsertClass)Program; } }
        
        /// <summary>
        /// Consttuktor
        /// </summary>
        /// <param name="program"></param>
        public InsertBaseCreator(IProgramFKClass program)
            : base(program)
        {
        }
    }
}
