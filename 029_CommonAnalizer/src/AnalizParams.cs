/*
 * Carries analysis options; MiesiaceWstecz sets how many earlier months DuplicateAnalizer
 * searches.
 */
namespace Common.Analizer
{
    public class AnalizParams
    {
        public int MiesiaceWstecz { get; set; }
    }
}
