using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace facerec
{
    /// <summary>
    /// The name buttons under the face list: button i belongs to face i, is made once and then
    /// reused for every page.
    /// </summary>
    public class ButtonPool
    {
        private Control _parent;
        private EventHandler _click;
        private List<Button> _buttons = new List<Button>();

        public ButtonPool(Control parent, EventHandler click)
        {
            _parent = parent;
            _click = click;
        }

        public Button Get(int i)
        {
            while (_buttons.Count <= i)
            {
                Button button = new Button();
                button.Tag = _buttons.Count;
                button.Visible = false;
                button.Click += _click;
                _parent.Controls.Add(button);
                button.BringToFront();
                _buttons.Add(button);
            }
            return _buttons[i];
        }

        public void HideAll()
        {
            foreach (Button button in _buttons)
            {
                button.Visible = false;
            }
        }
    }
}
