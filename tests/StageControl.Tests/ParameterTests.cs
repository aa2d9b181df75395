/*
 * Opens an axis's parameters through its SYS button into the shared PropertyForm, edits them in
 * the grid, sends them with SEND and checks what reached the controller by reading it back with
 * Query. Edit commits a value through the grid's own setter, so the form sees the change just as
 * it would for a typed value. Transport reaches the control's private serial link so that a test
 * can put an unread reply on the wire by hand. PropertyForm.Instance is one form used by every
 * test, so each test hides it in a finally block before it ends.
 */
namespace StageControl.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using SystemParam;
    using Xunit;

    /// <summary>
    /// System parameters and speed tables of an axis: read from the controller into the property
    /// form, edited in its grid and written back.
    /// </summary>
    public class ParameterTests
    {
        [Fact]
        public void SysButtonShowsTheAxisParametersAndSendWritesTheEdit()
        {
            using (var s = new StandIn())
            {
                // Parameter 43 of axis 2 is set to 77 before the form opens, so RetryCount reading
                // 77 shows that SYS read the value from the controller and did not show a default.
                s.Query("WSY2/43/77");
                // AxisControls1 is indexed from zero, so index 1 is the axis whose PM_Number is 2,
                // which matches the 2 in the RSY2 and WSY2 commands.
                AxisControl axis = s.Control.AxisControls1[1];
                PropertyForm form = PropertyForm.Instance;
                try
                {
                    axis.SYS.PerformClick();
                    Assert.True(form.Visible);
                    Assert.Equal(2, form.PM_Number);
                    // Assert.Same and not Equal: the grid must edit the axis's own ari_SysParam2
                    // object, the one SYS filled.
                    Assert.Same(axis.ari_SysParam2, form.propertyGrid1.SelectedObject);
                    Assert.Equal(77, axis.ari_SysParam2.RetryCount);

                    // SEND writes nothing until the grid reports a change.
                    axis.ari_SysParam2.RetryCount = 55;
                    // Setting the property in code raises no grid event, so PropertyChanged stays
                    // false and the controller still holds 77.
                    form.SEND.PerformClick();
                    Assert.Equal("77", s.Query("RSY2/43")[1]);

                    // Edit goes through the grid, so the change is reported, and the 56 also
                    // replaces the 55 that was set in code.
                    Edit(form, "RetryCount", "56");
                    form.SEND.PerformClick();
                    Assert.Equal("56", s.Query("RSY2/43")[1]);
                    // The trigger pulse width goes back as its code, not in microseconds.
                    Assert.Equal("2", s.Query("RSY2/55")[1]);
                    // A completed SEND leaves PropertyChanged false, the same state in which the
                    // first SEND wrote nothing.
                    Assert.False(form.PropertyChanged);
                    // EndsWith ignores whatever the status text starts with and matches only the
                    // message that SEND adds.
                    Assert.EndsWith("The syatem parameters were updated.", s.Control.StatusText);
                }
                finally
                {
                    // Hide and not Close, because PropertyForm.Instance is used again by the other
                    // tests.
                    form.Hide();
                }
            }
        }

        [Fact]
        public void RefusedParameterIsNamedInTheStatusAndShownOnlyWithErrorMsgFlag()
        {
            // The extra argument makes the controller refuse parameter 43, which keeps its value
            // of 100, while parameter 44 still accepts 66.
            using (var s = new StandIn("ARIES", "--refuse 43"))
            {
                AxisControl axis = s.Control.AxisControls1[0];
                PropertyForm form = PropertyForm.Instance;
                try
                {
                    axis.SYS.PerformClick();
                    Edit(form, "RetryCount", "55");
                    Edit(form, "WaitTime", "66");
                    // With ErrorMsgFlag set, the refused write also opens a message box, and
                    // exactly one box appears, captioned with the model name.
                    s.Control.ErrorMsgFlag = true;
                    // AnswerDialogs closes the box from a timer, so the SEND click, which waits
                    // while the modal box is open, can return.
                    Assert.Equal(new[] { "ARIES" }, StandIn.AnswerDialogs(() => form.SEND.PerformClick()));
                    // Both edits go out in one SEND, and the refused number is named right after
                    // the update message.
                    Assert.EndsWith("The syatem parameters were updated.SYS No.43 is not changed.", s.Control.StatusText);
                    Assert.Equal("100", s.Query("RSY1/43")[1]);
                    Assert.Equal("66", s.Query("RSY1/44")[1]);
                    // The grid is read again from the controller.
                    Assert.Equal(100, axis.ari_SysParam2.RetryCount);
                }
                finally
                {
                    form.Hide();
                }

                // With the flag cleared, the same refusal through WSY_Exec opens no box, and the
                // failure shows only through IsReplyOK.
                s.Control.ErrorMsgFlag = false;
                Assert.Empty(StandIn.AnswerDialogs(() => s.Control.WSY_Exec(1, 43, 5)));
                Assert.False(s.Control.IsReplyOK("WSY"));
            }
        }

        [Fact]
        public void SysButtonShowsTheControllersNetworkSettingsAndSendWritesThemBack()
        {
            using (var s = new StandIn())
            using (var other = new StandIn(connect: false))
            {
                s.Query("WSN255/255/0/0");
                AxisControl axis = s.Control.AxisControls1[0];
                PropertyForm form = PropertyForm.Instance;
                try
                {
                    axis.SYS.PerformClick();
                    Assert.Equal("255.255.0.0", axis.ari_SysParam2.SubnetMask);

                    // Only the port is changed, to one where another controller listens, since
                    // the control follows the port it reads back.
                    Edit(form, "Port", other.Port.ToString());
                    Assert.Single(StandIn.AnswerDialogs(() => form.SEND.PerformClick()));
                    Assert.Equal(new[] { "127 0 0 1", other.Port.ToString(), "255 255 0 0" },
                        new[] { "RIP", "RPT", "RSN" }.Select(command => string.Join(" ", s.Query(command))));
                }
                finally
                {
                    form.Hide();
                }
            }
        }

        [Fact]
        public void RsyAndWsyTakeOnlyTheReplyForTheAskedAxisAndNumber()
        {
            using (var s = new StandIn())
            {
                // Writes 321 to parameter 44 of axis 2. Query returns the number first and then
                // the value.
                s.Control.WSY_Exec(2, 44, 321);
                Assert.Equal(new[] { "44", "321" }, s.Query("RSY2/44"));
                int value = 0;
                s.Control.RSY_Exec(2, 44, ref value);
                Assert.Equal(321, value);

                // A number the controller does not have gets "E" and leaves the value.
                s.Control.RSY_Exec(2, 45, ref value);
                Assert.False(s.Control.IsReplyOK("RSY"));
                Assert.Equal(321, value);

                // A late reply for axis 1 arrives first and is not taken for axis 2 ...
                Transport(s).SendRemoteCommand("RSY1/44", 0);
                // value is reset first so that the assertion shows whether anything was stored
                // into it.
                value = 0;
                s.Control.RSY_Exec(2, 44, ref value);
                Assert.False(s.Control.IsReplyOK("RSY"));
                Assert.Equal(0, value);
                // ... nor the late reply for No.44 for No.43.
                s.Control.RSY_Exec(2, 43, ref value);
                // The No.43 read still succeeds, so skipping stale replies does not block its own
                // reply. value is not 321, the value in the left-over No.44 reply.
                Assert.True(s.Control.IsReplyOK("RSY"));
                Assert.Equal(0, value);
            }
        }

        [Fact]
        public void SpeedTablesAreReadIntoTheParameterSetAndWrittenBack()
        {
            using (var s = new StandIn())
            {
                AxisControl axis = s.Control.AxisControls1[0];
                // After the axis and table numbers come start speed, top speed, acc time, dec time
                // and pattern, in the same order that the assertion on table 7 checks them.
                s.Query("WTB1/7/100/7100/30/40/3");
                s.Control.RTB_Exec(axis);
                Ari_SysParamE.SpeedTable table = axis.ari_SysParam2.SpeedTables[7];
                Assert.Equal(new[] { 100, 7100, 30, 40, 3 },
                    new[] { table.StartSpeed, table.TopSpeed, table.AccTime, table.DecTime, table.AccDecPattern });

                table = axis.ari_SysParam2.SpeedTables[5];
                table.TopSpeed = 6500;
                table.AccTime = 20;
                // Only TopSpeed and AccTime were changed, yet start 500, dec 36 and pattern 2 come
                // back as RTB_Exec had read them. So WTB_Exec writes the whole table from the
                // object, with the table number first in the reply.
                s.Control.WTB_Exec(axis, 5);
                Assert.Equal(new[] { "5", "500", "6500", "20", "36", "2" }, s.Query("RTB1/5").Take(6));
            }
            // For the SC-410 model the tables live in sC_SysParam2 as SC_SysParamE.SpeedTable,
            // with four values and no pattern.
            using (var s = new StandIn("SC-410"))
            {
                AxisControl axis = s.Control.AxisControls1[0];
                s.Query("WTB1/11/50/900/3/4");
                s.Control.RTB_Exec(axis);
                SC_SysParamE.SpeedTable table = axis.sC_SysParam2.SpeedTables[11];
                Assert.Equal(new[] { 50, 900, 3, 4 }, new[] { table.StartSpeed, table.TopSpeed, table.AccTime, table.DecTime });

                table.TopSpeed = 1200;
                s.Control.WTB_Exec(axis, 11);
                // This model's reply has eight fields. The table number comes first, and start,
                // top, acc and dec sit at places three, four, seven and eight, with zeros between
                // them.
                Assert.Equal(new[] { "11", "0", "50", "1200", "0", "0", "3", "4" }, s.Query("RTB1/11"));
            }
        }

        /// <summary>
        /// Enters the text as the value of the named property in the form's grid, through the
        /// grid's own value setter (Mono's GridEntry.SetValue, which the grid view calls to commit
        /// a typed value), so the grid raises PropertyValueChanged.
        /// </summary>
        private static void Edit(PropertyForm form, string name, string text)
        {
            // SelectedGridItem can be any row, so the loop climbs through Parent to the root so
            // that the search covers every category and row.
            GridItem root = form.propertyGrid1.SelectedGridItem;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            // Single throws when no row, or more than one row, carries the name, so a wrong
            // property name fails the test here.
            GridItem item = Rows(root).Single(i => i.PropertyDescriptor != null && i.PropertyDescriptor.Name == name);
            object[] args = { text, null };
            // The (object, out string) overload is picked by its parameter types. The out value
            // comes back in args[1] and is the message that Assert.True shows when set is false.
            bool set = (bool)item.GetType().GetMethod("SetValue", new[] { typeof(object), typeof(string).MakeByRefType() })
                .Invoke(item, args);
            Assert.True(set, (string)args[1]);
        }

        /// <summary>
        /// Walks depth first, each row before its children. Category rows have no
        /// PropertyDescriptor, which is why Edit checks for null.
        /// </summary>
        private static IEnumerable<GridItem> Rows(GridItem item) =>
            new[] { item }.Concat(item.GridItems.Cast<GridItem>().SelectMany(Rows));

        private static SerialControl.SerialControl Transport(StandIn s)
        {
            // Reads the private serialControl1 field by reflection. If the field is not found,
            // GetField returns null and the call fails with a NullReferenceException.
            return (SerialControl.SerialControl)typeof(StageControl)
                .GetField("serialControl1", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(s.Control);
        }
    }
}
