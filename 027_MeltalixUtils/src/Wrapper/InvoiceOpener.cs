/*
 * Handles a hotkey by finding the running accounting program for the configured PROGRAM_TYP,
 * reading document values from it through OpenHookPdf, and then opening or copying that PDF. The
 * program type decides both which process names are looked up and which GetValues method is
 * called, so both must agree when a type is added. A waiter covers the work and is closed at the
 * end on every path past the login check.
 */
using Common.Enums;
using Common.UI;
using Meltalix.Business;
using Meltalix.Data.Items;
using Meltalix.Lang;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Meltalix.Utils.Wrapper
{
    public class InvoiceOpener
    {
        public static void HandleHotkey(HotKeyEvent ev, OpenHookPdf open_fk_pdf, ContextApp context)
        {
            // This check runs before the waiter is shown, so the early return has no waiter to
            // close.
            if (open_fk_pdf == null)
            {
                CommonDialogs.MessageBoxInfo("Żeby móc otworzyć plik zaloguj się najpierw do MELTALIX");
                return;
            }

            context.ShowWaiter(MainLang.msgInfo_8, "Proszę czekać");

            Process[] process = null;
            // Process names depend on the configured program type. Insert, InsertSfera and
            // InsertNexo all collect Rachmistrz and Rewizor processes.
            if (ContextApp.PROGRAM_TYP == ProgramFKTyp.Optima)
            {
                process = Process.GetProcessesByName("Comarch OPT!MA");
            }
            else if (ContextApp.PROGRAM_TYP == ProgramFKTyp.Insert || ContextApp.PROGRAM_TYP == ProgramFKTyp.InsertSfera || ContextApp.PROGRAM_TYP == ProgramFKTyp.InsertNexo)
            {
                List<Process> processes = new List<Process>();
                processes.AddRange(Process.GetProcessesByName("Rachmistrz"));
                processes.AddRange(Process.GetProcessesByName("Rewizor"));
                process = processes.ToArray();
            }
            else if (ContextApp.PROGRAM_TYP == ProgramFKTyp.Enova)
            {
                process = Process.GetProcessesByName("SonetaExplorer");
            }
            else if (ContextApp.PROGRAM_TYP == ProgramFKTyp.Sage50)
            {
                process = Process.GetProcessesByName("Sage50");
            }

            // Null means PROGRAM_TYP matched no branch above. An empty array means the program is
            // not running, and then nothing is shown before the waiter closes.
            if (process == null)
            {
                CommonDialogs.MessageBoxInfo(MainLang.program_accounting_no_run);
            }
            else if (process.Length > 0)
            {
                HookPdfResult hp = null;
                // Errors from reading the program's window, opening or copying are shown rather
                // than rethrown, so the waiter below still gets closed.
                try
                {
                    switch (ContextApp.PROGRAM_TYP)
                    {
                        case ProgramFKTyp.Optima:
                            // Two or more Optima processes throw into the catch below, so only the
                            // error is shown and nothing is opened.
                            if (process.Length > 1)
                            {
                                throw new Exception("Uruchomiono więcej niż jeden program Comarch ERP Optima, " +
                                    "wyłącz zbędne programy.");
                            }
                            hp = open_fk_pdf.GetValuesOptima(process[0].Id);
                            break;
                        case ProgramFKTyp.Insert:
                        case ProgramFKTyp.InsertSfera:
                            // Processes are tried in the order they were collected, Rachmistrz
                            // before Rewizor, and the first one with a non-empty NrDok wins. With
                            // one of each and an empty NrDok from Rachmistrz, Rewizor's result is
                            // used whether it is empty or not.
                            foreach (Process p in process)
                            {
                                hp = open_fk_pdf.GetValuesInsert(p.Id);
                                if (!string.IsNullOrEmpty(hp.NrDok))
                                {
                                    break;
                                }
                            }
                            break;
                        case ProgramFKTyp.Enova:
                            hp = open_fk_pdf.GetValuesEnova(process[0].Id);
                            break;
                        case ProgramFKTyp.Sage50:
                            hp = open_fk_pdf.GetValuesSage(process[0].Id);
                            break;
                        // Rachmistrz and Rewizor are both collected for InsertNexo, but only the
                        // first process found is read.
                        case ProgramFKTyp.InsertNexo:
                            hp = open_fk_pdf.GetValuesInsertNexo(process[0].Id);
                            break;
                    }
                    // Any other event value leaves hp unused and does nothing.
                    if (ev == HotKeyEvent.OpenPdf) open_fk_pdf.OpenPdfView(hp);
                    else if (ev == HotKeyEvent.CopyPdf) open_fk_pdf.CopyPdf(hp);
                }
                catch (Exception ex)
                {
                    CommonDialogs.MessageBoxError(ex);
                }
            }
            context.CloseWaiter();
        }
    }
}
