using System;

namespace Common.Repository
{
    /// <summary>
    /// Event data for one progress or error message raised while loading or sending documents.
    /// </summary>
    public class RepositoryEvent : EventArgs
    {
        /// <summary>
        /// Informacja dodana przez u¿ytkownika
        /// </summary>
        public string Message { get; private set; } = string.Empty;
        /// <summary>
        /// Czy wyst¹pi³ b³¹d
        /// </summary>
        public bool IsError { get; private set; }

        public RepositoryEvent(string msg, bool is_error)
        {
           
            Message = msg;
            IsError = is_error;
        }
    }
}
