/*
 * A dialog for editing seven title-block text values. Each property reads and writes its text box
 * directly, with no stored copy. A value set before the form is shown therefore appears in the
 * box, and a getter called after closing returns whatever the user typed. OnLoad wires the two
 * buttons so the dialog closes with OK or Cancel.
 */
using System;
using System.Windows.Forms;

namespace ZWCAD.Cylaria.PowerPlugin.SystemFunction.EditTag
{
    /// <summary>
    /// 编辑图签窗体：图框的七个属性值
    /// </summary>
    public partial class EditTagForm
    {
        #region 属性

        /// <summary>
        /// 工程名称
        /// </summary>
        public string GongChengMingCheng
        {
            get { return textBox_gcmc.Text; }
            set { textBox_gcmc.Text = value; }
        }

        /// <summary>
        /// 设计阶段
        /// </summary>
        public string SheJiJieDuan
        {
            get { return textBox_sjjd.Text; }
            set { textBox_sjjd.Text = value; }
        }

        /// <summary>
        /// 比例
        /// </summary>
        public string BiLi
        {
            get { return textBox_bl.Text; }
            set { textBox_bl.Text = value; }
        }

        /// <summary>
        /// 日期
        /// </summary>
        public string RiQi
        {
            get { return textBox_rq.Text; }
            set { textBox_rq.Text = value; }
        }

        /// <summary>
        /// 说明内容
        /// </summary>
        public string ShuoMingNeiRong
        {
            get { return textBox_smnr.Text; }
            set { textBox_smnr.Text = value; }
        }

        /// <summary>
        /// 图号
        /// </summary>
        public string TuHao
        {
            get { return textBox_th.Text; }
            set { textBox_th.Text = value; }
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public string BanBenHao
        {
            get { return textBox_bbh.Text; }
            set { textBox_bbh.Text = value; }
        }

        #endregion

        /// <summary>
        /// 确定与取消按钮关闭窗体并给出结果
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Setting DialogResult on a button makes a click close a modal form with that result,
            // and AcceptButton and CancelButton bind Enter and Esc to the same two buttons.
            button_Ok.DialogResult = DialogResult.OK;
            button_Cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = button_Ok;
            CancelButton = button_Cancel;
            // base.OnLoad runs last, so Load event handlers see the buttons already configured.
            base.OnLoad(e);
        }
    }
}
