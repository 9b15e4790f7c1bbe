/*
 * Logs the application in to whichever program ContextApp.PROGRAM_TYP names and returns the
 * resulting IProgramFKClass. Each entry point switches on that static type and either builds the
 * program object directly or shows a modal login dialog. Any dialog result other than
 * DialogResult.OK counts as no login, and null is returned. Login and LoginUserPass call Init on
 * the result, and SimpleLogin calls Zaloguj2 instead. LoginFkWithModules and LoginFirm return what
 * the dialog produced without calling either. LoginParams carries the options that
 * LoginFkWithModules reads when it sets up its dialog.
 */
using Common.Enova.Dialogs;
using Common.Enova.Logic;
using Common.Enums;
using Common.FK.Core;
using Common.Functions;
using Common.Insert;
using Common.Insert.Dialogs;
using Common.InsertNexo;
using Common.InsertNexo.Dialogs;
using Common.JpkProgram;
using Common.JpkProgram.Dialogs;
using Common.MojeBiuro;
using Common.Optima;
using Common.Optima.Dialogs;
using Common.Symfonia;
using Common.Symfonia.Dialogs;
using Common.UI.Dialogs;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Lang;
using System;
using System.Windows.Forms;

namespace Common.FK.Core
{
    public static class LoginFkCore
    {
        /// <summary>
        /// Chooses the branch by ContextApp.PROGRAM_TYP, not by any argument. For Optima the dialog
        /// always opens and receives user_pass. For Insert and Enova, user_pass skips the dialog
        /// and creates a bare program object. SymfoniaFiK, MojeBiuro, InsertNexo and MeltalixJpk
        /// never show a dialog. A cancelled dialog leaves program null, and every other type
        /// throws.
        /// </summary>
        public static IProgramFKClass Login(ContextApp context,
            bool user_pass, string help_url = "", bool showBg = true)
        {
            IProgramFKClass program = null;

            switch (ContextApp.PROGRAM_TYP)
            {
                #region BaseLogin

                case Common.Enums.ProgramFKTyp.Optima:
                    {
                        var form = new LoginOptimaDialog(user_pass)
                        {
                            Context = context,
                            ShowBackground = showBg
                        };

                        // HelpUrl is assigned only for a non-empty argument, so otherwise the
                        // dialog keeps its own default. The same test recurs in every dialog
                        // branch below.
                        if (!string.IsNullOrEmpty(help_url))
                            form.HelpUrl = help_url;

                        if (form.ShowDialog() == DialogResult.OK)
                            program = form.Program;

                        break;
                    }
                case Common.Enums.ProgramFKTyp.Insert:
                    {
                        if (user_pass)
                            program = new InsertClass();
                        else
                        {
                            var form = new LoginInsertBaseDialog()
                            {
                                Context = context
                            };

                            if (!string.IsNullOrEmpty(help_url))
                                form.HelpUrl = help_url;

                            if (form.ShowDialog() == DialogResult.OK)
                                program = form.Insert;
                        }
                        break;
                    }

                case Common.Enums.ProgramFKTyp.Enova:
                    {
                        if (user_pass)
                            program = new EnovaClass();
                        else
                        {
                            var form = new LoginEnovaBaseDialog()
                            {
                                Context = context,
                            };

                            if (!string.IsNullOrEmpty(help_url))
                                form.HelpUrl = help_url;

                            if (form.ShowDialog() == DialogResult.OK)
                                program = form.Program;

                        }
                        // Records which dialog class belongs to an Enova login on both the direct
                        // path and the dialog path. A null program from a cancelled dialog is
                        // skipped.
                        if (program != null)
                            program.LoginDialogType = typeof(LoginEnovaBaseDialog);
                        break;
                    }
                case Common.Enums.ProgramFKTyp.SymfoniaFiK:
                    {
                        program = new SageFiKClass();
                        break;
                    }
                case Common.Enums.ProgramFKTyp.MojeBiuro:
                    {
                        program = new MojeBiuroClass();
                        break;
                    }
                case Common.Enums.ProgramFKTyp.InsertNexo:
                    {
                        program = new InsertNexoClass();
                        break;
                    }
                case ProgramFKTyp.MeltalixJpk:
                    {
                        program = new JpkProgramClass();
                        break;
                    }
                default:
                    // Types not listed, such as plain Symfonia, stop here before any dialog is
                    // shown.
                    throw new Exception(MainLang.ProgramUnsupport);
                    #endregion

            }
            // Init with the caller's context runs once for whichever object the switch produced. A
            // null from a cancelled dialog skips it.
            if (program != null)
                program.Init(context);

            return program;
        }

