/*
 * A ColorTableEx preset with ten fixed colours, shown in seven columns of 18×18 boxes.
 */
using System.Drawing;
using System.Windows.Forms;
using zalsaTec.Utility;

namespace zalsaTec.Controls
{
    class ColorTable : ColorTableEx
    {
        #region fields
        #endregion

        #region constructor
        public ColorTable()
            : base(ManualColors)
        {
            InitMembers();
        }

        private void InitMembers()
        {
            this.SingleBoxSize = new Size(18, 18);
            this.Columns = 7;
        }

        private static Color[] ManualColors
        {
            get
            {
                // A new array is built on every read. The base constructor receives it.
                return new Color[] { Color.Black, Color.Gray, Color.White, Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Cyan, Color.Blue, Color.Purple };
            }
        }
        #endregion
        
    }
}
