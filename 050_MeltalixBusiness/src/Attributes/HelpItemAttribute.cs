/*
 * Attribute carrying one name string set by its only constructor; Name returns it unchanged, so a
 * null argument stays null.
 */
namespace Meltalix.Business.Attributes {
    using System;

    public class HelpItemAttribute : System.Attribute {
        
        private readonly string name = string.Empty;

        public HelpItemAttribute(string name) {
            this.name = name;
        }

        public string Name {
            get {
                return this.name;
            }
        }
    }
}
