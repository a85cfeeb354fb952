/*
 * A student-record entry form: the OK button joins every field's text into one captioned message
 * box, and the Cancel button clears the text boxes and resets the three combo boxes to fixed
 * default items.
 */
using System;
using System.Windows.Forms;

namespace Archives {
    public partial class Form1 : Form {
        public Form1() {
            this.InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // Combo boxes are read through Text rather than SelectedItem, so a typed value is
            // shown too; fields go two per line, split by \r\n.
            MessageBox.Show("学号为："
                + this.txtID.Text
                + ",姓名为："
                + this.txtName.Text
                + "\r\n性别为："
                + this.cboSex.Text
                + ",年龄为："
                + this.txtAge.Text
                + "\r\n民族为："
                + this.txtNation.Text
                + ",籍贯为："
                + this.txtBirthplace.Text
                + "\r\n院系为："
                + this.cboDepartment.Text
                + ",专业为："
                + this.txtMajor.Text
                + "\r\n班级为："
                + this.txtClass.Text
                + ",年级为："
                + this.cboGrade.Text
                + "\r\n奖励为："
                + this.txtRewards.Text
                + "\r\n惩罚为："
                + this.txtPunishment.Text,
                "学生档案信息");
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.txtID.Text = "";
            this.txtName.Text = "";
            // Combo boxes are reset by item value, so these strings must match entries in each
            // combo's item list.
            this.cboSex.SelectedItem = "男";
            this.txtAge.Text = "";
            this.txtNation.Text = "";
            this.txtBirthplace.Text = "";
            this.cboDepartment.SelectedItem = "工学院";
            this.txtMajor.Text = "";
            this.txtClass.Text = "";
            this.cboGrade.SelectedItem = "1";
            this.txtRewards.Text = "";
            this.txtPunishment.Text = "";
        }
    }
}
