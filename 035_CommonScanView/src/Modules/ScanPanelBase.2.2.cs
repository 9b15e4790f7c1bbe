using Antlr.Runtime;
using Common.Core;
using Common.Core.Attributes;
using Common.Core.Attributes.ChoseBase;
using Common.Core.Functions;
using Common.Core.View.Dialogs;
using Common.Optima.Klasy.KontrahentSimple;
using Common.Optima.Klasy;
using Common.Core.View.Views;
using Common.Enova.Dialogs;
using Common.Enova.Logic;
using Common.Enova.Logic.Classes;
using Common.Enova.Logic.Utils;
using Common.Enums;
using Common.FK.Items.Database.Items;
using Common.FK.Items.Interface;
using Common.JpkProgram;
using Common.MojeBiuro;
using Common.Scaning.Reklama;
using Common.Scan;
using Common.Settings;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Meltalix.Business;
using Meltalix.Business.Log;
using Meltalix.Business.Storage;
using Meltalix.Business.Utility;
using Meltalix.DB.Columns;
using Meltalix.DB.Meltalix.Database.EntityFramework.Column;
using Meltalix.DB.Model;
using Meltalix.DB.Mobile.Tables;
using Meltalix.Lang;
using Meltalix.Xpo;
using Meltalix.XpoInterfaces.Database.CoreObjects;
using Meltalix.XpoInterfaces.DataBase;
using DalreFen.DaneFaktury;
using System.Windows.Forms;
using Common.Optima.Dialogs.Login;

namespace Common.Scan.View.Modules
{
    public partial class ScanPanelBase
    {
    }
}
