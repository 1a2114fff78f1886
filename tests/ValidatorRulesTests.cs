/*
 * Tests the activation screens' validation rules by reaching their private ValidatorComponent
 * fields through Ui, typing into each one's MaskedTextBox and checking the action button's Enabled
 * state, the field's tooltip and its back colour. Every assert follows its assignment directly, so
 * the checks are expected to run as the text changes. The clear handler is called directly, and
 * the port rule is checked through Validation.validatePort.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ActivationSoftware.Components;
using ActivationSoftware.Telas;
using Xunit;

namespace ActivationSoftware.Tests
{
    public class ValidatorRulesTests
    {
        /// <summary>
        /// Sets Text on the named private validator's MaskedTextBox, so the page reacts as if the
        /// user had typed.
        /// </summary>
        static void Type(object page, string field, string text)
        {
            Ui.Field<ValidatorComponent>(page, field).MaskedTextBox.Text = text;
        }

        [Fact]
        public void AtivarOkNeedsCodeEqualConfirmationAndValidCnpj()
        {
            var page = new TabPageAtivar();
            var ok = Ui.Field<Button>(page, "btAtivar");

            Type(page, "vldCodAtiv", "12345678");
            Type(page, "vldCodAtivConf", "12345678");
            // Matching codes alone don't enable the button until the CNPJ is valid.
            Assert.False(ok.Enabled);
            Type(page, "vldCnpj", "11222333000181");
            Assert.True(ok.Enabled);

            // Only the last check digit differs, so the CNPJ fails and the button turns off again.
            Type(page, "vldCnpj", "11222333000182");
            Assert.False(ok.Enabled);
            Type(page, "vldCnpj", "11222333000181");
            Type(page, "vldCodAtivConf", "12345679");
            Assert.False(ok.Enabled);
            Type(page, "vldCodAtivConf", "12345678");
            // A code one digit short fails even though the confirmation still holds the full code.
            Type(page, "vldCodAtiv", "1234567");
            Assert.False(ok.Enabled);

            Type(page, "vldCodAtiv", "12345678");
            Assert.True(ok.Enabled);
            // The null sender and event args are what an unused handler signature accepts;
            // clearing must disable the button.
            Ui.Call(page, "btClear_Click", null, null);
            Assert.False(ok.Enabled);
        }

        [Fact]
        public void AFailingFieldIsMarkedWithItsTipUntilCleared()
        {
            var page = new TabPageAtualizar();
            var code = Ui.Field<ValidatorComponent>(page, "vldCodAtivacao");
            var tip = Ui.Field<ToolTip>(code, "toolTip");

            // A three-digit code fails, so the field gets its tip and a non-default colour.
            code.MaskedTextBox.Text = "123";
            Assert.Equal("Código de Ativação Inválido", tip.GetToolTip(code.MaskedTextBox));
            Assert.NotEqual(SystemColors.Window, code.MaskedTextBox.BackColor);

            code.MaskedTextBox.Text = "12345678";
            Assert.True(Ui.Field<Button>(page, "btAtualizar").Enabled);
            Assert.Equal("", tip.GetToolTip(code.MaskedTextBox));

            code.MaskedTextBox.Text = "123";
            // Clearing while the field is invalid must also restore the default Window colour.
            Ui.Call(page, "btClear_Click", null, null);
            Assert.False(Ui.Field<Button>(page, "btAtualizar").Enabled);
            Assert.Equal(SystemColors.Window, code.MaskedTextBox.BackColor);
        }

        [Fact]
        public void AssociarRefusesASoftwareHouseCnpjEqualToTheContribuintes()
        {
            var page = new TabPageAssociar();
            var associar = Ui.Field<Button>(page, "btAssociar");
            var softHouse = Ui.Field<ValidatorComponent>(page, "vldCnpjSoftHouse");
            Type(page, "vldCodigoAtivacao", "12345678");
            Ui.Field<TextBox>(page, "txAssinatura").Text = "assinatura";

            Type(page, "vldCnpj", "11222333000181");
            // Both fields hold the same valid CNPJ, which the page rejects with its own tip.
            Type(page, "vldCnpjSoftHouse", "11222333000181");
            Assert.False(associar.Enabled);
            Assert.Equal("CNPJ Software House Idêntico ao CNPJ Contribuinte",
                Ui.Field<ToolTip>(softHouse, "toolTip").GetToolTip(softHouse.MaskedTextBox));

            Type(page, "vldCnpjSoftHouse", "11444777000161");
            Assert.True(associar.Enabled);
            // Changing the contribuinte's CNPJ rechecks the software house's.
            Type(page, "vldCnpj", "11444777000161");
            Assert.False(associar.Enabled);
        }

        [Fact]
        public void AProxyPortLiesAbove1023AndUpTo65535()
        {
            // Checks each boundary: -1, 0 and 1023 fail; 1024 and 65535 pass; 65536 fails.
            Assert.Equal(new[] { false, false, false, true, true, false },
                new[] { "-1", "0", "1023", "1024", "65535", "65536" }.Select(Validation.validatePort));
        }
    }
}
