namespace zalsaTec.Forms
{
    /// <summary>
    /// 属于一个SynchroForm的对话框。
    /// </summary>
    public class MdiDialog : SynchroForm
    {
        /// <summary>
        /// 供设计器使用的构造函数。
        /// </summary>
        public MdiDialog()
        {
        }

        /// <summary>
        /// 构造属于owner的对话框。
        /// </summary>
        public MdiDialog(SynchroForm owner)
            : this()
        {
            Owner = owner;
        }
    }
}
