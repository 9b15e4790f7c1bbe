/*
 * Exposes what the item analyzer shares with each field analyzer it is passed to through Init: a
 * settable list of WzorzecNrFvat entries and a get-only SlownikApi.
 */
using Common.Functions;
using DalreFen.ApiItems;
using DalreFen.Core;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.ExtApi;
using DalreFen.Lang;
using System.Collections.Generic;

namespace DalreFen.Interfaces
{
    public interface IItemAnalizer
    {
        List<WzorzecNrFvat> FvatPatterns
        {
            get;
            set;
        }

        SlownikApi SlownikService
        {
            get;
        }
    }
}
