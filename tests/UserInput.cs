using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Brisalin.LANLEVO.PRD.Client.Controls.Tests
{
    /// <summary>
    /// A user's input as Mono's controls receive it: mouse events on a grid cell, keys through the focused
    /// control's message pre-processing (ProcessCmdKey up the parents), then its own KeyDown.
    /// </summary>
    internal static class UserInput
    {
        /// <summary>
        /// Chooses an item of a combo cell: a click makes the cell current, a second one opens its combo box,
        /// the item with the text is chosen there and Enter commits it.
        /// </summary>
        public static void Choose(DataGridView grid, int row, string column, string text)
        {
            Click(grid, row, column);
            Click(grid, row, column);
            // The cast fails if the column is not a combo column or the second click did not begin
            // an edit.
            ComboBox combo = (ComboBox)grid.EditingControl;
            // If no item has that text, FindStringExact gives -1 and nothing is chosen.
            combo.SelectedIndex = combo.FindStringExact(text);
            Enter(combo);
        }

        /// <summary>A left click in the middle of the cell.</summary>
        public static void Click(DataGridView grid, int row, string column)
        {
            Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            // A cell scrolled out of view gives an empty rectangle, so the click would land at
            // 0,0. The row must be visible.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (string method in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                typeof(DataGridView).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
            }
        }

        /// <summary>Enter pressed in the control.</summary>
        public static void Enter(Control control) => Key(control, Keys.Return);

        /// <summary>A key pressed in the control.</summary>
        public static void Key(Control control, Keys key)
        {
            // Focus comes first so the key is routed as if typed into this control.
            control.Focus();
            Message message = Message.Create(control.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)key, IntPtr.Zero);
            // A key consumed in pre-processing, for example a dialog's Enter, never reaches
            // KeyDown, as with a real key press.
            if (!control.PreProcessMessage(ref message))
            {
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { message });
            }
        }
    }
}
