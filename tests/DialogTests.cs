/*
 * Drives the netfunc dialogs end to end. Because ShowDialog and message boxes block the test
 * thread, each test first schedules its answer through WhenShown and only then makes the blocking
 * call. Helpers invoke protected Control handlers by reflection and find a calendar day by
 * hit-testing pixels. They also read a message box's private text after it has been shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Borland.Delphi;
using netfunc;
using Xunit;

// The dialogs run under a display (Xvfb); each test answers its dialog from the dialog's own
// message loop, as a user would.
[Collection("dialogs")]
public class DialogTests
{
    readonly Tnetfunc nf = new Tnetfunc();
    /// <summary>
    /// A fixed default makes the expected dates in the tests reproducible.
    /// </summary>
    static readonly DateTime Default = new DateTime(2026, 12, 14);
    const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// A WinForms timer ticks only while a message loop runs, which here means inside the modal
    /// dialog. It polls every 50 ms until a visible form exists, then disposes itself so the action
    /// runs once.
    /// </summary>
    static void WhenShown(Action<Form> act)
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
            if (form == null)
                return;
            timer.Dispose();
            act(form);
        };
        timer.Start();
    }

    /// <summary>
    /// The handler must be a non-public instance method declared on Control that takes one
    /// argument, such as OnMouseDown.
    /// </summary>
    static void Raise(Control control, string handler, EventArgs args)
    {
        typeof(Control).GetMethod(handler, Hidden).Invoke(control, new object[] { args });
    }

    /// <summary>
    /// Scans the calendar pixel by pixel until HitTest reports the wanted day's cell, then sends a
    /// left-button down and up there. Throws if no shown month contains the day.
    /// </summary>
    static void ClickDay(MonthCalendar calendar, DateTime day)
    {
        for (int y = 0; y < calendar.Height; y++)
            for (int x = 0; x < calendar.Width; x++)
            {
                MonthCalendar.HitTestInfo hit = calendar.HitTest(x, y);
                if (hit.HitArea != MonthCalendar.HitArea.Date || hit.Time.Date != day)
                    continue;
                var click = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                Raise(calendar, "OnMouseDown", click);
                Raise(calendar, "OnMouseUp", click);
                return;
            }
        throw new InvalidOperationException(day + " is not shown");
    }

    /// <summary>
    /// The text becomes known only after the box opens, so the caller receives a getter to read it
    /// later. The box type must have a non-public msgbox_text field.
    /// </summary>
    static Func<string> AnswerMessageBox(string button)
    {
        string text = null;
        WhenShown(box =>
        {
            text = (string)box.GetType().GetField("msgbox_text", Hidden).GetValue(box);
            box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        });
        return () => text;
    }

    DateTime GetDatum(Action<getdate.Tgetdate> act)
    {
        WhenShown(f => act((getdate.Tgetdate)f));
        return (DateTime)nf.get_datum("Lieferdatum", "Datum:", (TDateTime)Default);
    }

    [Fact]
    public void GetDatumReturnsTheDayPickedInTheCalendar()
    {
        DateTime picked = GetDatum(d =>
        {
            Assert.Equal("Lieferdatum", d.Text);
            Assert.Equal(Default, d.DateTimePicker1.Value.Date);
            // Clicking a calendar day must also move the picker to that day.
            ClickDay(d.MonthCalendar1, Default.AddDays(6));
            Assert.Equal(Default.AddDays(6), d.DateTimePicker1.Value.Date);
            d.Controls.OfType<Button>().Single().PerformClick();
        });
        Assert.Equal(Default.AddDays(6), picked.Date);
    }

    [Fact]
    public void GetDatumAcceptsADoubleClickOnThePicker()
    {
        DateTime picked = GetDatum(d =>
        {
            d.DateTimePicker1.Value = Default.AddDays(-3);
            // A double-click on the picker must close the dialog and return the picker's date.
            Raise(d.DateTimePicker1, "OnDoubleClick", EventArgs.Empty);
        });
        Assert.Equal(Default.AddDays(-3), picked.Date);
    }

    [Fact]
    public void GetDatumClosedWithoutOkKeepsTheDefault()
    {
        DateTime picked = GetDatum(d =>
        {
            ClickDay(d.MonthCalendar1, Default.AddDays(2));
            // Closing without the button must return the default unchanged.
            d.Close();
        });
        Assert.Equal(Default, picked);
    }

    [Fact]
    public void InputboxReturnsTheTypedTextOnEnter()
    {
        var box = new Inputdlg.Inputbox();
        box.Label1.Text = "Kundennummer:";
        WhenShown(f =>
        {
            box.Inputstr.Text = "K-4711";
            // Sending Enter through ProcessDialogKey must end the dialog with OK.
            typeof(Form).GetMethod("ProcessDialogKey", Hidden).Invoke(f, new object[] { Keys.Enter });
        });
        Assert.Equal(DialogResult.OK, box.ShowDialog());
        Assert.Equal("K-4711", box.Inputstr.Text);
    }

    [Fact]
    public void FrageIsTrueOnlyForYes()
    {
        Func<string> asked = AnswerMessageBox("Yes");
        Assert.True(nf.Frage("Sendung löschen?"));
        Assert.Equal("Sendung löschen?", asked());
        AnswerMessageBox("No");
        Assert.False(nf.Frage("Sendung löschen?"));
    }

    [Fact]
    public void SelfTestRoundTripsKundenXml()
    {
        // The self-test reads a fixed path. With the file present it reports ok; after deletion
        // its message must start with the prefix and name the file.
        Directory.CreateDirectory("c:/ohne");
        var ds = new DataSet("kunden");
        DataTable dt = ds.Tables.Add("kunde");
        dt.Columns.Add("name");
        dt.Rows.Add("Müller");
        dt.Rows.Add("Weiß");
        ds.WriteXml("c:/ohne/kunden.xml");
        Func<string> shown = AnswerMessageBox("OK");
        nf.test();
        Assert.Equal("ok", shown());

        File.Delete("c:/ohne/kunden.xml");
        shown = AnswerMessageBox("OK");
        nf.test();
        Assert.StartsWith("cs5net-test:", shown());
        Assert.Contains("kunden.xml", shown());
    }
}
