namespace Meltalix.Business.Interfaces
{
    /// <summary>
    /// Strona ustawień programu: dostaje kontekst, potem wczytuje swoje pola.
    /// </summary>
    public interface IConfigView
    {
        void Init(ContextApp context);
        void LoadData();
    }
}
