/*
 * A modal dialog that collects a file name, notes, a period and a print date, and also shows a
 * read-only checker field. The caller passes the checker text and the period to the constructor,
 * which also sets the print date to the current time. After the dialog closes, the caller reads
 * the results through the properties. OK sets DialogResult.OK only when the name is non-empty and
 * no Pliki record in the context's database session has that name; otherwise an info message is
 * shown.
 */
using Common.UI;
using Common.Types;
using System;
using DevExpress.XtraEditors;
using Meltalix.Lang;
using Common.UI.Dialogs;
using Meltalix.DB.Model;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace Common.Audyt.View.Dialogs
{
	public class SaveDialog : BaseOkCancelDialog
	{
		private IContainer components = null;

		private DevExpress.XtraLayout.LayoutControl layoutControl2;

		private MonthYearEdit okresEdit;

		private DateEdit printDateEdit;

		private TextEdit nazwaPlikuEdit;

		private MemoEdit notatkiEdit;

		private TextEdit sprawdzilEdit;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

		public string NazwaPliku
		{
			get
			{
				return nazwaPlikuEdit.Text;
			}
			set
			{
				nazwaPlikuEdit.Text = value;
			}
		}

		public string Notatki
		{
			get
			{
				return notatkiEdit.Text;
			}
		}

		public DateTime Okres
		{
			get
			{
				return okresEdit.DateTime;
			}
		}

		public DateTime DataWydruku
		{
			get
			{
				return printDateEdit.DateTime;
			}
		}

		/// <summary>
		/// The sprawdzil text is only displayed and is not exposed back to the caller.
		/// </summary>
		public SaveDialog(string sprawdzil, DateTime okres)
			: base()
		{
			InitializeComponent();
			sprawdzilEdit.Text = sprawdzil;
			okresEdit.DateTime = okres;
			printDateEdit.DateTime = DateTime.Now;
		}

		protected override void OnOkClick()
		{
			base.OnOkClick();
			// A name made only of spaces is not empty, so it passes this check and goes on to the
			// database lookup.
			if (string.IsNullOrEmpty(nazwaPlikuEdit.Text))
			{
				CommonDialogs.MessageBoxInfo(MainLang.FileNameIsEmpty);
			}
			else if (base.Context.DbSession.Query<Pliki>().Where(p => p.Nazwa == nazwaPlikuEdit.Text).Count() <= 0)
			{
				// Reached only when no Pliki row has a Nazwa equal to the typed text, so a
				// duplicate name never yields OK.
				DialogResult = DialogResult.OK;
			}
            else
			{
				CommonDialogs.MessageBoxInfo(MainLang.FileExistWithName);
			}
		}

		protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
			okresEdit = new MonthYearEdit();
			printDateEdit = new DateEdit();
			nazwaPlikuEdit = new TextEdit();
			notatkiEdit = new MemoEdit();
			sprawdzilEdit = new TextEdit();
			layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)mainPanel).BeginInit();
			mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)m_ErrorProvider).BeginInit();
			((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
			layoutControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)okresEdit.Properties.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)okresEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)printDateEdit.Properties.CalendarTimeProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)printDateEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)nazwaPlikuEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)notatkiEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)sprawdzilEdit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
			SuspendLayout();
			mainPanel.Controls.Add(layoutControl2);
            mainPanel.Size = new System.Drawing.Size(688, 350);
            ribbonControl1.ExpandCollapseItem.Id = 0;
			ribbonControl1.Margin = new System.Windows.Forms.Padding(4);
            ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            ribbonControl1.SearchEditItem.EditWidth = 150;
            ribbonControl1.SearchEditItem.Id = -5000;
            ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			ribbonControl1.Size = new System.Drawing.Size(712, 32);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
			layoutControl2.Controls.Add(okresEdit);
			layoutControl2.Controls.Add(printDateEdit);
			layoutControl2.Controls.Add(nazwaPlikuEdit);
			layoutControl2.Controls.Add(notatkiEdit);
			layoutControl2.Controls.Add(sprawdzilEdit);
			layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutControl2.Location = new System.Drawing.Point(0, 0);
			layoutControl2.Name = "layoutControl2";
			layoutControl2.Root = layoutControlGroup2;
			layoutControl2.Size = new System.Drawing.Size(688, 350);
			layoutControl2.TabIndex = 12;
			layoutControl2.Text = "layoutControl2";
            okresEdit.EditValue = null;
			okresEdit.Location = new System.Drawing.Point(100, 184);
			okresEdit.Name = "okresEdit";
            okresEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            okresEdit.Properties.Appearance.Options.UseFont = true;
            okresEdit.Properties.Buttons.AddRange(new EditorButton[1]
			{
                new EditorButton(ButtonPredefines.Combo)
			});
            okresEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[1]
			{
                new EditorButton(ButtonPredefines.Combo)
			});
            okresEdit.Properties.Mask.EditMask = "y";
            okresEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            okresEdit.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearView;
			okresEdit.Size = new System.Drawing.Size(576, 24);
            okresEdit.StyleController = layoutControl2;
			okresEdit.TabIndex = 11;
            printDateEdit.EditValue = null;
			printDateEdit.Location = new System.Drawing.Point(100, 212);
			printDateEdit.Name = "printDateEdit";
            printDateEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            printDateEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
            printDateEdit.Properties.Appearance.Options.UseBackColor = true;
            printDateEdit.Properties.Appearance.Options.UseFont = true;
            printDateEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
            printDateEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            printDateEdit.Properties.Buttons.AddRange(new EditorButton[1]
			{
                new EditorButton(ButtonPredefines.Combo)
			});
            printDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[1]
			{
                new EditorButton(ButtonPredefines.Combo)
			});
            printDateEdit.Properties.Mask.MaskType = MaskType.DateTimeAdvancingCaret;
            printDateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			printDateEdit.Size = new System.Drawing.Size(317, 24);
            printDateEdit.StyleController = layoutControl2;
			printDateEdit.TabIndex = 10;
			nazwaPlikuEdit.Location = new System.Drawing.Point(100, 12);
			nazwaPlikuEdit.Name = "nazwaPlikuEdit";
            nazwaPlikuEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            nazwaPlikuEdit.Properties.Appearance.Options.UseFont = true;
			nazwaPlikuEdit.Size = new System.Drawing.Size(576, 24);
            nazwaPlikuEdit.StyleController = layoutControl2;
			nazwaPlikuEdit.TabIndex = 2;
			notatkiEdit.Location = new System.Drawing.Point(100, 68);
			notatkiEdit.Name = "notatkiEdit";
            notatkiEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
            notatkiEdit.Properties.Appearance.Options.UseFont = true;
			notatkiEdit.Size = new System.Drawing.Size(576, 112);
            notatkiEdit.StyleController = layoutControl2;
			notatkiEdit.TabIndex = 6;
			sprawdzilEdit.Location = new System.Drawing.Point(100, 40);
			sprawdzilEdit.Name = "sprawdzilEdit";
            sprawdzilEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999f);
            sprawdzilEdit.Properties.Appearance.Options.UseFont = true;
            sprawdzilEdit.Properties.ReadOnly = true;
			sprawdzilEdit.Size = new System.Drawing.Size(576, 24);
            sprawdzilEdit.StyleController = layoutControl2;
			sprawdzilEdit.TabIndex = 3;
            layoutControlGroup2.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu", 9.749999f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[7]
			{
                layoutControlItem1,
                emptySpaceItem1,
                layoutControlItem2,
                layoutControlItem3,
                layoutControlItem5,
                emptySpaceItem2,
                layoutControlItem6
			});
            layoutControlGroup2.Name = "layoutControlGroup1";
            layoutControlGroup2.Size = new System.Drawing.Size(688, 350);
            layoutControlGroup2.TextVisible = false;
            layoutControlItem1.Control = nazwaPlikuEdit;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(668, 28);
            layoutControlItem1.Text = "Nazwa pliku:";
            layoutControlItem1.TextSize = new System.Drawing.Size(85, 17);
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 228);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(668, 102);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.Control = sprawdzilEdit;
            layoutControlItem2.Location = new System.Drawing.Point(0, 28);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(668, 28);
            layoutControlItem2.Text = "Sprawdził:";
            layoutControlItem2.TextSize = new System.Drawing.Size(85, 17);
            layoutControlItem3.Control = notatkiEdit;
            layoutControlItem3.Location = new System.Drawing.Point(0, 56);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(668, 116);
            layoutControlItem3.Text = "Notatki:";
            layoutControlItem3.TextSize = new System.Drawing.Size(85, 17);
            layoutControlItem5.Control = printDateEdit;
            layoutControlItem5.Location = new System.Drawing.Point(0, 200);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(409, 28);
            layoutControlItem5.Text = "Data wydruku:";
            layoutControlItem5.TextSize = new System.Drawing.Size(85, 17);
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(409, 200);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(259, 28);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.Control = okresEdit;
            layoutControlItem6.Location = new System.Drawing.Point(0, 172);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(668, 28);
            layoutControlItem6.Text = "Za okres:";
            layoutControlItem6.TextSize = new System.Drawing.Size(85, 17);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(8f, 17f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(712, 462);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "SaveDialog";
            Text = "Zapisz plik";
			((System.ComponentModel.ISupportInitialize)mainPanel).EndInit();
			mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)m_ErrorProvider).EndInit();
			((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
			layoutControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)okresEdit.Properties.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)okresEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)printDateEdit.Properties.CalendarTimeProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)printDateEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)nazwaPlikuEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)notatkiEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)sprawdzilEdit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
			((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
			((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ResumeLayout(false);
            PerformLayout();
		}
	}
}
