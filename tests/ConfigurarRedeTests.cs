/*
 * Drives TabPageConfigurarRede through its private fields and checks the configuration XML that
 * its readScreen method builds. Field texts are set on each ValidatorComponent's MaskedTextBox,
 * which raises TextChanged, so validations and button callbacks run as if the user had typed. The
 * proxy popup is filled in without being shown, and the save and open handlers are called
 * directly.
 */
using System.IO;
using System.Windows.Forms;
using ActivationSoftware.Components;
using ActivationSoftware.Telas;
using Xunit;

namespace ActivationSoftware.Tests
{
    public class ConfigurarRedeTests
    {
        /// <summary>
        /// readScreen is private, so it is called by name and its object result is cast to string.
        /// </summary>
        static string ConfigXml(TabPageConfigurarRede page)
        {
            return (string)Ui.Call(page, "readScreen");
        }

        static void Text(object owner, string field, string text)
        {
            Ui.Field<ValidatorComponent>(owner, field).MaskedTextBox.Text = text;
        }

        /// <summary>
        /// The IP is given as 12 digits, three per octet, to match the mask. The proxy type is the
        /// combo's index.
        /// </summary>
        static PopupProxy ConfigureProxy(TabPageConfigurarRede page, int type)
        {
            var popup = Ui.Field<PopupProxy>(page, "popupProxy");
            Ui.Field<ComboBox>(popup, "cbTipoProxy").SelectedIndex = type;
            Text(popup, "validIP", "192168000010");
            Ui.Field<NumericUpDown>(popup, "nudPorta").Value = 3128;
            Ui.Field<TextBox>(popup, "tbUserProxy").Text = "usuario";
            Ui.Field<TextBox>(popup, "tbSenhaProxy").Text = "senha";
            return popup;
        }

        /// <summary>
        /// A new page with nothing set still yields DHCP and proxy 0 at the end of the XML.
        /// </summary>
        [Fact]
        public void AProxyPopupNeverOpenedIsSentAsNoProxy()
        {
            var xml = ConfigXml(new TabPageConfigurarRede());
            Assert.Contains("<tipoLan>DHCP</tipoLan><proxy>0</proxy></config>", xml);
        }

        [Fact]
        public void OpeningTheProxyPopupAgainKeepsTheTypeChosen()
        {
            var page = new TabPageConfigurarRede();
            var popup = ConfigureProxy(page, 2);

            // Each CloseDialog shows the popup and closes it. Showing it a second time must not
            // reset the combo back to its default.
            Ui.CloseDialog<PopupProxy>(() => popup.ShowDialog());
            Ui.CloseDialog<PopupProxy>(() => popup.ShowDialog());

            Assert.Equal(2, Ui.Field<ComboBox>(popup, "cbTipoProxy").SelectedIndex);
            Assert.Contains("<proxy>2</proxy>", ConfigXml(page));
        }

        [Fact]
        public void TheProxyAddressIsSentWithoutLeftZeros()
        {
            var page = new TabPageConfigurarRede();
            ConfigureProxy(page, 1);
            Assert.Contains("<proxy>1</proxy><proxy_ip>192.168.0.10</proxy_ip><proxy_porta>3128</proxy_porta>" +
                "<proxy_user>usuario</proxy_user><proxy_senha>senha</proxy_senha>", ConfigXml(page));
        }

        [Fact]
        public void ASavedFormLoadsBackIntoTheSameFields()
        {
            var saved = new TabPageConfigurarRede();
            Text(saved, "vldCodigoAtivacao", "12345678");
            Ui.Field<ComboBox>(saved, "cbTipoRede").SelectedItem = "WIFI";
            Ui.Field<TextBox>(saved, "tbNomeRede").Text = "minha rede";
            Ui.Field<ComboBox>(saved, "cbSeguranca").SelectedItem = "WPA2";
            Ui.Field<TextBox>(saved, "tbSenha").Text = "a.b";
            Ui.Field<ComboBox>(saved, "cbTipoLan").SelectedItem = "IPFIX";
            Text(saved, "validIP", "010001002003");
            Text(saved, "validMask", "255255255000");
            Text(saved, "vldGateway", "010001002001");
            Text(saved, "vldDns1", "010001002002");
            Text(saved, "vldDns2", "010001002004");
            ConfigureProxy(saved, 1);
            var file = Path.GetTempFileName();

            // The handlers receive a dialog that carries the temp file name, so no file dialog
            // opens during the test.
            Ui.Call(saved, "sf_FileOk", new SaveFileDialog { FileName = file }, null);
            var loaded = new TabPageConfigurarRede();
            Ui.Call(loaded, "ofd_FileOk", new OpenFileDialog { FileName = file }, null);

            Assert.Equal("12345678", Ui.Field<ValidatorComponent>(loaded, "vldCodigoAtivacao").MaskedTextBox.Text);
            // Comparing the whole XML checks that every network and proxy field survived the save
            // and the load.
            Assert.Equal(ConfigXml(saved), ConfigXml(loaded));
            Assert.Contains("<SSID>minha rede</SSID><seg>WPA2</seg><senha>a.b</senha>", ConfigXml(loaded));
            Assert.Contains("<proxy_user>usuario</proxy_user>", ConfigXml(loaded));
        }

        [Fact]
        public void OnWifiWithSecurityConfigurarWaitsForThePassword()
        {
            var page = new TabPageConfigurarRede();
            var configurar = Ui.Field<Button>(page, "btConfigurar");
            Text(page, "vldCodigoAtivacao", "12345678");
            Ui.Field<ComboBox>(page, "cbTipoRede").SelectedItem = "WIFI";
            Ui.Field<TextBox>(page, "tbNomeRede").Text = "minha rede";
            // WIFI with a network name and a valid code is enough while no security type is
            // chosen.
            Assert.True(configurar.Enabled);

            Ui.Field<ComboBox>(page, "cbSeguranca").SelectedItem = "WPA";
            Assert.False(configurar.Enabled);
            Ui.Field<TextBox>(page, "tbSenha").Text = "segredo";
            Assert.True(configurar.Enabled);
        }
    }
}
