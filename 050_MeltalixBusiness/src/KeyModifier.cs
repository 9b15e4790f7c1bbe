namespace Meltalix.Business {
    /// <summary>
    /// The values are distinct bits, so modifiers combine with OR, e.g. Control|Shift = 6.
    /// </summary>
    public enum KeyModifier {
        
        None = 0,
        
        Alt = 1,
        
        Control = 2,
        
        Shift = 4,
        
        WinKey = 8,
    }
}
