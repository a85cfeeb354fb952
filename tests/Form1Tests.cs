/*
 * Drives the student-record form without a user: tests find controls by name, fill them, click
 * buttons, and then check either the message box text or the reset values. ClickOk starts a timer
 * before the click because the message box blocks. The timer fires inside the box's modal loop,
 * captures its title and body, and closes it so that the click can return.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Archives;
using Xunit;

namespace Tests {
    // Needs an X display: run under xvfb-run.
    public class Form1Tests {
        private static T Find<T>(Form form, string name) where T : Control {
            // Single throws if a name matches zero or several controls, so a renamed or duplicated
            // control fails the test at once.
            return (T)form.Controls.Find(name, true).Single();
        }

        // Types into every box and picks another item in each combo, as a user does.
        private static void Fill(Form form) {
            Find<TextBox>(form, "txtID").Text = "2023001";
            Find<TextBox>(form, "txtName").Text = "张三";
            Find<ComboBox>(form, "cboSex").SelectedItem = "女";
            Find<TextBox>(form, "txtAge").Text = "20";
            Find<TextBox>(form, "txtNation").Text = "汉族";
            Find<TextBox>(form, "txtBirthplace").Text = "江苏";
            Find<ComboBox>(form, "cboDepartment").SelectedItem = "理学院";
            Find<TextBox>(form, "txtMajor").Text = "数学";
            Find<TextBox>(form, "txtClass").Text = "二班";
            Find<ComboBox>(form, "cboGrade").SelectedItem = "3";
            Find<TextBox>(form, "txtRewards").Text = "三好学生";
            Find<TextBox>(form, "txtPunishment").Text = "无";
        }

        // Clicks 确定 and reads the message box it opens, then closes the box.
        // Under Mono the box is a Form in Application.OpenForms that keeps its text in msgbox_text.
        private static string[] ClickOk(Form form) {
            string[] shown = null;
            using (var timer = new Timer { Interval = 50 }) {
                timer.Tick += (sender, e) => {
                    // Any open form other than the one under test is taken to be the message box;
                    // ticks before it appears just return and try again 50 ms later.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (box == null)
                        return;
                    // Stopping first means only one box is read, even if further ticks would fire
                    // while it closes.
                    timer.Stop();
                    var text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    shown = new[] { box.Text, (string)text.GetValue(box) };
                    box.Close();
                };
                timer.Start();
                Find<Button>(form, "btnOK").PerformClick();
            }
            // Stays null if no second form ever appeared, which then fails the equality check in
            // the caller.
            return shown;
        }

        [Theory]
        [InlineData(true, "学号为：2023001,姓名为：张三\r\n性别为：女,年龄为：20\r\n民族为：汉族,籍贯为：江苏\r\n"
            + "院系为：理学院,专业为：数学\r\n班级为：二班,年级为：3\r\n奖励为：三好学生\r\n惩罚为：无")]
        [InlineData(false, "学号为：,姓名为：\r\n性别为：男,年龄为：\r\n民族为：,籍贯为：\r\n"
            + "院系为：工学院,专业为：\r\n班级为：,年级为：1\r\n奖励为：\r\n惩罚为：")]
        public void OkShowsEveryField(bool filled, string message) {
            using (var form = new Form1()) {
                form.Show();
                if (filled)
                    Fill(form);
                Assert.Equal(new[] { "学生档案信息", message }, ClickOk(form));
            }
        }

        [Fact]
        public void CancelClearsTheFormToItsDefaults() {
            using (var form = new Form1()) {
                form.Show();
                Fill(form);
                Find<Button>(form, "btnCancel").PerformClick();
                var boxes = new[] { "txtID", "txtName", "txtAge", "txtNation", "txtBirthplace", "txtMajor", "txtClass", "txtRewards", "txtPunishment" };
                Assert.All(boxes, name => Assert.Equal("", Find<TextBox>(form, name).Text));
                // Combos are expected to return to 男, 工学院 and 1 rather than to empty text.
                Assert.Equal(new[] { "男", "工学院", "1" },
                    new[] { "cboSex", "cboDepartment", "cboGrade" }.Select(name => Find<ComboBox>(form, name).Text));
            }
        }
    }
}
