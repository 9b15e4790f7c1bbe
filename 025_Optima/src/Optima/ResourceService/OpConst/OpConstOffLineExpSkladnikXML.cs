/*
 * Holds one export item as a COM-visible record of nine values: position, parent id, code, name,
 * description, schema, tree level, data type and item type. The constructor sets all of them
 * together, and each can be changed afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
    [Guid("D2C600D3-601D-466c-AFB1-907EC2000634")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(Optima.ResourceService.OpConst.IOpConstOffLineExpSkladnikXML))]
    [ProgId("Optima.ResourceService.OpConst.OffLineExpSkladnikXML")]
    public class OpConstOffLineExpSkladnikXML : IOpConstOffLineExpSkladnikXML
    {
        public int lp { get; set; }
        public int parentID { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string schema { get; set; }
        public int level { get; set; }
        public int dbType { get; set; }
        public int itemType { get; set; }

        /// <summary>
        /// Copies each argument into the property of the same name without checks, so null strings
        /// and any int values are stored exactly as given.
        /// </summary>
        public OpConstOffLineExpSkladnikXML(int _lp, int _parentID, string _code, string _name, string _description, string _schema, int _level, int _dbType, int _itemType)
        {
            this.lp = _lp;
            this.parentID = _parentID;
            this.code = _code;
            this.name = _name;
            this.description = _description;
            this.schema = _schema;
            this.level = _level;
            this.dbType = _dbType;
            this.itemType = _itemType;
        }
    }
}
