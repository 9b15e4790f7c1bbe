/*
 * Base entity recording who created and last edited a row and when. DataUtworzenia defaults to the
 * construction time, and only the creator and creation date are non-null.
 */
using System;

using NHibernate.Mapping.Attributes;
using Common.Enums;

namespace Meltalix.DB.Model
{
    public class AddEditUserEntity : EntityCore
    {
        [Property(NotNull = true)]
        public virtual int Utworzyl { get; set; }

        [Property]
        public virtual DateTime? DataEdycji { get; set; }

        [Property]
        public virtual int? Edytowal { get; set; }

        [Property(NotNull = true)]
        public virtual DateTime DataUtworzenia { get; set; } = DateTime.Now;
    }
}
