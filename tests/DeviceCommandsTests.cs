/*
 * Sends every SAT command through SatDriverWrapper and checks the reply pairs and what the device
 * wrote to its log. A typical reply has five pairs, with the session number first. That session
 * must match the newest register NumberSession logged for the command. Some tests go through the
 * real screens on a FormPrincipal and read the ReturnScreen's private pairs. Others call the
 * wrapper directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ActivationSoftware.Components;
using ActivationSoftware.Sessao;
using ActivationSoftware.Telas;
using ActivationSoftware.Utils;
using Xunit;

namespace ActivationSoftware.Tests
{
    /// <summary>
    /// Each device command through SatDriverWrapper, on the device stand-in built beside the tests.
    /// </summary>
    public class DeviceCommandsTests
    {
        /// <summary>
        /// Every command in this class uses this activation code.
        /// </summary>
        const string Code = "12345678";

        /// <summary>
        /// Registers come back newest first, so index 0 is the session of the most recent command.
        /// </summary>
        static string LoggedSession()
        {
            return NumberSession.Instance().getRegisters()[0].NumberSession;
        }

        /// <summary>
        /// First throws if no pair has the key, which fails the test with an exception instead of
        /// an assertion.
        /// </summary>
        static string Value(List<PelrizoPair> reply, string key)
        {
            return reply.First(p => p.Key == key).Value;
        }

        /// <summary>
        /// This is itself a command: it runs extrairLogs and decodes the sixth pair from Base64 as
        /// UTF-8. The log therefore holds the commands sent before it.
        /// </summary>
        static string DeviceLog()
        {
            var reply = SatDriverWrapper.extrairLogs(Code);
            return Encoding.UTF8.GetString(Convert.FromBase64String(reply[5].Value));
        }

        /// <summary>
        /// Five pairs, the first being the session just logged, is how a plain accepted reply
        /// looks.
        /// </summary>
        static void AssertAnswered(List<PelrizoPair> reply)
        {
            Assert.Equal(5, reply.Count);
            Assert.Equal(LoggedSession(), reply[0].Value);
        }

        [Fact]
        public void AtivarSendsTheCnpjDigitsAndTheUfsIbgeCode()
        {
            using (var form = new FormPrincipal())
            {
                form.Show();
                var page = Ui.Field<TabPageAtivar>(form, "tabPageAtivar");
                Ui.Field<ValidatorComponent>(page, "vldCodAtiv").MaskedTextBox.Text = Code;
                Ui.Field<ValidatorComponent>(page, "vldCodAtivConf").MaskedTextBox.Text = Code;
                Ui.Field<ValidatorComponent>(page, "vldCnpj").MaskedTextBox.Text = "11222333000181";
                // RJ must go out as cUF=33. The CNPJ is sent as its 14 digits, without a mask.
                Ui.Field<ComboBox>(page, "cbUf").SelectedItem = "RJ";

                var screen = Ui.CloseDialog<ReturnScreen>(Ui.Field<Button>(page, "btAtivar").PerformClick);

                var reply = Ui.Field<List<PelrizoPair>>(screen, "pares");
                AssertAnswered(reply);
                Assert.Equal("Ativar SAT", NumberSession.Instance().getRegisters()[0].CommandName);
                Assert.Contains("sessao=" + reply[0].Value + " tipoCertificado=1 codigoDeAtivacao=12345678 cnpjContribuinte=11222333000181 cUF=33", DeviceLog());
            }
        }

        [Fact]
        public void IcpBrasilSavesTheCsrForTheCnpjAndSendsTheCertificateLoaded()
        {
            // Certificate type 2 gives a six-pair reply whose sixth value is the CSR handed to the
            // popup.
            var reply = SatDriverWrapper.ativarSat(2, Code, "11222333000181", 35);
            Assert.Equal(6, reply.Count);
            Assert.Equal(LoggedSession(), reply[0].Value);
            var csrFile = Path.GetTempFileName();
            var crtFile = Path.GetTempFileName();
            File.WriteAllText(crtFile, "-----BEGIN CERTIFICATE-----abc");

            using (var form = new FormPrincipal())
            {
                var popup = new PopupIcpBrasil(Code, reply[5].Value, true);
                var sfdCsr = Ui.Field<SaveFileDialog>(popup, "sfdCsr");
                sfdCsr.FileName = csrFile;
                // Saving the CSR shows a message form, so the call is wrapped in CloseDialog.
                Ui.CloseDialog<Form>(() => Ui.Call(popup, "sfdCsr_FileOk", sfdCsr, null));
                var ofdCrt = Ui.Field<OpenFileDialog>(popup, "ofdCrt");
                ofdCrt.FileName = crtFile;
                Ui.Call(popup, "ofdCrt_FileOk", ofdCrt, null);
                // Concluir is enabled only after a certificate file has been loaded.
                Assert.True(Ui.Field<Button>(popup, "btConcluir").Enabled);
                var screen = Ui.CloseDialog<ReturnScreen>(() => Ui.Call(popup, "btConcluir_Click", null, null));

                AssertAnswered(Ui.Field<List<PelrizoPair>>(screen, "pares"));
            }
            // The body is taken from the second line of the saved CSR file and decoded from Base64
            // to find the CNPJ.
            var body = File.ReadAllText(csrFile).Split('\n')[1];
            Assert.Contains("CNPJ:11222333000181", Encoding.UTF8.GetString(Convert.FromBase64String(body)));
            Assert.Contains("certificado=-----BEGIN CERTIFICATE-----abc", DeviceLog());
        }

        [Fact]
        public void AssociarSendsSoftwareHouseThenContribuinte()
        {
            // The software house CNPJ comes first and the contribuinte CNPJ second, joined as 28
            // digits in one field.
            AssertAnswered(SatDriverWrapper.associarAssinatura(Code, "11444777000161" + "11222333000181", "assinatura"));
            Assert.Contains("CNPJValue=1144477700016111222333000181 assinaturaCNPJs=assinatura", DeviceLog());
        }

        [Fact]
        public void AtualizarAnswers()
        {
            AssertAnswered(SatDriverWrapper.atualizar(Code));
        }

        [Fact]
        public void BloquearLeavesTheSatBlockedByTheContribuinte()
        {
            AssertAnswered(SatDriverWrapper.bloquear(Code));
            // The state is read back with a status query, not from the bloquear reply.
            Assert.Equal("BLOQUEIO CONTRIBUINTE", Value(SatDriverWrapper.consultarStatusOperacional(Code), "Estado de Operação"));
        }

        [Fact]
        public void DesbloquearLeavesTheSatUnblocked()
        {
            SatDriverWrapper.bloquear(Code);
            AssertAnswered(SatDriverWrapper.desbloquear(Code));
            Assert.Equal("DESBLOQUEADO", Value(SatDriverWrapper.consultarStatusOperacional(Code), "Estado de Operação"));
        }

        [Fact]
        public void ConfigurarRedeSendsTheFormsLanAndStatusShowsIt()
        {
            var page = new TabPageConfigurarRede();
            Ui.Field<ComboBox>(page, "cbTipoLan").SelectedItem = "IPFIX";
            Ui.Field<ValidatorComponent>(page, "validIP").MaskedTextBox.Text = "010001002003";
            Ui.Field<ValidatorComponent>(page, "validMask").MaskedTextBox.Text = "255255255000";
            Ui.Field<ValidatorComponent>(page, "vldGateway").MaskedTextBox.Text = "010001002001";
            Ui.Field<ValidatorComponent>(page, "vldDns1").MaskedTextBox.Text = "010001002002";

            // The LAN fields are masked as 12 digits and readScreen builds the XML that
            // configurarInterfaceDeRede sends.
            AssertAnswered(SatDriverWrapper.configurarInterfaceDeRede(Code, (string)Ui.Call(page, "readScreen")));

            var status = SatDriverWrapper.consultarStatusOperacional(Code);
            // A status reply has 28 pairs, and each masked address comes back with its left zeros
            // dropped, for example 010001002003 as 10.1.2.3.
            Assert.Equal(28, status.Count);
            Assert.Equal(LoggedSession(), status[0].Value);
            Assert.Equal("IPFIX", Value(status, "Tipo da Lan"));
            Assert.Equal("10.1.2.3", Value(status, "Ip"));
            Assert.Equal("255.255.255.0", Value(status, "Máscara de Rede"));
            Assert.Equal("10.1.2.1", Value(status, "Gateway"));
            Assert.Equal("10.1.2.2", Value(status, "DNS Primário"));
        }

        [Fact]
        public void TesteFimAFimReturnsTheSaleSentAsTheReceipt()
        {
            var reply = SatDriverWrapper.testeFimAFim(Code, "<CFe><infCFe>venda</infCFe></CFe>");
            Assert.Equal(9, reply.Count);
            Assert.Equal(LoggedSession(), reply[0].Value);
            // The key is matched exactly as the reply spells it, and its value is the sale XML
            // encoded in Base64.
            Assert.Equal("<CFe><infCFe>venda</infCFe></CFe>", Encoding.UTF8.GetString(Convert.FromBase64String(Value(reply, "Cumpom Fiscal: "))));
        }

        [Fact]
        public void ExtrairLogsIsShownDecoded()
        {
            // A code change first, so the extracted log has a known earlier command in it.
            SatDriverWrapper.trocarCodigoAtivacao(Code, "2", "87654321", "87654321");
            using (var form = new FormPrincipal())
            {
                form.Show();
                var page = Ui.Field<TabPageExtrairLogs>(form, "tabPageExtrairLogs");
                Ui.Field<ValidatorComponent>(page, "vldCodAtivacao").MaskedTextBox.Text = Code;

                var screen = Ui.CloseDialog<ReturnScreen>(Ui.Field<Button>(page, "btExtrair").PerformClick);

                var log = Value(Ui.Field<List<PelrizoPair>>(screen, "pares"), "Log de Operações: ");
                Assert.Contains("TrocarCodigoDeAtivacao", log);
                Assert.Contains("ExtrairLogs sessao=" + LoggedSession(), log);
            }
        }

        [Fact]
        public void ConsultarSatAnswers()
        {
            AssertAnswered(SatDriverWrapper.consultarSAT());
        }

        [Fact]
        public void ConsultarNumeroSessaoReturnsThatSessionsReply()
        {
            var earlier = SatDriverWrapper.atualizar(Code);

            var reply = SatDriverWrapper.consultarNumeroSessao(Code, earlier[0].Value);

            // Asking for an earlier session returns that command's reply value for value.
            Assert.Equal(earlier.Select(p => p.Value), reply.Select(p => p.Value));
            // An unknown session gives a six-pair rejection whose third key is the rejection code.
            var unknown = SatDriverWrapper.consultarNumeroSessao(Code, "1");
            Assert.Equal(6, unknown.Count);
            Assert.Equal(LoggedSession(), unknown[0].Value);
            Assert.Equal("Código de Rjeição", unknown[2].Key);
        }

        [Fact]
        public void TrocarCodigoSendsTheTypeAndTheNewCode()
        {
            AssertAnswered(SatDriverWrapper.trocarCodigoAtivacao(Code, "2", "87654321", "87654321"));
            Assert.Contains("opcao=2 novoCodigo=87654321 confNovoCodigo=87654321", DeviceLog());
        }
    }
}