        /// <summary>
        /// Shows the module-aware login dialog for the current program type. If the dialog is
        /// confirmed, it returns the dialog's DialogItemResult with ProgramFK filled in, and
        /// otherwise it returns null. MojeBiuro has no branch and throws, like every other unlisted
        /// type.
        /// </summary>
        public static LoginFkDialogResult LoginFkWithModules(LoginParams loginParams)
        {
            ILoginFkDialog form;
            switch (ContextApp.PROGRAM_TYP)
            {
                #region Filters
                case Common.Enums.ProgramFKTyp.Optima:
                    {
                        var f = new OptimaLoginModDlg
                        {
                            Context = loginParams.Context,
                            IsEva = loginParams.IsEva
                        };

                        // HideFilters and ShowKadryCheck only affect the Optima dialog. The other
                        // branches read only Context from LoginParams.
                        if (loginParams.HideFilters)
                            f.HideFilterTab();

                        if (loginParams.ShowKadryCheck)
                            f.ShowKadryPlace();

                        form = f;
                        break;
                    }
                case Common.Enums.ProgramFKTyp.Insert:
                    form = new LoginInsertDialog
                    {
                        Context = loginParams.Context
                    };
                    break;
                case Common.Enums.ProgramFKTyp.Enova:
                    form = new LoginEnovaDialog
                    {
                        Context = loginParams.Context
                    };
                    break;
                case Common.Enums.ProgramFKTyp.SymfoniaFiK:
                    {
                        form = new LoginSageSymfoniaFilterDialog
                        {
                            Context = loginParams.Context,
                        };
                        break;
                    }
                case ProgramFKTyp.MeltalixJpk:
                    {
                        form = new LoginJpkDialog()
                        {
                            Context = loginParams.Context,
                        };
                        break;
                    }
                case ProgramFKTyp.InsertNexo:
                    {
                        form = new LoginNexoDialogBase()
                        {
                            Context = loginParams.Context
                        };
                        break;
                    }
                default:
                    throw new Exception(MainLang.ProgramUnsupport);
                    #endregion

            }

            LoginFkDialogResult result = null;

            if (!string.IsNullOrEmpty(loginParams.HelpUrl))
                form.HelpUrl = loginParams.HelpUrl;

            // The dialog is held as ILoginFkDialog but shown as BaseOkDialog. Each dialog class
            // created above must therefore derive from BaseOkDialog, or this cast throws
            // InvalidCastException.
            if (((BaseOkDialog)form).ShowDialog() == DialogResult.OK)
            {
                result = form.DialogItemResult;
                // The program is copied onto the result object taken from the dialog, so callers
                // get both the chosen options and the program in one value.
                result.ProgramFK = form.Program;
            }

            return result;
        }

