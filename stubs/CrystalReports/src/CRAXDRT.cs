// Stand-in for the rest of the Crystal Reports interop (CRAXDRT): the interfaces the classes of
// 031 CRAXDRT implement and the enums their members take. Nothing in the build calls into the
// renderer, so these carry names only, plus the members 031 implements explicitly.

namespace CRAXDRT
{
    public enum CRFieldKind { crDatabaseField = 1, crFormulaField = 2, crSummaryField = 3, crSpecialVarField = 4, crGroupNameField = 5, crParameterField = 6 }
    public enum CRFieldValueType { crInt8sField = 1, crNumberField = 7, crCurrencyField = 8, crBooleanField = 9, crDateField = 10, crTimeField = 11, crStringField = 12, crDateTimeField = 16 }
    public enum CRRangeInfo { crRangeNotIncludeUpperLowerBound = 0, crRangeIncludeUpperBound = 1, crRangeIncludeLowerBound = 2, crRangeNoUpperBound = 4, crRangeNoLowerBound = 8 }
    public enum CRSearchDirection { crForward = 0, crBackward = 1 }
    public enum CRImageType { crDIBImage = 0, crJPEGImage = 1, crPNGImage = 2 }
    public enum CRRenderResultType { crBSTRType = 0, crVariantByteArrayType = 1 }
    public enum CRHTMLPageStyle { crFramePageStyle = 0, crPlainPageStyle = 1 }
    public enum CRHTMLToolbarStyle { crToolbarRefreshButton = 1, crToolbarSearchBox = 2 }

    /// <summary>
    /// Report declares no members here, while the Crystal Reports interop's Report exposes the
    /// report's database, sections, formula fields and export settings.
    /// </summary>
    public interface Report { }

    public interface IFieldDefinition
    {
        CRFieldKind Kind { get; }
        CRFieldValueType ValueType { get; }
        short NumberOfBytes { get; }
        string Name { get; }
        object Value { get; }
        Report Parent { get; }
        object PreviousValue { get; }
        object NextValue { get; }
    }

    /// <summary>
    /// These interfaces carry no members either, unlike their counterparts in the interop, which
    /// expose parameter, page and OLE object members.
    /// </summary>
    public interface IParameterFieldDefinition { }
    public interface ParameterFieldDefinition : IParameterFieldDefinition { }
    public interface IParameterFieldDefinitions { }
    public interface ParameterFieldDefinitions : IParameterFieldDefinitions { }
    public interface IParameterValueInfos { }
    public interface ParameterValueInfos : IParameterValueInfos { }
    public interface ParameterValueInfo { }
    public interface IParameterValues { }
    public interface ParameterValues : IParameterValues { }
    public interface ParameterValue { }
    public interface IPageGenerator { }
    public interface PageGenerator : IPageGenerator { }
    public interface IPage { }
    public interface Page : IPage { }
    public interface IPages { }
    public interface Pages : IPages { }
    public interface ICROleObject { }
    public interface OleObject : ICROleObject { }
    public interface IReportAlertInstances { }
    public interface ReportAlertInstances : IReportAlertInstances { }
}
