using System.Windows.Forms;
using Xunit;

namespace ElviRel.Tests
{
    public class LoginTests
    {
        [Fact]
        public void EmptyUserIdIsSpokenAndTheLoginPanelStays()
        {
            Ui.Run(() =>
            {
                using (LOGIN login = new LOGIN())
                {
                    login.Show();
                    Ui.Get<TextBox>(login, "txtUID").Text = "";
                    Ui.Get<TextBox>(login, "txtPWD").Text = "secret";
                    Ui.Click(login, "btnLogin");
                    Assert.True(Ui.Get<Panel>(login, "panel1").Visible);
                    Assert.False(Ui.Get<Panel>(login, "panel2").Visible);
                }
            });
            Assert.Contains("User ID Should not Empty", Ui.Output);
            Assert.Empty(Ui.Messages);
        }
    }
}
