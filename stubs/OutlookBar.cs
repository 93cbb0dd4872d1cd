// Small replacement for OutlookStyleControls.OutlookBar (not served here): a bar of stacked buttons
// that raises ButtonClick with the button that was pressed.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace OutlookStyleControls
{
    public class OutlookBarButton : Button
    {
        public OutlookBarButton()
        {
            Dock = DockStyle.Top;
            Height = 32;
            TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }

        public OutlookBarButton(string text) : this()
        {
            Text = text;
        }
    }

    public class OutlookBar : Panel
    {
        public class ButtonClickEventArgs : EventArgs
        {
            public ButtonClickEventArgs(OutlookBarButton selectedButton)
            {
                SelectedButton = selectedButton;
            }

            public OutlookBarButton SelectedButton { get; private set; }
        }

        public delegate void ButtonClickEventHandler(object sender, ButtonClickEventArgs e);

        public event ButtonClickEventHandler ButtonClick;

        public OutlookBar()
        {
            Buttons = new OutlookBarButtonCollection(this);
        }

        public OutlookBarButtonCollection Buttons { get; private set; }

        public class OutlookBarButtonCollection : Collection<OutlookBarButton>
        {
            private readonly OutlookBar owner;

            public OutlookBarButtonCollection(OutlookBar owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, OutlookBarButton item)
            {
                base.InsertItem(index, item);
                item.Click += owner.OnButtonClick;
                owner.Controls.Add(item);
                // Top-docked controls stack in reverse z-order, so the first button is sent to the back.
                for (int i = 0; i < Count; i++)
                    this[i].BringToFront();
            }
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            ButtonClick?.Invoke(this, new ButtonClickEventArgs((OutlookBarButton)sender));
        }
    }
}
