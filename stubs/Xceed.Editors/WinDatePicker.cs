// Stand-in for the Xceed Editors library (Xceed.Editors.dll), written from the ObdeNix callers only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Xceed.Editors
{
    /// <summary>The text part of a WinDatePicker.</summary>
    public class WinTextBoxArea : TextBox
    {
        /// <summary>True selects the whole text when the box gets the focus.</summary>
        public bool SelectOnFocus { get; set; }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (SelectOnFocus)
                SelectAll();
        }
    }

    /// <summary>The title row of a WinCalendar with its three buttons.</summary>
    public class MonthHeader
    {
        private readonly WinButton previousButton = new WinButton();
        private readonly WinButton nextButton = new WinButton();
        private readonly WinButton titleButton = new WinButton();

        public WinButton PreviousButton { get { return previousButton; } }
        public WinButton NextButton { get { return nextButton; } }
        public WinButton TitleButton { get { return titleButton; } }
        public int Height { get; set; }
    }

    /// <summary>The row of week day names of a WinCalendar.</summary>
    public class WeekDaysHeader
    {
        public Font Font { get; set; }
    }

    /// <summary>
    /// The drop-down calendar of a WinDatePicker: a month calendar whose chosen date is SelectedDate,
    /// plus Today and None buttons below it.
    /// </summary>
    public class WinCalendar : Control
    {
        private readonly MonthCalendar calendar = new MonthCalendar();
        private readonly MonthHeader monthHeader = new MonthHeader();
        private readonly WeekDaysHeader weekDaysHeader = new WeekDaysHeader();
        private readonly WinButton todayButton = new WinButton();
        private readonly WinButton noneButton = new WinButton();
        private Margins margins = new Margins(0, 0, 0, 0);

        internal event EventHandler DatePicked;

        public WinCalendar()
        {
            calendar.MaxSelectionCount = 1;
            calendar.Location = new Point(0, 0);
            calendar.DateSelected += delegate { SelectedDate = calendar.SelectionStart; OnDatePicked(); };
            todayButton.Text = "Today";
            noneButton.Text = "None";
            todayButton.Click += delegate { SelectedDate = DateTime.Today; OnDatePicked(); };
            noneButton.Click += delegate { OnDatePicked(); };
            Controls.Add(calendar);
            Controls.Add(todayButton);
            Controls.Add(noneButton);
            Size = new Size(calendar.Width, calendar.Height + 26);
            todayButton.SetBounds(2, calendar.Height + 2, 60, 22);
            noneButton.SetBounds(66, calendar.Height + 2, 60, 22);
        }

        public MonthHeader MonthHeader { get { return monthHeader; } }
        public WeekDaysHeader WeekDaysHeader { get { return weekDaysHeader; } }
        public WinButton TodayButton { get { return todayButton; } }
        public WinButton NoneButton { get { return noneButton; } }

        public Margins Margins
        {
            get { return margins; }
            set { margins = value; }
        }

        /// <summary>The month shown first.</summary>
        public DateTime FirstMonth
        {
            get { return calendar.SelectionStart; }
            set { calendar.SetDate(value); }
        }

        public DateTime SelectedDate
        {
            get { return calendar.SelectionStart; }
            set { calendar.SetDate(value); }
        }

        private void OnDatePicked()
        {
            if (DatePicked != null)
                DatePicked(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A date box: the text area shows Value as a short date, the drop-down button opens the
    /// calendar, and a date picked there or typed in the text area becomes Value. Value is a date:
    /// the time of day of a DateTime set is dropped, as the callers count days from it.
    /// </summary>
    public class WinDatePicker : Control, ISupportInitialize
    {
        private readonly WinTextBoxArea textBoxArea = new WinTextBoxArea();
        private readonly WinCalendar dropDownControl = new WinCalendar();
        private readonly WinButtonCollection sideButtons;
        private readonly ToolStripDropDown dropDown = new ToolStripDropDown();
        private WinButton dropDownButton;
        private DateTime value = DateTime.Today;

        public event EventHandler ValueChanged;

        public WinDatePicker()
        {
            sideButtons = new WinButtonCollection(this);
            Size = new Size(100, 20);
            textBoxArea.Dock = DockStyle.Fill;
            textBoxArea.BorderStyle = BorderStyle.FixedSingle;
            textBoxArea.Validating += TextBoxArea_Validating;
            Controls.Add(textBoxArea);
            ToolStripControlHost host = new ToolStripControlHost(dropDownControl);
            host.AutoSize = false;
            host.Size = dropDownControl.Size;
            dropDown.Padding = Padding.Empty;
            dropDown.Items.Add(host);
            dropDownControl.DatePicked += DropDownControl_DatePicked;
            ShowValue();
        }

        public WinTextBoxArea TextBoxArea { get { return textBoxArea; } }
        public WinCalendar DropDownControl { get { return dropDownControl; } }
        public WinButtonCollection SideButtons { get { return sideButtons; } }

        /// <summary>The button that opens the calendar.</summary>
        public WinButton DropDownButton
        {
            get { return dropDownButton; }
            set
            {
                if (dropDownButton != null)
                    dropDownButton.Click -= DropDownButton_Click;
                dropDownButton = value;
                if (dropDownButton != null)
                    dropDownButton.Click += DropDownButton_Click;
            }
        }

        public DateTime Value
        {
            get { return value; }
            set
            {
                bool changed = this.value != value.Date;
                this.value = value.Date;
                ShowValue();
                if (changed && ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ShowValue();
        }

        private void ShowValue()
        {
            textBoxArea.Text = value.ToString("d", CultureInfo.CurrentCulture);
        }

        private void DropDownButton_Click(object sender, EventArgs e)
        {
            dropDownControl.Visible = true;
            dropDownControl.SelectedDate = value;
            dropDown.Show(this, new Point(0, Height));
        }

        private void DropDownControl_DatePicked(object sender, EventArgs e)
        {
            dropDown.Close();
            Value = dropDownControl.SelectedDate;
        }

        private void TextBoxArea_Validating(object sender, CancelEventArgs e)
        {
            DateTime typed;
            if (DateTime.TryParse(textBoxArea.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out typed))
                Value = typed;
            else
                ShowValue();
        }
    }
}
