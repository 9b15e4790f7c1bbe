// Kontrakt usługi MF "sprawdź status VAT" (SOAP 1.1), w kształcie, w jakim woła go
// WeryfikacjaVATClient z wygenerowanego pliku obok.
namespace StatusVatService {
    
    /// <summary>
    /// WCF service contract: Namespace is the XML namespace of the SOAP messages, and
    /// ConfigurationName is the name a client endpoint in configuration uses to refer to this
    /// contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01", ConfigurationName="StatusVatService.WeryfikacjaVAT")]
    public interface WeryfikacjaVAT {
        
        /// <summary>
        /// The Action URI selects the SOAP operation and ReplyAction "*" accepts a reply with any
        /// action; XmlSerializerFormat with SupportFaults makes XmlSerializer handle both the
        /// messages and SOAP faults.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01/WeryfikacjaVAT/SprawdzNIP", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SprawdzNIPOdpowiedz SprawdzNIP(SprawdzNIPZapytanie request);
        
        /// <summary>
        /// Awaitable form of SprawdzNIP with the same Action, so WCF treats both methods as one
        /// operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01/WeryfikacjaVAT/SprawdzNIP", ReplyAction="*")]
        System.Threading.Tasks.Task<SprawdzNIPOdpowiedz> SprawdzNIPAsync(SprawdzNIPZapytanie request);
        
        /// <summary>
        /// Separate operation with its own Action and message types, set up like SprawdzNIP.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01/WeryfikacjaVAT/SprawdzNIPNaDzien", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SprawdzNIPNaDzienOdpowiedz SprawdzNIPNaDzien(SprawdzNIPNaDzienZapytanie request);
        
        /// <summary>
        /// Awaitable form of SprawdzNIPNaDzien, sharing its Action.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01/WeryfikacjaVAT/SprawdzNIPNaDzien", ReplyAction="*")]
        System.Threading.Tasks.Task<SprawdzNIPNaDzienOdpowiedz> SprawdzNIPNaDzienAsync(SprawdzNIPNaDzienZapytanie request);
    }
}
