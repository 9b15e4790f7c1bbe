/*
 * Single named entry in ProtokolPrzekazDokParam.Pozycje; Nazwa starts empty.
 */
namespace Common.CRM.Items
{
    public class ProtokolPrzekDokPozycja
    {
        public string Nazwa { get; set; } = string.Empty;
    }
}
