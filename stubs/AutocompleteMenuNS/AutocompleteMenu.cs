// Stand-in for the AutocompleteMenu library (AutocompleteMenuNS.AutocompleteMenu): only the
// members the program calls. While typing in a text box it is attached to, a drop-down lists
// the Items that start with the word before the caret; Enter, Tab or a click inserts the chosen one.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AutocompleteMenuNS
{
    public class AutocompleteMenu : Component
    {
        private readonly Dictionary<Control, AutocompleteMenu> _menus = new Dictionary<Control, AutocompleteMenu>();
        private ListBox _list;
        private TextBoxBase _target;

        public AutocompleteMenu()
        {
            AppearInterval = 500;
            MaximumSize = new Size(180, 200);
            Items = new string[0];
        }

        /// <summary>
        /// AppearInterval, ImageList and LeftPadding are stored but never read in this stub, so the
        /// list appears at once on key-up and shows text only. The library instead waits
        /// AppearInterval milliseconds and can draw ImageList icons beside items.
        /// </summary>
        public int AppearInterval { get; set; }
        public Font Font { get; set; }
        public ImageList ImageList { get; set; }
        public string[] Items { get; set; }
        public int LeftPadding { get; set; }
        public Size MaximumSize { get; set; }
        public object TargetControlWrapper { get; set; }

        /// <summary>
        /// Attaches the menu to the control (null detaches it).
        /// </summary>
        public void SetAutocompleteMenu(Control control, AutocompleteMenu menu)
        {
            TextBoxBase box = control as TextBoxBase;
            if (box == null)
                return;
            if (_menus.ContainsKey(control))
            {
                box.KeyUp -= Box_KeyUp;
                box.KeyDown -= Box_KeyDown;
                _menus.Remove(control);
            }
            if (menu != null)
            {
                _menus[control] = menu;
                box.KeyUp += Box_KeyUp;
                box.KeyDown += Box_KeyDown;
            }
        }

        private static string WordBeforeCaret(TextBoxBase box)
        {
            int start = box.SelectionStart;
            int i = start;
            while (i > 0 && !char.IsWhiteSpace(box.Text[i - 1]) && box.Text[i - 1] != '[' && box.Text[i - 1] != ']')
                i--;
            return box.Text.Substring(i, start - i);
        }

        private void Box_KeyUp(object sender, KeyEventArgs e)
        {
            TextBoxBase box = (TextBoxBase)sender;
            AutocompleteMenu menu = _menus[box];
            string word = WordBeforeCaret(box);
            string[] found = word.Length == 0 ? new string[0] :
                menu.Items.Where(s => s.StartsWith(word, StringComparison.OrdinalIgnoreCase) && s.Length > word.Length).ToArray();
            if (found.Length == 0 || box.FindForm() == null)
            {
                Hide();
                return;
            }
            if (_list == null)
            {
                _list = new ListBox { IntegralHeight = true };
                _list.Click += (s, a) => Insert();
            }
            _target = box;
            _list.Font = menu.Font ?? box.Font;
            _list.Items.Clear();
            _list.Items.AddRange(found);
            _list.SelectedIndex = 0;
            Form form = box.FindForm();
            Point caret = box.GetPositionFromCharIndex(Math.Max(0, box.SelectionStart - 1));
            Point at = form.PointToClient(box.PointToScreen(new Point(caret.X, caret.Y + box.Font.Height + 2)));
            // In this stub the list is a ListBox placed on the form, so it is clipped to the
            // form's client area, unlike the library's pop-up drop-down.
            _list.Bounds = new Rectangle(at, new Size(menu.MaximumSize.Width, Math.Min(menu.MaximumSize.Height, (found.Length + 1) * _list.ItemHeight)));
            if (_list.Parent != form)
                form.Controls.Add(_list);
            _list.Visible = true;
            _list.BringToFront();
        }

        private void Box_KeyDown(object sender, KeyEventArgs e)
        {
            if (_list == null || !_list.Visible)
                return;
            switch (e.KeyCode)
            {
                case Keys.Down:
                    _list.SelectedIndex = Math.Min(_list.Items.Count - 1, _list.SelectedIndex + 1);
                    e.Handled = true;
                    break;
                case Keys.Up:
                    _list.SelectedIndex = Math.Max(0, _list.SelectedIndex - 1);
                    e.Handled = true;
                    break;
                case Keys.Enter:
                case Keys.Tab:
                    Insert();
                    e.Handled = e.SuppressKeyPress = true;
                    break;
                case Keys.Escape:
                    Hide();
                    break;
            }
        }

        private void Insert()
        {
            if (_target == null || _list.SelectedItem == null)
                return;
            string word = WordBeforeCaret(_target);
            _target.SelectionStart -= word.Length;
            _target.SelectionLength = word.Length;
            _target.SelectedText = _list.SelectedItem.ToString();
            Hide();
            _target.Focus();
        }

        private void Hide()
        {
            if (_list != null)
                _list.Visible = false;
        }
    }
}
