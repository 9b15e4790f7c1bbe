using System;

namespace Meltalix.Data.Items
{
    /// <summary>
    /// Miejsce na dokumencie tac (PDF)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PositionClass : System.Attribute
    {
        //pozycja x,y
        private int x = -1;
        private int y = -1;
        private int weight;
        private int height;

        /// <summary>
        /// The -1 starting values never survive construction, because the only constructor
        /// overwrites them.
        /// </summary>
        private int page = -1;



        /// <summary>
        /// The width argument (weight) comes before height. The fields are assigned in a different
        /// order, but each value goes to its own field.
        /// </summary>
        public PositionClass(int x, int y, int weight, int height, int page)
        {
            this.x = x;
            this.y = y;
            this.height = height;
            this.weight = weight;
            this.page = page;
        }

        /// <summary>
        /// Pozycja X
        /// </summary>
        public int X
        {
            get { return x; }
            set { x = value; }
        }

        /// <summary>
        /// Pozycja Y
        /// </summary>
        public int Y
        {
            get { return y; }
            set { y = value; }
        }

        /// <summary>
        /// Szerokość obszaru do zapisu
        /// </summary>
        public int Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        /// <summary>
        /// Wysokość obszaru do zapisu
        /// </summary>
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// Strona dokumentu
        /// </summary>
        public int Page
        {
            get { return page; }
            set { page = value; }
        }
    }

}