        /// <summary>
        /// Works like Login, but always shows a dialog with the company firma preselected. Supports
        /// Optima, Insert, Enova and both Symfonia types, and the rest throw. Returns null on
        /// cancel and does not call Init.
        /// </summary>
        public static IProgramFKClass LoginFirm(ContextApp context,
            string firma, string help_url = "")
        {
            IProgramFKClass program = null;

            switch (ContextApp.PROGRAM_TYP)
            {
                case Common.Enums.ProgramFKTyp.Optima:
                    {
                        var form = new LoginOptimaDialog()
                        {
                            Context = context
                        };

                        form.SetDefaultFirma(firma);

                        if (!string.IsNullOrEmpty(help_url))
                            form.HelpUrl = help_url;

                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            program = form.Program;
                            // Only the Optima branch calls GetKontrahenci right after a confirmed
                            // login.
                            program.GetKontrahenci();
                        }
                        break;
                    }
                case Common.Enums.ProgramFKTyp.Insert:
                    {
                        var form = new LoginInsertBaseDialog()
                        {
                            Context = context
                        };

                        form.SetDefaultFirma(firma);

                        if (!string.IsNullOrEmpty(help_url))
                            form.HelpUrl = help_url;

                        if (form.ShowDialog() == DialogResult.OK)
                            program = form.Insert;
                        break;
                    }
                case Common.Enums.ProgramFKTyp.Enova:
                    {
                        var form = new LoginEnovaBaseDialog()
                        {
                            Context = context
                        };

                        form.SetDefaultFirma(firma);

                        if (!string.IsNullOrEmpty(help_url))
                            form.HelpUrl = help_url;

                        if (form.ShowDialog() == DialogResult.OK)
                            program = form.Program;
                        break;
                    }
                case Common.Enums.ProgramFKTyp.Symfonia:
                case Common.Enums.ProgramFKTyp.SymfoniaFiK:
                {
                        var form = new LoginSageSymfoniaFilterDialog()
                        {
                            Context = context
                        };

                        // Only the Symfonia branch skips SetDefaultFirma for a null or empty
                        // firma. The other branches always pass the value through.
                        if (!string.IsNullOrEmpty(firma))
                            form.SetDefaultFirma(firma);

                        if (!string.IsNullOrEmpty(help_url))
                            form.HelpUrl = help_url;

                        if (form.ShowDialog() == DialogResult.OK)
                            program = form.Program;
                        break;
                    }
                default:
                    throw new Exception(MainLang.ProgramUnsupport);
            }

            return program;
        }

        /// <summary>
        /// Logs in to Optima with the given credentials without showing a dialog, then calls Init
        /// with the context. Any other program type throws.
        /// </summary>
        public static IProgramFKClass LoginUserPass(string user,
            string pass, ContextApp context)
        {
            IProgramFKClass program;
            switch (ContextApp.PROGRAM_TYP)
            {
                case Common.Enums.ProgramFKTyp.Optima:
                    {
                        var Optima = new OptimaClass();

                        // When Zaloguj fails, the Exception held in Optima.Error is thrown, so
                        // callers see that error rather than a null result.
                        if (!Optima.Zaloguj(user, pass, null))
                            throw Optima.Error;

                        program = Optima;
                        break;
                    }
                default:
                    throw new Exception(MainLang.ProgramUnsupport);
            }

            if (program != null)
                program.Init(context);

            return program;
        }

        /// <summary>
        /// Checks the passed type t rather than ContextApp.PROGRAM_TYP, and supports only Optima.
        /// Other types throw with the type's DescriptionAttr text in the message. For Optima it
        /// calls Zaloguj2 with user, pass and firma and returns the program without calling Init.
        /// </summary>
        public static IProgramFKClass SimpleLogin(string user, string pass,
            string firma, ProgramFKTyp t)
        {
            IProgramFKClass program;

            if (t == ProgramFKTyp.Optima)
                program = new OptimaClass();
            else
                throw new Exception($"Program {t.DescriptionAttr()} nie posiada opcja prostego logowania");

            if(program != null)
                program.Zaloguj2(user, pass, firma);

            return program;
        }

        /// <summary>
        /// Delegates to Wyloguj. A null program throws NullReferenceException.
        /// </summary>
        public static void Logout(IProgramFKClass program)
        {
            program.Wyloguj();
        }
    }

    /// <summary>
    /// Options read by LoginFkWithModules. HelpUrl defaults to empty, which leaves the dialog's own
    /// value in place. HideFilters and ShowKadryCheck default to false, and ShowKadryCheck can be
    /// set only through its property.
    /// </summary>
    public class LoginParams
    {
        public ContextApp Context { get; set; }
        public bool IsEva { get; set; }
        public bool HideFilters { get; set; }
        public bool ShowKadryCheck { get; set; }

        public string HelpUrl { get; set; } = string.Empty;

        /// <summary>
        /// Chains to the two-argument constructor with isEva set to false.
        /// </summary>
        public LoginParams(ContextApp context) : this(context, false)
        {
        }

        public LoginParams(ContextApp context, bool isEva)
        {
            Context = context;
            IsEva = isEva;
        }

        public LoginParams(ContextApp context, bool isEva, bool hideFilters)
        {
            Context = context;
            IsEva = isEva;
            HideFilters = hideFilters;
        }
    }
}
