/*
 * A read-only grid lists a controller's points, one row each with depth and three values as
 * two-decimal text, and writes row clicks back to that controller. Reset stores the controller and
 * calls RePaint, which rebuilds every row, then selects and scrolls to the controller's current
 * point. A mouse-up in a cell copies the clicked row's index into CurPointIndex and raises
 * SelectRowChangedEvent with it.
 */
using System;
using System.Windows.Forms;

namespace TorreDex.swtWave
{
    public partial class SWTDataTable : UserControl
    {
        // 表格选择的行改变事件
        public delegate void SelectRowChangedEventHandler(Object sender, SelectRowChangedEventArgs e); 
        public event SelectRowChangedEventHandler SelectRowChangedEvent;
        protected virtual void OnSelectRowChangedEvent(SelectRowChangedEventArgs e)
        {
            if (SelectRowChangedEvent != null)
            {
                SelectRowChangedEvent(this, e);
            }
        }
        // 表格选择的行改变事件参数
        public class SelectRowChangedEventArgs : EventArgs
        {
            private int pointIndex;
            public SelectRowChangedEventArgs(int index)
            {
                this.pointIndex = index;
            }
        }

        private CPPTController _controller;

        public SWTDataTable()
        {
            InitializeComponent();
        }

        public void Reset(ref object ctrl)
        {
            // The cast throws InvalidCastException when ctrl holds another type.
            this._controller = (CPPTController)ctrl;
            RePaint();
        }

        public void RePaint()
        {
            // Clearing first makes each call a full rebuild, so repeated calls leave no stale
            // rows.
            tbDataTable.ClearSelection();
            tbDataTable.Rows.Clear();

            // With no points there is no row to select.
            if (_controller == null || _controller.PptData == null || _controller.PointsCount == 0) return;

            for (int i = 0; i < _controller.PointsCount; ++i)
            {
                // Rows were cleared and are added in order, so k equals i; cells 0 to 3 follow the
                // column order depth, pTime, pAdjTime, pSpeed, and a value of 3.5 shows as "3.50".
                int k = tbDataTable.Rows.Add();
                CPPTPointData pData = _controller.PptData.Points[i];

                tbDataTable[0, k].Value = pData.Depth.ToString("f2");
                tbDataTable[1, k].Value = pData.PwTime.ToString("f2");
                tbDataTable[2, k].Value = pData.PwAdjTime.ToString("f2");
                tbDataTable[3, k].Value = pData.PwSpeed.ToString("f2");
            }

            // Requires CurPointIndex to be a valid row, 0 to PointsCount-1.
            this.tbDataTable.Rows[_controller.CurPointIndex].Selected = true;
            // Puts the selected row at the top of the visible area.
            this.tbDataTable.FirstDisplayedScrollingRowIndex = _controller.CurPointIndex;
        }

        private void tbDataTable_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A table reset without a controller has no point to select.
            if (_controller == null) return;
            if (this.tbDataTable.SelectedRows.Count > 0)
            {
                // MultiSelect is off with full-row selection, so the current row is the single
                // selected one.
                _controller.CurPointIndex = tbDataTable.CurrentRow.Index;
            }
            // Raised even when no row is selected, then carrying the unchanged index.
            OnSelectRowChangedEvent(new SelectRowChangedEventArgs(_controller.CurPointIndex));
        }
    }
}
