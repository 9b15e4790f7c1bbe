/*
 * Holds a short code, a template number and a register number; the second constructor sets all
 * three, with the register defaulting to 0.
 */
namespace Common.Symfonia.Classes
{
    public class DokDane
    {
        public virtual string Skrot { get; set; }
        public virtual int Wzor { get; set; }
        public virtual int Rejestr { get; set; }

        public DokDane()
        {

        }
        public DokDane(string skrot, int wzor, int rejest = 0)
        {
            this.Skrot = skrot;
            this.Wzor = wzor;
            this.Rejestr = rejest;
        }
    }
}
