/*
 * Tests of the verification path: the Verify menu item of the main window, Common.CollatePosData,
 * the FrmCollationRst result dialog and PositionData.Init. The tests share static state in Common,
 * such as the language base, the device data and the position rows, so each test sets the values
 * it relies on before it acts. Dialog contents are read through the DataGridView held by the grid
 * control, where each row's header cell carries the row caption.
 */
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace XA_PT1.Tests
{
    public class CollationTests
    {
        /// <summary>
        /// Compared columns in the order the result grid shows them after its first text column;
        /// the flag test expects the error for row i+1 to be flagged in Compared[i].
        /// </summary>
        private static readonly Common.PositionColumn[] Compared =
        {
            Common.PositionColumn.Vel, Common.PositionColumn.Acc, Common.PositionColumn.Way,
            Common.PositionColumn.Position, Common.PositionColumn.Out,
            Common.PositionColumn.PushForce, Common.PositionColumn.PushPos,
        };

        /// <summary>The grid's cells, through the DataGridView that shows them.</summary>
        private static DataGridView Grid(Form form)
        {
            // The grid control adds its DataGridView to its Controls in its constructor, so it is
            // child 0.
            return (DataGridView)form.Controls.OfType<C1FlexGrid>().Single().Controls[0];
        }

        private static string Row(DataGridView grid, int row)
        {
            // Gives the caption, a colon, then every cell value comma-joined, such as
            // "9:1-2,×,OK,OK,OK,OK,OK,OK"; a null value joins as empty.
            return grid.Rows[row].HeaderCell.Value + ":"
                + string.Join(",", grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(cell => cell.Value));
        }

        [Fact]
        public void VerifyShowsTheMatchMessageThenTheRowsThatAModelChanged()
        {
            Common.LangResBase = Common.D_LANGUAGE_OFFSET;
            Form first = null;
            Form second = null;
            string[] rows = null;
            using (frmMain main = Beside.StartMainWindow())
            {
                // Items[1] is the Verify item; the rows are as the window load left them, and the
                // dialog this shows is not the result dialog and is only closed.
                Beside.OnDialog(main.MainMenuStrip.Items[1].PerformClick, form => { first = form; form.Close(); });

                // The model command resets the rows for 42 / D.
                Common.g_DeviceData.nDevSize = (int)Common.DeviceSizeNo.E_42;
                // Init with 42/D gives each row the 42/D acceleration, so the rows now differ from
                // the copies made at load in acceleration only, and every row is expected with a ×
                // in the Acc column.
                Common.g_DeviceData.nDevSpeed = (int)Common.Speed.D;
                foreach (Common.PositionData row in Common.g_PosData)
                {
                    row.Init(Common.g_DeviceData);
                }
                Beside.OnDialog(main.MainMenuStrip.Items[1].PerformClick, form =>
                {
                    second = form;
                    DataGridView grid = Grid(form);
                    // 63 rows means one per position: ResultDialogShowsTheListInTheGrid shows
                    // index D_POS_MAX - 1 captioned 63. Rows 55 and 56 are where the first cell
                    // changes from "7-7" to "-".
                    rows = new[] { form.Text, grid.Columns[4].HeaderText, grid.Rows.Count.ToString(), Row(grid, 0), Row(grid, 55), Row(grid, 56) };
                    // The dialog's only button closes it, which ends the modal loop so the second
                    // OnDialog call returns.
                    form.Controls.OfType<Button>().Single().PerformClick();
                });
            }
            Assert.IsNotType<FrmCollationRst>(first);
            Assert.IsType<FrmCollationRst>(second);
            Assert.Equal(new[] { "Verification result", "Position(mm)", "63",
                "1:0-1,OK,×,OK,OK,OK,OK,OK", "56:7-7,OK,×,OK,OK,OK,OK,OK", "57:-,OK,×,OK,OK,OK,OK,OK" }, rows);
        }

        [Fact]
        public void CollationFlagsEachDifferingValueInItsOwnColumn()
        {
            Common.PositionData[] pos = new Common.PositionData[8];
            Common.PositionData[] cmp = new Common.PositionData[8];
            for (int i = 0; i < pos.Length; i++)
            {
                pos[i] = new Common.PositionData();
                cmp[i] = new Common.PositionData(pos[i]);
            }
            // Row 0 differs only in values that are not compared.
            cmp[0].nPulse = 5;
            cmp[0].strComment = "x";
            // Rows 1 to 7 each change one compared value, in the order of Compared, so error i has
            // nIdx i+1 and its one flag at Compared[i].
            cmp[1].nVel = 1;
            cmp[2].nAcc = 1;
            cmp[3].nWay = 1;
            cmp[4].dPosition = 0.5;
            cmp[5].nOut = 1;
            cmp[6].nPushForce = 1;
            cmp[7].nPushPos = 1;

            Common.PosErrorData[] errors = Common.CollatePosData(pos, cmp).Cast<Common.PosErrorData>().ToArray();

            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, errors.Select(err => err.nIdx));
            for (int i = 0; i < errors.Length; i++)
            {
                // Of the ErrCol flags 0 to 9, exactly one is set: the column of the changed value.
                Assert.Equal(new[] { (int)Compared[i] }, Enumerable.Range(0, 10).Where(col => errors[i].ErrCol[col]));
            }
        }

        [Fact]
        public void ResultDialogShowsTheListInTheGrid()
        {
            Common.LangResBase = 0;
            // The row caption is nIdx + 1: index 8 becomes caption 9, and D_POS_MAX - 1 becomes
            // 63.
            Common.PosErrorData last = new Common.PosErrorData();
            last.nIdx = Common.D_POS_MAX - 1;
            last.ErrCol[(int)Common.PositionColumn.PushPos] = true;
            Common.PosErrorData ninth = new Common.PosErrorData();
            ninth.nIdx = 8;
            ninth.ErrCol[(int)Common.PositionColumn.Vel] = true;
            using (FrmCollationRst frm = new FrmCollationRst())
            {
                // With CollationFlg false and language base 0, the title is the Japanese
                // comparison-result text.
                frm.CollationFlg = false;
                frm.DataArray = new ArrayList { ninth, last };
                frm.Show();
                DataGridView grid = Grid(frm);
                Assert.Equal("比較の結果", frm.Text);
                Assert.Equal("9:1-2,×,OK,OK,OK,OK,OK,OK", Row(grid, 0));
                Assert.Equal("63:-,OK,OK,OK,OK,OK,OK,×", Row(grid, 1));
                // A flagged cell gets a Plum background and an OK cell a White one; Cells[1] is
                // the Vel column and Cells[0] the first text column.
                Assert.Equal(Color.Plum, grid.Rows[0].Cells[1].Style.BackColor);
                Assert.Equal(Color.White, grid.Rows[0].Cells[2].Style.BackColor);
            }
            using (FrmCollationRst frm = new FrmCollationRst())
            {
                // An empty list gives a grid with no rows.
                frm.DataArray = new ArrayList();
                frm.Show();
                Assert.Equal(0, Grid(frm).Rows.Count);
            }
        }

        [Fact]
        public void InitSetsTheAccelerationOfTheModelAndPulsesOnlyOnceAModelIsSet()
        {
            Common.DeviceData data = new Common.DeviceData();
            data.nDevSize = (int)Common.DeviceSizeNo.E_42;
            data.nDevSpeed = (int)Common.Speed.D;
            data.nDevLead = 8;
            data.nDevPPR = 800;
            Common.PositionData row = new Common.PositionData();
            row.nPulse = 99;
            row.Init(data);
            // Before a model is set (bInitFlg false), Init already sets the 42/D acceleration but
            // leaves nPulse at 99.
            Assert.Equal(new long[] { Common.D_INIT_ACC_42D, 99 }, new long[] { row.nAcc, row.nPulse });

            // Once bInitFlg is set, speed R gives the default acceleration D_INIT_ACC, and nPulse
            // is reset to 0.
            data.bInitFlg = true;
            data.nDevSpeed = (int)Common.Speed.R;
            row.Init(data);
            Assert.Equal(new long[] { Common.D_INIT_ACC, 0 }, new long[] { row.nAcc, row.nPulse });
        }
    }
}
