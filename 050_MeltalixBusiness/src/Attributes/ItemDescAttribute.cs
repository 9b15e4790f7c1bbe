/*
 * Attribute carrying one description string set by its only constructor; Desc returns it
 * unchanged, so a null argument stays null.
 */
namespace Meltalix.Business.Attributes {
    using System;

    public class ItemDescAttribute : System.Attribute {
        
        private readonly string desc = string.Empty;

        public ItemDescAttribute(string desc) {
            this.desc = desc;
        }

        public string Desc {
            get {
                return this.desc;
            }
        }
    }
}
