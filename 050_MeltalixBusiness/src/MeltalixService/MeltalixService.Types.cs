// Typy danych usługi portalu używane w podpisach klienta MeltalixService; pola tylko te, których
// program używa (żadnych, dopóki nikt ich nie czyta).
namespace Meltalix.Business.MeltalixService {
    using System.Xml.Serialization;

    [SoapType(Namespace = "urn:MeltalixWebApi")]
    public class invoice {
    }

    [SoapType(Namespace = "urn:MeltalixWebApi")]
    public class invoiceLine {
    }

    [SoapType(Namespace = "urn:MeltalixWebApi")]
    public class scanItem {
    }

    [SoapType(Namespace = "urn:MeltalixWebApi")]
    public class scanItemEx {
    }

    [SoapType(Namespace = "urn:MeltalixWebApi")]
    public class ScanInfoItem {
    }
}
