/*
 * Lays out three buttons in one row (add, edit, delete) and turns each click into a
 * ButtonClickHandler call. The call carries a ButtonClickEvent holding that button's
 * ButtonClickType. The edit and delete buttons can be hidden through ShowEditButton and
 * ShowDeleteButton, but the add button has no such switch.
 */
using System;
using System.Windows.Forms;
using Common.Enums;
using Common.Types.Events;
using DevExpress.XtraEditors;

namespace Common.Types
{
    /// <summary>
    /// The add / edit / delete buttons of a list; a click is handed to ButtonClickHandler with
    /// the kind of button clicked.
    /// </summary>
    public class AddEditDeleteButtonsControl : XtraUserControl
    {
        private readonly SimpleButton addButton;
        private readonly SimpleButton editButton;
        private readonly SimpleButton deleteButton;

        public AddEditDeleteButtonsControl()
        {
            // WrapContents false keeps the three buttons on one line even when the control is
            // narrower than they are.
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            addButton = CreateButton("addButton", "Dodaj", ButtonClickType.Add);
            editButton = CreateButton("editButton", "Edytuj", ButtonClickType.Edit);
            deleteButton = CreateButton("deleteButton", "Usuń", ButtonClickType.Delete);
            layout.Controls.Add(addButton);
            layout.Controls.Add(editButton);
            layout.Controls.Add(deleteButton);
            Controls.Add(layout);
        }

        public event ButtonClickDelegate ButtonClickHandler;

        public bool ShowEditButton
        {
            get { return editButton.Visible; }
            set { editButton.Visible = value; }
        }

        public bool ShowDeleteButton
        {
            get { return deleteButton.Visible; }
            set { deleteButton.Visible = value; }
        }

        private SimpleButton CreateButton(string name, string text, ButtonClickType clickType)
        {
            var button = new SimpleButton { Name = name, Text = text, AutoSize = true };
            // The lambda captures clickType, so each button reports its own kind. With no
            // subscriber, the null-conditional call does nothing and the click is dropped.
            button.Click += (s, e) => ButtonClickHandler?.Invoke(new ButtonClickEvent(clickType));
            return button;
        }
    }
}
