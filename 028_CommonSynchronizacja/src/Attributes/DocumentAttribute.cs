/*
 * Attribute that tags a class with a TypDeklaracji value, set once in the constructor and read
 * through TypDokumentu.
 */
using System;
using Common.Enums;

namespace Common.Synchronizacja.Attributes
{
    public class DocumentAttribute : Attribute
    {
        private readonly TypDeklaracji typ_dokumentu;

        public TypDeklaracji TypDokumentu { get { return typ_dokumentu; } }

        public DocumentAttribute(TypDeklaracji typ_dokumentu)
        {
            this.typ_dokumentu = typ_dokumentu;
        }

    }
}
