using System.Collections.Generic;

namespace Meltalix.Business.ExternalApi
{
    /// <summary>
    /// Opis pola firmy w CRM (crm.company.fields); Key to klucz pola w CRM.
    /// </summary>
    public class BitrixFieldSetting
    {
        public string Key { get; set; }
        public bool IsMultiple { get; set; }
    }

    /// <summary>
    /// Pozycja mapy pól (konfiguracja BitrixFieldsMap, JSON): pole CRM wypełniane stałą wartością
    /// Item albo wartością właściwości kontrahenta o nazwie KntField.
    /// </summary>
    public class BitrixFieldMap
    {
        public BitrixFieldSetting BitrixField { get; set; }
        public string Item { get; set; }
        public string KntField { get; set; }
    }

    /// <summary>
    /// Odpowiedź CRM z opisem pól albo z błędem.
    /// </summary>
    public class BitrixRoot
    {
        public Dictionary<string, BitrixFieldSetting> Result { get; set; }
        public string Error_description { get; set; }
    }

    /// <summary>
    /// Odpowiedź CRM na wyszukanie (firm, użytkowników): znalezione pozycje z ich ID.
    /// </summary>
    public class BitrixFindCompanyRoot
    {
        public List<BitrixFindItem> Result { get; set; }
    }

    public class BitrixFindItem
    {
        public int ID { get; set; }
    }
}
