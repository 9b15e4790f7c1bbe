/*
 * Contract for a view tied to an Okres, an FK program and a user: Init with a ContextApp, LoginFk,
 * load data for a user, set the start period, and load or save the grid layout.
 */
using System;
using Common.Enums;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using Meltalix.Business;

namespace Common.CRM.Interfaces
{
    public interface IGrafik
    {
        DateTime Okres { get; set; }
        IProgramFKClass Program { get; set; }
        ContextApp Context { get; }
        Users User { get; set; }
        string ViewFileName { get; set; }

        void Init(ContextApp context);
        bool LoginFk();
        void LoadDataSource(Users user);
        void SetStartOkres(DateTime okres);
        void LoadGridLayout();
        void SaveGridLayout();
    }
}
