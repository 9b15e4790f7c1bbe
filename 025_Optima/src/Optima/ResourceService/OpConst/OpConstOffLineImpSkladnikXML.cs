using System;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
    /// <summary>
    /// COM interface for one XML import component row. The DispIds fix the late-bound member
    /// numbers, so changing them breaks existing callers.
    /// </summary>
    [Guid("BE3E3D1E-0F2A-4590-8303-F9C958FDF521")]
    [ComVisible(true)]
    public interface IOpConstOffLineImpSkladnikXML
    {
        /// <summary>
        /// Pobranie wartosci kolumny Lp
        /// </summary>
        [DispId(1)] int lp { get; set; }
        /// <summary>
        /// Pobranie wartosci kolumny ParentID
        /// </summary>
        [DispId(2)] int parentID { get; set; }
        /// <summary>
        /// Pobranie wartosci kolumny Code
        /// </summary>
        [DispId(3)] string code { get; set; }
        /// <summary>
        /// Pobranie wartosci kolumny Name
        /// </summary>
        [DispId(4)] string name { get; set; }
        /// <summary>
        /// Pobranie wartosci kolumny Description
        /// </summary>
        [DispId(5)] string description { get; set; }
        /// <summary>
        /// Pobranie wartosci kolumny Schema
        /// </summary>
        [DispId(6)] string schema { get; set; }
        /// <summary>
        /// Pobranie wartosci kolumny ListTag
        /// </summary>
        [DispId(7)] string listTag { get; set; }
        /// <summary>
        /// Pobranie wartosci kolumny ElemTag
        /// </summary>
        [DispId(8)] string elemTag { get; set; }
        /// <summary>
        /// Pobranie wartosci kolumny Level
        /// </summary>
        [DispId(9)] int level { get; set; }
        /// <summary>
        /// Pobranie wartosci kolumny DBType
        /// </summary>
        [DispId(10)] int dbType { get; set; }
        /// <summary>
        /// Pobranie wartosci kolumny ItemType
        /// </summary>
        [DispId(11)] int itemType { get; set; }

    }

    /// <summary>
    /// Value holder with no parameterless constructor. COM clients cannot create it by ProgId and
    /// only receive instances built in .NET.
    /// </summary>
    [ProgId("Optima.ResourceService.OpConst.OffLineImpSkladnikXML")]
    [Guid("04B63DE3-C028-4622-BB25-55FAFD7574F9")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstOffLineImpSkladnikXML))]
    public class OpConstOffLineImpSkladnikXML : IOpConstOffLineImpSkladnikXML
    {
        #region Properties

        public int lp { get; set; }
        public int parentID { get; set; }
        /// <summary>
        /// The null! initializers only satisfy nullable analysis. The constructor assigns every
        /// string, possibly to null if null is passed.
        /// </summary>
        public string code { get; set; } = null!;
        public string name { get; set; } = null!;
        public string description { get; set; } = null!;
        public string schema { get; set; } = null!;
        public string listTag { get; set; } = null!;
        public string elemTag { get; set; } = null!;
        public int level { get; set; }
        public int dbType { get; set; }
        public int itemType { get; set; }


        #endregion Properties

        /// <summary>
        /// Positional constructor whose parameters follow the DispId order. Several arguments share
        /// a type, so a swapped pair still compiles.
        /// </summary>
        public OpConstOffLineImpSkladnikXML(int _lp, int _parentID, string _code, string _name, string _description,
                                            string _schema, string _listTag, string _elemTag, int _level, int _dbType, int _itemType)
        {
            lp = _lp;
            parentID = _parentID;
            code = _code;
            name = _name;
            description = _description;
            schema = _schema;
            listTag = _listTag;
            elemTag = _elemTag;
            level = _level;
            dbType = _dbType;
            itemType = _itemType;
        }
    }
}
