/*
 * Declares the contracts for objects that are bound to a session, initialized from an ADO
 * recordset, saved, verified, holding state or told about their deletion, plus pairs of marker
 * interfaces with no members. The two enums give the result of InitializeSession and the reason
 * passed to InitializeRS.
 */
using System;
using System.Collections;

namespace MelnoRio
{
    // The interfaces the MelnoRio classes in IMelnoRio.cs implement, with the members they
    // implement explicitly; the others need no more than their names.

    public enum SessionType
    {
        /// <summary>
        /// stUnknown is the zero value, so an unset SessionType reads as stUnknown; itUnknown plays
        /// the same part for InitializeType.
        /// </summary>
        stUnknown,
        stAdoSession
    }

    public enum InitializeType
    {
        itUnknown,
        itNew,
        itLoad
    }

    public interface ISession
    {
    }

    public interface ISessionable
    {
    }

    public interface IInitializeSession
    {
        SessionType InitializeSession(ISession pSession);
    }

    public interface IInitializeRS
    {
        /// <summary>
        /// Inside this namespace ICollection means the MelnoRio interface declared below, not
        /// System.Collections.ICollection, because the enclosing namespace is searched before using
        /// directives.
        /// </summary>
        void InitializeRS(ADODB.Recordset pRS, InitializeType _iReason, string _sPrefix, ICollection _pCollection);
    }

    public interface ISaveable
    {
        int ROSaveMode { get; set; }
        void OnSave(SaveType _iAction);
    }

    public interface IStateable
    {
        object State { get; set; }
    }

    public interface IVerifiable
    {
        void Verify();
    }

    public interface IOnDeleteObject
    {
        void WillDelete(object pCollection);
        void DeleteCompleted(object pCollection);
    }

    /// <summary>A collection of session objects: enumerable, AddNew adds one.</summary>
    public interface ICollection : IEnumerable
    {
        int Count { get; }
        object AddNew(object vKey);
    }

    public interface IMonthYearExt { }
    public interface MonthYearExt : IMonthYearExt { }
    public interface IPeriodExt { }
    public interface PeriodExt : IPeriodExt { }
    public interface IParametryAutoWykonFunDod { }
    public interface ParametryAutoWykonFunDod : IParametryAutoWykonFunDod { }
    public interface IParametryOperatora { }
    public interface ParametryOperatora : IParametryOperatora { }
    public interface IPrintTool { }
    public interface PrintTool : IPrintTool { }
    public interface IScriptRunner { }
    public interface ScriptRunner : IScriptRunner { }
}
