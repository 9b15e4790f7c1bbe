/*
 * Maps one KlientPKD row: a Kod and Nazwa pair owned by a KlientGus through ID_KlientGus, the
 * column KlientGus also uses as its bag key.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "KlientPKD")]
    public class KlientPkd : EntityCore
    {
        [ManyToOne(ClassType = typeof(KlientGus), Column = "ID_KlientGus")]
        public virtual KlientGus KlientGus { get; set; }

        #region Properties

        [Property(NotNull = true, Length = 50)]
        public virtual string Kod { get; set; }

        [Property(NotNull = true, Length = 200)]
        public virtual string Nazwa { get; set; }

        /// <summary>
        /// Stored as an int, not a bool; this class sets no limit on its values.
        /// </summary>
        [Property(NotNull = true)]
        public virtual int Przewazajace { get; set; }
        #endregion
    }
}
